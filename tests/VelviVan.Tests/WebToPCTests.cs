using BelriLin;
using Xunit;

namespace VelviVan.Tests
{
    public class WebToPCTests
    {
        [Fact]
        public void LinkGivesUrlNameTypeAndPhoneFolder()
        {
            WebToPC wp = new WebToPC("andos://D=http%3A%2F%2Fdownloads.example%2Fa.mp3&N=song&T=Music");
            Assert.Equal("http://downloads.example/a.mp3", wp.DownUrl);
            Assert.Equal("song", wp.FileName);
            Assert.Equal("music", wp.FileType);
            Assert.Equal("/sdcard/music/", wp.PhoneFilePath);
            Assert.Equal(".mp3", wp.FileExt);
            Assert.True(wp.IsWebStart);
        }
    }
}
