/*
 * Event data describing a license change: license type and result, key, trial state, exit and
 * upgrade flags, and product identity and versions. Each getter returns a fixed value and each
 * setter discards its input.
 */
using System;
namespace RennoVo.ProductManager
{
	public class LicenseChangedEventArgs : EventArgs
	{
		public LicenseType LicenseType
		{
			get
			{
				return LicenseType.Illegal;
			}
			// Assignments are not kept, so reading back after setting still gives Illegal.
			set
			{
			}
		}
		public LicenseResult LicenseResult
		{
			get
			{
				return LicenseResult.ShowError;
			}
			set
			{
			}
		}
		public string LicenseKey
		{
			get
			{
				return string.Empty;
			}
			set
			{
			}
		}
		public bool ShouldExit
		{
			get
			{
				return true;
			}
			set
			{
			}
		}
		public int TrialDaysLeft
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}
		public bool TrialExpired
		{
			get
			{
				return true;
			}
			set
			{
			}
		}
		public bool LicenseUpgradeRequired
		{
			get
			{
				return true;
			}
			set
			{
			}
		}
		public string ProductId
		{
			get
			{
				return string.Empty;
			}
			set
			{
			}
		}
		public string ProductName
		{
			get
			{
				return string.Empty;
			}
			set
			{
			}
		}
		/// <summary>
		/// Both version properties read as null, so compare them only after a null check.
		/// </summary>
		public Version ProductVersion
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		public Version PurchasedVersion
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
	}
}
