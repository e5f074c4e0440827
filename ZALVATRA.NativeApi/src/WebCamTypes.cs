using System;
using System.Drawing;

namespace ZALVATRA.NativeApi
{
    public delegate void RecievedFrameEventHandler(object sender, FrameEventArgs e);

    public class FrameEventArgs : EventArgs
    {
        private byte[] m_FrameData;
        private Bitmap m_Frame;

        public FrameEventArgs(byte[] _FrameData, Bitmap _Frame)
        {
            this.m_FrameData = _FrameData;
            this.m_Frame = _Frame;
        }

        public byte[] FrameData { get { return this.m_FrameData; } }
        public Bitmap Frame { get { return this.m_Frame; } }
    }

    public class CamDriverDescription
    {
        private string m_Name;
        private string m_Version;
        private int m_Index;

        public CamDriverDescription(string _Name, string _Version, int _Index)
        {
            this.m_Name = _Name;
            this.m_Version = _Version;
            this.m_Index = _Index;
        }

        public string Name { get { return this.m_Name; } }
        public string Version { get { return this.m_Version; } }
        public int Index { get { return this.m_Index; } }
    }

    public partial class WebCam
    {
        public WebCam(System.Windows.Forms.Control _ParentControl)
        {
            this.m_ParentControl = _ParentControl;
            this.m_Capture = NativeWebcam.capCreateCaptureWindowA("WebCam", 0x50000000, 0, 0, _ParentControl.Width, _ParentControl.Height, _ParentControl.Handle, 0);
            _ParentControl.Resize += new EventHandler(this.ParentControlOnResize);
        }
    }
}
