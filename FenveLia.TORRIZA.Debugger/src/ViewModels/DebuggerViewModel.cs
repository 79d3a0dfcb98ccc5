/*
 * Builds the debugger tab's view-model entirely in its constructor by binding controls to two
 * shared models, CoreModel.Local and StatusModel.Common.UnitStatus. Each toggle button observes
 * one bool property and its command flips that same property, so the button's state always follows
 * the model instead of being held here. The combo boxes list every value of an enum, labelled by
 * its alias, and keep their selection two-way synced with a UnitStatus property. DebugConnected is
 * true when Local.Connected is false. The log commands clear or save the shared
 * Local.LogCollection, which LogCollection mirrors read-only, and RefreshCommand calls
 * CoreModel.Refresh.
 */
using System;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using Microsoft.Win32;
using FenveLia.TORRIZA.Core.Models.Local;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Enums.Common;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Debugger.ViewModels
{
    /// <summary>
    /// Debuggerタブ用VM
    /// </summary>
    public class DebuggerViewModel : ViewModelBase
    {

        /// <summary>
        /// パラメータログON/OFF
        /// </summary>
        public StatefulButtonViewModel<bool> ParamLog { get; }

        /// <summary>
        /// 強制通電モードO/OFF
        /// </summary>
        public StatefulButtonViewModel<bool> ForceConnect { get; }

        /// <summary>
        /// オプションデバッグON/OFF
        /// </summary>
        public StatefulButtonViewModel<bool> OptionDebug { get; }

        /// <summary>
        /// デバッグ接続状態
        /// </summary>
		public IReadOnlyReactiveProperty<bool> DebugConnected { get; }

        /// <summary>
        /// ログテキスト
        /// </summary>
        public ReadOnlyReactiveCollection<string> LogCollection { get; }

        /// <summary>
        /// UHD 4Kオプション
        /// </summary>
		public StatefulButtonViewModel<bool> UhdOption { get; }

        /// <summary>
        /// AHDRオプション
        /// </summary>
		public StatefulButtonViewModel<bool> AhdrOption { get; }

        /// <summary>
        /// AHDR2オプション
        /// </summary>
		public StatefulButtonViewModel<bool> Ahdr2Option { get; }

        /// <summary>
        /// UDCオプション
        /// </summary>
		public StatefulButtonViewModel<bool> UdcOption { get; }

        /// <summary>
        /// FRCオプション
        /// </summary>
		public StatefulButtonViewModel<bool> FrcOption { get; }



		/// <summary>
		/// SystemMode
		/// </summary>
		public ComboBoxViewModel<SystemMode> SystemMode { get; }

		/// <summary>
		/// SlotAOption
		/// </summary>
		public ComboBoxViewModel<SlotAOption> SlotAOption { get; }

		/// <summary>
		/// SlotBOption
		/// </summary>
		public ComboBoxViewModel<SlotBOption> SlotBOption { get; }

		/// <summary>
		/// SlotCOption
		/// </summary>
		public ComboBoxViewModel<SlotCOption> SlotCOption { get; }

		/// <summary>
		/// SlotDOption
		/// </summary>
		public ComboBoxViewModel<SlotDOption> SlotDOption { get; }

		/// <summary>
		/// SlotEOption
		/// </summary>
		public ComboBoxViewModel<SlotEOption> SlotEOption { get; }

		/// <summary>
		/// LogDispクリアコマンド
		/// </summary>
		public ReactiveCommand LogClearCommand { get; } = new ReactiveCommand();

        /// <summary>
        /// LogDispの内容をファイルに保存
        /// </summary>
        public ReactiveCommand LogSaveCommand { get; } = new ReactiveCommand();

		/// <summary>
		/// 画面リフレッシュコマンド
		/// </summary>
		public ReactiveCommand RefreshCommand { get; } = new ReactiveCommand();


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DebuggerViewModel()
		{
			//----------------------------------
			// ローカル設定値
			//----------------------------------
			var local = CoreModel.Local;
			{
				// 作業ログ出力
				ParamLog = new StatefulButtonViewModel<bool>(
					local.ObserveProperty(m => m.DisplayDebugParam),
					_ => { local.DisplayDebugParam = !local.DisplayDebugParam; });

				// 強制通電モード
				ForceConnect = new StatefulButtonViewModel<bool>(
					local.ObserveProperty(m => m.ForceConnect),
					_ => { local.ForceConnect = !local.ForceConnect; });

				// オプションデバッグモード
				OptionDebug = new StatefulButtonViewModel<bool>(
				local.ObserveProperty(m => m.OptionDebug),
					_ => { local.OptionDebug = !local.OptionDebug; });
			}


			//----------------------------------
			// UnitStatus
			//----------------------------------
			var status = StatusModel.Common.UnitStatus;
			{
				// UHD 4K Option
				UhdOption = new StatefulButtonViewModel<bool>(
					status.ObserveProperty(m => m.Has4KOption),
					_ => { status.Has4KOption = !status.Has4KOption; });

				// UDC Option
				UdcOption = new StatefulButtonViewModel<bool>(
					status.ObserveProperty(m => m.HasUdcOption),
					_ => { status.HasUdcOption = !status.HasUdcOption; });

				// FRC Option
				FrcOption = new StatefulButtonViewModel<bool>(
					status.ObserveProperty(m => m.HasFrcOption),
					_ => { status.HasFrcOption = !status.HasFrcOption; });

				// AHDR Option
				AhdrOption = new StatefulButtonViewModel<bool>(
					status.ObserveProperty(m => m.HasAhdrOption),
					_ => { status.HasAhdrOption = !status.HasAhdrOption; });

				// AHDR2 Option
				Ahdr2Option = new StatefulButtonViewModel<bool>(
					status.ObserveProperty(m => m.HasAhdr2Option),
					_ => { status.HasAhdr2Option = !status.HasAhdr2Option; });



				// SystemMode
				var systemModeList = EnumHelper.GetCollection<SystemMode>()
					.Select(element => new ComboBoxItemViewModel<SystemMode>()
					{
						Index = element,
						Display = element.GetEnumAlias()
					});
				// The selection is a two-way synchronized property of status: picking an item
				// writes SystemMode back into the shared UnitStatus, and a model change moves the
				// selection. AddTo(Disposable) ends that synchronization when this view-model's
				// Disposable is disposed.
				SystemMode = new ComboBoxViewModel<SystemMode>(
					systemModeList,
					status.ToReactivePropertyAsSynchronized(m => m.SystemMode).AddTo(Disposable)
				);

				// SlotAOption
				var slotAOptionList = EnumHelper.GetCollection<SlotAOption>()
					.Select(element => new ComboBoxItemViewModel<SlotAOption>()
					{
						Index = element,
						Display = element.GetEnumAlias()
					});
				// Slot A repeats the SystemMode pattern: every SlotAOption value with its alias,
				// selection synced two-way with status.SlotAOption and released through
				// Disposable.
				SlotAOption = new ComboBoxViewModel<SlotAOption>(
					slotAOptionList,
					status.ToReactivePropertyAsSynchronized(m => m.SlotAOption).AddTo(Disposable)
				);

				// SlotBOption
				var slotBOptionList = EnumHelper.GetCollection<SlotBOption>()
					.Select(element => new ComboBoxItemViewModel<SlotBOption>()
					{
						Index = element,
						Display = element.GetEnumAlias()
					});
				// Same pattern for slot B, bound to status.SlotBOption.
				SlotBOption = new ComboBoxViewModel<SlotBOption>(
					slotBOptionList,
					status.ToReactivePropertyAsSynchronized(m => m.SlotBOption).AddTo(Disposable)
				);

				// SlotCOption
				var slotCOptionList = EnumHelper.GetCollection<SlotCOption>()
					.Select(element => new ComboBoxItemViewModel<SlotCOption>()
					{
						Index = element,
						Display = element.GetEnumAlias()
					});
				// Same pattern for slot C, bound to status.SlotCOption.
				SlotCOption = new ComboBoxViewModel<SlotCOption>(
					slotCOptionList,
					status.ToReactivePropertyAsSynchronized(m => m.SlotCOption).AddTo(Disposable)
				);

				// SlotDOption
				var slotDOptionList = EnumHelper.GetCollection<SlotDOption>()
					.Select(element => new ComboBoxItemViewModel<SlotDOption>()
					{
						Index = element,
						Display = element.GetEnumAlias()
					});
				// Same pattern for slot D, bound to status.SlotDOption.
				SlotDOption = new ComboBoxViewModel<SlotDOption>(
					slotDOptionList,
					status.ToReactivePropertyAsSynchronized(m => m.SlotDOption).AddTo(Disposable)
				);

				// SlotEOption
				var slotEOptionList = EnumHelper.GetCollection<SlotEOption>()
					.Select(element => new ComboBoxItemViewModel<SlotEOption>()
					{
						Index = element,
						Display = element.GetEnumAlias()
					});
				// Same pattern for slot E, bound to status.SlotEOption; all six combo boxes share
				// the one Disposable.
				SlotEOption = new ComboBoxViewModel<SlotEOption>(
					slotEOptionList,
					status.ToReactivePropertyAsSynchronized(m => m.SlotEOption).AddTo(Disposable)
				);
			}



			//----------------------------------
			// デバッグ接続状態
			//----------------------------------
			DebugConnected =
				local.ObserveProperty(m => m.Connected)
				.Select(b => !b) // notを取る
				.ToReadOnlyReactivePropertySlim();

        //----------------------------------
        // コマンド
        //----------------------------------
        LogCollection = local.LogCollection.ToReadOnlyReactiveCollection();

			// LogClearコマンド
			LogClearCommand.Subscribe(_ => local.LogCollection.Clear());

            // LogSaveコマンド
            LogSaveCommand.Subscribe(_ => {
                // ログファイル保存
                var dialog = new SaveFileDialog()
                {
                    AddExtension = true,
                    Title = "Log Save",
                    CheckPathExists = true,
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                    Filter = "Text File(*.txt)|*.txt",
                    FileName = $"FA9600Log({DateTime.Now:yyMMdd_HHmmss}).txt"
                };
                // ShowDialog returns a nullable bool, so comparing with true treats both a
                // cancelled dialog (false) and null as "do not save". The suggested name embeds
                // the current time as two-digit year, month, day, an underscore, then 24-hour
                // hours, minutes and seconds.
                if (
                  dialog.ShowDialog() == true)
                {
                    // Writes the shared Local.LogCollection, one entry per line, replacing any
                    // existing file at the chosen path. This is the same content the read-only
                    // LogCollection mirror shows.
                    File.WriteAllLines(dialog.FileName, local.LogCollection);
                }
            });

            // 画面リフレッシュ
            RefreshCommand.Subscribe(_ => CoreModel.Refresh());
			}
    }
}
