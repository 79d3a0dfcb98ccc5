namespace FenveLia.TORRIZA.Video.ColorProcessor.Constants
{
    /// <summary> RegionManager のRegion名を保持するクラス</summary>
    public static class LocalRegionNames
    {
        /// <summary> Blockパラメータリージョン</summary>
        public static string BlockRegion { get; } = "BlockRegion";
        
        /// <summary> コンテントリージョン</summary>
        public static string ColorProcessorContentRegion { get; } = "ColorProcessorContentRegion";
        
        /// <summary> ローディング完了リージョン</summary>
        public static string ColorProcessorLoadEventRegion { get; } = "ColorProcessorLoadEventRegion";
    }
}
