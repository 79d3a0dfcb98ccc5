using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.SFPC4ModuleStatus.UserControls
{
    /// <summary>
    /// One SFP module of the SFPC4 card: its label, its state and the A/D readings of each of its
    /// channels.
    /// </summary>
    public class SFPC4ModuleItemControlViewModel : BindableAndDisposableBase
    {
        public SFPC4ModuleItemControlViewModel(SFPModuleStatusModel model, string title)
        {
            Title = title;

            Status = model.ObserveProperty(m => m.Status)
                .Select(val => EnumHelper.GetEnumAlias(val) ?? "")
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            Channels = model.AdValues.Select(item => new ADValueChannelStatusControlViewModel(item).AddTo(Disposable)).ToList();
        }

        /// <summary>
        /// 表示名
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// モジュール動作状態
        /// </summary>
        public IReadOnlyReactiveProperty<string> Status { get; }

        /// <summary>
        /// チャンネルごとの監視値
        /// </summary>
        public List<ADValueChannelStatusControlViewModel> Channels { get; }
    }
}
