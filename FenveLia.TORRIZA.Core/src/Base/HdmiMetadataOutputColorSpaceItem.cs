/*
 * Shows the name of the colour space selected for the HDMI metadata output. It builds a name list
 * with the Auto and LineSelect aliases at positions 0 and 1, followed by numbered user colour
 * spaces. It keeps that list in step with the shared user name collection and re-reads the current
 * name whenever the gamut selection or a user name changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Enums.Video;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Core.Base
{
    public class HdmiMetadataOutputColorSpaceItem : ViewModelBase, IDisposable
    {
        public HdmiMetadataOutputColorSpaceItem(HdmiMetadataOutputStatusModel outModel)
        {
            var names = StatusModel.Common.DynamicRange.ColorSpaceNames.Select((val, index) => string.Format("User {0:D2}:{1}", (index + 1), val)).ToList();
            names.Insert(0, ColorSpace.LineSelect.GetEnumAlias());
            names.Insert(0, ColorSpace.Auto.GetEnumAlias());
            ColorSpaceNames = new List<string>(names);
            StatusModel.Common.DynamicRange.ColorSpaceNames.CollectionChangedAsObservable().Subscribe(arg =>
            {
                // A new user name at collection index 0 lands at list position 2 as "User 01:"
                // plus the name, because the two fixed entries sit in front.
                ColorSpaceNames[arg.NewStartingIndex + 2] = string.Format("User {0:D2}:{1}", arg.NewStartingIndex + 1, arg.NewItems[0].ToString());
            });
            CurrentHdmiColorSpace = outModel.ObserveProperty(m => m.GamutSelect)
                .CombineLatest(StatusModel.Common.DynamicRange.ColorSpaceNames.CollectionChangedAsObservable().Select(_ => 0).StartWith(0), (val, _) => GetCurrentColorSpace(val))
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        private string GetCurrentColorSpace(HdmiMetadataGamutSelect val)
        {
            // Any selection other than Manual is used directly as a list position, so its integer
            // value must match that position.
            return val == HdmiMetadataGamutSelect.Manual ? (val.GetEnumAlias()) : ColorSpaceNames[(int)val] ?? "";
        }

        private IList<string> ColorSpaceNames { get; }

        public IReadOnlyReactiveProperty<string> CurrentHdmiColorSpace { get; }
    }
}
