using System.Drawing;

namespace RennoVo
{
	/// <summary>
	/// Summary description for UploadPicture.
	/// </summary>
	public class UploadPicture
	{
        #region Member

        private object m_Image;
        private bool m_IsWebCamPicture;
        private string m_UserId;

        #endregion

        #region Constructors

        /// <summary>
        /// Keeps whether the picture came from the webcam, so callers can treat webcam shots apart
        /// from chosen files.
        /// </summary>
        public UploadPicture(Image _image, bool _isWebCamPicture)
        {
            Image = _image;
            IsWebCamPicture = _isWebCamPicture;
        }

        #endregion

        #region Properties
        /// <summary>
        /// The image is stored as given, so the caller decides when to dispose of it.
        /// </summary>
        public Image Image
        {
            get { return (Image)m_Image; }
            set { m_Image = value; }
        }

        public bool IsWebCamPicture
        {
            get { return m_IsWebCamPicture; }
            set { m_IsWebCamPicture = value; }
        }

        /// <summary>
        /// The operator the picture belongs to.
        /// </summary>
        public string UserId
        {
            get { return m_UserId; }
            set { m_UserId = value; }
        }

        /// <summary>
        /// The picture as one &lt;picture .../&gt; element for the post queue: user id and webcam
        /// flag Base64 encoded, the image as Base64 JPEG data ("" without an image).
        /// </summary>
        public string ToQueueXml()
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            System.Xml.XmlElement element = document.CreateElement("picture");
            element.SetAttribute("userid", Base64.Encode(m_UserId ?? ""));
            element.SetAttribute("webcam", Base64.Encode(m_IsWebCamPicture ? "1" : "0"));
            element.SetAttribute("data", Image != null ? Base64.ObjectToBase64(Image, System.Drawing.Imaging.ImageFormat.Jpeg, 90L) : "");
            return element.OuterXml;
        }
        #endregion
	}

}
