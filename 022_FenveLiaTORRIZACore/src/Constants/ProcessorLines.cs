using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Core.Constants {
    /// <summary>
    /// The two frame-synchronizer lines, labelled FS 1 and FS 2.
    /// </summary>
    public enum ProcessorLines {
        [Alias("FS 1")] FS1,
        [Alias("FS 2")] FS2,
    }
}
