/*
 * Mirrors one downmix block of AudioDownmix as bindable properties: the mode, three mix levels and
 * five source assignments (L, Ls, C, R, Rs). Each setter stores the value in its backing field and
 * copies it into the matching AudioDownmix member only when the guarded SetProperty call reports a
 * change, so assigning the same value again does not touch Control. Refresh works the other way:
 * it reads every member from Control through the same setters. A value that differs from the
 * cached one is therefore written back into Control unchanged, and an equal one causes no write.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.ExtRemap
{
    public class DownmixModel : ModelBase<AudioDownmix>
    {
        /// <summary>
        /// Cached copies of the Control values; they hold enum default values, not the device
        /// state, until Refresh is called.
        /// </summary>
        private DownMixMode _mode;
        private SurroundMixLevel _surroundMixLevel;
        private CenterMixLevel _centerMixLevel;
        private MasterMixLevel _masterMixLevel;
        private SingleChannel _sourceL;
        private SingleChannel _sourceLs;
        private SingleChannel _sourceC;
        private SingleChannel _sourceR;
        private SingleChannel _sourceRs;

        /// <summary>
        /// The constructor reads nothing from control, so callers must run Refresh before the
        /// properties reflect Control.
        /// </summary>
        public DownmixModel(AudioDownmix control, ProcessorLines? index = null) : base(control, index)
        {
        }

        public DownMixMode Mode
        {
            get => _mode;
            set
            {
                // Control is written only on an actual change, so setting the current mode again
                // does nothing to the device object.
                if (SetProperty(ref _mode, value))
                {
                    Control.Mode = value;
                }
            }
        }

        public SurroundMixLevel SurroundMixLevel
        {
            get => _surroundMixLevel;
            set
            {
                if (SetProperty(ref _surroundMixLevel, value))
                {
                    Control.MixLevelSurround = value;
                }
            }
        }

        public CenterMixLevel CenterMixLevel
        {
            get => _centerMixLevel;
            set
            {
                if (SetProperty(ref _centerMixLevel, value))
                {
                    Control.MixLevelCenter = value;
                }
            }
        }

        public MasterMixLevel MasterMixLevel
        {
            get => _masterMixLevel;
            set
            {
                if (SetProperty(ref _masterMixLevel, value))
                {
                    Control.MixLevelMaster = value;
                }
            }
        }

        /// <summary>
        /// The five source setters map one-to-one onto the SourceAssign members; SourceLs and
        /// SourceRs go to the surround assignments, not the front ones.
        /// </summary>
        public SingleChannel SourceL
        {
            get => _sourceL;
            set
            {
                if (SetProperty(ref _sourceL, value))
                {
                    Control.SourceAssignLeft = value;
                }
            }
        }

        public SingleChannel SourceLs
        {
            get => _sourceLs;
            set
            {
                if (SetProperty(ref _sourceLs, value))
                {
                    Control.SourceAssignLeftSurround = value;
                }
            }
        }

        public SingleChannel SourceC
        {
            get => _sourceC;
            set
            {
                if (SetProperty(ref _sourceC, value))
                {
                    Control.SourceAssignCenter = value;
                }
            }
        }

        public SingleChannel SourceR
        {
            get => _sourceR;
            set
            {
                if (SetProperty(ref _sourceR, value))
                {
                    Control.SourceAssignRight = value;
                }
            }
        }

        public SingleChannel SourceRs
        {
            get => _sourceRs;
            set
            {
                if (SetProperty(ref _sourceRs, value))
                {
                    Control.SourceAssignRightSurround = value;
                }
            }
        }

        /// <summary>
        /// Each line runs the property setter rather than the field, so change handling fires in
        /// this order and Control is written back only for values that differ from the cache.
        /// </summary>
        public override void Refresh()
        {
            Mode = Control.Mode;
            SurroundMixLevel = Control.MixLevelSurround;
            CenterMixLevel = Control.MixLevelCenter;
            MasterMixLevel = Control.MixLevelMaster;
            SourceL = Control.SourceAssignLeft;
            SourceLs = Control.SourceAssignLeftSurround;
            SourceC = Control.SourceAssignCenter;
            SourceR = Control.SourceAssignRight;
            SourceRs = Control.SourceAssignRightSurround;
        }
    }
}
