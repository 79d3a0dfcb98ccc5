/*
 * Bindable view model whose only member is an empty parameterless constructor.
 */
using Prism.Mvvm;

namespace FenveLia.TORRIZA.Video.Converter.ViewModels
{
    public class AdaptiveNRViewModel : BindableBase
    {
        public AdaptiveNRViewModel()
        {
        }
    }
}
