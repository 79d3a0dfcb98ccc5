/*
 * Groups read-side audio status views over a TORRIZA_STATUS_V2 block, creating each one on its
 * first get and caching it. The input, output and delay views need only the status pointer. Each
 * phase view also receives the CoreParameter, a trigger block pointer and its own index.
 */
using System.Collections.Generic;
using FenveLia.TORRIZA.Enums.Audio;

namespace FenveLia.Processor.Torriza
{
	/// <summary>
	/// AUDIO Status
	/// </summary>
	public sealed class AudioStatus
	{
        private CoreParameter core;
        /// <summary>
        /// readonly fixes only the pointer itself; the status memory it points to is not made
        /// read-only.
        /// </summary>
        private readonly unsafe TORRIZA_STATUS_V2* stat;
        private unsafe TORRIZA_TRIGGER_V2* trig;

        internal unsafe AudioStatus(CoreParameter core, TORRIZA_STATUS_V2* stat, TORRIZA_TRIGGER_V2* trig)
        {
            this.core = core;
            this.stat = stat;
            this.trig = trig;
        }

		/// <summary>
		/// INPUT Status
		/// </summary>
		private AudioInputStatus input_;
        public unsafe AudioInputStatus InputStatus
		{
			get
			{
				if ( input_ == null )
				{
                    input_ = new AudioInputStatus(stat);
				}
				return input_;
			}
		}

		/// <summary>
		/// Output Status
		/// </summary>
		private AudioOutputStatus output_;
        
        /// <summary>
        /// OUTPUT AES SETTING StatusChanged
        /// </summary> 
        public unsafe AudioOutputStatus OutputStatus
		{
			get
			{
				if ( output_ == null )
				{
                    output_ = new AudioOutputStatus(stat);
				}
				return output_;
			}
		}

        private System.Collections.ObjectModel.ReadOnlyCollection<AudioPhaseStatus> phase_;
        public unsafe IReadOnlyList<AudioPhaseStatus> Phase
        {
            get
            {
                if (phase_ == null)
                {
                    var lst = new List<AudioPhaseStatus>();
                    // Exactly two phase views, with indices 0 and 1, share the same stat and trig
                    // pointers; only the index tells them apart.
                    for (int i = 0; i < 2; ++i)
                        lst.Add(new AudioPhaseStatus(core, i, stat, trig));
                    phase_ = new System.Collections.ObjectModel.ReadOnlyCollection<AudioPhaseStatus>(lst);
                }
                return phase_;
            }
        }

		/// <summary>
		/// Audio Output DelayStatus
		/// </summary>
		private AudioOutputDelayStatus delay_;
        
        /// <summary>
        /// OUTPUT DELAY SETTING StatusChanged
        /// </summary> 
        public unsafe AudioOutputDelayStatus DelayStatus
		{
			get
			{
				if ( delay_ == null )
				{
                    delay_ = new AudioOutputDelayStatus(stat);
				}
				return delay_;
			}
		}
	}
}
