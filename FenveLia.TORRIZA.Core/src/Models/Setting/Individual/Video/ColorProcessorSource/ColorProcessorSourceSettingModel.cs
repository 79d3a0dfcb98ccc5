/*
 * Mirrors one color processor's source selection for a single processor line, caching it locally
 * and writing changes through to the processor control. The line index picks the starting source,
 * and Refresh later replaces it with the control's current value.
 */
using System;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessorSource
{
    public class ColorProcessorSourceSettingModel : ModelBase<ColorProcess>
    {
        public ColorProcessorSourceSettingModel(ColorProcess control, ProcessorLines? index = null) : base(control, index)
        {
            // Assigns the field directly rather than through the Source setter, so building the
            // model never writes to Control. A null index becomes default(ProcessorLines) and goes
            // through the same switch, where any line other than FS1 or FS2 makes construction
            // throw.
            _source = InitializeSource(index ?? default);
        }

        private ColorProcessorSources InitializeSource(ProcessorLines index)
        {
            switch (index)
            {
                case ProcessorLines.FS1:
                    return ColorProcessorSources.TicSdi;
                case ProcessorLines.FS2:
                    return ColorProcessorSources.TicHdi;
                default:
                    throw new ArgumentOutOfRangeException(nameof(index), index, null);
            }
        }

        private ColorProcessorSources _source;

        public override void Refresh()
        {
            Source = Control.Source;
        }

        public ColorProcessorSources Source
        {
            get => _source;
            set
            {
                if (SetProperty(ref _source, value))
                {
                    Control.Source = value;
                }
            }
        }
    }
}
