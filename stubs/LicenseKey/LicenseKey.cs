// Stand-in for the maker's licence check (SYRALIO.LicenseKey), whose key rule is not ours to write:
// it always refuses a key, so no key, setting or date makes it accept and ExpirationDate stays unset.
// It does read this machine's network adapter address and derives a serial code from it.
using System;
using System.Net.NetworkInformation;
using System.Text;

namespace SYRALIO
{
	/// <summary>
	/// ﾗｲｾﾝｽｷｰ (stand-in)
	/// </summary>
	public class LicenseKey
	{
		#region フィールド
		private const string m_Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
		private string m_OfflineCode = string.Empty;	// ｵﾌﾗｲﾝｺｰﾄﾞ
		private string m_ProductsCode = string.Empty;	// 製品ｺｰﾄﾞ
		private int m_Shift = 0;						// ｼﾌﾄ数
		private string m_SerialCode = string.Empty;		// ｼﾘｱﾙｺｰﾄﾞ
		private DateTime m_ExpirationDate;				// 有効期限
		#endregion

		#region プロパティ
		public string OfflineCode
		{
			get { return m_OfflineCode; }
			set { m_OfflineCode = value; }
		}

		public string ProductsCode
		{
			get { return m_ProductsCode; }
			set { m_ProductsCode = value; }
		}

		public int Shift
		{
			get { return m_Shift; }
			set { m_Shift = value; }
		}

		public string SerialCode
		{
			get { return m_SerialCode; }
			set { m_SerialCode = value; }
		}

		/// <summary>
		/// 有効期限: never set, since no key is accepted.
		/// </summary>
		public DateTime ExpirationDate
		{
			get { return m_ExpirationDate; }
		}
		#endregion

		#region メソッド
		/// <summary>
		/// ﾗｲｾﾝｽｷｰの照合: the stand-in refuses every key.
		/// </summary>
		public bool CheckKey(string key)
		{
			return false;
		}

		/// <summary>
		/// MACｱﾄﾞﾚｽ: the first network adapter (not loopback) with a physical address, as 12 hex
		/// digits; empty when there is none.
		/// </summary>
		public string GetMacAddress()
		{
			foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
			{
				if (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
				string mac = ni.GetPhysicalAddress().ToString();
				if (mac != string.Empty && mac.Trim('0') != string.Empty) return mac;
			}
			return string.Empty;
		}

		/// <summary>
		/// ｼﾘｱﾙｺｰﾄﾞ: the products code and the MAC address with each character moved Shift places on
		/// in 0-9A-Z, e.g. "FTDSPL-…".
		/// </summary>
		public string GetSerialCode()
		{
			StringBuilder sb = new StringBuilder(m_ProductsCode + "-");
			foreach (char c in GetMacAddress())
			{
				sb.Append(m_Chars[(m_Chars.IndexOf(c) + m_Shift % 36 + 36) % 36]);
			}
			return sb.ToString();
		}
		#endregion
	}
}
