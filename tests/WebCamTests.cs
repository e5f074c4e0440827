using System.Drawing;
using System.Windows.Forms;
using Xunit;
using ZALVATRA.NativeApi;

namespace RennoVo.Tests
{
    public class WebCamTests
    {
        [Fact]
        public void GrabbedFrameReachesTheListenerAsBitmap()
        {
            using (Panel parent = new Panel())
            {
                parent.Size = new Size(320, 240);
                WebCam cam = new WebCam(parent);
                FrameEventArgs received = null;
                cam.RecievedFrameEvent += (s, e) => received = e;
                cam.Start(WebCam.GetDriverList()[0].Index);
                cam.GrabFrameAsync();
                Assert.NotNull(received);
                Assert.Equal(320, received.Frame.Width);
                Assert.Equal(320 * 240 * 3, received.FrameData.Length);
                string file = System.IO.Path.GetTempFileName();
                cam.GrabFrameToFile(file);
                Assert.True(new System.IO.FileInfo(file).Length > 0);
                cam.Stop();
            }
        }
    }
}
