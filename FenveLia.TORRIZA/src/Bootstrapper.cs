/*
 * Run wires the application together at start. It builds one Unity container, points
 * CommonServiceLocator and the view and view model factories at it, and registers the global
 * region manager. It then fills the module catalog, runs the module manager and shows the shell.
 * The order matters: the locator and factories are set before moduleManager.Run, so modules
 * initialized there can already resolve through them. The shell is created only after Run, so
 * views registered by the modules loaded at start are in the container when its regions ask for
 * them.
 */
using System;
using System.Windows;
using CommonServiceLocator;
using FenveLia.TORRIZA.Audio;
using FenveLia.TORRIZA.Audio.AudioInput;
using FenveLia.TORRIZA.Audio.AudioOutput;
using FenveLia.TORRIZA.Audio.AudioSourceSelect;
using FenveLia.TORRIZA.Audio.AudioSystem;
using FenveLia.TORRIZA.Audio.ExRemap;
using FenveLia.TORRIZA.Audio.Gain;
using FenveLia.TORRIZA.Audio.HdmiGroupSelect;
using FenveLia.TORRIZA.Audio.InputDelay;
using FenveLia.TORRIZA.Audio.InputStatus;
using FenveLia.TORRIZA.Audio.OutputDelay;
using FenveLia.TORRIZA.Audio.OutputStatus;
using FenveLia.TORRIZA.Audio.Remap;
using FenveLia.TORRIZA.Audio.SampleRateConvert;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Debugger;
using FenveLia.TORRIZA.Event;
using FenveLia.TORRIZA.Gpi;
using FenveLia.TORRIZA.Status;
using FenveLia.TORRIZA.Update;
using FenveLia.TORRIZA.Video;
using FenveLia.TORRIZA.Video.Ancillary;
using FenveLia.TORRIZA.Video.AncillaryStatus;
using FenveLia.TORRIZA.Video.BypassSelect;
using FenveLia.TORRIZA.Video.ColorProcessor;
using FenveLia.TORRIZA.Video.ColorProcessorSource;
using FenveLia.TORRIZA.Video.Converter;
using FenveLia.TORRIZA.Video.Hdmi;
using FenveLia.TORRIZA.Video.LtcOutput;
using FenveLia.TORRIZA.Video.OutputSelect;
using FenveLia.TORRIZA.Video.ReferenceSource;
using FenveLia.TORRIZA.Video.SourceSelect;
using FenveLia.TORRIZA.Video.Status;
using FenveLia.TORRIZA.Video.Synchronizer;
using FenveLia.TORRIZA.Video.SystemPhase;
using FenveLia.TORRIZA.ViewBase;
using Prism.Modularity;
using Prism.Mvvm;
using Prism.Regions;
using Unity;

namespace FenveLia.TORRIZA
{
    /// <summary>
    /// Sets up the container, the service locator, the region manager and the module catalog, loads
    /// the modules the shell shows at once, and shows the shell.
    /// </summary>
    internal sealed class Bootstrapper
    {
        /// <summary>
        /// Every module by its class name: those the shell shows at once load at start, the pop-ups
        /// on demand.
        /// </summary>
        private static readonly (Type Module, InitializationMode Mode)[] Modules =
        {
            (typeof(ViewBaseModule), InitializationMode.WhenAvailable),
            (typeof(AudioModule), InitializationMode.WhenAvailable),
            (typeof(DebuggerModule), InitializationMode.WhenAvailable),
            (typeof(EventModule), InitializationMode.WhenAvailable),
            (typeof(GpiModule), InitializationMode.WhenAvailable),
            (typeof(StatusModule), InitializationMode.WhenAvailable),
            (typeof(UpdateModule), InitializationMode.WhenAvailable),
            (typeof(VideoModule), InitializationMode.WhenAvailable),
            (typeof(AncillaryModule), InitializationMode.OnDemand),
            (typeof(AncillaryStatusModule), InitializationMode.OnDemand),
            (typeof(AudioInputModule), InitializationMode.OnDemand),
            (typeof(AudioOutputModule), InitializationMode.OnDemand),
            (typeof(AudioSourceSelectModule), InitializationMode.OnDemand),
            (typeof(AudioSystemModule), InitializationMode.OnDemand),
            (typeof(ColorProcessorModule), InitializationMode.OnDemand),
            (typeof(ConverterModule), InitializationMode.OnDemand),
            (typeof(ExRemapModule), InitializationMode.OnDemand),
            (typeof(GainModule), InitializationMode.OnDemand),
            (typeof(HdmiGroupSelectModule), InitializationMode.OnDemand),
            (typeof(HdmiModule), InitializationMode.OnDemand),
            (typeof(InputDelayModule), InitializationMode.OnDemand),
            (typeof(InputStatusModule), InitializationMode.OnDemand),
            (typeof(LtcOutputModule), InitializationMode.OnDemand),
            (typeof(OutputDelayModule), InitializationMode.OnDemand),
            (typeof(OutputStatusModule), InitializationMode.OnDemand),
            (typeof(ReferenceSourceModule), InitializationMode.OnDemand),
            (typeof(RemapModule), InitializationMode.OnDemand),
            (typeof(SampleRateConvertModule), InitializationMode.OnDemand),
            (typeof(SynchronizerModule), InitializationMode.OnDemand),
            (typeof(SystemPhaseModule), InitializationMode.OnDemand),
            (typeof(VideoBypassSelectModule), InitializationMode.OnDemand),
            (typeof(VideoColorProcessorSourceModule), InitializationMode.OnDemand),
            (typeof(VideoOutputSelectModule), InitializationMode.OnDemand),
            (typeof(VideoSourceSelectModule), InitializationMode.OnDemand),
            (typeof(VideoStatusModule), InitializationMode.OnDemand),
        };

        /// <summary>
        /// Called from App.OnStartup after StartUpArguments is set; each call creates a new
        /// container.
        /// </summary>
        public void Run()
        {
            IUnityContainer container = new UnityContainer();
            // The lambda captures the container, so each read of ServiceLocator.Current builds a
            // new UnityServiceLocator over this same container.
            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocator(container));

            // Registered as an instance, so every resolve of IRegionManager gives this one object
            // rather than a new one.
            container.RegisterInstance<IRegionManager>(RegionManager.Global);
            RegionManager.DefaultRegionBehaviors[RegionManagerAwareBehavior.Key] = typeof(RegionManagerAwareBehavior);
            // Unity gives a plain object for a name it does not know, so the name is checked first.
            RegionManager.ViewFactory = name => container.IsRegistered(typeof(object), name) ? container.Resolve<object>(name) : null;
            // View models are resolved through the container, so their constructor dependencies
            // are injected. Unity also builds a concrete class that was never registered.
            ViewModelLocator.ViewModelFactory = type => container.Resolve(type);

            var catalog = new ModuleCatalog();
            // Modules are added in array order, which lists the WhenAvailable ones first.
            foreach (var (module, mode) in Modules)
            {
                catalog.AddModule(module, mode);
            }
            // Registered as an instance, so anything resolving IModuleCatalog gets this same
            // filled catalog.
            container.RegisterInstance<IModuleCatalog>(catalog);
            // Module classes are built by the container, which is how VideoModule receives its
            // IUnityContainer constructor argument.
            var moduleManager = new ModuleManager(catalog, type => container.Resolve(type));
            container.RegisterInstance<IModuleManager>(moduleManager);
            // Runs before the shell exists, so the views registered by modules loaded at start are
            // ready when the shell's regions are filled.
            moduleManager.Run();

            var shell = new Shell();
            // Application.Current already exists here because Run is called from inside
            // App.OnStartup.
            Application.Current.MainWindow = shell;
            shell.Show();
        }
    }
}
