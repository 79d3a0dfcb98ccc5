/*
 * Time code types, where Type1 and Type2 carry two aliases each and None only one.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Core.Constants {

    public enum TimeCodeType {
        [Alias("1-1 (LTC)", "2-1 (LTC)")]
        Type1,

        [Alias("1-2 (VITC/DVITC)", "2-2 (VITC/DVITC)")]
        Type2,

        [Alias("Not Implement")]
        None,
    }
}
