/*
 * Builds the captions, enabled states and click command for a row of event-load buttons, one per
 * ColorProcessorEventLoadComponentModel. Each component's Number picks an event from the event
 * memory, which sets the button's caption and enable flag and decides what clicking loads.
 * Renaming an event later updates every button whose Number points at it.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models;
using FenveLia.TORRIZA.Core.Models.Setting;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video;
using FenveLia.TORRIZA.Enums.EventMemory;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;


namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class LoadEventContentViewModel : BindableAndDisposableBase
    {
        public LoadEventContentViewModel(IReadOnlyList<ColorProcessorEventLoadComponentModel> props, EventMemoryModel eventModel)
        {

           this.ButtonNames = props.Select(x => x.ObserveProperty(m => m.Number)
                                                .Select(index => ResolveName(eventModel.EventNames, index))
                                                .ToReactiveProperty()
                                                .AddTo(this.Disposable)).ToList();

            // A Number of 900 disables the button, and every other value leaves it enabled.
            this.ButtonEnables = props.Select(x => x.ObserveProperty(m => m.Number)
                                                    .Select(val => val != 900)
                                                    .ToReadOnlyReactivePropertySlim()
                                                    .AddTo(this.Disposable)).ToList();

            // Event names are matched by position: the name at position index belongs to event
            // Number index + 1, so renaming the third entry updates buttons whose Number is 3.
            eventModel.EventNames.Select(val => val.ObserveProperty(m => m.Name).ToReadOnlyReactivePropertySlim().AddTo(this.Disposable))
                .ToArray()
                .ForEach((val, index) =>
                        {
                            val.Subscribe(str =>
                            {
                                props.ForEach((v, i) => 
                                {
                                    if (v.Number == index + 1) this.ButtonNames[i].Value = str;
                                });
                            });
                 });

            this.ButtonActionCommand = new ReactiveCommand<string>();
            this.ButtonActionCommand                    // ボタン動画メモリアクションコマンド
                .Subscribe(str =>
                {
                    // The command parameter is the button's position in props as text, and text
                    // that is not an integer is ignored.
                    if (int.TryParse(str, out int result))
                    {
                        eventModel.LoadEventWithNumber(props[result].Number, EventLoadMode.All, FACoreModel.Instance.Local.ConfirmPresetPanel);
                        return;
                    }
                });

        }

        /// <summary>
        /// Number 0 maps to "Default", a Number within the list maps to names[Number - 1], and a
        /// larger one maps to "Not Assign". With three names, 3 gives names[2] and 4 gives "Not
        /// Assign".
        /// </summary>
        private static string ResolveName(IReadOnlyList<EventNameModel> names, int index) => index == 0 ? "Default" : names.Count >= index ? names[index - 1].Name : "Not Assign";

        public ReactiveCommand<string> ButtonActionCommand { get; }
        public List<ReactiveProperty<string>> ButtonNames { get; }
        public List<ReadOnlyReactivePropertySlim<bool>> ButtonEnables { get; }
    }
}
