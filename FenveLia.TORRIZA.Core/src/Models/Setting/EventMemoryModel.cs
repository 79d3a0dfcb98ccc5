using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Enums.EventMemory;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting
{
    /// <summary>
    /// イベントメモリのモデル: event names, the start-up event, the load and save choices and the
    /// save permission. Loading and saving go to the unit through the UnitControl.
    /// </summary>
    public class EventMemoryModel : ModelBase<UnitEvent>
    {
        private readonly UnitControl _unitControl;

        public EventMemoryModel(UnitEvent control, UnitControl unitControl)
            : base(control)
        {
            _unitControl = unitControl;
            this.EventNames = Enumerable.Range(0, control.EventNames.Count)
                .Select(i => new EventNameModel(control.EventNames, i))
                .ToList();
        }

        public override void Refresh()
        {
            this.StartUp = this.Control.StartUpEventLoad;
            this.PermissionEventSave = this.Control.EventSavePermission;
            this.EventNames.ForEach(item => item.Refresh());
        }

        /// <summary>
        /// Loads event LoadEventNum (0 is the default) into the lines LoadMode names.
        /// </summary>
        public void LoadEvent()
        {
            _unitControl?.EventMemoryLoad(this.LoadEventNum, (int)this.LoadMode);
        }

        /// <summary>
        /// Saves the unit's present settings as event SaveEventNum.
        /// </summary>
        public void SaveEvent()
        {
            _unitControl?.EventMemorySave(this.SaveEventNum);
        }

        /// <summary>
        /// Selects the event and mode; without confirmation it loads at once, with confirmation the
        /// choice waits for LoadEvent.
        /// </summary>
        public void LoadEventWithNumber(int number, EventLoadMode mode, bool confirm)
        {
            this.LoadEventNum = number;
            this.LoadMode = mode;
            if (!confirm)
            {
                this.LoadEvent();
            }
        }

        /// <summary> イベント名（100件） </summary>
        public List<EventNameModel> EventNames { get; }

        private int _startUp;

        /// <summary> 起動時にロードするイベント（0: Last Settings, 1: Default, n+1: イベント n） </summary>
        public int StartUp
        {
            get => _startUp;
            set
            {
                if (SetProperty(ref _startUp, value))
                    Control.StartUpEventLoad = value;
            }
        }

        private int _loadEventNum;

        /// <summary> ロードするイベント番号 </summary>
        public int LoadEventNum
        {
            get => _loadEventNum;
            set => SetProperty(ref _loadEventNum, value);
        }

        private int _saveEventNum = 1;

        /// <summary> 保存するイベント番号 </summary>
        public int SaveEventNum
        {
            get => _saveEventNum;
            set => SetProperty(ref _saveEventNum, value);
        }

        private EventLoadMode _loadMode;

        /// <summary> ロードモード </summary>
        public EventLoadMode LoadMode
        {
            get => _loadMode;
            set => SetProperty(ref _loadMode, value);
        }

        private int _permissionEventSave;

        /// <summary> 保存できるイベントの数 </summary>
        public int PermissionEventSave
        {
            get => _permissionEventSave;
            private set => SetProperty(ref _permissionEventSave, value);
        }
    }
}
