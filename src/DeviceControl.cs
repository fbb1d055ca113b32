/*
 * Edits a device address as two controls: a combo box holding a prefix and a text box holding the
 * number. It moves that address to and from the API setting "dev,address". ControlInitialize must
 * run first, because it fills the combo for one group and builds m_Tbl, a map from a numeric
 * device code to the same prefix text. DoDataExchange either builds an address from the controls,
 * checks it by a round trip through m_api and stores it, or loads the stored address and splits it
 * back into prefix and number through m_Tbl.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

namespace BradeVel.Drivers.OMR_FINS
{
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		private System.ComponentModel.IContainer components;

		public DeviceControl()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			// Stays empty until ControlInitialize fills it, and DoDataExchange fails while it is
			// empty.
			m_Tbl = new Hashtable();
		}

		/// <summary>
		/// Releases the designer container only when disposing is true, then always defers to the
		/// base class.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			// 
			// DeviceControl
			// 
		}

		/// <summary>
		/// Handles three group names; any other group leaves the combo and m_Tbl empty, so every
		/// later DoDataExchange returns 0xFFFFFFFF.
		/// </summary>
		public override void ControlInitialize(
			string strGroup, ushort usModel, string strAddress
			)
		{
			ComboBox ctlComboDevice 
				= (ComboBox)ControlGet("ComboDeviceType");

			switch(strGroup)
			{
				// The system group offers only D, stored under code 0.
				case "guidsystemdevice":
					ctlComboDevice.Items.Add("D");
					m_Tbl[0] = "D";
					break;

				case "guibitdevice":
					// Only the bit group sets "." as separator, the same character the E bit
					// formatting below puts between word and bit.
					SetSeparator(".");
					ctlComboDevice.Items.Add("...");

					ctlComboDevice.Items.Add("W");
					ctlComboDevice.Items.Add("A");
					ctlComboDevice.Items.Add("H");
					ctlComboDevice.Items.Add("T");
					ctlComboDevice.Items.Add("C");

					ctlComboDevice.Items.Add("D");

					ctlComboDevice.Items.Add("E0");
					ctlComboDevice.Items.Add("E1");
					ctlComboDevice.Items.Add("E2");
					ctlComboDevice.Items.Add("E3");
					ctlComboDevice.Items.Add("E4");
					ctlComboDevice.Items.Add("E5");
					ctlComboDevice.Items.Add("E6");
					ctlComboDevice.Items.Add("E7");
					ctlComboDevice.Items.Add("E8");
					ctlComboDevice.Items.Add("E9");
					ctlComboDevice.Items.Add("EA");
					ctlComboDevice.Items.Add("EB");
					ctlComboDevice.Items.Add("EC");
					ctlComboDevice.Items.Add("ED");
					ctlComboDevice.Items.Add("EE");
					ctlComboDevice.Items.Add("EF");
					ctlComboDevice.Items.Add("E10");
					ctlComboDevice.Items.Add("E11");
					ctlComboDevice.Items.Add("E12");
					ctlComboDevice.Items.Add("E13");
					ctlComboDevice.Items.Add("E14");
					ctlComboDevice.Items.Add("E15");
					ctlComboDevice.Items.Add("E16");
					ctlComboDevice.Items.Add("E17");
					ctlComboDevice.Items.Add("E18");
					ctlComboDevice.Items.Add("EM");

					ctlComboDevice.Items.Add("TK");
					ctlComboDevice.Items.Add("TKB");

					ctlComboDevice.Items.Add("IR");
					ctlComboDevice.Items.Add("DR");

					// Keys are the codes DoDataExchange reads from bytes 2 and 3 of a parsed item,
					// so a prefix is restored on load only if it appears here as well as in the
					// combo.
					m_Tbl[128] = "...";

					m_Tbl[130] = "W";
					m_Tbl[133] = "A";
					m_Tbl[132] = "H";
					// Bit T and C use codes 224 and 226, while the word group uses 96 and 97 for
					// the same text; TKB exists only in this group.
					m_Tbl[224] = "T";
					m_Tbl[226] = "C";
						
					m_Tbl[0] = "D";

					m_Tbl[16] = "E0";
					m_Tbl[17] = "E1";
					m_Tbl[18] = "E2";
					m_Tbl[19] = "E3";
					m_Tbl[20] = "E4";
					m_Tbl[21] = "E5";
					m_Tbl[22] = "E6";
					m_Tbl[23] = "E7";
					m_Tbl[24] = "E8";
					m_Tbl[25] = "E9";
					m_Tbl[26] = "EA";
					m_Tbl[27] = "EB";
					m_Tbl[28] = "EC";
					m_Tbl[29] = "ED";
					m_Tbl[30] = "EE";
					m_Tbl[31] = "EF";
					m_Tbl[32] = "E10";
					m_Tbl[33] = "E11";
					m_Tbl[34] = "E12";
					m_Tbl[35] = "E13";
					m_Tbl[36] = "E14";
					m_Tbl[37] = "E15";
					m_Tbl[38] = "E16";
					m_Tbl[39] = "E17";
					m_Tbl[40] = "E18";
					m_Tbl[1] = "EM";

					m_Tbl[2] = "TK";
					m_Tbl[233] = "TKB";
						
					m_Tbl[3] = "IR";
					m_Tbl[4] = "DR";

					break;

				// Same prefixes as the bit group without TKB, but D is listed first in the combo.
				case "guiworddevice":
					ctlComboDevice.Items.Add("D");
					ctlComboDevice.Items.Add("...");
					ctlComboDevice.Items.Add("W");
					ctlComboDevice.Items.Add("A");
					ctlComboDevice.Items.Add("H");
					ctlComboDevice.Items.Add("T");
					ctlComboDevice.Items.Add("C");

					ctlComboDevice.Items.Add("E0");
					ctlComboDevice.Items.Add("E1");
					ctlComboDevice.Items.Add("E2");
					ctlComboDevice.Items.Add("E3");
					ctlComboDevice.Items.Add("E4");
					ctlComboDevice.Items.Add("E5");
					ctlComboDevice.Items.Add("E6");
					ctlComboDevice.Items.Add("E7");
					ctlComboDevice.Items.Add("E8");
					ctlComboDevice.Items.Add("E9");
					ctlComboDevice.Items.Add("EA");
					ctlComboDevice.Items.Add("EB");
					ctlComboDevice.Items.Add("EC");
					ctlComboDevice.Items.Add("ED");
					ctlComboDevice.Items.Add("EE");
					ctlComboDevice.Items.Add("EF");
					ctlComboDevice.Items.Add("E10");
					ctlComboDevice.Items.Add("E11");
					ctlComboDevice.Items.Add("E12");
					ctlComboDevice.Items.Add("E13");
					ctlComboDevice.Items.Add("E14");
					ctlComboDevice.Items.Add("E15");
					ctlComboDevice.Items.Add("E16");
					ctlComboDevice.Items.Add("E17");
					ctlComboDevice.Items.Add("E18");
					ctlComboDevice.Items.Add("EM");

					ctlComboDevice.Items.Add("TK");
					ctlComboDevice.Items.Add("IR");
					ctlComboDevice.Items.Add("DR");

					m_Tbl[0] = "D";
					m_Tbl[128] = "...";

					m_Tbl[130] = "W";
					m_Tbl[133] = "A";
					m_Tbl[132] = "H";
					m_Tbl[96] = "T";
					m_Tbl[97] = "C";
						
					m_Tbl[16] = "E0";
					m_Tbl[17] = "E1";
					m_Tbl[18] = "E2";
					m_Tbl[19] = "E3";
					m_Tbl[20] = "E4";
					m_Tbl[21] = "E5";
					m_Tbl[22] = "E6";
					m_Tbl[23] = "E7";
					m_Tbl[24] = "E8";
					m_Tbl[25] = "E9";
					m_Tbl[26] = "EA";
					m_Tbl[27] = "EB";
					m_Tbl[28] = "EC";
					m_Tbl[29] = "ED";
					m_Tbl[30] = "EE";
					m_Tbl[31] = "EF";
					m_Tbl[32] = "E10";
					m_Tbl[33] = "E11";
					m_Tbl[34] = "E12";
					m_Tbl[35] = "E13";
					m_Tbl[36] = "E14";
					m_Tbl[37] = "E15";
					m_Tbl[38] = "E16";
					m_Tbl[39] = "E17";
					m_Tbl[40] = "E18";
					m_Tbl[1] = "EM";

					m_Tbl[2] = "TK";
						
					m_Tbl[3] = "IR";
					m_Tbl[4] = "DR";
					break;
			}				
		}

		/// <summary>
		/// Returns 0 on success and 0xFFFFFFFF on any failure; bSave true reads the controls into
		/// the setting, false fills the controls from it.
		/// </summary>
		public override uint DoDataExchange(bool bSave)
		{
			byte[] bc = null, bd = null;

			TextBox ctlEditDevice
				= (TextBox)ControlGet("EditAddress");
			ComboBox ctlComboDevice 
				= (ComboBox)ControlGet("ComboDeviceType");

			if(m_Tbl.Count == 0)
				return 0xFFFFFFFF;

			ushort usModel = Convert.ToUInt16(m_api["dev,model"]);
			string strWork;
			bool bIsBitDevice;

			if(bSave)
			{
				bIsBitDevice = false;
				if(Group == "guibitdevice")
					bIsBitDevice = true;
				if(ctlComboDevice.SelectedIndex == -1 || ctlEditDevice.Text.Length == 0)
					return 0xFFFFFFFF;

				string strAddress;

				// "..." takes the text box as the whole address, an E prefix is zero-padded below,
				// and any other prefix is simply joined to the text.
				if(ctlComboDevice.Text == "...")
					strAddress = ctlEditDevice.Text;
				else if(ctlComboDevice.Text.Substring(0,1)=="E")
				{
					try
					{
						if(bIsBitDevice)
						{
							int iCnt = 0;
							int[] iaData = new int[2];
							char[] delimiter = {' ', ',', '.', '\\', '-' };
							int[] iaMax = {99999, 15};

							// Consecutive delimiters yield an empty piece, which
							// CheckConvertibility rejects.
							foreach(string strNumber in ctlEditDevice.Text.Split(delimiter))
							{
								if(iCnt >= 2)
									return 0xFFFFFFFF;
								if(!CheckConvertibility(strNumber, Int32.MaxValue))
									return 0xFFFFFFFF;
								iaData[iCnt++] = Int32.Parse(strNumber);
							}
							// Two pieces give word and bit, e.g. prefix E3 with "12.5" becomes
							// "E300012.05"; word above 99999 or bit above 15 fails.
							if(iCnt == 2)
							{
								for(int i=0; i<2; i++)
								{
									if(!CheckConvertibility(iaData[i].ToString(), iaMax[i]))
										return 0xFFFFFFFF;
								}
								strAddress = String.Format("{0}{1:00000}.{2:00}", ctlComboDevice.Text, iaData[0], iaData[1]);
							}
							else
							{
								// A single number holds the bit in its last two digits, e.g.
								// "1205" becomes word 12 and bit 05, giving "E300012.05"; "7"
								// gives word 0 and bit 07.
								int iLength = iaData[0].ToString().Length;
								string str0, str1;

								if(iLength == 0)
									return 0xFFFFFFFF;
								else if(iLength > 2)
								{
									str0 = iaData[0].ToString().Substring(0, iLength-2);
									if(!CheckConvertibility(str0, iaMax[0]))
										return 0xFFFFFFFF;

									str1 = iaData[0].ToString().Substring(iLength-2);
									if(!CheckConvertibility(str1, iaMax[1]))
										return 0xFFFFFFFF;
								}
								else
								{
									str0 = "0";
									str1 = iaData[0].ToString();
									if(!CheckConvertibility(str1, iaMax[1]))
										return 0xFFFFFFFF;
								}
									
								strAddress = String.Format("{0}{1:00000}.{2:00}", ctlComboDevice.Text, Int32.Parse(str0), Int32.Parse(str1));
							}
						}
						else
						{
							// Word E addresses take one number up to 99999, e.g. "42" with E3
							// gives "E300042".
							if(!CheckConvertibility(ctlEditDevice.Text, 99999))
								return 0xFFFFFFFF;
							strAddress = String.Format("{0}{1:00000}", ctlComboDevice.Text, Int32.Parse(ctlEditDevice.Text));
						}
					}
					catch
					{
						// Int32.Parse overflow on long digit strings lands here and becomes a
						// failure code.
						return 0xFFFFFFFF;
					}
				}
				else
					strAddress = ctlComboDevice.Text + ctlEditDevice.Text;

				// The address must parse into an item and convert back, and the stored value is
				// the text that DeviceItemToString writes back into strAddress, not the typed
				// text.
				if(strAddress.Length <= 32 &&
					m_api.StringToDeviceItem(usModel, strAddress, ref bc, bIsBitDevice) == 0 && 
					m_api.DeviceItemToString( usModel, bc, ref strAddress, bIsBitDevice) == 0)
				{
					m_api["dev,address"] = strAddress;
					return 0;
				}
				// Leaves the rejected text selected for the user, then falls through to the
				// failure return.
				ctlEditDevice.SelectAll();
				ctlEditDevice.Focus();
			}
			else
			{
				strWork = (string)m_api["dev,address"];
				bIsBitDevice = false;
				if(Group == "guibitdevice")
					bIsBitDevice = true;

				// Parsing then reformatting the stored address yields the same text form the save
				// path stores.
				if(m_api.StringToDeviceItem(usModel, strWork, ref bd, bIsBitDevice) == 0)
				{
					m_api.DeviceItemToString(usModel, bd, ref strWork, bIsBitDevice);

					if(Char.IsLetter(strWork, 0))
					{
						ushort us;
						string str;

						// The device code is little-endian in bytes 2 and 3, e.g. bd[2]=130,
						// bd[3]=0 gives 130, which maps to "W".
						us = bd[2];
						us |= (ushort)((bd[3]) << 8);

						str = (string)m_Tbl[(int)us];
						// A code missing from m_Tbl does not return here; it falls to the default
						// address below.
						if(!((str == null) || (str == "")))
						{
							ctlComboDevice.Text = str;
							ctlEditDevice.Text
								= strWork.Substring(str.Length);
							return 0;
						}
					}
					else
					{
						// Text that does not start with a letter is shown whole under "...".
						ctlComboDevice.Text = "...";
						ctlEditDevice.Text = strWork;
						return 0;
					}			
				}
				// Asks for a default item by group: 0 for the system group, 1 for bits, 2 for
				// everything else.
				if(Group == "guidsystemdevice")
					m_api.GetDefaultAddress(
						usModel, 
						0, 
						ref bd);
				else if(Group == "guibitdevice")
					m_api.GetDefaultAddress(
						usModel, 
						1, 
						ref bd);
				else
					m_api.GetDefaultAddress(
						usModel, 
						2, 
						ref bd);
				m_api.DeviceItemToString(usModel, bd, ref strWork, bIsBitDevice);
				m_api["dev,address"] = strWork;
				// Stores the default and repeats the load so the controls show it.
				return DoDataExchange(bSave);
			}
			return 0xFFFFFFFF;
        }

		/// <summary>
		/// Accepts only a non-empty string of digits whose value is at most iMax; Int32.Parse can
		/// still throw here on very long input.
		/// </summary>
		private bool CheckConvertibility(string strWork, int iMax)
		{
			if(strWork.Length == 0)
				return false;
			for(int i = 0;i < strWork.Length;i++)
				if(!Char.IsDigit(strWork, i))
					return false;
			if(Int32.Parse(strWork) > iMax)
				return false;
			return true;
		}
	}
}
