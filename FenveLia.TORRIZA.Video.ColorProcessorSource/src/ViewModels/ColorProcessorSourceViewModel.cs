/*
 * Builds two source combo boxes, one for processor line FS1 and one for FS2, each bound to that
 * line's ProcessorSource.Source setting.
 */
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Enums.Video;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.ColorProcessorSource.ViewModels
{
    /// <summary>
    /// The colour processor source of each line, kept in step both ways with
    /// SettingModel.Individuals[line].Video.ProcessorSource.
    /// </summary>
    public class ColorProcessorSourceViewModel : ViewModelBase
    {
        public ColorProcessorSourceViewModel()
        {
            // Both lines go through the same helper, so the SettingModel must already hold
            // individual settings for FS1 and FS2 when this runs.
            this.Fs1 = this.CreateSource(ProcessorLines.FS1);
            this.Fs2 = this.CreateSource(ProcessorLines.FS2);
        }

        public ComboBoxViewModel<ColorProcessorSources> Fs1 { get; }

        public ComboBoxViewModel<ColorProcessorSources> Fs2 { get; }

        /// <summary>
        /// Offers every ColorProcessorSources value, labelled by its alias.
        /// </summary>
        private ComboBoxViewModel<ColorProcessorSources> CreateSource(ProcessorLines line)
        {
            // The ProcessorSource object is read once here, and the binding stays on this
            // instance.
            var model = this.SettingModel.Individuals[line].Video.ProcessorSource;
            // The item sequence is a lazy LINQ query, evaluated whenever ComboBoxViewModel
            // enumerates it.
            return new ComboBoxViewModel<ColorProcessorSources>(
                EnumHelper.GetCollection<ColorProcessorSources>()
                    .Select(elem => new ComboBoxItemViewModel<ColorProcessorSources> { Index = elem, Display = EnumHelper.GetEnumAlias(elem) }),
                model.ToReactivePropertyAsSynchronized(m => m.Source).AddTo(this.Disposable));
        }
    }
}
