/*
 * Opens a popup window each time Command runs. The three public constructors forward module name,
 * title, post-close action and content to the private one, whose Command subscription does all the
 * work: it updates core state, briefly shows a dummy overlay, stores the command parameter as
 * selectId for NotificationContent, builds a title suffix from device name and IP address, and
 * opens or reactivates the window through OpenOrActivate. IsOpen is set true on each run and back
 * to false when a window raised here finishes.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models;
using FenveLia.TORRIZA.ViewBase.Helpers;
using Prism.Interactivity.InteractionRequest;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Core.Base;

namespace FenveLia.TORRIZA.ViewBase.Models
{
    public class PopupWindowController : BindableAndDisposableBase
    {
        public ReactiveCommand Command { get; } = new ReactiveCommand();
        public InteractionRequest<Notification> Request { get; } = new InteractionRequest<Notification>();
        /// <summary>
        /// DistinctUntilChanged keeps a repeated true from notifying again when the command runs
        /// while a window is already open.
        /// </summary>
        public IReactiveProperty<bool> IsOpen { get; } = new ReactivePropertySlim<bool>(mode: ReactivePropertyMode.Default | ReactivePropertyMode.DistinctUntilChanged);
        /// <summary>
        /// Only a NotificationContent is recorded as the opened window and takes the selectId; see the subscription below.
        /// </summary>
        public PopupWindowController(NotificationWithoutPreventerContent content) : this(content.ModuleName, content.Title, _ => { }, content)
        {
        }
        public PopupWindowController(NotificationContent content) : this(content.ModuleName, content.Title, _ => { }, content)
        {
        }
        public PopupWindowController(ConfirmationContent content) : this(content.ModuleName, content.Title, content.Action, content)
        {
        }
        private PopupWindowController(string moduleName, string windowTitle, Action<Notification> action, object content)
        {
            Command.Subscribe(async _ =>
            {
                // Only a NotificationContent window is recorded as the opened one; the other content types leave it null.
                FACoreModel.Instance.OpendWindowName = (content as NotificationContent)?.ViewName;
                // Shown here and hidden by CollpaseDummyRectangle about one second later, whether
                // or not the window has opened by then.
                FACoreModel.Instance.ShowDummy = Visibility.Visible;
                ModuleHelper.LoadModuleOnce(moduleName);
                var title = windowTitle ?? "";
                IsOpen.Value = true;

                // A null command parameter leaves any earlier selectId in place.
                if (_ != null && content is NotificationContent)
                {
                    // An absent key reads as null, so the first run adds the entry.
                    if (((NotificationContent)content).NavigationParameters["selectId"] == null)
                    {
                        ((NotificationContent)content).NavigationParameters.Add("selectId", _);
                    }
                    else
                    {
                        // With a selectId already present, the collection is rebuilt in the same
                        // order with only that value replaced, instead of the key being added a
                        // second time.
                        var nav = new Prism.Regions.NavigationParameters();

                        foreach (var item in ((NotificationContent)content).NavigationParameters)
                        {
                            if (item.Key != "selectId")
                            {
                                nav.Add(item.Key, item.Value);
                            }
                            else
                            {
                                nav.Add(item.Key, _);
                            }
                        }
                        ((NotificationContent)content).NavigationParameters = nav;
                    }

                }
                // Each run adds these subscriptions to Disposable, so they live until the
                // controller itself is disposed.
                var lineName = FACoreModel.Instance.ObserveProperty(m => m.LauncherName, true)
                                                  .ToReadOnlyReactivePropertySlim()
                                                  .AddTo(Disposable);
                var unitName = FACoreModel.Instance.Parameter.Setting.Common.Unit.ObserveProperty(m => m.UnitName, true)
                                                            .ToReadOnlyReactivePropertySlim()
                                                            .AddTo(Disposable);
                // The launcher name wins unless it is blank; for example, an empty LauncherName
                // with UnitName U1 gives U1.
                var deviceName = lineName.CombineLatest(unitName, (ln, un) => string.IsNullOrWhiteSpace(ln) ? un : ln)
                                        .ToReadOnlyReactivePropertySlim()
                                        .AddTo(Disposable);
                var iPAddress = FACoreModel.Instance.ObservableControler.ObserveProperty(m => m.IPAddress, true)
                                                  .ToReadOnlyReactivePropertySlim()
                                                  .AddTo(Disposable);
                // Produces text of the form " (ip:name)", which is appended to the title; a null
                // IP leaves the part before the colon empty.
                var nameIp = deviceName.CombineLatest(iPAddress, (n, ip) => " (" + ip?.ToString() + ":" + n + ")")
                                      .ToReadOnlyReactivePropertySlim()
                                      .AddTo(Disposable);

                // Not awaited, so the popup opens without waiting out the delay.
                CollpaseDummyRectangle();

                // Only a newly raised window returns non-null, so reactivating an open window
                // leaves IsOpen true.
                if (await Request.OpenOrActivate(new Notification { Title = title + " Window" + nameIp, Content = content }, action) != null)
                {
                    IsOpen.Value = false;
                }
            });
        }

        private static async void CollpaseDummyRectangle()
        {
            await Task.Delay(1000);
            FACoreModel.Instance.ShowDummy = Visibility.Collapsed;
        }
    }
}
