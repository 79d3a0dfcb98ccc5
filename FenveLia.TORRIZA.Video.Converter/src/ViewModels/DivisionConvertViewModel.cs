/*
 * Declares a Prism BindableBase view model that has no members.
 */
using Prism.Mvvm;

namespace FenveLia.TORRIZA.Video.Converter.ViewModels
{
    public class DivisionConvertViewModel : BindableBase
    {
    }
}
