/*
 * Holds the single application-wide model that builds the connection stack from the startup
 * arguments and ties it to the shell view. An ObservableControler owns the control, UnitControl
 * wraps that control, and FAParameterModel and LocalSettings are both built on UnitControl. A
 * property change on the raw parameter set refreshes the parameter model. Each
 * all-parameters-received event also refreshes it, through Polling. Disconnect,
 * connection-initialized and Force Connect changes all go through ShowConnected, which sets the
 * connected flags and the tab visibility together. Debug handlers log parameter words in both
 * directions, and connecting is permitted only at the very end of construction.
 */
using System;
using System.ComponentModel;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Local;
using FenveLia.Processor.Core;
using FenveLia.Processor.Torriza;
using Prism.Mvvm;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Core.Models
{
    public class FACoreModel : BindableBase, IDisposable
    {
        private bool Disposed { get; set; } = false;
        /// <summary>
        /// Runs its body once: the Disposed flag turns later calls into no-ops, so the controler is
        /// never disposed twice.
        /// </summary>
        public void Dispose()
        {
            if (!this.Disposed)
            {
                this.Disposable.Dispose();
                this.ObservableControler.Dispose();

                this.Disposed = true;
            }
        }

        public string ShellTitle
        {
            get { return this._shellTitle; }
            set { this.SetProperty(ref this._shellTitle, value); }
        }
        private string _shellTitle = null;

        public string Version
        {
            get { return this._version; }
            set { this.SetProperty(ref this._version, value); }
        }
        private string _version = null;

        public string LauncherName
        {
            get { return this._launcherName; }
            set { this.SetProperty(ref this._launcherName, value); }
        }
        private string _launcherName = null;

        public ObservableControler ObservableControler { get; }

        public FAParameterModel Parameter { get; }

        public UnitControl UnitControl { get; }

        public LocalSettings Local { get; }

        private IObservable<PropertyChangedEventArgs> ParameterChanged { get; }

        private IObservable<AllParameterReceivedEventArgs> AllParameterReceived { get; }
 
        private IObservable<EventArgs> ConnectionLosted { get; }

        private IObservable<EventArgs> ConnectionInitialized { get; }


        public bool Connected
        {
            get { return this._connected; }
            set { this.SetProperty(ref this._connected, value); }
        }
        private bool _connected = false;

        public Visibility TabVisibility
        {
            get { return this._tabVisibility; }
            set { this.SetProperty(ref this._tabVisibility, value); }
        }
        private Visibility _tabVisibility = Visibility.Collapsed;

        public Visibility ShowDummy
        {
            get { return this._showDummy; }
            set { this.SetProperty(ref this._showDummy, value); }
        }
        private Visibility _showDummy;

        public string OpendWindowName
        {
            get { return this._name; }
            set { this.SetProperty(ref this._name, value); }
        }
        private string _name = "";


        /// <summary>
        /// The constructor is private, so this static initializer is the only place an instance is
        /// made, and the whole constructor runs when the type is first initialized.
        /// </summary>
        public static FACoreModel Instance { get; } = new FACoreModel();

        private CompositeDisposable Disposable { get; } = new CompositeDisposable();

        private FACoreModel()
        {
            // The order of the next lines matters: UnitControl needs the controler's Control, and
            // FAParameterModel and LocalSettings both need UnitControl.
            this.ObservableControler = new ObservableControler( StartUpArguments.Instance );
            this.UnitControl = new UnitControl( this.ObservableControler.Control );
            this.Parameter = new FAParameterModel( this.UnitControl.Parameter, unitControl: this.UnitControl );
            this.Local = new LocalSettings( this.UnitControl );
            this.LauncherName = StartUpArguments.Instance.LauncherName;
            this.ShowDummy = Visibility.Visible;

            // Init Parameter
            this.ParameterChanged = Observable.FromEvent<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                h => (sender, e) => h( e ),
                h => this.UnitControl.Parameter.PropertyChanged += h,
                h => this.UnitControl.Parameter.PropertyChanged -= h
            );
            // Any property change on the raw parameter set calls Refresh on the whole
            // FAParameterModel, whichever property changed.
            this.ParameterChanged.Subscribe( _ => 
            { 
                this.Parameter.Refresh();
            } );

            // TORRIZA Event
            this.AllParameterReceived = this.ObservableControler.AsAllParameterReceived();
            // Each complete parameter set goes through Polling, which refreshes the model or, if
            // that throws, falls back to GetAllParameters.
            this.AllParameterReceived.Subscribe( _ => this.Polling() );

            // Parameter log (debugger): each word the unit sends and each word the program sends.
            this.ObservableControler.Control.ParameterChanged += ( sender, e ) => DebugHelper.DebugLog( true, e.Parameter.Key.ToString(), e.Parameter.Value );
            this.ObservableControler.Control.MultipleParameterReceived += ( sender, e ) =>
            {
                foreach (var value in e.Values) DebugHelper.DebugLog( true, value.Key.ToString(), value.Value );
            };
            // Passes false, where the two handlers above pass true. It reads the value at
            // NewStartingIndex, the first position the collection change reports.
            this.UnitControl.Parameter.CollectionChanged += ( sender, e ) =>
                DebugHelper.DebugLog( false, e.NewStartingIndex.ToString(), this.UnitControl.Parameter[e.NewStartingIndex] );

            this.ConnectionLosted = this.ObservableControler.AsDisconnected();
            // Losing the connection hides the tabs, so no stale values stay editable (unless Force
            // Connect is on).
            this.ConnectionLosted.Subscribe( _ => this.ShowConnected( this.Local.ForceConnect ) );

            this.ConnectionInitialized = this.ObservableControler.AsConnectionInitialized();
            // Initialization always shows the connected state, whatever ForceConnect is.
            this.ConnectionInitialized.Subscribe( _ => this.ShowConnected( true ) );

            // Force Connect (debugger): while on, the shell behaves as connected; when switched
            // off, it follows the real connection again.
            this.Local.ObserveProperty( m => m.ForceConnect, false ).Subscribe( force =>
                this.ShowConnected( force || this.ObservableControler.Control.ControlState == ControlState.Connected ) );

            // Granted last, after every handler above has been attached.
            this.ObservableControler.Control.ConnectPermission = true;
        }

        /// <summary>
        /// Keeps Connected, Local.Connected and TabVisibility in step. Callers pass the effective
        /// state: a disconnect while ForceConnect is on passes true, so the tabs stay visible.
        /// </summary>
        private void ShowConnected( bool connected )
        {
            this.Connected = connected;
            this.Local.Connected = connected;
            this.TabVisibility = connected ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// An exception from Refresh is swallowed and GetAllParameters is called on the control
        /// instead, so a Refresh failure never reaches the subscriber.
        /// </summary>
        private void Polling()
        {
            try
            {
                this.Parameter.Refresh();
            }
            catch
            {
                this.ObservableControler.Control.GetAllParameters();
            }
        }

        public void Initialize()
        {
        }

        /// <summary>
        /// Because of the Conditional attributes, calls to this method are removed from builds that
        /// define neither DEBUG nor DEBUGNLOG.
        /// </summary>
        [System.Diagnostics.Conditional( "DEBUG" ), System.Diagnostics.Conditional( "DEBUGNLOG" )]
        private void DebugInitialize()
        {
            this.Local.DisplayDebugParam = this.Local.OptionDebug;
        }

        public void Refresh()
        {
            this.Parameter.Refresh();
        }

        /// <summary>
        /// Same conditional compilation as DebugInitialize; writes data to the console only when it
        /// has non-whitespace content.
        /// </summary>
        [System.Diagnostics.Conditional( "DEBUG" ), System.Diagnostics.Conditional( "DEBUGNLOG" )]
        private void AnalyzeParameter( string data )
        {
            if (!string.IsNullOrWhiteSpace(data))
            {
                System.Console.WriteLine( data );
            }
        }
    }
}
