/*
 * Declares input and output terminal enums side by side; the output members carry display aliases
 * while the input members carry none.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Core.Constants {
    /// <summary>
    /// Unlike OutTerminal, these members have no Alias attributes, so no alias text is available
    /// for them.
    /// </summary>
    public enum InTerminal {
        Sdi1,
        Sdi2,
        Hdmi,
        Ex03G44A,
        Ex03G44B,
        Ex03G44C,
        Ex03G44D,
    }

    public enum OutTerminal {
        [Alias("SDI 1a")]
        Sdi1A,

        [Alias("SDI 1b")]
        Sdi1B,

        [Alias("SDI 2a")]
        Sdi2A,

        [Alias("SDI 2b")]
        Sdi2B,

        [Alias("HDMI")]
        Hdmi,

        [Alias("SLOT A (SDI 1)")]
        Ex03G44A,

        [Alias("SLOT A (SDI 2)")]
        Ex03G44B,

        [Alias("SLOT A (SDI 3)")]
        Ex03G44C,

        [Alias("SLOT A (SDI 4)")]
        Ex03G44D,

        /// <summary>
        /// The Ex12G06 aliases mix a/b pairs with single ports, and Ex12G06B shares the alias SLOT
        /// A (SDI 2) with Ex03G44B.
        /// </summary>
        [Alias("SLOT A (SDI 1a/b)")]
        Ex12G06A,

        [Alias("SLOT A (SDI 2)")]
        Ex12G06B,

        [Alias("SLOT A (SDI 3a/b)")]
        Ex12G06C,

        [Alias("SLOT A (SDI 3)")]
        Ex12G06D,

        /// <summary>
        /// These Sfpc4 aliases have no space between SLOT A and the bracket, unlike the other slot
        /// aliases.
        /// </summary>
        [Alias("SLOT A(TX 1)")]
        Sfpc4A,

        [Alias("SLOT A(TX 2)")]
        Sfpc4B,

        [Alias("SLOT A(TX 3)")]
        Sfpc4C,

        [Alias("SLOT A(TX 4)")]
        Sfpc4D,
    }
}
