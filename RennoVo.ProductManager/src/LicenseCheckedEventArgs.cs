/*
 * Event data reporting a license check: type, result, key, trial state, upgrade and dialog flags,
 * and product identity and versions. Each getter returns a fixed value and each setter discards
 * its input.
 */
using System;
namespace RennoVo.ProductManager
{
	public class LicenseCheckedEventArgs : EventArgs
	{
		public LicenseType LicenseType
		{
			get
			{
				return LicenseType.Illegal;
			}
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
		/// <summary>
		/// Reads as zero days left, matching TrialExpired, which reads true.
		/// </summary>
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
		/// <summary>
		/// Always reads true, and setting false has no effect.
		/// </summary>
		public bool LicenseDialogRequired
		{
			get
			{
				return true;
			}
			set
			{
			}
		}
	}
}
