// Stand-in for the host editor's driver base classes (BradeVel.BaseClasses.EditDriver), which
// can't be had here: only the members that the driver and its example call.
namespace BradeVel.BaseClasses.EditDriver
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// The driver API object: the driver's stored settings and its device address conversions.
	/// A device item is 8 bytes: [0] 1 for a bit, [1] the bit, [2..3] the area code
	/// little-endian, [4..7] the word little-endian. The model number is not used.
	/// </summary>
	public class DriverAPI
	{
		private class Area
		{
			public string	Name;
			public int		WordCode;
			public int		BitCode;
			public bool		IsBank;

			public Area(string strName, int iWordCode, int iBitCode, bool bIsBank)
			{
				Name = strName;
				WordCode = iWordCode;
				BitCode = iBitCode;
				IsBank = bIsBank;
			}

			public int Code(bool bIsBitDevice)
			{
				return bIsBitDevice ? BitCode : WordCode;
			}
		}

		/// <summary>
		/// Longest name first; "" is CIO. -1: the area can't be used so.
		/// </summary>
		private static readonly List<Area>	s_Areas;
		private Hashtable					m_Values = new Hashtable();

		static DriverAPI()
		{
			string[]	straNames = { "", "W", "H", "A", "D", "EM", "TK", "IR", "DR", "T", "C", "TKB" };
			int[]		iaWordCodes = { 128, 130, 132, 133, 0, 1, 2, 3, 4, 96, 97, -1 };
			int[]		iaBitCodes = { 128, 130, 132, 133, 0, 1, 2, 3, 4, 224, 226, 233 };
			List<Area>	areas = new List<Area>();

			for(int i = 0; i < straNames.Length; i++)
				areas.Add(new Area(straNames[i], iaWordCodes[i], iaBitCodes[i], false));
			// E0..EF are 16..31, E10..E18 32..40.
			for(int i = 0; i < 25; i++)
				areas.Add(new Area(i < 16 ? "E" + i.ToString("X") : "E1" + (i - 16), 16 + i, 16 + i, true));
			s_Areas = areas.OrderByDescending(area => area.Name.Length).ToList();
		}

		/// <summary>
		/// The stored value, or null when nothing is stored under the key.
		/// </summary>
		public object this[string strKey]
		{
			get { return m_Values[strKey]; }
			set { m_Values[strKey] = value; }
		}

		/// <summary>
		/// Parses "area word" or "area word.bit" with the longest area name that fits; 0 on success.
		/// </summary>
		public uint StringToDeviceItem(ushort usModel, string strAddress, ref byte[] item, bool bIsBitDevice)
		{
			if(strAddress == null)
				return 1;
			foreach(Area area in s_Areas)
			{
				int			iCode = area.Code(bIsBitDevice);
				if(iCode < 0 || !strAddress.StartsWith(area.Name, StringComparison.Ordinal))
					continue;
				string[]	straParts = strAddress.Substring(area.Name.Length).Split('.');
				if(straParts.Length != (bIsBitDevice ? 2 : 1) || !IsDigits(straParts[0], area.IsBank ? 5 : 1, 5))
					continue;
				int			iBit = 0;
				if(bIsBitDevice && (!IsDigits(straParts[1], 1, 2) || (iBit = Int32.Parse(straParts[1])) > 15))
					continue;
				item = new byte[8];
				item[0] = (byte)(bIsBitDevice ? 1 : 0);
				item[1] = (byte)iBit;
				item[2] = (byte)(iCode & 0xFF);
				item[3] = (byte)(iCode >> 8);
				BitConverter.GetBytes(Int32.Parse(straParts[0])).CopyTo(item, 4);
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Prints the area name, the word (five digits after an E bank) and for a bit ".bb"; 0 on
		/// success.
		/// </summary>
		public uint DeviceItemToString(ushort usModel, byte[] item, ref string strAddress, bool bIsBitDevice)
		{
			if(item == null || item.Length != 8 || (item[0] == 1) != bIsBitDevice)
				return 1;
			int		iCode = item[2] | (item[3] << 8);
			foreach(Area area in s_Areas)
			{
				if(area.Code(bIsBitDevice) != iCode)
					continue;
				strAddress = area.Name + BitConverter.ToInt32(item, 4).ToString(area.IsBank ? "00000" : "0");
				if(bIsBitDevice)
					strAddress += "." + item[1].ToString("00");
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Kind 0 (system) and 2 (word) give word D0, kind 1 (bit) CIO bit 0.00; 0 on success.
		/// </summary>
		public uint GetDefaultAddress(ushort usModel, int iKind, ref byte[] item)
		{
			if(iKind == 1)
				return StringToDeviceItem(usModel, "0.00", ref item, true);
			if(iKind == 0 || iKind == 2)
				return StringToDeviceItem(usModel, "D0", ref item, false);
			return 1;
		}

		private static bool IsDigits(string strWork, int iMinLength, int iMaxLength)
		{
			if(strWork.Length < iMinLength || strWork.Length > iMaxLength)
				return false;
			foreach(char c in strWork)
				if(c < '0' || c > '9')
					return false;
			return true;
		}
	}
}
