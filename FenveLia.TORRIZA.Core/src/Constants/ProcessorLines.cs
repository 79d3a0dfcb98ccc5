using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Core.Constants {
    /// <summary>
    /// The two frame-synchronizer lines, labelled FS 1 and FS 2; SDI1 and CPU only name the colour
    /// processor's input in its block diagram.
    /// </summary>
    public enum ProcessorLines {
        [Alias("FS 1")] FS1,
        [Alias("FS 2")] FS2,
        [Alias("SDI 1")] SDI1,
        [Alias("CPU")] CPU,
    }
}
