using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    /// <summary>
    /// The settings behind the gain pop-ups (folder FenveLia.TORRIZA.Audio.Gain): a group's unity buttons and its master
    /// mute, written through the FenveLia.TORRIZA.Core gain models to the unit.
    /// </summary>
    public class AudioGainTests
    {
        [Fact]
        public void GainUnity_TogglesBetweenZeroAndTheLastValue_AndMuteReachesTheUnit()
        {
            using (var m = new Models())
            {
                var group = m.Parameter.Setting.Common.Audio.Gain.Embedded1B;
                var channel = group.Gains[0];
                var gain = Assert.Single(m.WordsWritten(() => channel.Gain = 35));
                Assert.Equal(17, channel.ChannelNumber);
                // The first reset sends 0 and the second restores 35, so a reset toggles rather
                // than only clearing.
                m.WordsWritten(channel.ChReset);
                Assert.Equal(0, m.Connection.Unit.Block[gain]);
                m.WordsWritten(channel.ChReset);
                Assert.Equal(35, m.Connection.Unit.Block[gain]);

                var master = Assert.Single(m.WordsWritten(() => group.Master = -15));
                m.WordsWritten(group.MasterReset);
                Assert.Equal(0, m.Connection.Unit.Block[master]);
                m.WordsWritten(group.MasterReset);
                Assert.Equal(-15, m.Connection.Unit.Block[master]);

                var mute = Assert.Single(m.WordsWritten(() => group.Mute = true));
                Assert.Equal(1, m.Connection.Unit.Block[mute]);
                Assert.True(m.UnitControl.Parameter.AudioProcess.Gain.Emb1[1].MasterMuteEnabled);
            }
        }
    }
}
