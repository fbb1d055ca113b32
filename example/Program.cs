/*
 * Runs a small window in which a settings group is picked and that group's screen for driver 1 is
 * opened in a modal dialog, as the host editor would open it. The screen comes from NewGUI. A
 * DeviceControl is first given the stored "dev,model" and "dev,address". Every screen then loads
 * with DoDataExchange(false), and OK saves with DoDataExchange(true). DriverAPIs(1) hands back the
 * same API object on every call, so what one dialog stores is what the next dialog loads and what
 * the result box prints.
 */
namespace BradeVel.Drivers.OMR_FINS.Example
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using BradeVel.BaseClasses.EditDriver;

	/// <summary>
	/// Does the host editor's part for driver 1: opens each screen from NewGUI, exchanges its data
	/// and shows what is stored.
	/// </summary>
	public class Program : Form
	{
		private const uint		DriverID = 1;
		private BradeVel.Drivers.OMR_FINS.DriverProperty	m_Property = new BradeVel.Drivers.OMR_FINS.DriverProperty();
		private ComboBox		cbGroup = new ComboBox();
		private Button			bnOpen = new Button();
		private TextBox			edResult = new TextBox();

		[STAThread]
		public static void Main()
		{
			Application.Run(new Program());
		}

		public Program()
		{
			// The window title is the driver's name and maker, for example "FINS - OMRON".
			Text = String.Format("{0} - {1}", m_Property.GetPropertyName(DriverID), m_Property.GetPropertyMakerName(DriverID));
			ClientSize = new Size(400, 280);
			cbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
			cbGroup.Items.AddRange(new object[] { "guiportsio", "guimachinesio", "guibitdevice", "guiworddevice", "guidsystemdevice" });
			cbGroup.SelectedIndex = 0;
			cbGroup.SetBounds(8, 8, 200, 21);
			bnOpen.Text = "Open";
			bnOpen.SetBounds(216, 7, 80, 23);
			bnOpen.Click += new EventHandler(bnOpen_Click);
			edResult.Multiline = true;
			edResult.ReadOnly = true;
			edResult.SetBounds(8, 40, 384, 232);
			Controls.AddRange(new Control[] { cbGroup, bnOpen, edResult });
		}

		private void bnOpen_Click(object sender, EventArgs e)
		{
			string			strGroup = cbGroup.Text;
			// This is the same API object that the screen returned by NewGUI reads and writes.
			DriverAPI		api = m_Property.DriverAPIs(DriverID);
			IDriverControl	iDriverControl = m_Property.NewGUI(DriverID, strGroup);
			DeviceControl	deviceControl = iDriverControl as DeviceControl;

			if(deviceControl != null)
				deviceControl.ControlInitialize(strGroup, Convert.ToUInt16(api["dev,model"]), (string)api["dev,address"]);
			iDriverControl.DoDataExchange(false);

			// Disposing the dialog also disposes the screen inside it, so each click opens a new
			// screen.
			using(Form dialog = new Form())
			{
				Control		control = (Control)iDriverControl;
				Button		bnOK = new Button();
				Button		bnCancel = new Button();

				dialog.Text = strGroup;
				// The width is at least 176 + 16, so both buttons fit, and the height adds room
				// for the button row; a 240x136 screen gives a 256x184 dialog.
				dialog.ClientSize = new Size(Math.Max(control.Width, 176) + 16, control.Height + 48);
				control.Location = new Point(8, 8);
				bnOK.Text = "OK";
				bnOK.SetBounds(8, control.Bottom + 8, 80, 23);
				// The dialog stays open while the screen refuses its entry.
				bnOK.Click += delegate
				{
					if(iDriverControl.DoDataExchange(true) == 0)
						dialog.DialogResult = DialogResult.OK;
				};
				bnCancel.Text = "Cancel";
				// Cancel closes the dialog without saving, and CancelButton makes Esc do the same.
				bnCancel.DialogResult = DialogResult.Cancel;
				bnCancel.SetBounds(96, control.Bottom + 8, 80, 23);
				dialog.Controls.AddRange(new Control[] { control, bnOK, bnCancel });
				dialog.CancelButton = bnCancel;
				dialog.ShowDialog(this);
			}
			edResult.Text = String.Format("dev,address: {0}\r\n\r\n{1}\r\n\r\n{2}", api["dev,address"],
				m_Property.GetPropertySummary(DriverID, "[node,summary]"), m_Property.GetPropertySummary(DriverID, "[sio,summary]"));
		}
	}
}
