/*
 * Groups the anti-alias settings of an IndividualConverterSettingModel for the view. It holds a
 * filter-coefficient button and one AdvancedAntiAliasViewModel each for the horizontal and
 * vertical settings under AdvancedAntiAliases.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter;
using FenveLia.TORRIZA.Enums.Video;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;

namespace FenveLia.TORRIZA.Video.Converter.ViewModels
{
    public class AntiAliasBlockViewModel : BindableAndDisposableBase
    {
        public StatefulButtonViewModel<AntiAliasFilterType> FilterCoef { get; }
        public AdvancedAntiAliasViewModel Horizontal { get; }
        public AdvancedAntiAliasViewModel Vertical { get; }

        public AntiAliasBlockViewModel(IndividualConverterSettingModel model)
        {
            // The button state follows AdvancedAntiAliases.FilterCoef, and a selection writes the
            // chosen value back to it.
            FilterCoef = new(model.AdvancedAntiAliases.ObserveProperty(m => m.FilterCoef)
                                 , value => model.AdvancedAntiAliases.FilterCoef = value
            );

            // Each direction wraps its own setting model, so horizontal and vertical values change
            // independently.
            Horizontal = new(model.AdvancedAntiAliases.Horizontal);
            Vertical = new(model.AdvancedAntiAliases.Vertical);
        }
    }
}
