// Stand-in for the host editor's driver base classes (BradeVel.BaseClasses.EditDriver), which
// can't be had here: only the members that the driver and its example call.
namespace BradeVel.BaseClasses.EditDriver
{
	using System;
	using System.Collections;

	/// <summary>
	/// What the host creates and calls for a driver; keeps one API object per driver id.
	/// </summary>
	public abstract class DriverProperty
	{
		private Hashtable		m_APITbl = new Hashtable();

		public abstract IDriverControl NewGUI(uint DriverID, string Group);
		public abstract object GetPropertySummary(uint DriverID, string strKey);
		public abstract object GetPropertyName(uint DriverID);
		public abstract object GetPropertyMakerName(uint DriverID);

		/// <summary>
		/// The number stored under Key, or 0xFFFFFFFF when none is.
		/// </summary>
		public virtual uint InQuiry(uint DriverID, string Key)
		{
			uint	uiValue;
			if(UInt32.TryParse(Convert.ToString(DriverAPIs(DriverID)[Key]), out uiValue))
				return uiValue;
			return 0xFFFFFFFF;
		}

		/// <summary>
		/// The API object of that driver, made on the first call and the same after.
		/// </summary>
		public DriverAPI DriverAPIs(uint DriverID)
		{
			DriverAPI	api = (DriverAPI)m_APITbl[DriverID];
			if(api == null)
			{
				api = new DriverAPI();
				m_APITbl[DriverID] = api;
			}
			return api;
		}
	}
}
