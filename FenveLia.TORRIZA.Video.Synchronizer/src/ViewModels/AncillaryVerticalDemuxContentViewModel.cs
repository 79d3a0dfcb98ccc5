/*
 * Binds one channel's user-packet DID/SDID settings and reported status for editing, and derives a
 * detection message from the ancillary information list. Did and Sdid write back to the model,
 * while the two status strings and the list's IsChanged flags feed CombineLatest, which calls
 * GetAncillaryStatus to rebuild DetectedStatus. SetCommand checks the edited codes before sending
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Core.Models.Status.Individual;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Enums;
using FenveLia.TORRIZA.Core.Constants;
using System.Windows;

namespace FenveLia.TORRIZA.Video.Synchronizer.ViewModels
{
    public class AncillaryVerticalDemuxContentViewModel : BindableAndDisposableBase
    {
        /// <summary>
        /// Same list instance the constructor receives; GetAncillaryStatus reads its entries and
        /// clears their IsChanged flags.
        /// </summary>
        readonly List<AncillaryInformationModel> AncyList;

        public IReadOnlyReactiveProperty<string> DetectedStatus { get; }
        public IReactiveProperty<string> Header { get; }
        public IReactiveProperty<decimal> Did { get; }
        public IReactiveProperty<decimal> Sdid { get; }
        public ReactiveCommand SetCommand { get; } = new ReactiveCommand();
        public IReadOnlyReactiveProperty<string> StatusDid { get; }
        public IReadOnlyReactiveProperty<string> StatusSdid { get; }

        public AncillaryVerticalDemuxContentViewModel(AncillaryDetectUserPacketModel model, List<AncillaryInformationModel> ancyInfoList, VideoFormatStatusModel syncFormat)
        {
            {
                // Exposed as decimal for binding and converted back to int when the value is
                // written to the model.
                this.Did = model.ToReactivePropertyAsSynchronized(
                    m => m.DID,
                    ConvertVal,
                    ConvertValBack,
                    ReactivePropertyMode.DistinctUntilChanged | ReactivePropertyMode.RaiseLatestValueOnSubscribe).AddTo(Disposable);
                this.Sdid = model.ToReactivePropertyAsSynchronized(
                    m => m.SDID,
                    ConvertVal,
                    ConvertValBack,
                    ReactivePropertyMode.DistinctUntilChanged | ReactivePropertyMode.RaiseLatestValueOnSubscribe).AddTo(Disposable);
                this.SetCommand.Subscribe(_ =>
                {
                    // DID 0x5F with SDID 0xDC to 0xDF, or with 0xFE below, is refused with a
                    // warning and SetUserPacket is not called; for example SDID 0xDE returns
                    // early.
                    if (this.Did.Value == 0x5F && 0xDC <= this.Sdid.Value && this.Sdid.Value <= 0xDF)
                    {
                       MessageBox.Show("Cannot use these DID/SDID codes.\nARIB STD-B37 code is already set.", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
                       return;
                    }
                    if(this.Did.Value == 0x5F && this.Sdid.Value == 0xFE)
                    {
                       MessageBox.Show("Cannot use these DID/SDID codes.\nARIB STD-B39 code is already set.", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
                       return;
                    }
                    model.SetUserPacket();
                });
                this.AncyList = ancyInfoList;
                // Status codes are shown as two uppercase hex digits, e.g. 10 becomes "0A", the
                // same form GetAncillaryStatus compares against each entry's Did and Sdid.
                this.StatusDid = model.ObserveProperty(m => m.StatusDID, true)
                           .Select(val => val.ToString("X2"))
                           .ToReadOnlyReactivePropertySlim()
                           .AddTo(Disposable);
                this.StatusSdid = model.ObserveProperty(m => m.StatusSDID, true)
                           .Select(val => val.ToString("X2"))
                           .ToReadOnlyReactivePropertySlim()
                           .AddTo(Disposable);

                ReactiveCollection<IReactiveProperty<bool>> ancillaryList = new ReactiveCollection<IReactiveProperty<bool>>();
                ancillaryList.AddRange(ancyInfoList.Select(val => val.ToReactivePropertyAsSynchronized(m => m.IsChanged, ReactivePropertyMode.DistinctUntilChanged | ReactivePropertyMode.RaiseLatestValueOnSubscribe).AddTo(Disposable)));
                // Each IsChanged change becomes an event carrying its entry's position; with an
                // empty list nothing fires, so CombineLatest never emits and DetectedStatus stays
                // null.
                var ac = ancillaryList.ObserveElementProperty(val => val.Value, true).Select(x => new ItemChangedEventArgs<bool>(ancillaryList.IndexOf(x.Instance), x.Value));
                this.DetectedStatus = this.StatusDid.CombineLatest(this.StatusSdid, ac, GetAncillaryStatus)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);
            }
        }

        private string GetAncillaryStatus(string did, string sdid, ItemChangedEventArgs<bool> arg)
        {
            string line = "";
            int i = 0;
            foreach (AncillaryInformationModel ac in AncyList)
            {
                // Plain string equality, so entries only match when their Did and Sdid use the
                // same two-digit uppercase hex form.
                if (ac.IsUserApp && ac.Did == did && ac.Sdid == sdid)
                    {
                    if (line == "")
                    {
                        // Line is parsed as base 10 and printed back, which drops leading zeros
                        // such as "009" to "9"; a non-numeric Line throws FormatException.
                        line = Convert.ToInt32(ac.Line, 10).ToString();
                    }
                    else if (i < 3)
                    {
                        line += " / " + Convert.ToInt32(ac.Line, 10).ToString();
                        ++i;
                    }
                }
            }

            // Clears the flag on the entry whose change produced this call, so a later true on
            // that entry counts as a new change.
            AncyList[arg.Index].IsChanged = false;

            if (line != "")
            {
                return "Detected : Line " + line;
            }
            else
            {
                return "Not Detected";
            }
        }

        static decimal ConvertVal(int value) => value;

        /// <summary>
        /// The cast truncates toward zero, e.g. 12.7 becomes 12, and throws OverflowException
        /// outside the int range.
        /// </summary>
        static int ConvertValBack(decimal value) => (int)value;
    }
}
