/*
 * Selects which of FS 1, FS 2, both or neither may be edited; Inhibit is shown as Disable.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Core.Constants {

    public enum Editable {
        [Alias("Disable")]
        Inhibit,

        [Alias("FS 1")]
        FS1,

        [Alias("FS 2")]
        FS2,

        [Alias("Both")]
        Both,
    }
}
