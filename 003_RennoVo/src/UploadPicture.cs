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
            get { return (bool)m_IsWebCamPicture; }
            set { m_IsWebCamPicture = value; }
        }
        #endregion
	}

}
