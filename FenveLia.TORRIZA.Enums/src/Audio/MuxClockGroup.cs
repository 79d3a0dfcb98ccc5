namespace FenveLia.TORRIZA.Enums.Audio
{
    /// <summary>
    /// マルチプレクサ・クロック・グループ
    /// </summary>
    public enum MuxClockGroup
    {
        // <summary>
        // 自動
        // </summary>
        [Alias("Auto")]
        Auto = 0,

        // <summary>
        // リファレンスクロック
        // </summary>
        [Alias("Reference Clock")]
        ReferenceClock = 1,

        // <summary>
        // 1-2,5-6,9-10,13-14,17-18,21-22,25-26,29-30ch
        // </summary>
        [Alias(
        "Input Ch 1/2",
        "Input Ch 5/6",
        "Input Ch 9/10",
        "Input Ch 13/14",
        "Input Ch 17,18",
        "Input Ch 21/22",
        "Input Ch 25/26",
        "Input Ch 29/30")]
        Primary = 2,

        // <summary>
        // 3-4,7-8,11-12,15-16,19-20,23-24,27-28,31-32ch
        // </summary>
        [Alias(
        "Input Ch 3/4",
        "Input Ch 7/8",
        "Input Ch 11/12",
        "Input Ch 15/16",
        "Input Ch 19,20",
        "Input Ch 23/24",
        "Input Ch 27/28",
        "Input Ch 31/32")]
        Secondary = 3,
    }
}
