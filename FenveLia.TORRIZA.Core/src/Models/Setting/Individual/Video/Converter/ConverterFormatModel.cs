/*
 * Mirrors the converter's format settings: operating mode, standard, mapping structure, division,
 * frame rate and horizontal size. Each property caches its value and writes it to the control only
 * when it changes. Refresh reads all six from the control in a fixed order, so any value that
 * differs from the cache is written back to the control in that same order.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter
{
    public class ConverterFormatModel : ModelBase<FenveLia.Processor.Torriza.Converter>
    {
        public ConverterFormatModel(FenveLia.Processor.Torriza.Converter control, ProcessorLines? index = null) : base(control,index)
        {
        }

        /// <summary>
        /// Mode and HorizontalSize start at their enum defaults, and the other four start at the
        /// explicit values below; all of them hold these only until the first Refresh.
        /// </summary>
        private VideoOperateModes _mode;

        public override void Refresh()
        {
            // When Refresh finds the control already reporting a cached value, that setter writes
            // nothing, so only the differing fields reach the control.
            Mode = this.Control.FormatConvertMode;
            Standard = this.Control.Standard;
            MappingStructure = this.Control.MappingStructure;
            Division = this.Control.Division;
            FrameRate = this.Control.FrameRate;
            HorizontalSize = this.Control.HorizontalSize;
        }

        public VideoOperateModes Mode
        {
            get => _mode;
            set
            {
                if (SetProperty(ref _mode, value))
                {
                    Control.FormatConvertMode = value;
                }
            }
        }

        /// <summary>
        /// Starts at Auto, so a control that also reports Auto causes no write for Standard on the
        /// first Refresh.
        /// </summary>
        private FormatStandard _standard = FormatStandard.Auto;
        public FormatStandard Standard
        {
            get => _standard;
            set
            {
                if (SetProperty(ref _standard, value))
                {
                    Control.Standard = value;
                }
            }
        }

        private FormatMappingStructure _mappingStructure = FormatMappingStructure.VancPktMap;
        public FormatMappingStructure MappingStructure
        {
            get => _mappingStructure;
            set
            {
                if (SetProperty(ref _mappingStructure, value))
                {
                    Control.MappingStructure = value;
                }
            }
        }

        private FormatDivision _division = FormatDivision.MappingSrial;
        public FormatDivision Division
        {
            get => _division;
            set
            {
                if (SetProperty(ref _division, value))
                {
                    Control.Division = value;
                }
            }
        }

        private FormatFrameRate _frameRate = FormatFrameRate.FrRateP60;
        public FormatFrameRate FrameRate
        {
            get => _frameRate;
            set
            {
                if (SetProperty(ref _frameRate, value))
                {
                    Control.FrameRate = value;
                }
            }
        }

        private FormatHorizontalSize _horizontalSize;

        public FormatHorizontalSize HorizontalSize
        {
            get => _horizontalSize;
            set
            {
                if (SetProperty(ref _horizontalSize, value))
                {
                    Control.HorizontalSize = value;
                }
            }
        }
    }
}
