/*
 * Drives the firmware update view: the user picks an .rbf file, then runs an MD5 calculation, a
 * verify against the board, or a program of the board. The three run commands are enabled only
 * while FilePath names an existing file with the .rbf extension. Each command starts its task
 * without awaiting it and shows the wait cursor until the task ends. All of them share one
 * Progress<string> whose reports become timestamped entries at the top of Logs, which is kept to
 * 100 entries. The board address is read from CoreModel when each command runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Update.Models;
using Microsoft.Win32;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Update.ViewModels
{
    /// <summary>
    /// ファーム更新ビューのViewModel
    /// </summary>
    public class UpdateTopViewModel : ViewModelBase
    {
        /// <summary>
        /// ファイル名
        /// </summary>
        public IReactiveProperty<string> FilePath { get; } = new ReactivePropertySlim<string>(string.Empty);

        /// <summary>
        /// アップデート進行状況コレクション
        /// </summary>
        public ReactiveCollection<string> Logs { get; } = new ReactiveCollection<string>();

        public UpdateTopViewModel()
        {
            FileOpenCommand.Subscribe(FileOpen);
            // ・・・ボタンコマンド
            GetMd5Command = FilePath.Select(ExtensionCheck).ToReactiveCommand();
            GetMd5Command.Subscribe(GetMd5);
            VerifyCommand = FilePath.Select(ExtensionCheck).ToReactiveCommand();
            VerifyCommand.Subscribe(Verify);
            ProgramCommand = FilePath.Select(ExtensionCheck).ToReactiveCommand();
            ProgramCommand.Subscribe(Program);

            // 追加されたら100件以下になるまで削る
            Logs.ObserveAddChanged().Subscribe(_ =>
            {
                // Entries are inserted at index 0, so index 100 is the oldest; with 101 entries
                // one removal brings the count back to 100.
                if (Logs.Count > 100)
                {
                    Logs.RemoveAtOnScheduler(100);
                }
            });

            // 進捗状況を受けて 
            ProgressMessage = new Progress<string>(AddLog);
        }

        /// <summary>
        /// MD5価取得ボタンコマンド
        /// </summary>
        public ReactiveCommand GetMd5Command { get; }

        /// <summary>
        /// Verifyボタンコマンド
        /// </summary>
        public ReactiveCommand VerifyCommand { get; }

        /// <summary>
        /// Programボタンコマンド
        /// </summary>
        public ReactiveCommand ProgramCommand { get; }

        /// <summary>
        /// ・・・ボタンコマンド
        /// </summary>
        public ReactiveCommand FileOpenCommand { get; } = new ReactiveCommand();


        /// <summary>
        /// ファイルの拡張子が.rbfか判定する
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private static bool ExtensionCheck(string path)
        {
            // The comparison is case-sensitive, so a file named A.RBF does not enable the
            // commands.
            return File.Exists(path) && Path.GetExtension(path) == ".rbf";
        }
        /// <summary>
        /// ログ追加
        /// </summary>
        /// <param name="log">追加内容</param>
        private void AddLog(string log)
        {
            // Newest entries go to index 0; InsertOnScheduler posts the change through the
            // collection's scheduler rather than changing it directly.
            Logs.InsertOnScheduler(0, $"[{DateTime.Now}] {log}");
        }

        /// <summary>
        /// ファイル選択
        /// </summary>
        private void FileOpen()
        {
            var openFileDlg = new OpenFileDialog
            {
                Title = "Select Arria Data",
                CheckFileExists = true,
                CheckPathExists = true,
                Filter = "FPGA 1 Data(*.rbf)|*.rbf"
            };

            var result = openFileDlg.ShowDialog();
            // ShowDialog returns a nullable bool; cancel or close leaves FilePath unchanged.
            if (result == true)
            {
                FilePath.Value = openFileDlg.FileName;
            }
        }

        /// <summary>
        /// マウスカーソルを砂時計にして処理が終わったら戻す
        /// </summary>
        /// <param name="task">Task</param>
        private static async void OverrideCursorAction(Task task)
        {
            // Declared async void so the command handler can return at once; the cursor is
            // restored after the task completes.
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
            await task;
            System.Windows.Input.Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// FPGA2をプログラムするTaskを走らせる
        /// </summary>
        private void Program()
        {
            // A new instance per click, so its address and file are read at that moment; the
            // commands stay enabled during a run, so clicks can overlap.
            var fpga2 = new Fpga2Update()
            {
                LocalFilePath = FilePath.Value,
                RemoteAddress = CoreModel.ObservableControler.IPAddress.ToString()
            };
            OverrideCursorAction(fpga2.Program(ProgressMessage));
        }

        /// <summary>
        /// MD5価計算
        /// </summary>
        private void GetMd5()
        {
            // The returned Md5Result is not used here; the user sees the hash only through the
            // progress reports.
            OverrideCursorAction(Md5Calculator.Sum(FilePath.Value, ProgressMessage));
        }

        /// <summary>
        /// Verify
        /// </summary>
        private void Verify()
        {
            {
                var verify = new Fpga2Verify()
                {
                    LocalFilePath = FilePath.Value,
                    RemoteAddress = CoreModel.ObservableControler.IPAddress.ToString()
                };
                OverrideCursorAction(verify.Verify(ProgressMessage));
            }
        }

        /// <summary>
        /// 進捗状態を返すdelegate
        /// </summary>
        private Progress<string> ProgressMessage { get; }

    }
}
