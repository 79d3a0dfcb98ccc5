/*
 * Small wrappers that each view one or more 16-bit fields of the parameter block through raw
 * pointers supplied by AudioProcessor. Getters read the field directly and convert it, either to
 * an enum through Helper.Int32ToEnum or to an int through Helper.Clip with fixed bounds. Setters
 * never write memory themselves; they pass the pointer and value to CoreParameter.SetValue.
 * AudioMapping repeats AudioProcessor's lazy-list pattern, turning a byte range into one
 * AudioMappingCh per ushort. AudioSystem addresses its fields relative to the TORRIZA_AUDIO_V2
 * sub-block rather than the whole block.
 */
using System.Collections.Generic;
using FenveLia.TORRIZA.Enums.Audio;

namespace FenveLia.Processor.Torriza
{
	/// <summary>
	/// Views exactly one ushort slot; AudioProcessor creates eight of these over consecutive slots.
	/// </summary>
	public class AudioSourceSelect
	{
        private CoreParameter core;
        private unsafe ushort* ptr;

        internal unsafe AudioSourceSelect(CoreParameter core, ushort* ptr)
        {
            this.core = core;
            this.ptr = ptr;
        }
		
		public unsafe AudioSource Source {
			get {
				// The raw unsigned value is widened to int before enum conversion, so stored
				// values from 0 to 65535 reach Int32ToEnum unchanged.
				return Helper.Int32ToEnum<AudioSource>( *(ushort*)ptr );
			}
			set{
                core.SetValue<AudioSource>((ushort*)ptr, value);
			}
		}
	}

	/// <summary>
	/// Same single-slot shape as AudioSourceSelect but typed as SamplingRate; AudioProcessor builds
	/// 32 of them.
	/// </summary>
	public class AudioSamplingRateConverter
	{
        private CoreParameter core;
        private unsafe ushort* ptr;

        internal unsafe AudioSamplingRateConverter(CoreParameter core, ushort* ptr)
        {
            this.core = core;
            this.ptr = ptr;
        }
		
		public unsafe SamplingRate SR {
			get {
				return Helper.Int32ToEnum<SamplingRate>( *(ushort*)ptr );
			}
			set{
                core.SetValue<SamplingRate>((ushort*)ptr, value);
			}
		}
	}

	/// <summary>
	/// MAPPING AUDIO SettingsChanged
	/// </summary>
	public class AudioMapping
	{
        private CoreParameter core_;
        private unsafe TORRIZA_PARAM_V2* param_;

        /// <summary>
        /// Takes the whole block pointer, so every range below is a byte offset from the start of
        /// TORRIZA_PARAM_V2, not from the audio sub-block.
        /// </summary>
        internal unsafe AudioMapping(CoreParameter core, TORRIZA_PARAM_V2* param)
        {
            core_ = core;
            param_ = param;
        }

		/// <summary>
		/// EMBED SDI1 AUDIO SettingsChanged
		/// </summary>
		private System.Collections.ObjectModel.ReadOnlyCollection<AudioMappingCh> emb1_;
		public unsafe IReadOnlyList<AudioMappingCh> Emb1
		{
			get
			{
				if ( emb1_ == null )
				{
					var lst = new List<AudioMappingCh>();
					// Bytes 0x41d0 to 0x4210 span 0x40 bytes, so Emb1 has 32 channels. Emb2
					// continues at 0x4210 with 16 and Aes at 0x4230 with 8, leaving no gap between
					// the three lists.
					for ( int i = 0x41d0; i < 0x4210; i += sizeof( ushort ) )
						lst.Add( new AudioMappingCh( core_, (ushort*)( param_ )+( i/sizeof( ushort ) ) ) );
					emb1_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioMappingCh>( lst );
				}
				return emb1_;
			}
		}

		/// <summary>
		/// EMBED SDI2 AUDIO SettingsChanged
		/// </summary>
		private System.Collections.ObjectModel.ReadOnlyCollection<AudioMappingCh> emb2_;
		public unsafe IReadOnlyList<AudioMappingCh> Emb2
		{
			get
			{
				if ( emb2_ == null )
				{
					var lst = new List<AudioMappingCh>();
					for ( int i = 0x4210; i < 0x4230; i += sizeof( ushort ) )
						lst.Add( new AudioMappingCh( core_, (ushort*)( param_ )+( i/sizeof( ushort ) ) ) );
					emb2_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioMappingCh>( lst );
				}
				return emb2_;
			}
		}

		/// <summary>
		/// AES AUDIO SettingsChanged
		/// </summary>
		private System.Collections.ObjectModel.ReadOnlyCollection<AudioMappingCh> aes_;
		public unsafe IReadOnlyList<AudioMappingCh> Aes
		{
			get
			{
				if ( aes_ == null )
				{
					var lst = new List<AudioMappingCh>();
					for ( int i = 0x4230; i < 0x4240; i += sizeof( ushort ) )
						lst.Add( new AudioMappingCh( core_, (ushort*)( param_ )+( i/sizeof( ushort ) ) ) );
					aes_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioMappingCh>( lst );
				}
				return aes_;
			}
		}

		/// <summary>
		/// OPTION AES AUDIO SettingsChanged
		/// </summary>
		private System.Collections.ObjectModel.ReadOnlyCollection<AudioMappingCh> option_aes_;
		public unsafe IReadOnlyList<AudioMappingCh> OptionAes
		{
			get
			{
				if ( option_aes_ == null )
				{
					var lst = new List<AudioMappingCh>();
					// Bytes 0x8408 to 0x8418 yield 8 channels, each read as one ushort.
					for ( int i = 0x8408; i < 0x8418; i += sizeof( ushort ) )
						lst.Add( new AudioMappingCh( core_, (ushort*)( param_ )+( i/sizeof( ushort ) ) ) );
					option_aes_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioMappingCh>( lst );
				}
				return option_aes_;
			}
		}

		/// <summary>
		/// 96ANA AUDIO SettingsChanged
		/// </summary>
		private System.Collections.ObjectModel.ReadOnlyCollection<AudioMappingCh> slot_b_analog_;
		public unsafe IReadOnlyList<AudioMappingCh> SlotBAnalog
		{
			get
			{
				if ( slot_b_analog_ == null )
				{
					var lst = new List<AudioMappingCh>();
					// Byte 0x8618 is 0x18 past the first analog block that AudioProcessor.AnalogIn
					// places at 0x8600, and this range yields 4 channels. SlotCAnalog mirrors it
					// at 0x9818 for the second block at 0x9800.
					for ( int i = 0x8618; i < 0x8620; i += sizeof( ushort ) )
						lst.Add( new AudioMappingCh( core_, (ushort*)( param_ )+( i/sizeof( ushort ) ) ) );
					slot_b_analog_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioMappingCh>( lst );
				}
				return slot_b_analog_;
			}
		}

        /// <summary>
        /// 96ANA AUDIO SettingsChanged
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<AudioMappingCh> slot_c_analog_;
        public unsafe IReadOnlyList<AudioMappingCh> SlotCAnalog
        {
            get
            {
                if (slot_c_analog_ == null)
                {
                    var lst = new List<AudioMappingCh>();
                    for (int i = 0x9818; i < 0x9820; i += sizeof(ushort))
                        lst.Add(new AudioMappingCh(core_, (ushort*)(param_) + (i / sizeof(ushort))));
                    slot_c_analog_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioMappingCh>(lst);
                }
                return slot_c_analog_;
            }
        }

        /// <summary>
        /// 96MADI AUDIO SettingsChanged
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<AudioMappingCh> option_madi_;
        public unsafe IReadOnlyList<AudioMappingCh> OptionMadi
        {
            get
            {
                if (option_madi_ == null)
                {
                    var lst = new List<AudioMappingCh>();
                    // Bytes 0x8800 to 0x8840 give 32 channel slots.
                    for (int i = 0x8800; i < 0x8840; i += sizeof(ushort))
                        lst.Add(new AudioMappingCh(core_, (ushort*)(param_) + (i / sizeof(ushort))));
                    option_madi_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioMappingCh>(lst);
                }
                return option_madi_;
            }
        }

        /// <summary>
        /// 96DNT AUDIO SettingsChanged
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<AudioMappingCh> option_dante_;
        public unsafe IReadOnlyList<AudioMappingCh> OptionDante
        {
            get
            {
                if (option_dante_ == null)
                {
                    var lst = new List<AudioMappingCh>();
                    // Bytes 0x8A00 to 0x8A40 give 32 slots, the same count as OptionMadi.
                    for (int i = 0x8A00; i < 0x8A40; i += sizeof(ushort))
                        lst.Add(new AudioMappingCh(core_, (ushort*)(param_) + (i / sizeof(ushort))));
                    option_dante_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioMappingCh>(lst);
                }
                return option_dante_;
            }
        }
	}

	/// <summary>
	/// SYSTEM AUDIO SettingsChanged
	/// </summary>
	public sealed class AudioSystem
	{
        private CoreParameter core_;
        private unsafe TORRIZA_AUDIO_V2* param_;

		/// <summary>
		/// Receives the audio sub-block pointer, so offset 0xc70 here lands at byte 0x4c70 of the
		/// whole block when AudioProcessor passes param+0x4000.
		/// </summary>
		internal unsafe AudioSystem( CoreParameter core, TORRIZA_AUDIO_V2* param )
        {
            core_ = core;
            param_ = param;
        }
		
		public unsafe ReferenceLevel ReferenceLevel {
			get {
				// The getter indexes a ushort pointer by 0xc70/2 = 0x638 elements, while the
				// setter adds 0xc70 bytes. Both reach the same field, and the other properties
				// below follow the same pairing.
				return Helper.Int32ToEnum<ReferenceLevel>( *( (ushort*)param_+( 0xc70/2 ) ) );
			}
			set{
                core_.SetValue<ReferenceLevel>((ushort*)((byte*)param_ + 0xc70), value);
			}
		}
		
		public unsafe Grade Grade {
			get {
				return Helper.Int32ToEnum<Grade>( *( (ushort*)param_+( 0xc72/2 ) ) );
			}
			set{
                core_.SetValue<Grade>((ushort*)((byte*)param_ + 0xc72), value);
			}
		}
		
		public unsafe ResolutionBit Resolution {
			get {
				return Helper.Int32ToEnum<ResolutionBit>( *( (ushort*)param_+( 0xc74/2 ) ) );
			}
			set{
                core_.SetValue<ResolutionBit>((ushort*)((byte*)param_ + 0xc74), value);
			}
		}
		
		public unsafe int SilenceTime {
			get {
				// The getter and setter pass the same bounds, 1 and 10, with step 1, so reads and
				// writes use one range.
				return Helper.Clip( *( (ushort*)param_+( 0xc76/2 ) ),  1, 10, 1 );
			}
			set{
                core_.SetValue((ushort*)((byte*)param_ + 0xc76), value, 1, 10, 1);
			}
		}
		
		public unsafe SilenceDetectionLevel DigitalSilenceLevel {
			get {
				return Helper.Int32ToEnum<SilenceDetectionLevel>( *( (ushort*)param_+( 0xc78/2 ) ) );
			}
			set{
                // The type argument is inferred as SilenceDetectionLevel, making this the same
                // generic call as the other enum setters.
                core_.SetValue((ushort*)((byte*)param_ + 0xc78), value);
			}
		}
	}
}
