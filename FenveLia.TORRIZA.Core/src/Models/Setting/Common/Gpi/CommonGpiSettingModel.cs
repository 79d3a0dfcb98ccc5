/*
 * Mirrors a device's GPI settings in bindable models: a top model for operation lock and mode, one
 * model per GPI slot, and one model per port for inputs, outputs and, on slot E, I/O direction.
 * Construction walks down the device objects and builds a per-port model for each index of a
 * slot's input list. Refresh walks the same tree and pulls each device value into its model. Every
 * setter stores the new value and, when SetProperty reports a change, writes it to the matching
 * device field, so models and device objects stay in step both ways.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Gpi;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Gpi
{
    /// <summary>
    /// GPI共通パラメータのモデル
    /// </summary>
    public class CommonGpiSettingModel : ModelBase<Processor.Torriza.Gpi>
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="control">対象のプロセッサ</param>
        /// <param name="index">プロセッサパス番号</param>
        public CommonGpiSettingModel(Processor.Torriza.Gpi control, ProcessorLines? index = default)
            : base(control, index)
        {
            // SlotBC is indexed directly, so it must hold at least two entries: index 0 becomes
            // slot B and index 1 slot C. The label string is only passed down to the port models.
            SlotB = new Fa96GpiModel(control.SlotBC[0], "Slot B");
            SlotC = new Fa96GpiModel(control.SlotBC[1], "Slot C");
            // Slot E uses its own model type because its device object carries a direction list
            // alongside inputs and outputs.
            SlotE = new Fa96Db9Model(control.SlotE, "Slot E");
        }

        /// <summary>
        /// 再表示
        /// </summary>
        public override void Refresh()
        {
            SlotB.Refresh();
            SlotC.Refresh();
            SlotE.Refresh();
            // Assigning through the public setters means a value that differs from the cached one
            // is written straight back to Control.Utility, with the value just read from it.
            OperationLock = Control.Utility.OperationLock;
            Mode = Control.Utility.OperationMode;
        }

        private GpiOperationLock _operationLock;

        /// <summary>
        /// Operation Lock
        /// </summary>
        public GpiOperationLock OperationLock
        {
            get => _operationLock;
            set
            {
                // The device is written only on a real change; setting the same value again leaves
                // Control.Utility untouched.
                if (SetProperty(ref _operationLock, value)) Control.Utility.OperationLock = value;
            }
        }

        private GpiOperationMode _mode;

        /// <summary>
        /// MODE
        /// </summary>
        public GpiOperationMode Mode
        {
            get => _mode;
            set
            {
                if (SetProperty(ref _mode, value)) Control.Utility.OperationMode = value;
            }
        }

        /// <summary>
        /// Slot Bのモデル
        /// </summary>
        public Fa96GpiModel SlotB { get; }

        /// <summary>
        /// Slot Cのモデル
        /// </summary>
        public Fa96GpiModel SlotC { get; }

        /// <summary>
        /// SLot Eのモデル
        /// </summary>
        public Fa96Db9Model SlotE { get; }
    }

    /// <summary>
    /// Slot E用のモデル
    /// </summary>
    public class Fa96Db9Model : ModelBase<GpiSlotE>
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="control">対象のプロセッサ</param>
        /// <param name="dbgMsg">Input / Outputの表示メッセージ</param>
        /// <param name="index">プロセッサパス番号</param>
        public Fa96Db9Model(GpiSlotE control, string dbgMsg, ProcessorLines? index = default)
            : base(control, index)
        {
            // The input count sets the port count for all three lists, so the device's Outputs and
            // Directions must have at least as many entries as Inputs. An empty input list gives
            // three empty lists.
            var micIOnterface = control.Inputs.Count;
            Inputs = new System.Collections.Generic.List<GpiInputModel>
            (
                System.Linq.Enumerable.Select(
                    System.Linq.Enumerable.Range(0, micIOnterface),
                    i => new GpiInputModel(control.Inputs[i], dbgMsg, i)
                ));

            // Output i is paired with input i: each list index stays zero-based here, and the port
            // model turns it into a one-based port number.
            Outputs = new System.Collections.Generic.List<GpiOutputModel>
            (
                System.Linq.Enumerable.Select(
                    System.Linq.Enumerable.Range(0, micIOnterface),
                    i => new GpiOutputModel(control.Outputs[i], dbgMsg, i)
                ));

            Directions = new System.Collections.Generic.List<GpiDirectionModel>
            (
                System.Linq.Enumerable.Select(
                    System.Linq.Enumerable.Range(0, micIOnterface),
                    i => new GpiDirectionModel(control.Directions[i], dbgMsg, i)
                ));
        }

        /// <summary>
        /// 再表示
        /// </summary>
        public override void Refresh()
        {
            // List order follows port order, so ports refresh from first to last, with inputs
            // before outputs before directions.
            Inputs.ForEach(item => item.Refresh());
            Outputs.ForEach(item => item.Refresh());
            Directions.ForEach(item => item.Refresh());
        }

        /// <summary>
        /// I/F用GPI入力パラメータのモデル
        /// </summary>
        public System.Collections.Generic.List<GpiInputModel> Inputs { get; }

        /// <summary>
        /// I/F用GPI出力パラメータのモデル
        /// </summary>
        public System.Collections.Generic.List<GpiOutputModel> Outputs { get; }

        /// <summary>
        /// 入出力方向設定のモデル
        /// </summary>
        public System.Collections.Generic.List<GpiDirectionModel> Directions { get; }
    }

    /// <summary>
    /// Slot Bと C用のモデル
    /// </summary>
    public class Fa96GpiModel : ModelBase<GpiSlotBC>
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="control">対象のプロセッサ</param>
        /// <param name="dbgMsg">Input / Outputの表示メッセージ</param>
        /// <param name="index">プロセッサパス番号</param>
        public Fa96GpiModel(GpiSlotBC control, string dbgMsg, ProcessorLines? index = default)
            : base(control, index)
        {
            // Slot B and C follow the same pairing rule as slot E but without directions: Outputs
            // must be at least as long as Inputs, and both lists get one model per input index.
            var gpiInterface = control.Inputs.Count;
            Inputs = new System.Collections.Generic.List<GpiInputModel>
            (
                System.Linq.Enumerable.Select(
                    System.Linq.Enumerable.Range(0, gpiInterface),
                    i => new GpiInputModel(control.Inputs[i], dbgMsg, i)
                ));

            Outputs = new System.Collections.Generic.List<GpiOutputModel>
            (
                System.Linq.Enumerable.Select(
                    System.Linq.Enumerable.Range(0, gpiInterface),
                    i => new GpiOutputModel(control.Outputs[i], dbgMsg, i)
                ));
        }

        /// <summary>
        /// 再表示
        /// </summary>
        public override void Refresh()
        {
            Inputs.ForEach(item => item.Refresh());
            Outputs.ForEach(item => item.Refresh());
        }

        /// <summary>
        /// I/F用GPI入力パラメータのモデル
        /// </summary>
        public System.Collections.Generic.List<GpiInputModel> Inputs { get; }

        /// <summary>
        /// I/F用GPI出力パラメータのモデル
        /// </summary>
        public System.Collections.Generic.List<GpiOutputModel> Outputs { get; }
    }

    /// <summary>
    /// GPI IOパラメータのモデル
    /// </summary>
    public class GpiDirectionModel : ModelBase<GpiIODirection>
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="control">対象のプロセッサ</param>
        /// <param name="dbgMsg">Input / Outputの表示メッセージ</param>
        /// <param name="port">【Dir】ポート</param>
        /// <param name="index">プロセッサパス番号</param>
        public GpiDirectionModel(GpiIODirection control, string dbgMsg, int port, ProcessorLines? index = default)
            : base(control, index)
        {
            // The suffix tells direction entries apart from input entries of the same slot, e.g.
            // "Slot E:Dir" versus "Slot E:Input".
            DbgMsg = dbgMsg + ":Dir";
            // Ports are numbered from one: list index 0 becomes port 1, index 7 becomes port 8.
            Port = port + 1;
        }

        /// <summary>
        /// 再表示
        /// </summary>
        public override void Refresh()
        {
            // Pulling the device value through the setter writes it back to Control.Direction
            // whenever it differs from the cached value.
            Direction = Control.Direction;
        }

        private string DbgMsg { get; }

        #region プロパティ

        /// <summary>
        /// ポート
        /// </summary>
        public int Port { get; }

        private GpiDirection _direction;

        /// <summary>
        /// GPIの入出力設定
        /// </summary>
        public GpiDirection Direction
        {
            get => _direction;
            set
            {
                // The cached value changes first, then the device; a value equal to the cached one
                // is not sent.
                if (SetProperty(ref _direction, value)) Control.Direction = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// GPI Inputパラメータのモデル
    /// </summary>
    public class GpiInputModel : ModelBase<GpiInput>
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="control">対象のプロセッサ</param>
        /// <param name="dbgMsg">Input / Outputの表示メッセージ</param>
        /// <param name="port">【DB9-X OUT】のポート</param>
        /// <param name="index">プロセッサパス番号</param>
        public GpiInputModel(GpiInput control, string dbgMsg, int port, ProcessorLines? index = default)
            : base(control, index)
        {
            // Input entries are labelled with ":Input", e.g. "Slot B:Input", and number their
            // ports from one in the same way as direction entries.
            DbgMsg = dbgMsg + ":Input";
            Port = port + 1;
        }

        /// <summary>
        /// 再表示
        /// </summary>
        public override void Refresh()
        {
            // Both levels are reloaded on every call; each value that differs from its cache also
            // passes through its setter back to the device.
            Level1 = Control.Level1;
            Level2 = Control.Level2;
        }

        private string DbgMsg { get; }

        #region プロパティ

        /// <summary>
        /// ポート
        /// </summary>
        public int Port { get; }

        private GpiInputFunction _level1;

        /// <summary>
        /// GPIの動作設定
        /// </summary>
        public GpiInputFunction Level1
        {
            get => _level1;
            set
            {
                // Level1 and Level2 are written independently; changing the function leaves the
                // trigger value as it was.
                if (SetProperty(ref _level1, value)) Control.Level1 = value;
            }
        }

        private int _level2;

        /// <summary>
        /// トリガー値
        /// </summary>
        public int Level2
        {
            get => _level2;
            set
            {
                // No range check is made here; whatever integer is set is forwarded to
                // Control.Level2 unchanged.
                if (SetProperty(ref _level2, value)) Control.Level2 = value;
            }
        }

        #endregion
    }
}
