/*
 * Tests the node and port settings screens through driver 1's API object. For the node screen it
 * checks load and save, how a rejected entry is handled, and the default button. For the port
 * screen it checks that values saved on one screen are loaded by a new one.
 */
using System.Linq;
using System.Windows.Forms;
using BradeVel.Drivers.OMR_FINS;
using Xunit;

public class SettingsScreenTests
{
	private DriverProperty m_Property = new DriverProperty();

	private object Stored(string strKey)
	{
		return m_Property.DriverAPIs(1)[strKey];
	}

	/// <summary>
	/// Types into an up-down box's edit box, as a user does: nothing checks the text yet.
	/// </summary>
	private static void Type(Control control, string strName, string strText)
	{
		// Single throws unless the up-down box holds exactly one TextBox.
		control.Controls[strName].Controls.OfType<TextBox>().Single().Text = strText;
	}

	[Fact]
	public void NodeSettingsLoadAndSave()
	{
		m_Property.DriverAPIs(1)["[node],unitno"] = "7";
		var control = (MachineSIOControl)m_Property.NewGUI(1, "guimachinesio");
		control.DoDataExchange(false);
		Assert.Equal(7m, control.udUnitNo.Value);
		Type(control, "udDestNode", "254");
		control.DoDataExchange(true);
		Assert.Equal("7", Stored("[node],unitno"));
		Assert.Equal("1", Stored("[node],dstnetwk"));
		Assert.Equal("254", Stored("[node],dstnode"));
		Assert.Equal("0", Stored("[node],dstunit"));
	}

	[Fact]
	public void NodeSettingsPutARejectedEntryBackToTheLastAcceptedValue()
	{
		m_Property.DriverAPIs(1)["[node],unitno"] = "7";
		m_Property.DriverAPIs(1)["[node],dstnetwk"] = "5";
		var control = (MachineSIOControl)m_Property.NewGUI(1, "guimachinesio");
		control.DoDataExchange(false);
		// Unit 45, network 1000 and node 255 are all rejected. Unit and network keep their loaded
		// 7 and 5, while node, which had nothing stored, keeps the screen's own 1. Later, 100,
		// 128, -1, an empty text and "a" are rejected the same way.
		Type(control, "udUnitNo", "45");
		Type(control, "udDestNetwork", "1000");
		Type(control, "udDestNode", "255");
		control.DoDataExchange(true);
		Assert.Equal("7", Stored("[node],unitno"));
		Assert.Equal("5", Stored("[node],dstnetwk"));
		Assert.Equal("1", Stored("[node],dstnode"));
		Type(control, "udUnitNo", "100");
		Type(control, "udDestNetwork", "128");
		control.DoDataExchange(true);
		Assert.Equal("7", Stored("[node],unitno"));
		Assert.Equal("5", Stored("[node],dstnetwk"));
		Type(control, "udUnitNo", "-1");
		Type(control, "udDestNetwork", "");
		Type(control, "udDestNode", "a");
		control.DoDataExchange(true);
		Assert.Equal("7", Stored("[node],unitno"));
		Assert.Equal("5", Stored("[node],dstnetwk"));
		Assert.Equal("1", Stored("[node],dstnode"));
	}

	[Fact]
	public void NodeSettingsDefaultButtonStoresTheScreensOwnValues()
	{
		m_Property.DriverAPIs(1)["[node],unitno"] = "7";
		m_Property.DriverAPIs(1)["[node],dstnetwk"] = "5";
		m_Property.DriverAPIs(1)["[node],dstnode"] = "9";
		var control = (MachineSIOControl)m_Property.NewGUI(1, "guimachinesio");
		control.DoDataExchange(false);
		using(var form = new Form())
		{
			form.Controls.Add(control);
			// PerformClick raises Click only on a button that can be selected, so the screen must
			// be in a shown form.
			form.Show();
			control.bnDefault.PerformClick();
		}
		// The stored 7, 5 and 9 are replaced by the screen's own values 0, 1 and 1, and dstunit is
		// stored as 0.
		Assert.Equal("0", Stored("[node],unitno"));
		Assert.Equal("1", Stored("[node],dstnetwk"));
		Assert.Equal("1", Stored("[node],dstnode"));
		Assert.Equal("0", Stored("[node],dstunit"));
	}

	[Fact]
	public void PortSettingsSavedOnOneScreenLoadOnTheNext()
	{
		var control = (Control)m_Property.NewGUI(1, "guiportsio");
		control.Controls["cbBaudRate"].Text = "115200";
		control.Controls["cbParity"].Text = "None";
		((PortSIOControl)control).DoDataExchange(true);
		Assert.Equal("115200", Stored("[sio],baudrate"));
		// Data length and stop bits were never touched, so their designer defaults, 7 and 2, are
		// stored too.
		Assert.Equal("7", Stored("[sio],databit"));
		Assert.Equal("None", Stored("[sio],parity"));
		Assert.Equal("2", Stored("[sio],stopbit"));
		var next = (PortSIOControl)m_Property.NewGUI(1, "guiportsio");
		next.DoDataExchange(false);
		Assert.Equal("115200", next.Controls["cbBaudRate"].Text);
		Assert.Equal("None", next.Controls["cbParity"].Text);
	}
}
