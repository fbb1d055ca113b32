// Stand-in for the host editor's driver base classes (BradeVel.BaseClasses.EditDriver), which
// can't be had here: only the members that the driver and its example call.
namespace BradeVel.BaseClasses.EditDriver
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Windows.Forms;

	/// <summary>
	/// Base of the settings screens: binds fields to keys of the driver API.
	/// </summary>
	public class DriverControl : UserControl, IDriverControl
	{
		protected DriverAPI				m_api;
		/// <summary>
		/// Key -> title, in the order the titles are added.
		/// </summary>
		protected OrderedDictionary		m_TitleTbl = new OrderedDictionary();
		private Hashtable				m_CtlTbl = new Hashtable();
		private Hashtable				m_DefaultTbl = new Hashtable();
		private string					m_strGroup;

		public string Group
		{
			get { return m_strGroup; }
			set { m_strGroup = value; }
		}

		public DriverAPI DriverAPIs
		{
			get { return m_api; }
			set { m_api = value; }
		}

		public virtual uint DoDataExchange(bool bSave)
		{
			return 0;
		}

		/// <summary>
		/// Stores the field's text under the key, or shows what is stored there. The text a field
		/// has when first bound is its default.
		/// </summary>
		public void DDX_Text(bool bSave, Control ctl, string strKey)
		{
			if(!m_CtlTbl.ContainsKey(strKey))
			{
				m_CtlTbl[strKey] = ctl;
				m_DefaultTbl[strKey] = ctl.Text;
			}
			if(bSave)
				m_api[strKey] = ctl.Text;
			else if(m_api[strKey] != null)
				PutText(ctl, Convert.ToString(m_api[strKey]));
		}

		/// <summary>
		/// One "title: value" line per title, with the value the field shows once loaded.
		/// </summary>
		public object GetSummary()
		{
			DoDataExchange(false);
			string[]	straLines = new string[m_TitleTbl.Count];
			int			i = 0;
			foreach(DictionaryEntry entry in m_TitleTbl)
				straLines[i++] = String.Format("{0}: {1}", entry.Value, ((Control)m_CtlTbl[entry.Key]).Text);
			return String.Join("\r\n", straLines);
		}

		/// <summary>
		/// Puts every bound field back to its default, then stores them when bSave is true.
		/// </summary>
		public void SetDefaultValue(bool bSave)
		{
			foreach(DictionaryEntry entry in m_DefaultTbl)
				PutText((Control)m_CtlTbl[entry.Key], (string)entry.Value);
			if(bSave)
				DoDataExchange(true);
		}

		private static void PutText(Control ctl, string strText)
		{
			NumericUpDown	ud = ctl as NumericUpDown;
			if(ud != null)
				ud.Value = Decimal.Parse(strText);
			else
				ctl.Text = strText;
		}
	}
}
