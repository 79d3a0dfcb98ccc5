namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// フォーマットレベルステータスタイプ
    /// </summary>
    public enum FormatLevelStatus
    {
        // <summary>
        // "_"
        // </summary>
        [Alias("_")]
        Unused = 0,

        // <summary>
        // "Level-A"
        // </summary>
        [Alias("Level-A")]
        LevelA = 1,

        // <summary>
        // "Level-B(DL)"
        // </summary>
        [Alias("Level-B")]
        LevelBDl = 2,

        // <summary>
        // Level-B(DS)
        // </summary>
        [Alias("Level-B")]
        LevelBDs = 3,
    }
}
