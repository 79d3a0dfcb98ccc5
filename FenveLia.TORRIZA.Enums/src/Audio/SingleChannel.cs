namespace FenveLia.TORRIZA.Enums.Audio
{
    /// <summary>
    /// オーディオ入出力CH
    /// </summary>
    public enum SingleChannel
    {
        // <summary>
        // CH1
        // </summary>
        [Alias("Source Ch. 1")]
        Ch01 = 0,

        // <summary>
        // CH2
        // </summary>
        [Alias("Source Ch. 2")]
        Ch02 = 1,

        // <summary>
        // CH3
        // </summary>
        [Alias("Source Ch. 3")]
        Ch03 = 2,

        // <summary>
        // CH4
        // </summary>
        [Alias("Source Ch. 4")]
        Ch04 = 3,

        // <summary>
        // CH5
        // </summary>
        [Alias("Source Ch. 5")]
        Ch05 = 4,

        // <summary>
        // CH6
        // </summary>
        [Alias("Source Ch. 6")]
        Ch06 = 5,

        // <summary>
        // CH7
        // </summary>
        [Alias("Source Ch. 7")]
        Ch07 = 6,

        // <summary>
        // CH8
        // </summary>
        [Alias("Source Ch. 8")]
        Ch08 = 7,

        // <summary>
        // CH9
        // </summary>
        [Alias("Source Ch. 9")]
        Ch09 = 8,

        // <summary>
        // CH10
        // </summary>
        [Alias("Source Ch.10")]
        Ch10 = 9,

        // <summary>
        // CH11
        // </summary>
        [Alias("Source Ch.11")]
        Ch11 = 10,

        // <summary>
        // CH12
        // </summary>
        [Alias("Source Ch.12")]
        Ch12 = 11,

        // <summary>
        // CH13
        // </summary>
        [Alias("Source Ch.13")]
        Ch13 = 12,

        // <summary>
        // CH14
        // </summary>
        [Alias("Source Ch.14")]
        Ch14 = 13,

        // <summary>
        // CH15
        // </summary>
        [Alias("Source Ch.15")]
        Ch15 = 14,

        // <summary>
        // CH16
        // </summary>
        [Alias("Source Ch.16")]
        Ch16 = 15,

        // <summary>
        // CH17
        // </summary>
        [Alias("Source Ch.17")]
        Ch17 = 16,

        // <summary>
        // CH18
        // </summary>
        [Alias("Source Ch.18")]
        Ch18 = 17,

        // <summary>
        // CH19
        // </summary>
        [Alias("Source Ch.19")]
        Ch19 = 18,

        // <summary>
        // CH20
        // </summary>
        [Alias("Source Ch.20")]
        Ch20 = 19,

        // <summary>
        // CH21
        // </summary>
        [Alias("Source Ch.21")]
        Ch21 = 20,

        // <summary>
        // CH22
        // </summary>
        [Alias("Source Ch.22")]
        Ch22 = 21,

        // <summary>
        // CH23
        // </summary>
        [Alias("Source Ch.23")]
        Ch23 = 22,

        // <summary>
        // CH24
        // </summary>
        [Alias("Source Ch.24")]
        Ch24 = 23,

        // <summary>
        // CH25
        // </summary>
        [Alias("Source Ch.25")]
        Ch25 = 24,

        // <summary>
        // CH26
        // </summary>
        [Alias("Source Ch.26")]
        Ch26 = 25,

        // <summary>
        // CH27
        // </summary>
        [Alias("Source Ch.27")]
        Ch27 = 26,

        // <summary>
        // CH28
        // </summary>
        [Alias("Source Ch.28")]
        Ch28 = 27,

        // <summary>
        // CH29
        // </summary>
        [Alias("Source Ch.29")]
        Ch29 = 28,

        // <summary>
        // CH30
        // </summary>
        [Alias("Source Ch.30")]
        Ch30 = 29,

        // <summary>
        // CH31
        // </summary>
        [Alias("Source Ch.31")]
        Ch31 = 30,

        // <summary>
        // CH32
        // </summary>
        [Alias("Source Ch.32")]
        Ch32 = 31,

        // <summary>
        // CH33
        // </summary>
        [Alias("Source Ch.33")]
        [Filter("NotImpl")]
        [Ignore]
        Ch33 = 32,

        // <summary>
        // CH34
        // </summary>
        [Alias("Source Ch.34")]
        [Filter("NotImpl")]
        [Ignore]
        Ch34 = 33,

        // <summary>
        // CH35
        // </summary>
        [Alias("Source Ch.35")]
        [Filter("NotImpl")]
        [Ignore]
        Ch35 = 34,

        // <summary>
        // CH36
        // </summary>
        [Alias("Source Ch.36")]
        [Filter("NotImpl")]
        [Ignore]
        Ch36 = 35,

        // <summary>
        // CH37
        // </summary>
        [Alias("Source Ch.37")]
        [Filter("NotImpl")]
        [Ignore]
        Ch37 = 36,

        // <summary>
        // CH38
        // </summary>
        [Alias("Source Ch.38")]
        [Filter("NotImpl")]
        [Ignore]
        Ch38 = 37,

        // <summary>
        // CH39
        // </summary>
        [Alias("Source Ch.39")]
        [Filter("NotImpl")]
        [Ignore]
        Ch39 = 38,

        // <summary>
        // CH40
        // </summary>
        [Alias("Source Ch.40")]
        [Filter("NotImpl")]
        [Ignore]
        Ch40 = 39,

        // <summary>
        // CH41
        // </summary>
        [Alias("Source Ch.41")]
        [Filter("NotImpl")]
        [Ignore]
        Ch41 = 40,

        // <summary>
        // CH42
        // </summary>
        [Alias("Source Ch.42")]
        [Filter("NotImpl")]
        [Ignore]
        Ch42 = 41,

        // <summary>
        // CH43
        // </summary>
        [Alias("Source Ch.43")]
        [Filter("NotImpl")]
        [Ignore]
        Ch43 = 42,

        // <summary>
        // CH44
        // </summary>
        [Alias("Source Ch.44")]
        [Filter("NotImpl")]
        [Ignore]
        Ch44 = 43,

        // <summary>
        // CH45
        // </summary>
        [Alias("Source Ch.45")]
        [Filter("NotImpl")]
        [Ignore]
        Ch45 = 44,

        // <summary>
        // CH46
        // </summary>
        [Alias("Source Ch.46")]
        [Filter("NotImpl")]
        [Ignore]
        Ch46 = 45,

        // <summary>
        // CH47
        // </summary>
        [Alias("Source Ch.47")]
        [Filter("NotImpl")]
        [Ignore]
        Ch47 = 46,

        // <summary>
        // CH48
        // </summary>
        [Alias("Source Ch.48")]
        [Filter("NotImpl")]
        [Ignore]
        Ch48 = 47,

        // <summary>
        // CH49
        // </summary>
        [Alias("Source Ch.49")]
        [Filter("NotImpl")]
        [Ignore]
        Ch49 = 48,

        // <summary>
        // CH50
        // </summary>
        [Alias("Source Ch.50")]
        [Filter("NotImpl")]
        [Ignore]
        Ch50 = 49,

        // <summary>
        // CH51
        // </summary>
        [Alias("Source Ch.51")]
        [Filter("NotImpl")]
        [Ignore]
        Ch51 = 50,

        // <summary>
        // CH52
        // </summary>
        [Alias("Source Ch.52")]
        [Filter("NotImpl")]
        [Ignore]
        Ch52 = 51,

        // <summary>
        // CH53
        // </summary>
        [Alias("Source Ch.53")]
        [Filter("NotImpl")]
        [Ignore]
        Ch53 = 52,

        // <summary>
        // CH54
        // </summary>
        [Alias("Source Ch.54")]
        [Filter("NotImpl")]
        [Ignore]
        Ch54 = 53,

        // <summary>
        // CH55
        // </summary>
        [Alias("Source Ch.55")]
        [Filter("NotImpl")]
        [Ignore]
        Ch55 = 54,

        // <summary>
        // CH56
        // </summary>
        [Alias("Source Ch.56")]
        [Filter("NotImpl")]
        [Ignore]
        Ch56 = 55,

        // <summary>
        // CH57
        // </summary>
        [Alias("Source Ch.57")]
        [Filter("NotImpl")]
        [Ignore]
        Ch57 = 56,

        // <summary>
        // CH58
        // </summary>
        [Alias("Source Ch.58")]
        [Filter("NotImpl")]
        [Ignore]
        Ch58 = 57,

        // <summary>
        // CH59
        // </summary>
        [Alias("Source Ch.59")]
        [Filter("NotImpl")]
        [Ignore]
        Ch59 = 58,

        // <summary>
        // CH60
        // </summary>
        [Alias("Source Ch.60")]
        [Filter("NotImpl")]
        [Ignore]
        Ch60 = 59,

        // <summary>
        // CH61
        // </summary>
        [Alias("Source Ch.61")]
        [Filter("NotImpl")]
        [Ignore]
        Ch61 = 60,

        // <summary>
        // CH62
        // </summary>
        [Alias("Source Ch.62")]
        [Filter("NotImpl")]
        [Ignore]
        Ch62 = 61,

        // <summary>
        // CH63
        // </summary>
        [Alias("Source Ch.63")]
        [Filter("NotImpl")]
        [Ignore]
        Ch63 = 62,

        // <summary>
        // CH64
        // </summary>
        [Alias("Source Ch.64")]
        [Filter("NotImpl")]
        [Ignore]
        Ch64 = 63,

        // <summary>
        // 500Hzトーン
        // </summary>
        [Alias("500Hz Tone")]
        [Filter("Monosum", "Downmix")]
        Tone500Hz = 64,

        // <summary>
        // 1kHzトーン
        // </summary>
        [Alias("1kHz Tone")]
        [Filter("Monosum", "Downmix")]
        Tone1KHz = 65,

        // <summary>
        // デジタルサイレンス(モノサム時は無効)
        // </summary>
        [Alias("Silence")]
        [Filter("Monosum")]
        Silence = 66,

        // <summary>
        // ダウンミックス1、左チャンネル
        // </summary>
        [Alias("Down Mix 1L")]
        [Filter("Monosum", "Downmix")]
        DownMix1L = 80,

        // <summary>
        // ダウンミックス1、右チャンネル
        // </summary>
        [Alias("Down Mix 1R")]
        [Filter("Monosum", "Downmix")]
        DownMix1R = 81,

        // <summary>
        // ダウンミックス2、左チャンネル
        // </summary>
        [Alias("Down Mix 2L")]
        [Filter("Monosum", "Downmix")]
        DownMix2L = 82,

        // <summary>
        // ダウンミックス2、右チャンネル
        // </summary>
        [Alias("Down Mix 2R")]
        [Filter("Monosum", "Downmix")]
        DownMix2R = 83,

        // <summary>
        // モノサムグループ1(出力専用)
        // </summary>
        [Alias("Mono Sum 1")]
        [Filter("Monosum", "Downmix")]
        Monosum01 = 96,

        // <summary>
        // モノサムグループ2(出力専用)
        // </summary>
        [Alias("Mono Sum 2")]
        [Filter("Monosum", "Downmix")]
        Monosum02 = 98,

        // <summary>
        // モノサムグループ3(出力専用)
        // </summary>
        [Alias("Mono Sum 3")]
        [Filter("Monosum", "Downmix")]
        Monosum03 = 100,

        // <summary>
        // モノサムグループ4(出力専用)
        // </summary>
        [Alias("Mono Sum 4")]
        [Filter("Monosum", "Downmix")]
        Monosum04 = 102,

        // <summary>
        // モノサムグループ5(出力専用)
        // </summary>
        [Alias("Mono Sum 5")]
        [Filter("Monosum", "Downmix")]
        Monosum05 = 104,

        // <summary>
        // モノサムグループ6(出力専用)
        // </summary>
        [Alias("Mono Sum 6")]
        [Filter("Monosum", "Downmix")]
        Monosum06 = 106,

        // <summary>
        // モノサムグループ7(出力専用)
        // </summary>
        [Alias("Mono Sum 7")]
        [Filter("Monosum", "Downmix")]
        Monosum07 = 108,

        // <summary>
        // モノサムグループ8(出力専用)
        // </summary>
        [Alias("Mono Sum 8")]
        [Filter("Monosum", "Downmix")]
        Monosum08 = 110,

        // <summary>
        // モノサムグループ9(出力専用)
        // </summary>
        [Alias("Mono Sum 9")]
        [Filter("Monosum", "Downmix")]
        Monosum09 = 112,

        // <summary>
        // モノサムグループ10(出力専用)
        // </summary>
        [Alias("Mono Sum 10")]
        [Filter("Monosum", "Downmix")]
        Monosum10 = 114,

        // <summary>
        // モノサムグループ11(出力専用)
        // </summary>
        [Alias("Mono Sum 11")]
        [Filter("Monosum", "Downmix")]
        Monosum11 = 116,

        // <summary>
        // モノサムグループ12(出力専用)
        // </summary>
        [Alias("Mono Sum 12")]
        [Filter("Monosum", "Downmix")]
        Monosum12 = 118,

        // <summary>
        // モノサムグループ13(出力専用)
        // </summary>
        [Alias("Mono Sum 13")]
        [Filter("Monosum", "Downmix")]
        Monosum13 = 120,

        // <summary>
        // モノサムグループ14(出力専用)
        // </summary>
        [Alias("Mono Sum 14")]
        [Filter("Monosum", "Downmix")]
        Monosum14 = 122,

        // <summary>
        // モノサムグループ15(出力専用)
        // </summary>
        [Alias("Mono Sum 15")]
        [Filter("Monosum", "Downmix")]
        Monosum15 = 124,

        // <summary>
        // モノサムグループ16(出力専用)
        // </summary>
        [Alias("Mono Sum 16")]
        [Filter("Monosum", "Downmix")]
        Monosum16 = 126,
    }
}
