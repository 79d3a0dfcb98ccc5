/*
 * Builds the dropdowns that choose the user-packet line for each video format, all bound to the
 * line-select part of one vertical-mux settings model. Each dropdown pairs an item list with a
 * reactive property. The item list holds the values EnumHelper yields for that format's enum, with
 * their aliases as display text. The reactive property is kept two-way in sync with one model
 * property. Every synchronized property is added to Disposable, so disposing this view model ends
 * all of its model bindings.
 */
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Enums.Ancillary;

using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Ancillary.ViewModels
{
    public class LineSelectContentViewModel : BindableAndDisposableBase
    {
        /// <summary>
        /// Each brace-delimited block scopes its own items variable, so the same name is reused per
        /// format; the blocks run in order and none depends on another.
        /// </summary>
        public LineSelectContentViewModel(Core.Models.Setting.Individual.Ancillary.VerticalMuxModel model)
        {
            {
                // The list keeps the order EnumHelper.GetCollection returns; Index carries the
                // enum value itself and Display the alias text for it.
                List<ComboBoxItemViewModel<UserPacketLineFor525>> items =
                    EnumHelper.GetCollection<UserPacketLineFor525>()
                        .Select(i => new ComboBoxItemViewModel<UserPacketLineFor525>
                        {
                            Index   = i,
                            Display = EnumHelper.GetEnumAlias(i),
                        })
                        .ToList();
                // ToReactivePropertyAsSynchronized starts from the model's current Line525, writes
                // each new selection back, and follows model changes through property-change
                // notification; model.LineSelect is read once here, so replacing that object later
                // leaves the binding on the old one.
                Line525 = new ComboBoxViewModel<UserPacketLineFor525>(items, model.LineSelect.ToReactivePropertyAsSynchronized(m => m.Line525).AddTo(Disposable));
            }

            {
                List<ComboBoxItemViewModel<UserPacketLineFor625>> items =
                    EnumHelper.GetCollection<UserPacketLineFor625>()
                        .Select(i => new ComboBoxItemViewModel<UserPacketLineFor625>
                        {
                            Index   = i,
                            Display = EnumHelper.GetEnumAlias(i),
                        })
                        .ToList();
                Line625 = new ComboBoxViewModel<UserPacketLineFor625>(items, model.LineSelect.ToReactivePropertyAsSynchronized(m => m.Line625).AddTo(Disposable));
            }

            {
                List<ComboBoxItemViewModel<UserPacketLineFor720p>> items =
                    EnumHelper.GetCollection<UserPacketLineFor720p>()
                        .Select(i => new ComboBoxItemViewModel<UserPacketLineFor720p>
                        {
                            Index   = i,
                            Display = EnumHelper.GetEnumAlias(i),
                        })
                        .ToList();
                Line720p = new ComboBoxViewModel<UserPacketLineFor720p>(items, model.LineSelect.ToReactivePropertyAsSynchronized(m => m.Line720p).AddTo(Disposable));
            }

            {
                List<ComboBoxItemViewModel<UserPacketLineFor1080i>> items =
                    EnumHelper.GetCollection<UserPacketLineFor1080i>()
                        .Select(i => new ComboBoxItemViewModel<UserPacketLineFor1080i>
                        {
                            Index   = i,
                            Display = EnumHelper.GetEnumAlias(i),
                        })
                        .ToList();
                Line1080i = new ComboBoxViewModel<UserPacketLineFor1080i>(items, model.LineSelect.ToReactivePropertyAsSynchronized(m => m.Line1080i).AddTo(Disposable));
            }

            {
                List<ComboBoxItemViewModel<UserPacketLineFor1080p>> items =
                    EnumHelper.GetCollection<UserPacketLineFor1080p>()
                        .Select(i => new ComboBoxItemViewModel<UserPacketLineFor1080p>
                        {
                            Index   = i,
                            Display = EnumHelper.GetEnumAlias(i),
                        })
                        .ToList();
                Line1080p  = new ComboBoxViewModel<UserPacketLineFor1080p>(items, model.LineSelect.ToReactivePropertyAsSynchronized(m => m.Line1080p).AddTo(Disposable));
                // Line1080p and Line1080pA share the same items list instance and differ only in
                // which model property they are synchronized with.
                Line1080pA = new ComboBoxViewModel<UserPacketLineFor1080p>(items, model.LineSelect.ToReactivePropertyAsSynchronized(m => m.Line1080pA).AddTo(Disposable));
            }

            {
                // This block builds a fresh list from the 1080i enum, so Line1080pB offers the
                // same choices as Line1080i while storing its selection in
                // model.LineSelect.Line1080pB.
                List<ComboBoxItemViewModel<UserPacketLineFor1080i>> items =
                    EnumHelper.GetCollection<UserPacketLineFor1080i>()
                        .Select(i => new ComboBoxItemViewModel<UserPacketLineFor1080i>
                        {
                            Index   = i,
                            Display = EnumHelper.GetEnumAlias(i),
                        })
                        .ToList();
                Line1080pB = new ComboBoxViewModel<UserPacketLineFor1080i>(items, model.LineSelect.ToReactivePropertyAsSynchronized(m => m.Line1080pB).AddTo(Disposable));
            }
        }

        public ComboBoxViewModel<UserPacketLineFor525>  Line525    { get; }
        public ComboBoxViewModel<UserPacketLineFor625>  Line625    { get; }
        public ComboBoxViewModel<UserPacketLineFor720p> Line720p   { get; }
        public ComboBoxViewModel<UserPacketLineFor1080i> Line1080i { get; }
        public ComboBoxViewModel<UserPacketLineFor1080p> Line1080p  { get; }
        public ComboBoxViewModel<UserPacketLineFor1080p> Line1080pA { get; }
        public ComboBoxViewModel<UserPacketLineFor1080i> Line1080pB { get; }
    }
}
