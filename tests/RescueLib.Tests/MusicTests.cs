using System.IO;
using CS.Base.RobotDesign;
using CS.Rescue.Lib;
using Xunit;

namespace RescueLib.Tests
{
    public class MusicTests
    {
        [Fact]
        public void PlayerOpensPlaysPausesResumesAndStops()
        {
            Assert.False(new RE_MusicPlayer(Path.Combine(Path.GetTempPath(), "no-such.wav")).Start());
            // GetTempFileName creates an empty file, and Start accepts it.
            string wav = Path.GetTempFileName();
            RE_MusicPlayer p = new RE_MusicPlayer(wav);
            Assert.True(p.Start());
            // After Start the player is stopped until Play.
            Assert.Equal(PlayState.Stop, p.GetPlayState());
            p.Play();
            Assert.Equal(PlayState.Playing, p.GetPlayState());
            p.Pause();
            Assert.Equal(PlayState.Pause, p.GetPlayState());
            p.Play();
            Assert.Equal(PlayState.Playing, p.GetPlayState());
            p.Stop();
            Assert.Equal(PlayState.Stop, p.GetPlayState());
        }
    }
}
