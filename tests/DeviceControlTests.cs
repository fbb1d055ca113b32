/*
 * Tests the device address screen of driver 1. Saving joins the chosen area and the typed text
 * into an address that is stored as the API prints it. A refused entry returns 0xFFFFFFFF and
 * stores nothing. Loading splits a stored address back into area and text, and falls back to the
 * group's default address, storing that default. xUnit makes a new test object, and so a new
 * DriverProperty, for every test, so nothing stored carries over between tests.
 */
using System.Windows.Forms;
using BradeVel.Drivers.OMR_FINS;
using Xunit;

public class DeviceControlTests
{
	private DriverProperty m_Property = new DriverProperty();
	private ComboBox m_Area;
	private TextBox m_Address;

	/// <summary>
	/// The host's part: a screen of driver 1 for the group, initialized with what is stored.
	/// </summary>
	private DeviceControl Open(string strGroup, string strStored)
	{
		// A null here clears the stored address, so the load sees nothing stored.
		m_Property.DriverAPIs(1)["dev,address"] = strStored;
		var control = (DeviceControl)m_Property.NewGUI(1, strGroup);
		// Model 0 is passed because the API does not use the model number.
		control.ControlInitialize(strGroup, 0, strStored);
		m_Area = (ComboBox)control.ControlGet("ComboDeviceType");
		m_Address = (TextBox)control.ControlGet("EditAddress");
		return control;
	}

	/// <summary>
	/// A bank area such as E3 prints its word with five digits, so 42 becomes "E300042". The area
	/// shown as "..." is CIO, whose name is empty, so "100" is stored bare. A bit entry without a
	/// dot takes its last two digits as the bit: "1203" is word 12, bit 03.
	/// </summary>
	[Theory]
	[InlineData("guiworddevice", "D", "100", "D100")]
	[InlineData("guiworddevice", "E3", "42", "E300042")]
	[InlineData("guiworddevice", "...", "100", "100")]
	[InlineData("guibitdevice", "E0", "1203", "E000012.03")]
	[InlineData("guibitdevice", "E0", "12.3", "E000012.03")]
	[InlineData("guibitdevice", "W", "10.5", "W10.05")]
	public void SaveStoresTheAddressAsTheAPIPrintsIt(string strGroup, string strArea, string strText, string strStored)
	{
		var control = Open(strGroup, null);
		m_Area.Text = strArea;
		m_Address.Text = strText;
		Assert.Equal(0u, control.DoDataExchange(true));
		Assert.Equal(strStored, m_Property.DriverAPIs(1)["dev,address"]);
	}

	/// <summary>
	/// These are refused because the text is empty, no area is chosen, the text has a non-digit,
	/// "100000" has six digits, the bit is 16 or more (whether written "12.16" or "1216"), or the
	/// text has two dots.
	/// </summary>
	[Theory]
	[InlineData("guiworddevice", "D", "")]
	[InlineData("guiworddevice", null, "100")]
	[InlineData("guiworddevice", "E3", "4a")]
	[InlineData("guiworddevice", "E3", "100000")]
	[InlineData("guibitdevice", "E0", "12.16")]
	[InlineData("guibitdevice", "E0", "1216")]
	[InlineData("guibitdevice", "E0", "1.2.3")]
	[InlineData("guibitdevice", "W", "10.16")]
	public void SaveRefusesABadEntryAndStoresNothing(string strGroup, string strArea, string strText)
	{
		var control = Open(strGroup, null);
		if(strArea != null)
			m_Area.Text = strArea;
		m_Address.Text = strText;
		Assert.Equal(0xFFFFFFFF, control.DoDataExchange(true));
		Assert.Null(m_Property.DriverAPIs(1)["dev,address"]);
	}

	[Fact]
	public void AnAddressTheAPIRefusesIsLeftSelected()
	{
		var control = Open("guiworddevice", null);
		m_Area.Text = "D";
		m_Address.Text = "1x";
		Assert.Equal(0xFFFFFFFF, control.DoDataExchange(true));
		// The whole refused text "1x", two characters, is left selected.
		Assert.Equal(2, m_Address.SelectionLength);
	}

	[Theory]
	[InlineData("guibitdevice", "E000012.03", "E0", "00012.03")]
	[InlineData("guiworddevice", "100", "...", "100")]
	[InlineData("guiworddevice", "T5", "T", "5")]
	public void LoadSplitsTheStoredAddressIntoAreaAndText(string strGroup, string strStored, string strArea, string strText)
	{
		var control = Open(strGroup, strStored);
		Assert.Equal(0u, control.DoDataExchange(false));
		Assert.Equal(strArea, m_Area.Text);
		Assert.Equal(strText, m_Address.Text);
		Assert.Equal(strStored, m_Property.DriverAPIs(1)["dev,address"]);
	}

	/// <summary>
	/// Word and system groups fall back to D0, and the bit group falls back to CIO bit 0.00. A
	/// stored bit address does not fit the word group, and a stored W10 is not taken for the system
	/// group.
	/// </summary>
	[Theory]
	[InlineData("guidsystemdevice", null, "D0", "D", "0")]
	[InlineData("guibitdevice", null, "0.00", "...", "0.00")]
	[InlineData("guiworddevice", "W10.05", "D0", "D", "0")]
	[InlineData("guidsystemdevice", "W10", "D0", "D", "0")]
	public void LoadStoresAndShowsTheDefaultWhenNothingFits(string strGroup, string strStored, string strDefault, string strArea, string strText)
	{
		var control = Open(strGroup, strStored);
		Assert.Equal(0u, control.DoDataExchange(false));
		Assert.Equal(strDefault, m_Property.DriverAPIs(1)["dev,address"]);
		Assert.Equal(strArea, m_Area.Text);
		Assert.Equal(strText, m_Address.Text);
	}

	[Fact]
	public void NothingIsExchangedBeforeControlInitialize()
	{
		var control = (DeviceControl)m_Property.NewGUI(1, "guiworddevice");
		// Without ControlInitialize the screen has nothing to load from, so even a load is
		// refused.
		Assert.Equal(0xFFFFFFFF, control.DoDataExchange(false));
	}
}
