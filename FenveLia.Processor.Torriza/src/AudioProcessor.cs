/*
 * Exposes the audio part of one parameter block as a tree of lazily created wrapper objects, each
 * aimed at a fixed offset inside the block. The constructor stores a CoreParameter and a raw
 * TORRIZA_PARAM_V2 pointer. Every property builds its wrapper on the first get from those two
 * values, caches it in a field and returns that same instance afterwards. Wrappers read the block
 * directly through their pointers and send writes through CoreParameter.SetValue. Many wrappers
 * share the sub-block at byte 0x4000, reinterpreted as TORRIZA_AUDIO_V2, so several views reach
 * the same memory.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using FenveLia.TORRIZA.Enums.Audio;

namespace FenveLia.Processor.Torriza
{
	public class AudioProcessor
	{
        private CoreParameter core_;
        /// <summary>
        /// The raw pointer is kept for the object's whole life and handed on to every wrapper. The
        /// memory it points to must therefore stay valid, at a fixed address, for as long as this
        /// object or any wrapper taken from it is used.
        /// </summary>
        private unsafe TORRIZA_PARAM_V2* param_;

		/// <summary>
		/// Nothing is read or allocated here; all offset arithmetic waits until the first get of
		/// each property.
		/// </summary>
		internal unsafe AudioProcessor(CoreParameter core, TORRIZA_PARAM_V2* param)
		{
			core_ = core;
			param_ = param;
		}

		/// <summary>
		/// SDI1 SDIIN AUDIO SettingsChanged
		/// </summary>
		private AudioFsInputSettings fs1_input_;
		public unsafe AudioFsInputSettings Fs1Input
		{
			get
			{
				// The null check makes creation happen once; later gets return the cached
				// instance, so callers may keep a reference to it.
				if ( fs1_input_ == null )
				{
					// The byte cast makes 0x4000 a byte offset rather than a count of
					// TORRIZA_PARAM_V2 elements. The trailing 0 selects the first input, and
					// Fs2Input passes 1 on the same base.
					fs1_input_ = new AudioFsInputSettings( core_, (TORRIZA_AUDIO_V2*)( (byte*)param_+0x4000 ), 0 );
				}
				return fs1_input_;
			}
		}

		/// <summary>
		/// SDI2 SDIIN AUDIO SettingsChanged
		/// </summary>
		private AudioFsInputSettings fs2_input_;
		public unsafe AudioFsInputSettings Fs2Input
		{
			get
			{
				if ( fs2_input_ == null )
				{
					fs2_input_ = new AudioFsInputSettings( core_, (TORRIZA_AUDIO_V2*)( (byte*)param_+0x4000 ), 1 );
				}
				return fs2_input_;
			}
		}

		/// <summary>
		/// AES INPUT/OUTPUT AUDIO SettingsChanged
		/// </summary>
		private AudioAesInOutSettings aes_in_out_;
		public unsafe AudioAesInOutSettings AesInOut
		{
			get
			{
				if ( aes_in_out_ == null )
				{
					aes_in_out_ = new AudioAesInOutSettings( core_, (TORRIZA_AUDIO_V2*)( (byte*)param_+0x4000 ) );
				}
				return aes_in_out_;
			}
		}

		/// <summary>
		/// OPTION AES IN AUDIO SettingsChanged
		/// </summary>
		private AudioOptionAesInSettings option_aes_in_;
		public unsafe AudioOptionAesInSettings OptionAesIn
		{
			get
			{
				if ( option_aes_in_ == null )
				{
					// Unlike the input views, this one, InputDelay, Mapping, Gain and OutputDelay
					// receive the whole block pointer and apply their own offsets.
					option_aes_in_ = new AudioOptionAesInSettings( core_, param_ );
				}
				return option_aes_in_;
			}
		}

		/// <summary>
		/// Source Select AUDIO SettingsChanged
		/// </summary>
		private System.Collections.ObjectModel.ReadOnlyCollection<AudioSourceSelect> source_select_;
		public unsafe IReadOnlyList<AudioSourceSelect> SourceSelects
		{
			get
			{
				if ( source_select_ == null )
				{
					var lst = new List<AudioSourceSelect>();
					// Walks byte offsets from 0x4100 up to but not including 0x4110 in 2-byte
					// steps, giving 8 entries. Each byte offset is halved because it is added to a
					// ushort pointer, so byte 0x4102 becomes element 0x2081.
					for ( int i = 0x4100; i < 0x4110; i += sizeof( ushort ) )
						lst.Add( new AudioSourceSelect( core_, (ushort*)( param_ )+( i/sizeof( ushort ) ) ) );
					source_select_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioSourceSelect>( lst );
				}
				return source_select_;
			}
		}

		/// <summary>
		/// INPUT DELAY AUDIO SettingsChanged
		/// </summary>
		private AudioInputDelay input_delay_;
		public unsafe AudioInputDelay InputDelay
		{
			get
			{
				if ( input_delay_ == null )
				{
					input_delay_ = new AudioInputDelay( core_, param_ );
				}
				return input_delay_;
			}
		}


		/// <summary>
		/// SAMPLING RATE CONVERTER AUDIO SettingsChanged
		/// </summary>
		private System.Collections.ObjectModel.ReadOnlyCollection<AudioSamplingRateConverter> src_;
		public unsafe IReadOnlyList<AudioSamplingRateConverter> SRC
		{
			get
			{
				if ( src_ == null )
				{
					var lst = new List<AudioSamplingRateConverter>();
					// Same pattern over bytes 0x4110 to 0x4150: 0x40 bytes at 2 bytes per slot
					// gives 32 converters, and this range starts exactly where SourceSelects ends.
					for ( int i = 0x4110; i < 0x4150; i += sizeof( ushort ) )
						lst.Add( new AudioSamplingRateConverter( core_, (ushort*)( param_ )+( i/sizeof( ushort ) ) ) );
					src_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioSamplingRateConverter>( lst );
				}
				return src_;
			}
		}


		/// <summary>
		/// MAPPING AUDIO SettingsChanged
		/// </summary>
		private AudioMapping mapping_;
		public unsafe AudioMapping Mapping
		{
			get
			{
				if ( mapping_ == null )
				{
					mapping_ = new AudioMapping( core_, param_ );
				}
				return mapping_;
			}
		}

        /// <summary>
        /// EXTENDED MAPPING AUDIO SettingsChanged
        /// </summary>
        private AudioExtMapping ext_mapping_;
        public unsafe AudioExtMapping ExtMapping
        {
            get
            {
                if (ext_mapping_ == null)
                {
                    ext_mapping_ = new AudioExtMapping(core_, (TORRIZA_AUDIO_V2*)((byte*)param_ + 0x4000));
                }
                return ext_mapping_;
            }
        }

		/// <summary>
		/// GAIN AUDIO SettingsChanged
		/// </summary>
		private AudioGain gain_;
		public unsafe AudioGain Gain
		{
			get
			{
				if ( gain_ == null )
				{
					gain_ = new AudioGain( core_, param_ );
				}
				return gain_;
			}
		}

		/// <summary>
		/// OUTPUT DELAY AUDIO SettingsChanged
		/// </summary>
		private AudioOutputDelay output_delay_;
		public unsafe AudioOutputDelay OutputDelay
		{
			get
			{
				if ( output_delay_ == null )
				{
					output_delay_ = new AudioOutputDelay( core_, param_ );
				}
				return output_delay_;
			}
		}


		/// <summary>
		/// Additional SettingsChanged for Fs1
		/// </summary>
		private AudioFsOutputSettings fs1_output_;
		public unsafe AudioFsOutputSettings Fs1Output
		{
			get
			{
				if ( fs1_output_ == null )
				{
					// The output views reuse the 0x4000 sub-block that the input views use, told
					// apart only by the index 0 or 1.
					fs1_output_ = new AudioFsOutputSettings( core_, (TORRIZA_AUDIO_V2*)( (byte*)param_+0x4000 ), 0 );
				}
				return fs1_output_;
			}
		}

		/// <summary>
		/// Additional SettingsChanged for Fs2
		/// </summary>
		private AudioFsOutputSettings fs2_output_;
		public unsafe AudioFsOutputSettings Fs2Output
		{
			get
			{
				if ( fs2_output_ == null )
				{
					fs2_output_ = new AudioFsOutputSettings( core_, (TORRIZA_AUDIO_V2*)( (byte*)param_+0x4000 ), 1 );
				}
				return fs2_output_;
			}
		}


		/// <summary>
		/// HDMI AUDIO SettingsChanged
		/// </summary>
		private System.Collections.ObjectModel.ReadOnlyCollection<AudioHdmiGroup> hdmi_;
		public unsafe IReadOnlyList<AudioHdmiGroup> HDMI
		{
			get
			{
				if ( hdmi_ == null )
				{
					var lst = new List<AudioHdmiGroup>();
					// Only two slots, bytes 0x4060 and 0x4062, each read as one ushort per
					// AudioHdmiGroup.
					for ( int i = 0x4060; i < 0x4064; i += sizeof( ushort ) )
						lst.Add( new AudioHdmiGroup( core_, (ushort*)( param_ )+( i/sizeof( ushort ) ) ) );
					hdmi_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioHdmiGroup>( lst );
				}
				return hdmi_;
			}
		}


		/// <summary>
		/// OPTION OUT AUDIO SettingsChanged
		/// </summary>
		private AudioOptionOutSettings option_out_;
		public unsafe AudioOptionOutSettings OptionOut
		{
			get
			{
				if ( option_out_ == null )
				{
					option_out_ = new AudioOptionOutSettings( core_, (TORRIZA_AUDIO_V2*)( (byte*)param_+0x4000 ) );
				}
				return option_out_;
			}
		}

		/// <summary>
		/// SYSTEM AUDIO SettingsChanged
		/// </summary>
		private AudioSystem sys_;
		public unsafe AudioSystem AudioSystem
		{
			get
			{
				if ( sys_ == null )
				{
					sys_ = new AudioSystem( core_, (TORRIZA_AUDIO_V2*)( (byte*)param_+0x4000 ) );
				}
				return sys_;
			}
		}

		/// <summary>
		/// Dolby E Align FS1 AUDIO SettingsChanged
		/// </summary>
		private AudioDolbyEAlign fs_1dolby_e_align_;
		public unsafe AudioDolbyEAlign Fs1DolbyEAlign
		{
			get
			{
				if ( fs_1dolby_e_align_ == null )
				{
                    TORRIZA_PARAM_V2* p = param_;
					// Three separate locations feed one aligner: a ushort at byte 0x48dc, a ushort
					// at byte 0xc038 and a TORRIZA_V2_DOLBY_ALIGN_STAT record at byte 0xd55c. The
					// ushort byte offsets are divided by sizeof(ushort) before being added to the
					// ushort pointer.
					fs_1dolby_e_align_ = new AudioDolbyEAlign( core_, (ushort*)p+( 0x48dc/sizeof( ushort ) ), (ushort*)p+( 0xc038/sizeof( ushort ) ), (TORRIZA_V2_DOLBY_ALIGN_STAT*)( (byte*)p+0xd55c ) );
				}
				return fs_1dolby_e_align_;
			}
		}

		/// <summary>
		/// Dolby E Align FS2 AUDIO SettingsChanged
		/// </summary>
		private AudioDolbyEAlign fs_2dolby_e_align_;
		public unsafe AudioDolbyEAlign Fs2DolbyEAlign
		{
			get
			{
				if ( fs_2dolby_e_align_ == null )
				{
                    TORRIZA_PARAM_V2* p = param_;
					// Each offset is the Fs1 one shifted: +4 for both ushort slots (0x48e0,
					// 0xc03c) and +0xc for the status record (0xd568), so consecutive status
					// records sit 12 bytes apart.
					fs_2dolby_e_align_ = new AudioDolbyEAlign( core_, (ushort*)p+( 0x48e0/sizeof( ushort ) ), (ushort*)p+( 0xc03c/sizeof( ushort ) ), (TORRIZA_V2_DOLBY_ALIGN_STAT*)( (byte*)p+0xd568 ) );
				}
				return fs_2dolby_e_align_;
			}
		}

		/// <summary>
		/// Dolby E Align Other AUDIO SettingsChanged
		/// </summary>
		private AudioDolbyEAlign other_dolby_e_align_;
		public unsafe AudioDolbyEAlign OtherDolbyEAlign
		{
			get
			{
				if ( other_dolby_e_align_ == null )
				{
                    TORRIZA_PARAM_V2* p = param_;
					// Uses the four-argument AudioDolbyEAlign constructor with an extra ushort
					// slot at 0x48e8. The remaining offsets continue the +4 and +0xc spacing
					// (0xc040, 0xd574).
					other_dolby_e_align_ = new AudioDolbyEAlign( core_, (ushort*)p+( 0x48e4/sizeof( ushort ) ), (ushort*)p+( 0x48e8/sizeof( ushort ) ), (ushort*)p+( 0xc040/sizeof( ushort ) ), (TORRIZA_V2_DOLBY_ALIGN_STAT*)( (byte*)p+0xd574 ) );
				}
				return other_dolby_e_align_;
			}
		}


		/// <summary>
		/// HDMI Audio Out Enable
		/// </summary>
		public unsafe bool HdmiAudioOutEnable
		{
			// U1 marshaling only affects how the bool crosses an interop boundary as a single
			// byte; managed callers see an ordinary bool.
			[return : MarshalAs( UnmanagedType.U1 )]
			get
			{
				// Reads a signed 16-bit value at byte 0x4c90 straight from the block; any nonzero
				// value, including a negative one, reads as true.
				return System.Convert.ToBoolean( *(short*)((byte*)param_+0x4c90) );
			}
			[param : MarshalAs( UnmanagedType.U1 )]
			set
			{
                // Convert.ToInt32 turns true into 1 and false into 0 before the write goes through
                // CoreParameter.SetValue with the extra arguments 0, 1, 1.
                core_.SetValue((short*)((byte*)param_ + 0x4c90), System.Convert.ToInt32(value), 0, 1, 1);
			}
		}


        /// <summary>
        /// Analog I/O SETTING SettingsChanged
        /// </summary>
        private AudioAnalogSystemSettings analog_system_;
        public unsafe AudioAnalogSystemSettings AnalogSystem
        {
            get
            {
                if (analog_system_ == null)
                {
                    analog_system_ = new AudioAnalogSystemSettings(core_, (TORRIZA_AUDIO_V2*)((byte*)param_ + 0x4000));
                }
                return analog_system_;
            }
        }

        /// <summary>
        /// Analog in SettingsChanged
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<AudioAnalogInSettings> analog_in_;
        public unsafe IReadOnlyList<AudioAnalogInSettings> AnalogIn
        {
            get
            {
                if (analog_in_ == null)
                {
                    var lst = new List<AudioAnalogInSettings>();
                    // The loop runs for i = 0 and i = 0x1200, giving two entries at byte offsets
                    // 0x8600 and 0x9800. These are the same bases whose +0x18 slots AudioMapping
                    // uses for SlotBAnalog and SlotCAnalog.
                    for (int i = 0; i < (0x1200*2); i += 0x1200)
                        lst.Add(new AudioAnalogInSettings(core_, (TORRIZA_96ANA_CTL_V2*)((byte*)param_ + 0x8600 + i)));
                    analog_in_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioAnalogInSettings>(lst);
                }
                return analog_in_;
            }
        }

        /// <summary>
        /// Analog out SettingsChanged
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<AudioAnalogOutSettings> analog_out_;
        public unsafe IReadOnlyList<AudioAnalogOutSettings> AnalogOut
        {
            get
            {
                if (analog_out_ == null)
                {
                    var lst = new List<AudioAnalogOutSettings>();
                    // Builds the same two pointers as AnalogIn, so the input and output settings
                    // of each block are views over one TORRIZA_96ANA_CTL_V2 region.
                    for (int i = 0; i < (0x1200*2); i += 0x1200)
                        lst.Add(new AudioAnalogOutSettings(core_, (TORRIZA_96ANA_CTL_V2*)((byte*)param_ + 0x8600 + i)));
                    analog_out_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioAnalogOutSettings>(lst);
                }
                return analog_out_;
            }
        }

        /// <summary>
        /// MADI I/O SETTING SettingsChanged
        /// </summary>
        private AudioMadiOutSettings madi_out_;
        public unsafe AudioMadiOutSettings MadiOut
        {
            get
            {
                if (madi_out_ == null)
                {
                    // The block sits at byte 0x8800. AudioMapping.OptionMadi walks ushort slots
                    // starting at this same offset, so writes through either view change the same
                    // first 0x40 bytes.
                    madi_out_ = new AudioMadiOutSettings(core_, (TORRIZA_96MADI_CTL_V2*)((byte*)param_ + 0x8800));
                }
                return madi_out_;
            }
        }

        /// <summary>
        /// Dante I/O SETTING SettingsChanged
        /// </summary>
        private AudioDanteSystemSettings dante_system_;
        public unsafe AudioDanteSystemSettings DanteSystem
        {
            get
            {
                if (dante_system_ == null)
                {
                    // The block sits at byte 0x8A00, which is also where
                    // AudioMapping.OptionDante's 32 ushort slots begin.
                    dante_system_ = new AudioDanteSystemSettings(core_, (TORRIZA_96DNT_CTL_V2*)((byte*)param_ + 0x8A00));
                }
                return dante_system_;
            }
        }
    }
}
