/*
 * Mirrors a Synchronizer's input source, loss mode and loss color mode, and owns a format model
 * over the same control. The constructor picks a starting input source from the processor line.
 * Refresh reads the three values through their setters before refreshing the format model.
 */
using System;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.InputSource
{
    public class InputSourceSettingModel : ModelBase<Processor.Torriza.Synchronizer>
    {
        public InputSourceSettingModel(Processor.Torriza.Synchronizer control, ProcessorLines? index = null) : base(control, index)
        {
            // The field is set directly, so the choice is not written to the control here. A null
            // index becomes the default ProcessorLines value, which throws unless that value is
            // FS1 or FS2.
            _inputSource = InitializeSource(index.GetValueOrDefault());
            Format = new SynchronizerFormatModel(control, index);
        }

        public override void Refresh()
        {
            InputSource = Control.InputSource;
            LossMode = Control.LossMode;
            LossColorMode = Control.LossColorMode;
            Format.Refresh();
        }

        /// <summary>
        /// FS1 maps to Sdi1 and FS2 to Sdi2; any other line raises ArgumentOutOfRangeException, so
        /// construction fails for it.
        /// </summary>
        private InputSources InitializeSource(ProcessorLines index)
        {
            switch (index)
            {
                case ProcessorLines.FS1:
                    return InputSources.Sdi1;
                case ProcessorLines.FS2:
                    return InputSources.Sdi2;
                default:
                    throw new ArgumentOutOfRangeException(nameof(index), index, null);
            }
        }

        private InputSources _inputSource;

        public InputSources InputSource
        {
            get => _inputSource;
            set
            {
                if (SetProperty(ref _inputSource, value))
                {
                    Control.InputSource = value;
                }
            }
        }

        private LossModes _lossMode;

        public LossModes LossMode
        {
            get => _lossMode;
            set
            {
                if (SetProperty(ref _lossMode, value))
                {
                    Control.LossMode = value;
                }
            }
        }

        private LossColorMode _lossColorMode;

        public LossColorMode LossColorMode
        {
            get => _lossColorMode;
            set
            {
                if (SetProperty(ref _lossColorMode, value))
                {
                    Control.LossColorMode = value;
                }
            }
        }

        public SynchronizerFormatModel Format { get; }
    }
}
