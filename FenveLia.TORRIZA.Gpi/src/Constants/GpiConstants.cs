/*
 * Holds fixed lookup data for the GPI screens: display labels for output level choices, the
 * ordered sets of input and output functions, and the slot enum whose Alias attributes carry
 * display names.
 */
using FenveLia.TORRIZA.Enums;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Gpi;

namespace FenveLia.TORRIZA.Gpi.Constants
{
    /// <summary>
    /// Three label arrays, each kept in a fixed order.
    /// </summary>
    public static class GpiOutputLevel2Display
    {
        /// <summary>
        /// Eight labels: all three fans, each single fan, both DC power supplies, each single
        /// supply, and a final Any entry.
        /// </summary>
        public static readonly string[] Alarm =
        {
                "FAN 1/2/3",
                "FAN 1",
                "FAN 2",
                "FAN 3",
                "DC Power 1/2",
                "DC Power 1",
                "DC Power 2",
                "Any"
        };

        /// <summary>
        /// Four labels, ending with the option audio input.
        /// </summary>
        public static readonly string[] AudioIn =
        {
                "FS 1 Audio In",
                "FS 2 Audio In",
                "AES Audio In",
                "Option Audio In"
        };

        /// <summary>
        /// Three labels: two frame-synchronizer video inputs and the reference input.
        /// </summary>
        public static readonly string[] VideoIn =
        {
                "FS 1 Video In",
                "FS 2 Video In",
                "Reference In"
        };
    }

    /// <summary>
    /// Arrays of the input and output functions, listed with None first.
    /// </summary>
    public static class GpiIoInclude
    {
        /// <summary>
        /// The unit's nine input functions, None included.
        /// </summary>
        public static readonly GpiInputFunction[] Inputs =
        {
                GpiInputFunction.None,
                GpiInputFunction.VideoFreeze,
                GpiInputFunction.SdiBypass,
                GpiInputFunction.TimeCode,
                GpiInputFunction.InputSourceSlect,
                GpiInputFunction.EventSave,
                GpiInputFunction.EventLoad,
                GpiInputFunction.AudioTestSignal,
                GpiInputFunction.Other
        };

        /// <summary>
        /// The unit's six output functions, None included.
        /// </summary>
        public static readonly GpiOutputFunction[] Outputs =
        {
                GpiOutputFunction.None,
                GpiOutputFunction.UnitAlarm,
                GpiOutputFunction.VideoIn,
                GpiOutputFunction.AudioIn,
                GpiOutputFunction.OtherInputFunction,
                GpiOutputFunction.EventTally,
        };
    }

    /// <summary>
    /// None is the first member, so it is the default value; a fresh ReactivePropertySlim of this
    /// type, such as Slot in GpiOutputViewModel, starts at None.
    /// </summary>
    public enum GpiOperationSlot
    {
        [Alias("None")]
        None,
        [Alias("Slot B")]
        SlotB,
        [Alias("Slot C")]
        SlotC,
        [Alias("Slot E")]
        SlotE,
    }
}
