/*
 * Groups two enhancer view models, horizontal and vertical, which are built from the matching
 * halves of the converter's enhancer settings.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter;

namespace FenveLia.TORRIZA.Video.Converter.ViewModels
{
    public class EnhancerBlockViewModel : BindableAndDisposableBase
    {
        public EnhancerBlockViewModel(IndividualConverterSettingModel settings)
        {
            // Each direction gets its own EnhancerViewModel, so the two directions keep separate
            // enabled states and sliders.
            Horizontal = new EnhancerViewModel(settings.Enhancer.Horizontal);
            Vertical = new EnhancerViewModel(settings.Enhancer.Vertical);
        }

        /// <summary>
        /// 水平エンハンサ設定
        /// </summary>
        public EnhancerViewModel Horizontal { get; }

        /// <summary>
        /// 垂直エンハンサ設定
        /// </summary>
        public EnhancerViewModel Vertical { get; }
    }
}
