/*
 * Supplies the display name of the processor line that feeds the color processor, updating it
 * whenever the selected source changes.
 */
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessorSource;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.TORRIZA.Core.Constants;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Helpers;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class ColorProcBlockDiagramSourceContentViewModel : BindableAndDisposableBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ColorProcBlockDiagramSourceContentViewModel(ColorProcessorSourceSettingModel model)
        {
            // MON and EXT map to the SDI1 alias, and every other source maps to the CPU alias; the
            // subscription is disposed together with the view model.
            InputLineName = model.ObserveProperty(m => m.Source).Select(src => (src == ColorProcessorSources.MON || src == ColorProcessorSources.EXT) ? 
                EnumHelper.GetEnumAlias(ProcessorLines.SDI1) : EnumHelper.GetEnumAlias(ProcessorLines.CPU)).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        /// <summary>
        /// Input Line Name
        /// </summary>
        public IReadOnlyReactiveProperty<string> InputLineName { get; }
    }
}
