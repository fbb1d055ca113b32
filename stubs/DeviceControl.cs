// Stand-in for the host editor's driver base classes (BradeVel.BaseClasses.EditDriver), which
// can't be had here: only the members that the driver and its example call.
namespace BradeVel.BaseClasses.EditDriver
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Device address entry: an area list and the address text beside it.
	/// </summary>
	public class DeviceControl : DriverControl
	{
		/// <summary>
		/// Area code -> area name, filled by the driver.
		/// </summary>
		protected Hashtable		m_Tbl;
		private ComboBox		ComboDeviceType;
		private TextBox			EditAddress;
		private Label			lbSeparator;

		public DeviceControl()
		{
			ComboDeviceType = new ComboBox();
			ComboDeviceType.Name = "ComboDeviceType";
			ComboDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
			ComboDeviceType.Location = new Point(8, 8);
			ComboDeviceType.Size = new Size(64, 21);
			EditAddress = new TextBox();
			EditAddress.Name = "EditAddress";
			EditAddress.Location = new Point(80, 8);
			EditAddress.Size = new Size(120, 20);
			lbSeparator = new Label();
			lbSeparator.Location = new Point(208, 11);
			lbSeparator.AutoSize = true;
			Controls.Add(ComboDeviceType);
			Controls.Add(EditAddress);
			Controls.Add(lbSeparator);
			Size = new Size(280, 40);
		}

		public Control ControlGet(string strName)
		{
			return Controls[strName];
		}

		/// <summary>
		/// Shows how word and bit are separated in the address text.
		/// </summary>
		public void SetSeparator(string strSeparator)
		{
			lbSeparator.Text = String.Format("word{0}bit", strSeparator);
		}

		public virtual void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
		}
	}
}
