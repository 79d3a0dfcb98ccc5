using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.SourceSelect.ViewModels
{
    /// <summary>
    /// Input select page: the source, loss and format settings of each line.
    /// </summary>
    public class SourceSelectViewModel : ViewModelBase
    {
        public SourceSelectViewModel()
        {
            Fs1 = new SourceSelectParameterViewModel(ProcessorLines.FS1).AddTo(Disposable);
            Fs2 = new SourceSelectParameterViewModel(ProcessorLines.FS2).AddTo(Disposable);
        }

        public SourceSelectParameterViewModel Fs1 { get; }

        public SourceSelectParameterViewModel Fs2 { get; }
    }
}
