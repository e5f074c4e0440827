// Stand-in for the Windows video capture driver (avicap32 and the capture window's messages),
// which this machine does not have: one plain stand-in device that answers the messages WebCam
// sends and delivers blank 24-bit frames.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ZALVATRA.NativeApi
{
    public static class NativeWebcam
    {
        public delegate void FrameEventHandler(IntPtr lwnd, IntPtr lpVHdr);

        [StructLayout(LayoutKind.Sequential)]
        public struct BITMAPINFOHEADER
        {
            public int biSize;
            public int biWidth;
            public int biHeight;
            public short biPlanes;
            public short biBitCount;
            public uint biCompression;
            public int biSizeImage;
            public int biXPelsPerMeter;
            public int biYPelsPerMeter;
            public int biClrUsed;
            public int biClrImportant;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct BITMAPINFO
        {
            public BITMAPINFOHEADER bmiHeader;
            public int bmiColors;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct CAPDRIVERCAPS
        {
            public int wDeviceIndex;
            public bool fHasOverlay;
            public bool fHasDlgVideoSource;
            public bool fHasDlgVideoFormat;
            public bool fHasDlgVideoDisplay;
            public bool fCaptureInitialized;
            public bool fDriverSuppliesPalettes;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct CAPSTATUS
        {
            public int uiImageWidth;
            public int uiImageHeight;
            public bool fLiveWindow;
            public bool fOverlayWindow;
            public bool fCapturingNow;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct CAPTUREPARMS
        {
            public int dwRequestMicroSecPerFrame;
            public bool fYield;
            public bool fAbortLeftMouse;
            public bool fAbortRightMouse;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct VIDEOHDR
        {
            public IntPtr lpData;
            public int dwBufferLength;
            public int dwBytesUsed;
            public int dwTimeCaptured;
        }

        private const int Width = 320;
        private const int Height = 240;

        private class Device
        {
            public bool Connected;
            public BITMAPINFO Format;
            public CAPTUREPARMS Parameters;
            public FrameEventHandler Callback;
        }

        private static readonly Dictionary<IntPtr, Device> m_Devices = new Dictionary<IntPtr, Device>();
        private static int m_NextHandle = 1;

        public static bool capGetDriverDescription(ushort wDriverIndex, StringBuilder lpszName, int cbName, StringBuilder lpszVer, int cbVer)
        {
            if (wDriverIndex != 0)
                return false;
            lpszName.Append("Stand-in camera");
            lpszVer.Append("1.0");
            return true;
        }

        public static IntPtr capCreateCaptureWindowA(string lpszWindowName, int dwStyle, int x, int y, int nWidth, int nHeight, IntPtr hWndParent, int nID)
        {
            IntPtr handle = new IntPtr(m_NextHandle++);
            Device device = new Device();
            device.Format.bmiHeader.biWidth = Width;
            device.Format.bmiHeader.biHeight = Height;
            device.Format.bmiHeader.biBitCount = 24;
            device.Format.bmiHeader.biPlanes = 1;
            m_Devices[handle] = device;
            return handle;
        }

        private static Device Get(IntPtr hWnd)
        {
            Device device;
            return m_Devices.TryGetValue(hWnd, out device) ? device : null;
        }

        private static byte[] BlankFrame()
        {
            return new byte[Width * Height * 3];
        }

        private static Bitmap BlankBitmap()
        {
            return new Bitmap(Width, Height, PixelFormat.Format24bppRgb);
        }

        public static bool SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam)
        {
            Device device = Get(hWnd);
            if (device == null)
                return false;
            switch (wMsg)
            {
                case 1034: device.Connected = true; return true;            // driver connect
                case 1035: device.Connected = false; return true;           // driver disconnect
                case 1029: device.Callback = null; return true;             // frame callback off
                case 1054:                                                  // frame to clipboard
                    if (!device.Connected) return false;
                    Clipboard.SetImage(BlankBitmap());
                    return true;
                case 1085:                                                  // grab a frame
                    if (!device.Connected) return false;
                    if (device.Callback != null)
                    {
                        byte[] frame = BlankFrame();
                        GCHandle data = GCHandle.Alloc(frame, GCHandleType.Pinned);
                        IntPtr header = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VIDEOHDR)));
                        try
                        {
                            VIDEOHDR hdr = new VIDEOHDR();
                            hdr.lpData = data.AddrOfPinnedObject();
                            hdr.dwBufferLength = hdr.dwBytesUsed = frame.Length;
                            hdr.dwTimeCaptured = Environment.TickCount;
                            Marshal.StructureToPtr(hdr, header, false);
                            device.Callback(hWnd, header);
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(header);
                            data.Free();
                        }
                    }
                    return true;
                default: return device.Connected;
            }
        }

        public static bool SendMessage(IntPtr hWnd, int wMsg, int wParam, IntPtr lParam)
        {
            Device device = Get(hWnd);
            if (device == null || wMsg != 1049 || !device.Connected)      // save frame to file
                return false;
            using (Bitmap bitmap = BlankBitmap())
                bitmap.Save(Marshal.PtrToStringAnsi(lParam), ImageFormat.Bmp);
            return true;
        }

        public static bool SendMessage(IntPtr hWnd, int wMsg, int wParam, FrameEventHandler lParam)
        {
            Device device = Get(hWnd);
            if (device == null || !device.Connected)
                return false;
            device.Callback = lParam;
            return true;
        }

        public static bool SendMessage(IntPtr hWnd, int wMsg, int wParam, ref BITMAPINFO lParam)
        {
            Device device = Get(hWnd);
            if (device == null)
                return false;
            if (wMsg == 1069)                                               // set format: the device keeps its size, 24 bits
            {
                device.Format.bmiHeader.biBitCount = lParam.bmiHeader.biBitCount;
                device.Format.bmiHeader.biCompression = lParam.bmiHeader.biCompression;
            }
            else
            {
                lParam = device.Format;                                     // get format
                lParam.bmiHeader.biSize = Marshal.SizeOf(typeof(BITMAPINFOHEADER));
            }
            return true;
        }

        public static bool SendMessage(IntPtr hWnd, int wMsg, int wParam, ref CAPTUREPARMS lParam)
        {
            Device device = Get(hWnd);
            if (device == null)
                return false;
            if (wMsg == 1089)
                lParam = device.Parameters;                                 // get parameters
            else
                device.Parameters = lParam;                                 // set parameters
            return true;
        }

        public static bool SendMessage(IntPtr hWnd, int wMsg, int wParam, ref CAPDRIVERCAPS lParam)
        {
            Device device = Get(hWnd);
            if (device == null || !device.Connected)
                return false;
            lParam = new CAPDRIVERCAPS();
            lParam.fCaptureInitialized = true;
            return true;
        }

        public static bool SendMessage(IntPtr hWnd, int wMsg, int wParam, ref CAPSTATUS lParam)
        {
            Device device = Get(hWnd);
            if (device == null || !device.Connected)
                return false;
            lParam.uiImageWidth = device.Format.bmiHeader.biWidth;
            lParam.uiImageHeight = device.Format.bmiHeader.biHeight;
            lParam.fLiveWindow = true;
            return true;
        }

        public static object GetStructure(IntPtr ptr, ValueType structure)
        {
            return Marshal.PtrToStructure(ptr, structure.GetType());
        }

        public static void Copy(IntPtr source, byte[] destination)
        {
            Marshal.Copy(source, destination, 0, destination.Length);
        }
    }
}
