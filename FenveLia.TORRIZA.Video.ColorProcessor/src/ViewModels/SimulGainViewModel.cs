/*
 * Declares SimulGainViewModel with only an empty parameterless constructor, so it holds no state,
 * exposes no members and, unlike the other view models, has no base class.
 */
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

using Prism.Regions;
using Prism.Mvvm;

using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Individual;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor;

using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class SimulGainViewModel
    {
        public SimulGainViewModel()
        {

        }
    }
}
