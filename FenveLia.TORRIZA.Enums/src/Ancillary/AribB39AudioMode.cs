namespace FenveLia.TORRIZA.Enums.Ancillary
{
    /// <summary>
    /// Values run without gaps from 0 to 46, and the number is the stored setting, so inserting a
    /// member in the middle shifts every later one. The names encode the layout: M for mono and S
    /// for stereo, D in an alias fenvelia mono pair such as "2M(D)", N32 for "3/2", and D51P51 reads
    /// as "5.1+5.1". Values 24 and 25 are the over-count cases for mono only and stereo only, and
    /// 26 is "Other". New layouts follow from 27 onward.
    /// </summary>
    public enum AribB39AudioMode
    {
        [Alias("Unused")]      Unused  = 0,
        [Alias("M")]           M1      = 1,
        [Alias("2M(D)")]       M2      = 2,
        [Alias("3M(D+M)")]     M3      = 3,
        [Alias("4M(2D)")]      M4      = 4,
        [Alias("5M(2D+M)")]    M5      = 5,
        [Alias("6M(3D)")]      M6      = 6,
        [Alias("7M(3D+M)")]    M7      = 7,
        [Alias("8M(4D)")]      M8      = 8,
        [Alias("S")]           S1      = 9,
        [Alias("2S")]          S2      = 10,
        [Alias("3S")]          S3      = 11,
        [Alias("4S")]          S4      = 12,
        [Alias("3/0")]         N30     = 13,
        [Alias("2/1")]         N21     = 14,
        [Alias("3/1")]         N31     = 15,
        [Alias("2/2")]         N22     = 16,
        [Alias("3/2")]         N32     = 17,
        [Alias("3/2+LFE(5.1)")] N32Lfe  = 18,
        [Alias("S+M")]         Sm      = 19,
        [Alias("S+2M(S+D)")]   S2M     = 20,
        [Alias("5.1+S")]       S51     = 21,
        [Alias("3/1+S")]       S31     = 22,
        [Alias("3/2+S")]       S32     = 23,
        [Alias("9M Over(M Only)")]  Over9M = 24,
        [Alias("5S Over(S Only)")]  Over5S = 25,
        [Alias("Other")]         Other    = 26,
        [Alias("5.1+2S")]        D51P2S   = 27,
        [Alias("5.1+3S")]        D51P3S   = 28,
        [Alias("5.1+5.1")]       D51P51   = 29,
        [Alias("5.1+5.1+S")]     D51P51PS = 30,
        [Alias("5.1+5.1+2S")]    D51P51P2S= 31,
        [Alias("7.1")]           D71      = 32,
        [Alias("7.1+S")]         D71PS    = 33,
        [Alias("7.1+2S")]        D71P2S   = 34,
        [Alias("7.1+3S")]        D71P3S   = 35,
        [Alias("7.1+5.1")]       D71P51   = 36,
        [Alias("7.1+5.1+S")]     D71P51PS = 37,
        [Alias("7.1+5.1+2S")]    D71P51P2S= 38,
        [Alias("7.1+5.1+5.1")]   D71P51P51 = 39,
        [Alias("7.1+5.1+5.1+S")] D71P51P51PS = 40,
        [Alias("22.2")]          D222     = 41,
        [Alias("22.2+S")]        D222PS   = 42,
        [Alias("22.2+2S")]       D222P2S  = 43,
        [Alias("22.2+3S")]       D222P3S  = 44,
        [Alias("22.2+5.1")]      D222P51  = 45,
        [Alias("22.2+5.1+S")]    D222P51PS= 46,
    }
}
