/*
 * Checks the driver's property object. It tests the names from its string resource and the screen
 * type NewGUI gives for each group, with that screen's group and API set. It also tests null for
 * an unknown group, InQuiry reading a number that a screen stored, and the summaries built from
 * stored values.
 */
using BradeVel.Drivers.OMR_FINS;
using Xunit;

// The screens are Windows Forms controls: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DriverPropertyTests
{
	private DriverProperty m_Property = new DriverProperty();

	[Fact]
	public void NamesComeFromTheStringResource()
	{
		Assert.Equal("FINS", m_Property.GetPropertyName(1));
		Assert.Equal("OMRON", m_Property.GetPropertyMakerName(1));
	}

	[Theory]
	[InlineData("guiportsio", typeof(PortSIOControl))]
	[InlineData("guimachinesio", typeof(MachineSIOControl))]
	[InlineData("guibitdevice", typeof(DeviceControl))]
	[InlineData("guiworddevice", typeof(DeviceControl))]
	[InlineData("guidsystemdevice", typeof(DeviceControl))]
	public void NewGUIGivesTheGroupsScreenWithTheDriversAPI(string strGroup, System.Type type)
	{
		var control = (BradeVel.BaseClasses.EditDriver.DriverControl)m_Property.NewGUI(1, strGroup);
		Assert.IsType(type, control);
		Assert.Equal(strGroup, control.Group);
		// The screen works on the property object's own API object for the driver, not a copy.
		Assert.Same(m_Property.DriverAPIs(1), control.DriverAPIs);
	}

	[Fact]
	public void NewGUIGivesNullForAnUnknownGroup()
	{
		Assert.Null(m_Property.NewGUI(1, "guiunknown"));
	}

	[Fact]
	public void InQuiryAnswersWhatAScreenStored()
	{
		var control = (MachineSIOControl)m_Property.NewGUI(1, "guimachinesio");
		control.udUnitNo.Value = 12;
		control.DoDataExchange(true);
		// A key that was never stored reads as 0xFFFFFFFF. So does any key of driver 2, whose API
		// object is new and empty.
		Assert.Equal(12u, m_Property.InQuiry(1, "[node],unitno"));
		Assert.Equal(0xFFFFFFFF, m_Property.InQuiry(1, "[node],none"));
		Assert.Equal(0xFFFFFFFF, m_Property.InQuiry(2, "[node],unitno"));
	}

	[Fact]
	public void SummariesShowTheStoredValueElseTheScreensOwn()
	{
		m_Property.DriverAPIs(1)["[node],unitno"] = "5";
		m_Property.DriverAPIs(1)["[sio],parity"] = "Odd";
		// Unit 5 and parity Odd come from what is stored; every other line shows the screen's own
		// value.
		Assert.Equal("Unit No.: 5\r\nDestination Network: 1\r\nDestination Node: 1\r\nDestination Unit: 0", m_Property.GetPropertySummary(1, "[node,summary]"));
		Assert.Equal("Baud Rate: 9600\r\nData Length: 7\r\nParity: Odd\r\nStop Bit: 2", m_Property.GetPropertySummary(1, "[sio,summary]"));
		// No summary key matches "[dev,summary]", so the answer is null.
		Assert.Null(m_Property.GetPropertySummary(1, "[dev,summary]"));
	}
}
