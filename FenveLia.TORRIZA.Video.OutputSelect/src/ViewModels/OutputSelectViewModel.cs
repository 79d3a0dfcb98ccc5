/*
 * Builds the output-select screen's bindable state from the shared setting and status models. It
 * creates one child view model for the standard output and one for the SFPC4 output. It also
 * exposes a flag that tracks whether slot A holds the SFPC4 option.
 */
using System.Linq;
using FenveLia.TORRIZA.Core;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Enums.Common;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Video;
using FenveLia.TORRIZA.Core.Models.Setting.Common;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Video.OutputSelect.UserControls;
using System.Reactive.Linq;


namespace FenveLia.TORRIZA.Video.OutputSelect.ViewModels
{
    public class OutputSelectViewModel : ViewModelBase
    {

        #region プロパティ(バインド用)
        /// <summary>
        /// SFPC4Optionの登録状態
        /// </summary>
        public IReadOnlyReactiveProperty<bool> HasSFPC4Option { get; }

        /// <summary>
        /// 出力
        /// </summary>
        public OutputSourceItemControlViewModel Output { get; }

        /// <summary>
        /// Sfpc4OutPut
        /// </summary>
        public SFPC4OutputSourceItemControlViewModel Sfpc4Out { get; }

        #endregion

        #region メソッド

        public OutputSelectViewModel() : base()
        {
            // 設定モデル
            var setting = SettingModel.Common.Video;

            // 出力
            Output = new OutputSourceItemControlViewModel(
                  setting
                , StatusModel.Common.UnitStatus
            );

            Sfpc4Out = new SFPC4OutputSourceItemControlViewModel(
                  SettingModel.Common.SlotOption.Sfpc4,
                  StatusModel.Common.UnitStatus,
                  StatusModel.Common.OptionSlot.SlotA.SFPC4
           );

            // Passing true to ObserveProperty pushes the current SlotAOption at subscription, so
            // the flag is right from construction rather than only after the first change.
            // SlotAOption.Sfpc4 gives true and any other value gives false. AddTo ties the
            // subscription's lifetime to the view model's Disposable.
            HasSFPC4Option = StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SlotAOption, true)
                .Select(val => val == SlotAOption.Sfpc4)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }
        #endregion
    }
}
