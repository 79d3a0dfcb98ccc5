/*
 * Base for popup view models that exposes connection, host and naming state from CoreModel as
 * read-only reactive properties. The constructor routes InitializeCommand to the abstract
 * Initialize and CloseCommand to Close, which raises CloseRequest for the view to handle. Every
 * derived property is added to Disposable, so it is released along with the view model.
 */
using System;
using System.Net;
using System.Reactive.Linq;
using System.Windows;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Models;
using Prism.Interactivity.InteractionRequest;
using Prism.Mvvm;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Core.Base
{
    public abstract class PopupViewModelBase : ViewModelBase, IRegionManagerAware
    {
        private IRegionManager _regionManager;

        public InteractionRequest<Notification> CloseRequest { get; } = new InteractionRequest<Notification>();

        public ReactiveCommand InitializeCommand { get; } = new ReactiveCommand();

        public ReactiveCommand CloseCommand { get; } = new ReactiveCommand();

        public IReactiveProperty<string> ViewName = new ReactiveProperty<string>();

        public IReadOnlyReactiveProperty<string> LauncherName { get; }



        public IReadOnlyReactiveProperty<string> UnitName { get; }


        public IReadOnlyReactiveProperty<string> RemoteHost { get; }

        public IReadOnlyReactiveProperty<Visibility> PreventControl { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowDummyRectangle { get; }


        protected PopupViewModelBase()
        {
            InitializeCommand.Subscribe(Initialize);
            CloseCommand.Subscribe(Close);
            // Visible while disconnected and collapsed once connected, so an element bound to it
            // shows only while there is no connection.
            PreventControl =
                CoreModel.ObserveProperty(m => m.Connected).Select(v => v ? Visibility.Collapsed : Visibility.Visible)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);
            // The controller's IP address is turned into its string form for display.
            RemoteHost =
                CoreModel.ObservableControler.ObserveProperty(m => m.IPAddress)
                    .Select(v => v.ToString())
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);
            var controlPanelName =
                CoreModel.ObserveProperty(m => m.LauncherName).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            UnitName =
                CoreModel.Parameter.Setting.Common.Unit.ObserveProperty(m => m.UnitName)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);
            // An empty or whitespace launcher name falls back to the unit name: an empty launcher
            // name with unit name "Unit A" gives "Unit A".
            LauncherName = controlPanelName.CombineLatest(UnitName, (ln, un) => string.IsNullOrWhiteSpace(ln) ? un : ln)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var showDummy = CoreModel.ObserveProperty(m => m.ShowDummy)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // With no ViewName the rectangle is visible. When ViewName matches
            // CoreModel.OpendWindowName it follows ShowDummy, and otherwise it is collapsed.
            // ViewName is read only when ShowDummy emits, so setting ViewName alone does not
            // update this property.
            ShowDummyRectangle = showDummy.Select(val => (ViewName.Value != null) ?
                (ViewName.Value == CoreModel.OpendWindowName ?val: Visibility.Collapsed) : Visibility.Visible )
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        protected abstract void Initialize(object p0);

        /// <summary>
        /// An override that does not call this base method raises no close request.
        /// </summary>
        protected virtual void Close(object d)
        {
            CloseRequest.Raise(new Notification());
        }

        /// <summary>
        /// The setter raises a property change notification through SetProperty.
        /// </summary>
        public IRegionManager RegionManager
        {
            get { return _regionManager; }
            set { SetProperty(ref _regionManager, value); }
        }
    }
}
