/*
 * Exposes two mode buttons and one visibility flag for the update view. Each button shows the
 * current value from the unit settings and writes the chosen value back. ShowCubeLutMode is
 * Visible when the unit status reports either AHDR option.
 */
using System.Reactive.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;

using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Unit;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Common;

using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Update.ViewModels
{
    /// <summary>
    /// アップデートビューのモード変更ViewModel
    /// </summary>
    public class ModeChangeViewModel : ViewModelBase
    {

        public ModeChangeViewModel()
        {
            var model = SettingModel.Common.Unit;
            SystemMode = new StatefulButtonViewModel<SystemMode>(
                model.ObserveProperty(m => m.SystemMode),
                val =>
                {
                    // The setting is written before the comparison with the status the unit
                    // reports, so the dialog appears only when the chosen mode differs from the
                    // running one.
                    model.SystemMode = val;
                    if (val != StatusModel.Common.UnitStatus.SystemMode)
                    {
                        // カーソルを砂時計にする。
                        Mouse.OverrideCursor = Cursors.Wait;
                        // Blocks the calling thread for 2500 ms while the wait cursor is set,
                        // before the restart notice is shown.
                        Thread.Sleep(2500);
                        Mouse.OverrideCursor = null;

                        MessageBox.Show(
                            "If you want to change the process mode, "
                                + "please restart FA-9600 and GUI."
                            , "Process Mode Changing"
                            , MessageBoxButton.OK
                            , MessageBoxImage.Exclamation);
                    }
                });

            DelayMode = new StatefulButtonViewModel<FrameDelayMode>(
                model.ObserveProperty(m => m.DelayMode),
                val => model.DelayMode = val);

            var status = StatusModel.Common.UnitStatus;
            // Both inputs are held as slim read-only properties added to Disposable, so their
            // subscriptions end when the view model is disposed.
            var hasAhdr = status.ObserveProperty(m => m.HasAhdrOption)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            var hasAhdr2 = status.ObserveProperty(m => m.HasAhdr2Option)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // CombineLatest emits once both inputs have a value, then on every change: false and
            // true gives Visible, and both false gives Collapsed.
            ShowCubeLutMode = hasAhdr.CombineLatest(hasAhdr2, (a1, a2) =>
                (a1 || a2) ? (Visibility.Visible) : (Visibility.Collapsed))
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        // Commands
        public StatefulButtonViewModel<SystemMode> SystemMode { get; }
        public StatefulButtonViewModel<FrameDelayMode> DelayMode { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowCubeLutMode { get; }
    }
}
