using FenveLia.TORRIZA.Enums;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Gpi;

namespace FenveLia.TORRIZA.Gpi.Constants
{
    /// <summary>
    /// Fixed display texts, one list per group of level-2 choices: 8 alarm sources ending with
    /// "Any", 4 audio inputs and 3 video inputs.
    /// </summary>
    public static class GpiOutputLevel2Display
    {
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

        public static readonly string[] AudioIn =
        {
                "FS 1 Audio In",
                "FS 2 Audio In",
                "AES Audio In",
                "Option Audio In"
        };

        public static readonly string[] VideoIn =
        {
                "FS 1 Video In",
                "FS 2 Video In",
                "Reference In"
        };
    }

    /// <summary>
    /// Functions offered for GPI inputs and outputs, kept in the order written here.
    /// </summary>
    public static class GpiIoInclude
    {
        /// <summary>
        /// 41 input functions: on, off and on-or-off changes for numbers 1 to 10 (30 entries),
        /// three module faults, three items each for FS 1 and FS 2, audio select and alarm clear.
        /// </summary>
        public static readonly GpiInputFunction[] Inputs =
        {
                GpiInputFunction.ChangeOn1,
                GpiInputFunction.ChangeOn2,
                GpiInputFunction.ChangeOn3,
                GpiInputFunction.ChangeOn4,
                GpiInputFunction.ChangeOn5,
                GpiInputFunction.ChangeOn6,
                GpiInputFunction.ChangeOn7,
                GpiInputFunction.ChangeOn8,
                GpiInputFunction.ChangeOn9,
                GpiInputFunction.ChangeOn10,
                GpiInputFunction.ChangeOff1,
                GpiInputFunction.ChangeOff2,
                GpiInputFunction.ChangeOff3,
                GpiInputFunction.ChangeOff4,
                GpiInputFunction.ChangeOff5,
                GpiInputFunction.ChangeOff6,
                GpiInputFunction.ChangeOff7,
                GpiInputFunction.ChangeOff8,
                GpiInputFunction.ChangeOff9,
                GpiInputFunction.ChangeOff10,
                GpiInputFunction.ChangeOn1OrOff1,
                GpiInputFunction.ChangeOn2OrOff2,
                GpiInputFunction.ChangeOn3OrOff3,
                GpiInputFunction.ChangeOn4OrOff4,
                GpiInputFunction.ChangeOn5OrOff5,
                GpiInputFunction.ChangeOn6OrOff6,
                GpiInputFunction.ChangeOn7OrOff7,
                GpiInputFunction.ChangeOn8OrOff8,
                GpiInputFunction.ChangeOn9OrOff9,
                GpiInputFunction.ChangeOn10OrOff10,
                GpiInputFunction.ModuleFault1,
                GpiInputFunction.ModuleFault2,
                GpiInputFunction.ModuleFault3,
                GpiInputFunction.Fs1GenlockLocked,
                GpiInputFunction.Fs1InputVideoStandard,
                GpiInputFunction.Fs1CurrentMemory,
                GpiInputFunction.Fs2GenlockLocked,
                GpiInputFunction.Fs2InputVideoStandard,
                GpiInputFunction.Fs2CurrentMemory,
                GpiInputFunction.AudioSelect,
                GpiInputFunction.AlarmClear
        };

        /// <summary>
        /// 45 output functions: 18 unit and slot entries, the audio de-embedder alarm with 16
        /// statuses, and GPO outputs 1 to 10.
        /// </summary>
        public static readonly GpiOutputFunction[] Outputs =
        {
                GpiOutputFunction.TgAlarm,
                GpiOutputFunction.ModuleFault1,
                GpiOutputFunction.ModuleFault2,
                GpiOutputFunction.ModuleFault3,
                GpiOutputFunction.FrameSynchronizerAlarm,
                GpiOutputFunction.FrameMemoryStatus,
                GpiOutputFunction.SlotBStatus,
                GpiOutputFunction.SlotCStatus,
                GpiOutputFunction.SlotEStatus1,
                GpiOutputFunction.SlotEStatus2,
                GpiOutputFunction.SlotEStatus3,
                GpiOutputFunction.SlotEStatus4,
                GpiOutputFunction.SlotEStatus5,
                GpiOutputFunction.SlotEStatus6,
                GpiOutputFunction.SlotEStatus7,
                GpiOutputFunction.SlotEStatus8,
                GpiOutputFunction.SlotEVideoStatus,
                GpiOutputFunction.SlotEUuiStatus,
                GpiOutputFunction.AudioDeembedderAlarm,
                GpiOutputFunction.AudioDeembedderStatus1,
                GpiOutputFunction.AudioDeembedderStatus2,
                GpiOutputFunction.AudioDeembedderStatus3,
                GpiOutputFunction.AudioDeembedderStatus4,
                GpiOutputFunction.AudioDeembedderStatus5,
                GpiOutputFunction.AudioDeembedderStatus6,
                GpiOutputFunction.AudioDeembedderStatus7,
                GpiOutputFunction.AudioDeembedderStatus8,
                GpiOutputFunction.AudioDeembedderStatus9,
                GpiOutputFunction.AudioDeembedderStatus10,
                GpiOutputFunction.AudioDeembedderStatus11,
                GpiOutputFunction.AudioDeembedderStatus12,
                GpiOutputFunction.AudioDeembedderStatus13,
                GpiOutputFunction.AudioDeembedderStatus14,
                GpiOutputFunction.AudioDeembedderStatus15,
                GpiOutputFunction.AudioDeembedderStatus16,
                GpiOutputFunction.GpoOut1,
                GpiOutputFunction.GpoOut2,
                GpiOutputFunction.GpoOut3,
                GpiOutputFunction.GpoOut4,
                GpiOutputFunction.GpoOut5,
                GpiOutputFunction.GpoOut6,
                GpiOutputFunction.GpoOut7,
                GpiOutputFunction.GpoOut8,
                GpiOutputFunction.GpoOut9,
                GpiOutputFunction.GpoOut10,
        };
    }

    /// <summary>
    /// Values run from 0 to 3 in declaration order and are passed as the "slot" navigation
    /// parameter. GpiOutputViewModel throws for any value its switch does not list, so a new member
    /// needs a case there.
    /// </summary>
    public enum GpiOperationSlot
    {
        /// <summary>
        /// None is first, so it is the default value; GpiOutputViewModel starts on it and shows no
        /// content.
        /// </summary>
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
