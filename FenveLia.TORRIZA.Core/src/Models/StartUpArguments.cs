/*
 * Holds the parsed command-line options as one process-wide, read-only object: Create builds it
 * once from a CommandLineArgs, and Instance returns it afterwards.
 */
using System;
using System.Net;
using CommandLine;

namespace FenveLia.TORRIZA.Core.Models
{
    /// <summary>
    /// スタートアップ引数
    /// </summary>
    public class StartUpArguments
    {
        private static StartUpArguments _instance;
        public static StartUpArguments Instance
        {
            // Reading Instance before Create has run throws NullReferenceException.
            get => _instance ?? throw new NullReferenceException();
        }
        private StartUpArguments(CommandLineArgs args)
        {
            DebugMode = args.DebugMode;
            // IPAddress.Parse throws if the address option is absent or not a valid IP address, so
            // Create fails on such input.
            Address = IPAddress.Parse(args.Address);
            Port = args.Port;
            LauncherName = args.Name;
            Option = args.Option;
        }

        public static void Create(CommandLineArgs args)
        {
            // Later calls are ignored, so the arguments from the first call win.
            if (_instance == null)
            {
                _instance = new StartUpArguments(args);
            }
        }

        public bool DebugMode { get; }
        public IPAddress Address { get; }
        public int Port { get; }
        public string LauncherName { get; }
        public string Option { get; }
    }

    /// <summary>
    /// スタートアップ引数クラス
    /// </summary>
    public class CommandLineArgs
    {
        /// <summary>
        /// Only the debug flag declares a default; the other options fall back to their type
        /// defaults when omitted, e.g. Port 0 and null strings.
        /// </summary>
        [Option('d', "debug", Default = false)]
        public bool DebugMode { get; set; }

        [Option('a', "address")]
        public string Address { get; set; }

        [Option('p', "port")]
        public int Port { get; set; }

        [Option('n', "name")]
        public string Name { get; set; }

        [Option('o', "option")]
        public string Option { get; set; }
    }
}
