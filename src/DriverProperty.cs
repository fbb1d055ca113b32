/*
 * Builds the editing controls for this driver and answers property queries about it. NewGUI turns
 * a group name into a new control and binds it to the driver's API object and that group, and
 * GetPropertySummary reuses NewGUI to build a control only to read its summary. The name and maker
 * name are read from string resources in the executing assembly.
 */
namespace BradeVel.Drivers.OMR_FINS
{
	using System;
	using System.Windows.Forms;
	using BradeVel.BaseClasses.EditDriver;

	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		//##########################################################################
		//	Constructor & Disconstructor
		//##########################################################################
		public DriverProperty ()
		{
		}

		//##########################################################################
		//	Public Methods
		//##########################################################################
		public override IDriverControl NewGUI(uint DriverID, string Group)
		{

			// Stays null for any group not matched below, including null or a different letter
			// case, because each test is an exact string comparison.
			IDriverControl	iDriverControl	= null;

			if(Group == "guiportsio"){
				iDriverControl = new PortSIOControl();
			}
 			else if(Group == "guimachinesio"){
				iDriverControl = new MachineSIOControl();
			}
			else if(Group == "guibitdevice"){
				// The bit, word and system device groups all get a DeviceControl; only the Group
				// set afterwards differs between them.
				iDriverControl = new DeviceControl();
			}
			else if(Group == "guiworddevice"){
				iDriverControl = new DeviceControl();
			}
			else if(Group == "guidsystemdevice"){
				iDriverControl = new DeviceControl();
			}
			if(iDriverControl == null){
				return null;
			}
			((BradeVel.BaseClasses.EditDriver.DriverControl)iDriverControl).DriverAPIs = DriverAPIs(DriverID);
			((BradeVel.BaseClasses.EditDriver.DriverControl)iDriverControl).Group = Group;
			return iDriverControl;
		}

		public override uint InQuiry(uint DriverID, string Key) {
			return base.InQuiry(DriverID, Key);
		}
		
		public override object GetPropertySummary(uint DriverID, string strKey)
		{
			DriverControl CurrentControl = null;
			switch (strKey){
			case "[sio,summary]":
				// Each summary key maps to a group name NewGUI accepts; any other key leaves the
				// control null and the method returns null.
				CurrentControl = NewGUI(DriverID, "guiportsio") as DriverControl;
				break;
			case "[node,summary]":
				CurrentControl = NewGUI(DriverID, "guimachinesio") as DriverControl;
				break;
			}
			if (CurrentControl == null){
				return null;
			}
			return CurrentControl.GetSummary();
		}

		public override object GetPropertyName(uint DriverID)
		{
			// Built again on each call; for this class the resource base name is
			// "BradeVel.Drivers.OMR_FINS.String".
			string ClassName = String.Format("{0}.String", GetType().Namespace);
			System.Resources.ResourceManager ResManager = new System.Resources.ResourceManager(ClassName, System.Reflection.Assembly.GetExecutingAssembly());
			return ResManager.GetString("Name");
		}

		public override object GetPropertyMakerName(uint DriverID)
		{
			string ClassName = String.Format("{0}.String", GetType().Namespace);
			System.Resources.ResourceManager ResManager = new System.Resources.ResourceManager(ClassName, System.Reflection.Assembly.GetExecutingAssembly());
			return ResManager.GetString("MakerName");
		}
	}
}
