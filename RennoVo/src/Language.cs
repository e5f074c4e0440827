/*
 * Holds one language as a two-letter ISO code and a display name, both stored as objects and
 * returned as strings through Convert.ToString.
 */
using System;

namespace RennoVo
{
	public partial class Language
	{
		/// <summary>
		/// The key of the text for an unknown value (GlobalResources.Language).
		/// </summary>
		public const string ST_UNKNOWN = "ST_UNKNOWN";

		private object m_FullName;
		private object m_IsoTwoLetter;

		public Language(string _isotwoletter, string _fullname)
		{
			this.IsoTwoLetter = _isotwoletter;
			this.FullName = _fullname;
		}

		public string IsoTwoLetter
		{
			get
			{
				return Convert.ToString(this.m_IsoTwoLetter);
			}

			set
			{
				this.m_IsoTwoLetter = value;
			}
		}

		public string FullName
		{
			get
			{
				return Convert.ToString(this.m_FullName);
			}

			set
			{
				this.m_FullName = value;
			}
		}

		/// <summary>
		/// Returns the display name, so a null name yields an empty string.
		/// </summary>
		public override string ToString()
		{
			return this.FullName;
		}
	}
}
