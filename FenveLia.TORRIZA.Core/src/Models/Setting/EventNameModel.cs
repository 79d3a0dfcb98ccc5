/*
 * Binds one slot of a shared StringArray of event names to a bindable Name. Refresh copies the
 * slot into Name, and the setter writes Name back to the slot.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting
{
    /// <summary> イベント名のモデル（名前の一覧の一件） </summary>
    public class EventNameModel : ModelBase<StringArray>
    {
        private readonly int _number;

        public EventNameModel(StringArray control, int number)
            : base(control)
        {
            _number = number;
        }

        public override void Refresh()
        {
            this.Name = this.Control[_number];
        }

        private string _name;

        /// <summary> イベント名 </summary>
        public string Name
        {
            get => _name;
            set
            {
                // The slot is written only when both the cached name and the slot differ from the
                // new value. A Refresh, which sets Name from the slot itself, therefore writes
                // nothing back.
                if (SetProperty(ref _name, value) && !(Control[_number] == value))
                    Control[_number] = value;
            }
        }
    }
}
