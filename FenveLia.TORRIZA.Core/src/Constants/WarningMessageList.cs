/*
 * Holds warning messages whose full text is the Alias string of each member.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Core.Constants {
    public enum WarningMessageList {
        /// <summary>
        /// The first three aliases begin with three spaces that are part of the string, so trimming
        /// would change it.
        /// </summary>
        [Alias("   Cannot use with current I/O formats.")]
        Common,

        [Alias("   Cannot use with current I/O formats. (Same as FS1)")]
        Fs1,
        [Alias("   Cannot use with current I/O formats. (Same as FS2)")]
        Fs2,

        [Alias("Cannot use with Generator1-1.")]
        Generator1,

        [Alias("Cannot use with Generator2-1.")]
        Generator2,

        [Alias("Delay is not output.")]
        DelayNotOutput,

        [Alias("Frame overflow: the source time code cannot be used.")]
        FrameOverflow,
    }
}
