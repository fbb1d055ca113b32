// Stand-in for the host editor's driver base classes (BradeVel.BaseClasses.EditDriver), which
// can't be had here: only the members that the driver and its example call.
namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// A settings screen as the host sees it.
	/// </summary>
	public interface IDriverControl
	{
		uint DoDataExchange(bool bSave);
	}
}
