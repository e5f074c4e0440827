using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ZALVATRA.NativeApi
{
    public partial class WebCam
    {
        protected IntPtr m_Capture;
        protected Control m_ParentControl;
        protected int m_DriverIndex;

        protected NativeWebcam.CAPDRIVERCAPS m_CapDriverCaps;
        protected NativeWebcam.CAPSTATUS m_CapStatus;
        protected NativeWebcam.BITMAPINFO m_BitmapInfo;
        protected NativeWebcam.CAPTUREPARMS m_CaptureParams;

        private NativeWebcam.FrameEventHandler m_FrameHandler;

        public event RecievedFrameEventHandler RecievedFrameEvent;
        // indicates at least one webcam on the system
        public static bool HasWebCam
        {
            get
            {
                return WebCam.GetDriverList().Count > 0;
            }
        }

        private void ParentControlOnResize(object Sender, EventArgs e)
        {
            NativeSystem.ShowWindow(this.m_Capture, 11);
            NativeSystem.ShowWindow(this.m_Capture, 3);
        }

        // set the video format
        public void SetDefaultVideoFormat()
        {
            NativeWebcam.BITMAPINFO CurrentFormat = default(NativeWebcam.BITMAPINFO);
            CurrentFormat.bmiHeader.biSize = Marshal.SizeOf(CurrentFormat.bmiHeader);
            CurrentFormat.bmiHeader.biPlanes = 1;
            CurrentFormat.bmiHeader.biCompression = 0u;
            CurrentFormat.bmiHeader.biBitCount = 24;
            NativeWebcam.SendMessage(this.m_Capture, 1069, Marshal.SizeOf(CurrentFormat), ref CurrentFormat);
        }

        public void Start(int _DriverIndex)
        {
            NativeWebcam.BITMAPINFO BitmapInfo = default(NativeWebcam.BITMAPINFO);
            NativeWebcam.CAPTUREPARMS CaptureParams = default(NativeWebcam.CAPTUREPARMS);
            bool NoOverlay;

            this.m_DriverIndex = _DriverIndex;
            NativeWebcam.SendMessage(this.m_Capture, 1034, this.m_DriverIndex, 0);
            this.SetDefaultVideoFormat();

            BitmapInfo.bmiHeader.biSize = Marshal.SizeOf(BitmapInfo.bmiHeader);
            NativeWebcam.SendMessage(this.m_Capture, 1068, Marshal.SizeOf(BitmapInfo), ref BitmapInfo);

            CaptureParams.fYield = false;
            NativeWebcam.SendMessage(this.m_Capture, 1088, Marshal.SizeOf(CaptureParams), ref CaptureParams);
            NativeWebcam.SendMessage(this.m_Capture, 1089, Marshal.SizeOf(this.m_CaptureParams), ref this.m_CaptureParams);

            NativeWebcam.SendMessage(this.m_Capture, 1076, 1, 0);
            NativeWebcam.SendMessage(this.m_Capture, 1077, 1, 0);

            NoOverlay = !this.m_CapDriverCaps.fHasOverlay;
            if (!NoOverlay)
            {
                NativeWebcam.SendMessage(this.m_Capture, 1075, 1, 0);
            }
            NativeWebcam.SendMessage(this.m_Capture, 1074, 1, 0);

            NativeWebcam.SendMessage(this.m_Capture, 1038, Marshal.SizeOf(this.m_CapDriverCaps), ref this.m_CapDriverCaps);
            NativeWebcam.SendMessage(this.m_Capture, 1078, Marshal.SizeOf(this.m_CapStatus), ref this.m_CapStatus);
        }

        public void Stop()
        {
            if (this.m_Capture == IntPtr.Zero)
            {
                return;
            }
            NativeWebcam.SendMessage(this.m_Capture, 1029, 0, 0);
            NativeWebcam.SendMessage(this.m_Capture, 1035, 0, 0);
        }

        public void DLG_VIDEOFORMAT()
        {
            if (this.m_Capture == IntPtr.Zero)
            {
                return;
            }
            if (!this.m_CapDriverCaps.fHasDlgVideoFormat)
            {
                return;
            }
            NativeWebcam.SendMessage(this.m_Capture, 1065, 0, 0);
            this.SetDefaultVideoFormat();
            NativeWebcam.SendMessage(this.m_Capture, 1078, Marshal.SizeOf(this.m_CapStatus), ref this.m_CapStatus);
            NativeWebcam.SendMessage(this.m_Capture, 1068, Marshal.SizeOf(this.m_BitmapInfo), ref this.m_BitmapInfo);
        }

        public void DLG_VIDEODISPLAY()
        {
            if (this.m_Capture == IntPtr.Zero)
            {
                return;
            }
            if (!this.m_CapDriverCaps.fHasDlgVideoDisplay)
            {
                return;
            }
            NativeWebcam.SendMessage(this.m_Capture, 1067, 0, 0);
            NativeWebcam.SendMessage(this.m_Capture, 1078, Marshal.SizeOf(this.m_CapStatus), ref this.m_CapStatus);
        }

        public void DLG_VIDEOCOMPRESSION()
        {
            if (this.m_Capture == IntPtr.Zero)
            {
                return;
            }
            NativeWebcam.SendMessage(this.m_Capture, 1070, 0, 0);
            NativeWebcam.SendMessage(this.m_Capture, 1078, Marshal.SizeOf(this.m_CapStatus), ref this.m_CapStatus);
        }

        public void DLG_VIDEOSOURCE()
        {
            if (this.m_Capture == IntPtr.Zero)
            {
                return;
            }
            if (!this.m_CapDriverCaps.fHasDlgVideoSource)
            {
                return;
            }
            NativeWebcam.SendMessage(this.m_Capture, 1066, 0, 0);
        }

        public void GrabFrameAsync()
        {
            try
            {
                if (this.m_Capture == IntPtr.Zero)
                {
                    return;
                }
                if (this.m_FrameHandler == null)
                {
                    this.m_FrameHandler = new NativeWebcam.FrameEventHandler(this.FrameEventHandler);
                }
                if (!NativeWebcam.SendMessage(this.m_Capture, 1029, 0, this.m_FrameHandler))
                {
                    return;
                }
                NativeWebcam.SendMessage(this.m_Capture, 1085, 0, 0);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public void GrabFrameToFile(string _FileName)
        {
            if (this.m_Capture == IntPtr.Zero)
            {
                return;
            }
            NativeWebcam.SendMessage(this.m_Capture, 1085, 0, 0);
            IntPtr FileName = Marshal.StringToHGlobalAnsi(_FileName);
            try
            {
                NativeWebcam.SendMessage(this.m_Capture, 1049, 0, FileName);
            }
            finally
            {
                Marshal.FreeHGlobal(FileName);
            }
        }

        public void GrabFrameToClipboard()
        {
            if (this.m_Capture == IntPtr.Zero)
            {
                return;
            }
            NativeWebcam.SendMessage(this.m_Capture, 1085, 0, 0);
            NativeWebcam.SendMessage(this.m_Capture, 1054, 0, 0);
        }

        private void FrameEventHandler(IntPtr pVideoObject, IntPtr pVideoHdr)
        {
            NativeWebcam.VIDEOHDR VideoHdr = default(NativeWebcam.VIDEOHDR);
            byte[] Values;
            Bitmap Bitmap;
            BitmapData BitmapData;
            FrameEventArgs FrameEvent;

            NativeWebcam.SendMessage(this.m_Capture, 1029, 0, 0);
            if (this.RecievedFrameEvent == null)
            {
                return;
            }

            VideoHdr = (NativeWebcam.VIDEOHDR)NativeWebcam.GetStructure(pVideoHdr, VideoHdr);
            Values = new byte[VideoHdr.dwBytesUsed];
            NativeWebcam.Copy(VideoHdr.lpData, Values);

            NativeWebcam.SendMessage(this.m_Capture, 1068, Marshal.SizeOf(this.m_BitmapInfo), ref this.m_BitmapInfo);
            Bitmap = new Bitmap(this.m_BitmapInfo.bmiHeader.biWidth, this.m_BitmapInfo.bmiHeader.biHeight);

            if (this.m_BitmapInfo.bmiHeader.biBitCount != 24)
            {
                this.SetDefaultVideoFormat();
                throw new Exception("雵湧湣楢捯潲⁭灡⸮");
            }

            BitmapData = Bitmap.LockBits(new Rectangle(0, 0, this.m_BitmapInfo.bmiHeader.biWidth, this.m_BitmapInfo.bmiHeader.biHeight), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            Marshal.Copy(Values, 0, BitmapData.Scan0, Values.Length);
            Bitmap.UnlockBits(BitmapData);

            FrameEvent = new FrameEventArgs(Values, Bitmap);
            this.RecievedFrameEvent(this, FrameEvent);
        }

        public static List<CamDriverDescription> GetDriverList()
        {
            List<CamDriverDescription> driverList = new List<CamDriverDescription>();
            unchecked
            {
                for (ushort index = 0; index < 10; index += 1)
                {
                    StringBuilder name = new StringBuilder(202);
                    StringBuilder version = new StringBuilder(202);
                    bool success = NativeWebcam.capGetDriverDescription(index, name, 202, version, 202);
                    if (success)
                    {
                        driverList.Add(new CamDriverDescription(name.ToString(), version.ToString(), index));
                    }
                }
            }
            return driverList;
        }
    }
}
