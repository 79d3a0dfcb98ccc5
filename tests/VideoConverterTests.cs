using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using Reactive.Bindings.Extensions;
using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    /// <summary>
    /// The converter models (FenveLia.TORRIZA.Video.Converter) over the unit stand-in.
    /// </summary>
    public class VideoConverterTests
    {
        [Fact]
        public void ConverterSetting_SynchronizedFormatAndHeldCropReachTheUnit()
        {
            using (var m = new Models())
            {
                var converter = m.Parameter.Setting.Individuals[ProcessorLines.FS2].Video.Converter;

                // The format combo boxes write through a property synchronized with the model.
                using (var standard = converter.ConverterFormat.ToReactivePropertyAsSynchronized(x => x.Standard))
                {
                    var word = Assert.Single(m.WordsWritten(() => standard.Value = FormatStandard.HFrame720));
                    Assert.Equal((short)FormatStandard.HFrame720, m.Connection.Unit.Block[word]);
                }

                // A crop side is held to half the limit less the other side and 2.
                var crop = converter.Aspect.Crop;
                m.WordsWritten(() => crop.Right = 100);
                var left = Assert.Single(m.WordsWritten(() => crop.CalcLeft(900, 1920)));
                Assert.Equal(858, m.Connection.Unit.Block[left]);
                Assert.Equal(858, crop.Left);
            }
        }
    }
}
