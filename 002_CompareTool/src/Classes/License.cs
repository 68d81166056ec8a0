/*
 * Reads the stored key from application settings, decrypts it through LicenseKeyManager, and
 * derives the license type, validity window and feature limits from it. Load runs from the
 * constructor and again after Register or Remove change the stored key, so the getters reflect the
 * key last saved. The limit members all go through GetValidateLicenseType, which treats any status
 * other than Valid as Free.
 */
using System;
using Licence;


namespace CompareTool.Classes {
	public class License {
		public enum StatusEnum {
			Valid,
			InValid,
			Expired,
			BeforeBegin,
		}
		public LicenseInfoV3.LicenseTypeEnum LicenseType { get; set; }
		public string LicenseTypeName {
			get {
				switch (LicenseType) {
				case LicenseInfoV3.LicenseTypeEnum.Trial:
					return "試用版";
				case LicenseInfoV3.LicenseTypeEnum.Lite:
					return "ライト";
				case LicenseInfoV3.LicenseTypeEnum.Pro:
					return "プロ";
				case LicenseInfoV3.LicenseTypeEnum.Free:
					return "フリー";

				default:
					return "??";
				}
			}
		}

		public DateTime BeginDate { get; private set; }
		public DateTime ExpriredDate { get; private set; }

		bool IsValid { get; set; }

		public StatusEnum Status {
			get {
				// Checks run in order invalid, expired, before-begin; only date parts are
				// compared, so the license still counts as Valid on its expiry day.
				if (!this.IsValid) {
					return StatusEnum.InValid;
				}
				if (DateTime.Now.Date > ExpriredDate.Date) {
					return StatusEnum.Expired;
				}
				if (DateTime.Now.Date < BeginDate.Date) {
					return StatusEnum.BeforeBegin;
				}
				return StatusEnum.Valid;
			}
		}
		public string Key { get; private set; }

		readonly string APPName = "CAAccessTool";
		readonly string VersionNo = "2.8.0";

		public License() {
			Load();
		}
		public LicenseInfoV3.LicenseTypeEnum GetValidateLicenseType() {
			return this.Status != StatusEnum.Valid
								? LicenseInfoV3.LicenseTypeEnum.Free
								: this.LicenseType;
		}
		public int GetAccessFileMaxSize() {
			// Pro and Trial get 50, Lite and Free get 20; an expired Pro key falls back to 20
			// through the Free type.
			return GetValidateLicenseType() is LicenseInfoV3.LicenseTypeEnum.Pro
												or LicenseInfoV3.LicenseTypeEnum.Trial
								 ? 50
								 : 20;
		}
		public int GetMaxObjectCount() {
			return GetValidateLicenseType() is LicenseInfoV3.LicenseTypeEnum.Pro
												or LicenseInfoV3.LicenseTypeEnum.Trial
								 ? int.MaxValue
								 : 20;
		}
		public bool IsSelectableComparisonTarget => GetValidateLicenseType() is not LicenseInfoV3.LicenseTypeEnum.Free;
		/// <summary>
		/// Free allows 0 rows and Trial 500, while Lite and Pro get null.
		/// </summary>
		public int? MakeExcelMaxRowsCount => GetValidateLicenseType() switch {
			LicenseInfoV3.LicenseTypeEnum.Free => 0,
			LicenseInfoV3.LicenseTypeEnum.Trial => 500,
			_ => null,
		};

		public void Load() {
			var licenseKey = Properties.Settings.Default.LKey;

			// Reset happens before decrypting, so any early return or caught exception leaves the
			// license InValid with minimum dates.
			this.IsValid = false;
			this.ExpriredDate = DateTime.MinValue;
			this.BeginDate = DateTime.MinValue;

			try {
				var res = LicenseKeyManager.Decrypt(licenseKey);
				// Keys for another product name or version are rejected and stay invalid.
				if (res.ProductName != APPName || res.ProductVersion != VersionNo) {
					return;
				}

				if (res is LicenseInfoV3 v3user) {
					this.LicenseType = v3user.LicenseType;
					this.BeginDate = v3user.BeginDate;
					this.ExpriredDate = v3user.ExpiredDate;
				} else {
					return;
				}

				this.IsValid = true;
				// Only the first eight characters of the key stay readable for display.
				this.Key = licenseKey.Substring(0, 8) + "***************************";
			} catch (System.InvalidOperationException) {
				; // 不正なキーであっても無視
			}
		}

		public bool Register(string key) {
			Properties.Settings.Default.LKey = key;
			Properties.Settings.Default.Save();
			this.Load();

			// Returns the result of reloading the key just saved, so false means it was stored but
			// rejected.
			return this.IsValid;
		}

		public void Remove() {
			Properties.Settings.Default.LKey = null;
			Properties.Settings.Default.Save();
			this.Load();
		}
	}
}
