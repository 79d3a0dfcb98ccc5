namespace FenveLia.TORRIZA.Enums.Audio
{
    /// <summary>
    /// 選択するMADI出力
    /// </summary>
    public enum MadiOutputSelect
    {
        // <summary>
        // サイレンス
        // </summary>
        [Alias("Silence")]
        Silence = 0,

        // <summary>
        // MADI入力CH1-32
        // </summary>
        [Alias("MADI Input Ch.1-32")]
        Ch1to32 = 1,

        // <summary>
        // MADI入力CH9-40
        // </summary>
        [Alias("MADI Input Ch.9-40")]
        Ch9to40 = 2,

        // <summary>
        // MADI入力CH17-48
        // </summary>
        [Alias("MADI Input Ch.17-48")]
        Ch17to48 = 3,

        // <summary>
        // MADI入力CH25-56
        // </summary>
        [Alias("MADI Input Ch.25-56")]
        Ch25to56 = 4,

        // <summary>
        // MADI入力CH33-64
        // </summary>
        [Alias("MADI Input Ch.33-64")]
        Ch33to64 = 5,
    }
}
