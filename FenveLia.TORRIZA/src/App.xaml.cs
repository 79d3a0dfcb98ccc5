using System.Net;
using System.Reflection;
using System.Windows;
using CommandLine;
using CommandLine.Text;
using FenveLia.TORRIZA.Core.Models;
using Reactive.Bindings;

namespace FenveLia.TORRIZA
{
    /// <summary>
    /// Start: FenveLia.TORRIZA -a &lt;unit address&gt; -p &lt;port&gt; [-n &lt;name&gt;] [-d]
    /// </summary>
    public partial class App : Application
    {
        private bool started;

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            var result = Parser.Default.ParseArguments<CommandLineArgs>(e.Args);
            var args = (result as Parsed<CommandLineArgs>)?.Value;
            if (args == null || !IPAddress.TryParse(args.Address ?? string.Empty, out _))
            {
                // The overload with handlers also builds the usage for a parsed result (a bad or missing -a).
                MessageBox.Show(HelpText.AutoBuild(result, h => h, e => e).ToString(), "FenveLia.TORRIZA");
                Shutdown(1);
                return;
            }

            // StartUpArguments must be set before anything touches FACoreModel.Instance, whose
            // constructor reads it and starts connecting.
            StartUpArguments.Create(args);
            UIDispatcherScheduler.Initialize();

            var core = FACoreModel.Instance;
            core.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            core.ShellTitle = string.IsNullOrWhiteSpace(args.Name)
                ? $"TORRIZA ({args.Address}:{args.Port})"
                : $"TORRIZA ({args.Address}:{args.Port} {args.Name})";

            started = true;
            new Bootstrapper().Run();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            if (started)
            {
                FACoreModel.Instance.Dispose();
            }
            base.OnExit(e);
        }
    }
}
