/*
 * Settings screen for the serial line: four drop-down lists, one each for baud rate, data length,
 * parity and stop bits. The constructor registers one title per key, and that order is the order
 * of the summary lines. DoDataExchange binds each list to the same key, saving the list's text or
 * loading the stored text. DDX_Text remembers a field's text when it is first bound, so the
 * designer's choices (9600, 7, Even, 2) act as the defaults.
 */
namespace BradeVel.Drivers.OMR_FINS
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Settings screen for the "guiportsio" group. Baud rate, data length, parity and stop bits of
	/// the serial line are bound to "[sio],..." keys.
	/// </summary>
	public class PortSIOControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		private System.Windows.Forms.Label lbBaudRate;
		private System.Windows.Forms.ComboBox cbBaudRate;
		private System.Windows.Forms.Label lbDataBit;
		private System.Windows.Forms.ComboBox cbDataBit;
		private System.Windows.Forms.Label lbParity;
		private System.Windows.Forms.ComboBox cbParity;
		private System.Windows.Forms.Label lbStopBit;
		private System.Windows.Forms.ComboBox cbStopBit;

		//###########################################################################
		//		Constructor
		//###########################################################################
		public PortSIOControl()
		{
			// This must run before the titles are read from the labels below.
			InitializeComponent();

			Group = "guiportsio";
			// These keys must match the ones passed to DDX_Text.
			m_TitleTbl[String.Format("[sio],{0}","baudrate")] = lbBaudRate.Text;
			m_TitleTbl[String.Format("[sio],{0}","databit")] = lbDataBit.Text;
			m_TitleTbl[String.Format("[sio],{0}","parity")] = lbParity.Text;
			m_TitleTbl[String.Format("[sio],{0}","stopbit")] = lbStopBit.Text;
		}

		#region Windows フォーム デザイナで生成されたコード 
		private void InitializeComponent()
		{
			this.lbBaudRate = new System.Windows.Forms.Label();
			this.cbBaudRate = new System.Windows.Forms.ComboBox();
			this.lbDataBit = new System.Windows.Forms.Label();
			this.cbDataBit = new System.Windows.Forms.ComboBox();
			this.lbParity = new System.Windows.Forms.Label();
			this.cbParity = new System.Windows.Forms.ComboBox();
			this.lbStopBit = new System.Windows.Forms.Label();
			this.cbStopBit = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// lbBaudRate
			// 
			this.lbBaudRate.Location = new System.Drawing.Point(8, 11);
			this.lbBaudRate.Name = "lbBaudRate";
			this.lbBaudRate.Size = new System.Drawing.Size(112, 16);
			this.lbBaudRate.TabIndex = 0;
			this.lbBaudRate.Text = "Baud Rate";
			// 
			// cbBaudRate
			// 
			this.cbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBaudRate.Items.AddRange(new object[] {
			"2400",
			"4800",
			"9600",
			"19200",
			"38400",
			"57600",
			"115200"});
			this.cbBaudRate.Location = new System.Drawing.Point(128, 8);
			this.cbBaudRate.Name = "cbBaudRate";
			this.cbBaudRate.Size = new System.Drawing.Size(96, 21);
			this.cbBaudRate.TabIndex = 1;
			this.cbBaudRate.SelectedIndex = 2;
			// 
			// lbDataBit
			// 
			this.lbDataBit.Location = new System.Drawing.Point(8, 43);
			this.lbDataBit.Name = "lbDataBit";
			this.lbDataBit.Size = new System.Drawing.Size(112, 16);
			this.lbDataBit.TabIndex = 2;
			this.lbDataBit.Text = "Data Length";
			// 
			// cbDataBit
			// 
			this.cbDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDataBit.Items.AddRange(new object[] {
			"7",
			"8"});
			this.cbDataBit.Location = new System.Drawing.Point(128, 40);
			this.cbDataBit.Name = "cbDataBit";
			this.cbDataBit.Size = new System.Drawing.Size(96, 21);
			this.cbDataBit.TabIndex = 3;
			this.cbDataBit.SelectedIndex = 0;
			// 
			// lbParity
			// 
			this.lbParity.Location = new System.Drawing.Point(8, 75);
			this.lbParity.Name = "lbParity";
			this.lbParity.Size = new System.Drawing.Size(112, 16);
			this.lbParity.TabIndex = 4;
			this.lbParity.Text = "Parity";
			// 
			// cbParity
			// 
			this.cbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbParity.Items.AddRange(new object[] {
			"None",
			"Odd",
			"Even"});
			this.cbParity.Location = new System.Drawing.Point(128, 72);
			this.cbParity.Name = "cbParity";
			this.cbParity.Size = new System.Drawing.Size(96, 21);
			this.cbParity.TabIndex = 5;
			this.cbParity.SelectedIndex = 2;
			// 
			// lbStopBit
			// 
			this.lbStopBit.Location = new System.Drawing.Point(8, 107);
			this.lbStopBit.Name = "lbStopBit";
			this.lbStopBit.Size = new System.Drawing.Size(112, 16);
			this.lbStopBit.TabIndex = 6;
			this.lbStopBit.Text = "Stop Bit";
			// 
			// cbStopBit
			// 
			this.cbStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStopBit.Items.AddRange(new object[] {
			"1",
			"2"});
			this.cbStopBit.Location = new System.Drawing.Point(128, 104);
			this.cbStopBit.Name = "cbStopBit";
			this.cbStopBit.Size = new System.Drawing.Size(96, 21);
			this.cbStopBit.TabIndex = 7;
			this.cbStopBit.SelectedIndex = 1;
			// 
			// PortSIOControl
			// 
			this.Controls.Add(this.cbStopBit);
			this.Controls.Add(this.lbStopBit);
			this.Controls.Add(this.cbParity);
			this.Controls.Add(this.lbParity);
			this.Controls.Add(this.cbDataBit);
			this.Controls.Add(this.lbDataBit);
			this.Controls.Add(this.cbBaudRate);
			this.Controls.Add(this.lbBaudRate);
			this.Name = "PortSIOControl";
			this.Size = new System.Drawing.Size(240, 136);
			this.ResumeLayout(false);

		}
		#endregion

		public override uint DoDataExchange(bool bSave)
		{
			DDX_Text(bSave,cbBaudRate,String.Format("[sio],{0}","baudrate"));
			DDX_Text(bSave,cbDataBit,String.Format("[sio],{0}","databit"));
			DDX_Text(bSave,cbParity,String.Format("[sio],{0}","parity"));
			DDX_Text(bSave,cbStopBit,String.Format("[sio],{0}","stopbit"));
			// Nothing is refused here, because every list takes only its own items.
			return 0;
		}
	}
}
