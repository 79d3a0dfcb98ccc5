/*
 * Root model for one converter on one processor line. It builds the advanced anti-alias, enhancer,
 * format, aspect, image improvement, delay and noise-reduction sub-models over the same converter
 * control, and carries frame delay, HdSdDetail and converter source itself. Refresh walks the
 * sub-models and its own values in a fixed order, so one call pulls the whole converter state from
 * the control. Each setter writes back only values that changed.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter
{
    public class IndividualConverterSettingModel : ModelBase<FenveLia.Processor.Torriza.Converter>
    {
        public IndividualConverterSettingModel(FenveLia.Processor.Torriza.Converter control, ProcessorLines? index = null) :
            base(control, index)
        {
            // Every sub-model receives this control and index, so they all read and write the same
            // converter.
            AdvancedAntiAliases = new AdvancedAntiAliasBlockModel(control,index);
            Enhancer = new EnhancerBlockModel(control, index);
            ConverterFormat = new ConverterFormatModel(control, index);
            Aspect = new AspectConverterModel(control, index);
            ImageImprove = new ImageImproveModel(control, index);
            ConverterDelay = new ConverterDelayModel(control,index);
            NoiseReduce = new NoiseReduceModel(control, index);
        }
        private const int DelayInitValue = 0;
        private int _delayUnityValue = DelayInitValue;

        public void DelayReset()
        {
            // Frame delay toggles like the other resets: with Delay at 2, DelayReset sets 0 and a
            // second call restores 2. Until a non-zero delay is set, the remembered value is 0.
            Delay = Delay==0 ? _delayUnityValue : DelayInitValue;
        }

        public override void Refresh()
        {
            AdvancedAntiAliases.Refresh();
            Enhancer.Refresh();
            ConverterFormat.Refresh();
            Aspect.Refresh();
            ImageImprove.Refresh();
            // The frame delay is pulled between ImageImprove and ConverterDelay, and HdSdDetail
            // and ConvSource come last, after NoiseReduce.
            Delay = Control.FrameDelay;
            ConverterDelay.Refresh();
            NoiseReduce.Refresh();
            HdSdDetail = Control.HdSdDetail;
            ConvSource = Control.ConvertSource;
        }

        public AdvancedAntiAliasBlockModel AdvancedAntiAliases { get;  }

        public EnhancerBlockModel Enhancer { get;  }

        public ConverterFormatModel ConverterFormat { get;  }

        public AspectConverterModel Aspect { get;  }

        public ImageImproveModel ImageImprove { get;  }
        
        private int _delay;

        public int Delay
        {
            get => _delay;
            set
            {
                if (SetProperty(ref _delay, value))
                {
                    // Zero is not remembered, which keeps a non-zero value for DelayReset to
                    // restore.
                    if (value != 0)
                        _delayUnityValue = value;

                    Control.FrameDelay = value;
                }
            }
        }

        public ConverterDelayModel ConverterDelay { get;  }
        
        public NoiseReduceModel NoiseReduce { get;  }

        private bool _hdSdDetail;

        public bool HdSdDetail
        {
            get => _hdSdDetail;
            set
            {
                if (SetProperty(ref _hdSdDetail, value))
                {
                    Control.HdSdDetail = value;
                }
            }
        }

        private ConverterSource _convSource;

        public ConverterSource ConvSource
        {
            get => _convSource;
            set
            {
                if (SetProperty(ref _convSource, value))
                {
                    Control.ConvertSource = value;

                }
            }
        }
    }
}
