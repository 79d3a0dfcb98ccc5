/*
 * Color processor source selection with fourteen values numbered 0 to 13 without gaps. In order
 * they are two inputs, two memory variants, Fs1 and Fs2, Main, three Sub entries, MON, EXT and two
 * Tic sources. Each Alias equals its member name.
 */
namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// カラープロセッサ ソース
    /// </summary>
    public enum ColorProcessorSources
    {
        [Alias("Input1")]
        Input1 = 0,

        [Alias("Input2")]
        Input2 = 1,

        [Alias("InputMemory")]
        InputMemory = 2,

        [Alias("Input1Memory")]
        Input1Memory = 3,

        [Alias("Fs1")]
        Fs1 = 4,

        [Alias("Fs2")]
        Fs2 = 5,

        [Alias("Main")]
        Main = 6,

        [Alias("Sub1")]
        Sub1 = 7,

        [Alias("Sub2")]
        Sub2 = 8,

        [Alias("Sub3")]
        Sub3 = 9,

        [Alias("MON")]
        MON = 10,

        [Alias("EXT")]
        EXT = 11,

        [Alias("TicSdi")]
        TicSdi = 12,

        [Alias("TicHdi")]
        TicHdi = 13,
    }
}
