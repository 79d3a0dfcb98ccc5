using System.Collections.ObjectModel;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;
using Prism.Mvvm;

namespace FenveLia.TORRIZA.Core.Models.Local
{
    /// <summary>
    /// Settings of this program alone (debug switches, editable lines, preset panel), kept in the
    /// process and never sent to the unit.
    /// </summary>
    public class LocalSettings : BindableBase
    {
        public LocalSettings(UnitControl unitControl)
        {
            this.UnitControl = unitControl;
        }

        /// <summary> The unit these settings go with. </summary>
        public UnitControl UnitControl { get; }

        private bool _displayDebugParam;

        /// <summary> 作業ログ出力 </summary>
        public bool DisplayDebugParam
        {
            get => _displayDebugParam;
            set => SetProperty(ref _displayDebugParam, value);
        }

        private bool _optionDebug;

        /// <summary> オプションデバッグモード </summary>
        public bool OptionDebug
        {
            get => _optionDebug;
            set => SetProperty(ref _optionDebug, value);
        }

        private bool _forceConnect;

        /// <summary> 強制通電モード </summary>
        public bool ForceConnect
        {
            get => _forceConnect;
            set => SetProperty(ref _forceConnect, value);
        }

        private bool _connected;

        /// <summary> 接続状態 </summary>
        public bool Connected
        {
            get => _connected;
            set => SetProperty(ref _connected, value);
        }

        /// <summary> 作業ログ（新しいものが先頭） </summary>
        public ObservableCollection<string> LogCollection { get; } = new ObservableCollection<string>();

        private Editable _editable = Editable.Both;

        /// <summary> 編集できるライン </summary>
        public Editable Editable
        {
            get => _editable;
            set => SetProperty(ref _editable, value);
        }

        private bool _presetPanel;

        /// <summary> プリセットパネルの表示 </summary>
        public bool PresetPanel
        {
            get => _presetPanel;
            set => SetProperty(ref _presetPanel, value);
        }

        private bool _confirmPresetPanel;

        /// <summary> プリセットパネルのロード前に確認する </summary>
        public bool ConfirmPresetPanel
        {
            get => _confirmPresetPanel;
            set => SetProperty(ref _confirmPresetPanel, value);
        }
    }
}
