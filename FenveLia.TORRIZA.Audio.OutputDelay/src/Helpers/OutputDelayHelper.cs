using FenveLia.TORRIZA.Audio.OutputDelay.Constants;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.TORRIZA.Audio.OutputDelay.Helpers
{
    public class OutputDelayHelper
    {
        /// <summary>
        /// An empty string means no warning. In 3D-LUT mode only sts1 counts. Otherwise, both true
        /// gives none, only sts1 warns FS2, only sts2 warns FS1, and neither warns for both.
        /// </summary>
        public static string GetWarningMessage(SystemMode mode, bool sts1, bool sts2)
        {
            if (mode == SystemMode.Lut3D)
            {
                return !sts1 ? EnumHelper.GetEnumAlias(WarningMessageList.Common) : "";
            }

            if (sts1 || sts2)
            {
                return sts1 ? sts2 ? "" : EnumHelper.GetEnumAlias(WarningMessageList.Fs2) : EnumHelper.GetEnumAlias(WarningMessageList.Fs1);
            }

            return EnumHelper.GetEnumAlias(WarningMessageList.Common);
        }

        public static string GetDelay(DelaySelectId id, string delay1, string delay2)
        {
            switch (id)
            {
                case DelaySelectId.Fs1:
                    return delay1;
                case DelaySelectId.Fs2:
                    return delay2;
                // Disable, or any other value, reports "0 ms" whatever the inputs.
                default:
                  return "0 ms";
            }
        }

        /// <summary>
        /// In Normal (frame offset delay) mode FS1 applies unless the source is Input1 or Input2
        /// with zero delay. For example, Input1 with 0 gives Disable and Input1 with 2 gives Fs1.
        /// Otherwise the source picks Fs1 or Fs2, and anything else gives Disable.
        /// </summary>
        public static DelaySelectId GetDelayFS1(FrameDelayMode mode, ColorProcessorSources fs, int delay)
        {
            var selectId = DelaySelectId.Disable;
            if (mode == FrameDelayMode.Normal)
            {
                if ((fs != ColorProcessorSources.Input1 && fs != ColorProcessorSources.Input2) || delay!=0)
                {
                    selectId = DelaySelectId.Fs1;
                }
            }
            else
            {
                if (fs == ColorProcessorSources.Fs1)
                {
                    selectId  = DelaySelectId.Fs1;
                }
                else if(fs == ColorProcessorSources.Fs2)
                {
                    selectId  = DelaySelectId.Fs2;
                }
            }

            return selectId;
        }
        /// <summary>
        /// Same rules as GetDelayFS1, but Normal mode yields Fs2.
        /// </summary>
        public static DelaySelectId GetDelayFS2(FrameDelayMode mode, ColorProcessorSources fs2,int delay2)
        {
            var selectId = DelaySelectId.Disable;
            if (mode == FrameDelayMode.Normal)
            {
                if ((fs2 != ColorProcessorSources.Input1 && fs2 != ColorProcessorSources.Input2) || delay2 != 0)
                {
                    selectId = DelaySelectId.Fs2;
                }
            }
            else
            {
                if (fs2 == ColorProcessorSources.Fs1)
                {
                    selectId = DelaySelectId.Fs1;
                }
                else if (fs2 ==ColorProcessorSources.Fs2)
                {
                    selectId = DelaySelectId.Fs2;
                }
            }

            return selectId;
        }
    }
}
