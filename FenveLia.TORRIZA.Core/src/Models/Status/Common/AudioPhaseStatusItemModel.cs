/*
 * Holds the warning and error counts of one phase-status group as bindable values, copied from the
 * control on each Refresh.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// Phase warning and error counts of one group.
    /// </summary>
    public class AudioPhaseStatusItemModel : ModelBase<AudioPhaseStatusItem>
    {
        public AudioPhaseStatusItemModel(AudioPhaseStatusItem control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        public override void Refresh()
        {
            Warning = Control.Warning;
            Error = Control.Error;
        }

        private int _warning;
        public int Warning
        {
            get { return _warning; }
            // The setters are private, so only Refresh changes the counts. SetProperty raises a
            // notification only when a count differs from the cached value.
            private set { SetProperty(ref _warning, value); }
        }

        private int _error;
        public int Error
        {
            get { return _error; }
            private set { SetProperty(ref _error, value); }
        }
    }
}
