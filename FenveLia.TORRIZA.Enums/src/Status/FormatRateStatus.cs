namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// フォーマットレートステータスタイプ
    /// </summary>
    public enum FormatRateStatus
    {
        // <summary>
        // "_"
        // </summary>
        [Alias("_")]
        Unused = 0,

        // <summary>
        // "60P"
        // </summary>
        [Alias("60p")]
        Rate60P = 1,

        // <summary>
        // "59.94P"
        // </summary>
        [Alias("59.94p")]
        Rate59P = 2,

        // <summary>
        // "50P"
        // </summary>
        [Alias("50p")]
        Rata50P = 3,

        // <summary>
        // "48P"
        // </summary>
        [Alias("48p")]
        Rate48P = 4,

        // <summary>
        // "47.95P"
        // </summary>
        [Alias("47.95p")]
        Rate47P = 5,

        // <summary>
        // "30P"
        // </summary>
        [Alias("30p")]
        Rate30P = 6,

        // <summary>
        // "29.97P"
        // </summary>
        [Alias("29.97p")]
        Rate29P = 7,

        // <summary>
        // "25P"
        // </summary>
        [Alias("25p")]
        Rate25P = 8,

        // <summary>
        // "24P"
        // </summary>
        [Alias("24p")]
        Rate24P = 9,

        // <summary>
        // "23.98P"
        // </summary>
        [Alias("23.98p")]
        Rate23P = 10,

        // <summary>
        // "60I"
        // </summary>
        [Alias("60i")]
        Rate60I = 11,

        // <summary>
        // "59.94I"
        // </summary>
        [Alias("59.94i")]
        Rate59I = 12,

        // <summary>
        // "50I"
        // </summary>
        [Alias("50i")]
        Rate50I = 13,

        // <summary>
        // "24PsF"
        // </summary>
        [Alias("24PsF")]
        Rate24Psf = 14,

        // <summary>
        // "23.98PsF"
        // </summary>
        [Alias("23.98PsF")]
        Rate23Psf = 15,

        // <summary>
        // "30PsF"
        // </summary>
        [Alias("30PsF")]
        Rate30Psf = 16,

        // <summary>
        // "29.97PsF"
        // </summary>
        [Alias("29.97PsF")]
        Rate29Psf = 17,

        // <summary>
        // "25PsF"
        // </summary>
        [Alias("25PsF")]
        Rate25Psf = 18,

        // <summary>
        // "48I"
        // </summary>
        [Alias("48i")]
        Rate48I = 19,

        // <summary>
        // "47.95I"
        // </summary>
        [Alias("47.95i")]
        Rate47I = 20,
    }
}
