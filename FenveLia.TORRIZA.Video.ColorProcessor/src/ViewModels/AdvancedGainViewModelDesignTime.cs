/*
 * Gives the gain view model a parameterless constructor that always targets the FS1 line and adds
 * nothing else.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.UserControl.Video;
using FenveLia.TORRIZA.Enums.Status;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class AdvancedGainViewModelDesignTime : AdvancedGainViewModel
    {
        public AdvancedGainViewModelDesignTime() : base(ProcessorLines.FS1)
        {
        }
    }
}
