/*
 * Lists output ports with display aliases; the values are positional, so inserting a member shifts
 * the value of every member after it.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Core.Constants {
    public enum OutputPorts {
        [Alias("SDI 1")]
        Sdi1,

        [Alias("SDI 2")]
        Sdi2,

        [Alias("HDMI")]
        Hdmi,

        [Alias("Slot A (SDI 1)")]
        Ex3G1,

        [Alias("Slot A (SDI 2)")]
        Ex3G2,

        [Alias("Slot A (SDI 3)")]
        Ex3G3,

        [Alias("Slot A (SDI 4)")]
        Ex3G4,

        /// <summary>
        /// Ex12G1 and Ex12G2 reuse the aliases of Ex3G1 and Ex3G2, so the alias text alone does not
        /// identify the port.
        /// </summary>
        [Alias("Slot A (SDI 1)")]
        Ex12G1,

        [Alias("Slot A (SDI 2)")]
        Ex12G2,

        [Alias("Slot A (SDI 1 / 2)")]
        Sfpc4_1,

        [Alias("Slot A (SDI 3 / 4)")]
        Sfpc4_2,
    }
}
