/*
 * Edits the node addressing settings: unit number, destination network, destination node, and a
 * destination unit held at zero. DoDataExchange passes each field through its Set method in a
 * fixed order. Each Set method checks the typed text and restores the last accepted value when the
 * text is unusable. It then passes the control to DDX_Text under a "[node],..." key and records
 * the result as the new last value. The constructor registers the label texts under the same keys
 * in m_TitleTbl.
 */
namespace BradeVel.Drivers.OMR_FINS
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class MachineSIOControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		/// <summary>
		/// Hold the value each control had after its last exchange; all start at 0, so bad text
		/// before the first exchange falls back to 0.
		/// </summary>
		private decimal			decUnitNoOldVal;
		private decimal			decDestNetworkOldVal;
		private decimal			decDestNodeOldVal;

		public System.Windows.Forms.Button bnDefault;
		private System.Windows.Forms.NumericUpDown udDestNode;
		private System.Windows.Forms.Label lbDestNode;
		private System.Windows.Forms.NumericUpDown udDestNetwork;
		private System.Windows.Forms.Label lbDestNetwork;
		public System.Windows.Forms.Label lbUnitNo;
		public System.Windows.Forms.NumericUpDown udUnitNo;
		private System.Windows.Forms.Label lbDestUnit;
		private System.Windows.Forms.NumericUpDown udDestUnit;
		private System.Windows.Forms.GroupBox groupBox1;

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		//###########################################################################
		//		Constructor
		//###########################################################################
		public MachineSIOControl()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// このコンテキストでの初期化処理を InitializeComponent() 呼び出しの後に追加します。
			Group = "guimachinesio";
			// Must run after InitializeComponent so the labels already hold their text from
			// resources; these keys match the ones passed to DDX_Text below.
			m_TitleTbl[String.Format("[node],{0}","unitno")] = lbUnitNo.Text;
			m_TitleTbl[String.Format("[node],{0}","dstnetwk")] = lbDestNetwork.Text;
			m_TitleTbl[String.Format("[node],{0}","dstnode")] = lbDestNode.Text;
			m_TitleTbl[String.Format("[node],{0}","dstunit")] = lbDestUnit.Text;
		}


		//###########################################################################
		//		Private Methods
		//###########################################################################

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer's container is released only on explicit disposal; the base class then
			// handles the rest.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineSIOControl));
			this.bnDefault = new System.Windows.Forms.Button();
			this.udDestNode = new System.Windows.Forms.NumericUpDown();
			this.lbDestNode = new System.Windows.Forms.Label();
			this.udDestNetwork = new System.Windows.Forms.NumericUpDown();
			this.lbDestNetwork = new System.Windows.Forms.Label();
			this.lbUnitNo = new System.Windows.Forms.Label();
			this.udUnitNo = new System.Windows.Forms.NumericUpDown();
			this.lbDestUnit = new System.Windows.Forms.Label();
			this.udDestUnit = new System.Windows.Forms.NumericUpDown();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.udDestNode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udDestNetwork)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udUnitNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udDestUnit)).BeginInit();
			this.SuspendLayout();
			// 
			// bnDefault
			// 
			this.bnDefault.AccessibleDescription = resources.GetString("bnDefault.AccessibleDescription");
			this.bnDefault.AccessibleName = resources.GetString("bnDefault.AccessibleName");
			this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
			this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
			this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
			this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
			this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
			this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
			this.bnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
			this.bnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
			this.bnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
			this.bnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
			this.bnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
			this.bnDefault.Name = "bnDefault";
			this.bnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
			this.bnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
			this.bnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
			this.bnDefault.Text = resources.GetString("bnDefault.Text");
			this.bnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
			this.bnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
			this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
			// 
			// udDestNode
			// 
			this.udDestNode.AccessibleDescription = resources.GetString("udDestNode.AccessibleDescription");
			this.udDestNode.AccessibleName = resources.GetString("udDestNode.AccessibleName");
			this.udDestNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udDestNode.Anchor")));
			this.udDestNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udDestNode.Dock")));
			this.udDestNode.Enabled = ((bool)(resources.GetObject("udDestNode.Enabled")));
			this.udDestNode.Font = ((System.Drawing.Font)(resources.GetObject("udDestNode.Font")));
			this.udDestNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udDestNode.ImeMode")));
			this.udDestNode.Location = ((System.Drawing.Point)(resources.GetObject("udDestNode.Location")));
			this.udDestNode.Maximum = new System.Decimal(new int[] {
			254,
			0,
			0,
			0});
			this.udDestNode.Name = "udDestNode";
			this.udDestNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udDestNode.RightToLeft")));
			this.udDestNode.Size = ((System.Drawing.Size)(resources.GetObject("udDestNode.Size")));
			this.udDestNode.TabIndex = ((int)(resources.GetObject("udDestNode.TabIndex")));
			this.udDestNode.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udDestNode.TextAlign")));
			this.udDestNode.ThousandsSeparator = ((bool)(resources.GetObject("udDestNode.ThousandsSeparator")));
			this.udDestNode.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udDestNode.UpDownAlign")));
			this.udDestNode.Value = new System.Decimal(new int[] {
			1,
			0,
			0,
			0});
			this.udDestNode.Visible = ((bool)(resources.GetObject("udDestNode.Visible")));
			// 
			// lbDestNode
			// 
			this.lbDestNode.AccessibleDescription = resources.GetString("lbDestNode.AccessibleDescription");
			this.lbDestNode.AccessibleName = resources.GetString("lbDestNode.AccessibleName");
			this.lbDestNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDestNode.Anchor")));
			this.lbDestNode.AutoSize = ((bool)(resources.GetObject("lbDestNode.AutoSize")));
			this.lbDestNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDestNode.Dock")));
			this.lbDestNode.Enabled = ((bool)(resources.GetObject("lbDestNode.Enabled")));
			this.lbDestNode.Font = ((System.Drawing.Font)(resources.GetObject("lbDestNode.Font")));
			this.lbDestNode.Image = ((System.Drawing.Image)(resources.GetObject("lbDestNode.Image")));
			this.lbDestNode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestNode.ImageAlign")));
			this.lbDestNode.ImageIndex = ((int)(resources.GetObject("lbDestNode.ImageIndex")));
			this.lbDestNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDestNode.ImeMode")));
			this.lbDestNode.Location = ((System.Drawing.Point)(resources.GetObject("lbDestNode.Location")));
			this.lbDestNode.Name = "lbDestNode";
			this.lbDestNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDestNode.RightToLeft")));
			this.lbDestNode.Size = ((System.Drawing.Size)(resources.GetObject("lbDestNode.Size")));
			this.lbDestNode.TabIndex = ((int)(resources.GetObject("lbDestNode.TabIndex")));
			this.lbDestNode.Text = resources.GetString("lbDestNode.Text");
			this.lbDestNode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestNode.TextAlign")));
			this.lbDestNode.Visible = ((bool)(resources.GetObject("lbDestNode.Visible")));
			// 
			// udDestNetwork
			// 
			this.udDestNetwork.AccessibleDescription = resources.GetString("udDestNetwork.AccessibleDescription");
			this.udDestNetwork.AccessibleName = resources.GetString("udDestNetwork.AccessibleName");
			this.udDestNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udDestNetwork.Anchor")));
			this.udDestNetwork.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udDestNetwork.Dock")));
			this.udDestNetwork.Enabled = ((bool)(resources.GetObject("udDestNetwork.Enabled")));
			this.udDestNetwork.Font = ((System.Drawing.Font)(resources.GetObject("udDestNetwork.Font")));
			this.udDestNetwork.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udDestNetwork.ImeMode")));
			this.udDestNetwork.Location = ((System.Drawing.Point)(resources.GetObject("udDestNetwork.Location")));
			this.udDestNetwork.Maximum = new System.Decimal(new int[] {
			127,
			0,
			0,
			0});
			this.udDestNetwork.Name = "udDestNetwork";
			this.udDestNetwork.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udDestNetwork.RightToLeft")));
			this.udDestNetwork.Size = ((System.Drawing.Size)(resources.GetObject("udDestNetwork.Size")));
			this.udDestNetwork.TabIndex = ((int)(resources.GetObject("udDestNetwork.TabIndex")));
			this.udDestNetwork.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udDestNetwork.TextAlign")));
			this.udDestNetwork.ThousandsSeparator = ((bool)(resources.GetObject("udDestNetwork.ThousandsSeparator")));
			this.udDestNetwork.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udDestNetwork.UpDownAlign")));
			this.udDestNetwork.Value = new System.Decimal(new int[] {
			1,
			0,
			0,
			0});
			this.udDestNetwork.Visible = ((bool)(resources.GetObject("udDestNetwork.Visible")));
			// 
			// lbDestNetwork
			// 
			this.lbDestNetwork.AccessibleDescription = resources.GetString("lbDestNetwork.AccessibleDescription");
			this.lbDestNetwork.AccessibleName = resources.GetString("lbDestNetwork.AccessibleName");
			this.lbDestNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDestNetwork.Anchor")));
			this.lbDestNetwork.AutoSize = ((bool)(resources.GetObject("lbDestNetwork.AutoSize")));
			this.lbDestNetwork.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDestNetwork.Dock")));
			this.lbDestNetwork.Enabled = ((bool)(resources.GetObject("lbDestNetwork.Enabled")));
			this.lbDestNetwork.Font = ((System.Drawing.Font)(resources.GetObject("lbDestNetwork.Font")));
			this.lbDestNetwork.Image = ((System.Drawing.Image)(resources.GetObject("lbDestNetwork.Image")));
			this.lbDestNetwork.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestNetwork.ImageAlign")));
			this.lbDestNetwork.ImageIndex = ((int)(resources.GetObject("lbDestNetwork.ImageIndex")));
			this.lbDestNetwork.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDestNetwork.ImeMode")));
			this.lbDestNetwork.Location = ((System.Drawing.Point)(resources.GetObject("lbDestNetwork.Location")));
			this.lbDestNetwork.Name = "lbDestNetwork";
			this.lbDestNetwork.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDestNetwork.RightToLeft")));
			this.lbDestNetwork.Size = ((System.Drawing.Size)(resources.GetObject("lbDestNetwork.Size")));
			this.lbDestNetwork.TabIndex = ((int)(resources.GetObject("lbDestNetwork.TabIndex")));
			this.lbDestNetwork.Text = resources.GetString("lbDestNetwork.Text");
			this.lbDestNetwork.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestNetwork.TextAlign")));
			this.lbDestNetwork.Visible = ((bool)(resources.GetObject("lbDestNetwork.Visible")));
			// 
			// lbUnitNo
			// 
			this.lbUnitNo.AccessibleDescription = resources.GetString("lbUnitNo.AccessibleDescription");
			this.lbUnitNo.AccessibleName = resources.GetString("lbUnitNo.AccessibleName");
			this.lbUnitNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbUnitNo.Anchor")));
			this.lbUnitNo.AutoSize = ((bool)(resources.GetObject("lbUnitNo.AutoSize")));
			this.lbUnitNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbUnitNo.Dock")));
			this.lbUnitNo.Enabled = ((bool)(resources.GetObject("lbUnitNo.Enabled")));
			this.lbUnitNo.Font = ((System.Drawing.Font)(resources.GetObject("lbUnitNo.Font")));
			this.lbUnitNo.Image = ((System.Drawing.Image)(resources.GetObject("lbUnitNo.Image")));
			this.lbUnitNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbUnitNo.ImageAlign")));
			this.lbUnitNo.ImageIndex = ((int)(resources.GetObject("lbUnitNo.ImageIndex")));
			this.lbUnitNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbUnitNo.ImeMode")));
			this.lbUnitNo.Location = ((System.Drawing.Point)(resources.GetObject("lbUnitNo.Location")));
			this.lbUnitNo.Name = "lbUnitNo";
			this.lbUnitNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbUnitNo.RightToLeft")));
			this.lbUnitNo.Size = ((System.Drawing.Size)(resources.GetObject("lbUnitNo.Size")));
			this.lbUnitNo.TabIndex = ((int)(resources.GetObject("lbUnitNo.TabIndex")));
			this.lbUnitNo.Text = resources.GetString("lbUnitNo.Text");
			this.lbUnitNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbUnitNo.TextAlign")));
			this.lbUnitNo.Visible = ((bool)(resources.GetObject("lbUnitNo.Visible")));
			// 
			// udUnitNo
			// 
			this.udUnitNo.AccessibleDescription = resources.GetString("udUnitNo.AccessibleDescription");
			this.udUnitNo.AccessibleName = resources.GetString("udUnitNo.AccessibleName");
			this.udUnitNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udUnitNo.Anchor")));
			this.udUnitNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udUnitNo.Dock")));
			this.udUnitNo.Enabled = ((bool)(resources.GetObject("udUnitNo.Enabled")));
			this.udUnitNo.Font = ((System.Drawing.Font)(resources.GetObject("udUnitNo.Font")));
			this.udUnitNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udUnitNo.ImeMode")));
			this.udUnitNo.Location = ((System.Drawing.Point)(resources.GetObject("udUnitNo.Location")));
			this.udUnitNo.Maximum = new System.Decimal(new int[] {
			31,
			0,
			0,
			0});
			this.udUnitNo.Name = "udUnitNo";
			this.udUnitNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udUnitNo.RightToLeft")));
			this.udUnitNo.Size = ((System.Drawing.Size)(resources.GetObject("udUnitNo.Size")));
			this.udUnitNo.TabIndex = ((int)(resources.GetObject("udUnitNo.TabIndex")));
			this.udUnitNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udUnitNo.TextAlign")));
			this.udUnitNo.ThousandsSeparator = ((bool)(resources.GetObject("udUnitNo.ThousandsSeparator")));
			this.udUnitNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udUnitNo.UpDownAlign")));
			this.udUnitNo.Visible = ((bool)(resources.GetObject("udUnitNo.Visible")));
			// 
			// lbDestUnit
			// 
			this.lbDestUnit.AccessibleDescription = resources.GetString("lbDestUnit.AccessibleDescription");
			this.lbDestUnit.AccessibleName = resources.GetString("lbDestUnit.AccessibleName");
			this.lbDestUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDestUnit.Anchor")));
			this.lbDestUnit.AutoSize = ((bool)(resources.GetObject("lbDestUnit.AutoSize")));
			this.lbDestUnit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDestUnit.Dock")));
			this.lbDestUnit.Enabled = ((bool)(resources.GetObject("lbDestUnit.Enabled")));
			this.lbDestUnit.Font = ((System.Drawing.Font)(resources.GetObject("lbDestUnit.Font")));
			this.lbDestUnit.Image = ((System.Drawing.Image)(resources.GetObject("lbDestUnit.Image")));
			this.lbDestUnit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestUnit.ImageAlign")));
			this.lbDestUnit.ImageIndex = ((int)(resources.GetObject("lbDestUnit.ImageIndex")));
			this.lbDestUnit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDestUnit.ImeMode")));
			this.lbDestUnit.Location = ((System.Drawing.Point)(resources.GetObject("lbDestUnit.Location")));
			this.lbDestUnit.Name = "lbDestUnit";
			this.lbDestUnit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDestUnit.RightToLeft")));
			this.lbDestUnit.Size = ((System.Drawing.Size)(resources.GetObject("lbDestUnit.Size")));
			this.lbDestUnit.TabIndex = ((int)(resources.GetObject("lbDestUnit.TabIndex")));
			this.lbDestUnit.Text = resources.GetString("lbDestUnit.Text");
			this.lbDestUnit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestUnit.TextAlign")));
			this.lbDestUnit.Visible = ((bool)(resources.GetObject("lbDestUnit.Visible")));
			// 
			// udDestUnit
			// 
			this.udDestUnit.AccessibleDescription = resources.GetString("udDestUnit.AccessibleDescription");
			this.udDestUnit.AccessibleName = resources.GetString("udDestUnit.AccessibleName");
			this.udDestUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udDestUnit.Anchor")));
			this.udDestUnit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udDestUnit.Dock")));
			this.udDestUnit.Enabled = ((bool)(resources.GetObject("udDestUnit.Enabled")));
			this.udDestUnit.Font = ((System.Drawing.Font)(resources.GetObject("udDestUnit.Font")));
			this.udDestUnit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udDestUnit.ImeMode")));
			this.udDestUnit.Increment = new System.Decimal(new int[] {
			0,
			0,
			0,
			0});
			this.udDestUnit.Location = ((System.Drawing.Point)(resources.GetObject("udDestUnit.Location")));
			this.udDestUnit.Maximum = new System.Decimal(new int[] {
			0,
			0,
			0,
			0});
			this.udDestUnit.Name = "udDestUnit";
			this.udDestUnit.ReadOnly = true;
			this.udDestUnit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udDestUnit.RightToLeft")));
			this.udDestUnit.Size = ((System.Drawing.Size)(resources.GetObject("udDestUnit.Size")));
			this.udDestUnit.TabIndex = ((int)(resources.GetObject("udDestUnit.TabIndex")));
			this.udDestUnit.TabStop = false;
			this.udDestUnit.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udDestUnit.TextAlign")));
			this.udDestUnit.ThousandsSeparator = ((bool)(resources.GetObject("udDestUnit.ThousandsSeparator")));
			this.udDestUnit.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udDestUnit.UpDownAlign")));
			this.udDestUnit.Visible = ((bool)(resources.GetObject("udDestUnit.Visible")));
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// $this
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lbDestUnit);
			this.Controls.Add(this.udDestUnit);
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.udDestNode);
			this.Controls.Add(this.lbDestNetwork);
			this.Controls.Add(this.udUnitNo);
			this.Controls.Add(this.udDestNetwork);
			this.Controls.Add(this.lbDestNode);
			this.Controls.Add(this.lbUnitNo);
			this.Controls.Add(this.groupBox1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.udDestNode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udDestNetwork)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udUnitNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udDestUnit)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override uint DoDataExchange(bool bSave)
		{
			SetUnitNo(bSave);
			SetDestNetwork(bSave);
			// Dest unit comes last and gets no checks, since its control is read-only with maximum
			// and increment both 0.
			SetDestNode(bSave);
			// Initialize DestUnit
			DDX_Text(bSave,udDestUnit,String.Format("[node],{0}","dstunit"));
			// Returns 0 whether or not any field was reverted.
			return 0;
		}

		private void SetUnitNo(bool bSave)
		{
			// Text longer than two characters, or that is not a number, falls back to the last
			// accepted value whether loading or saving.
			if((udUnitNo.Text.Length <= 2) && uint.TryParse(udUnitNo.Text, out uint uiValue))
			{
				// The range check runs only when saving; on load, numeric text within the length
				// limit reaches DDX_Text without a range check here.
				if(bSave)
				{
					uint	uiLowerLimit = 0;
					uint	uiUpperLimit = 31;

					// Example: saving with "40" typed gives 40 > 31, so both Text and Value go
					// back to the last value; 31 matches the control's Maximum.
					if((uiValue < uiLowerLimit) || (uiUpperLimit < uiValue))
					{
						udUnitNo.Text = decUnitNoOldVal.ToString();
						udUnitNo.Value = decUnitNoOldVal;
					}
				}
			}
			else
			{
				udUnitNo.Text = decUnitNoOldVal.ToString();
				udUnitNo.Value = decUnitNoOldVal;
			}
			DDX_Text(bSave,udUnitNo,String.Format("[node],{0}","unitno"));
			// Set only after DDX_Text, so a value read in on load becomes the fallback for the
			// next check.
			decUnitNoOldVal = udUnitNo.Value;
		}

		private void SetDestNetwork(bool bSave)
		{
			// Three characters let values up to 999 reach the range test; "128" passes the length
			// check, then reverts because 128 > 127.
			if((udDestNetwork.Text.Length <= 3) && uint.TryParse(udDestNetwork.Text, out uint uiValue))
			{
				if(bSave)
				{
					uint	uiLowerLimit = 0;
					uint	uiUpperLimit = 127;

					if((uiValue < uiLowerLimit) || (uiUpperLimit < uiValue))
					{
						udDestNetwork.Text = decDestNetworkOldVal.ToString();
						udDestNetwork.Value = decDestNetworkOldVal;
					}
				}
			}
			else
			{
				udDestNetwork.Text = decDestNetworkOldVal.ToString();
				udDestNetwork.Value = decDestNetworkOldVal;
			}
			DDX_Text(bSave,udDestNetwork,String.Format("[node],{0}","dstnetwk"));
			decDestNetworkOldVal = udDestNetwork.Value;
		}

		private void SetDestNode(bool bSave)
		{
			if((udDestNode.Text.Length <= 3) && uint.TryParse(udDestNode.Text, out uint uiValue))
			{
				if(bSave)
				{
					uint	uiLowerLimit = 0;
					// 254 matches udDestNode's Maximum, as 127 does for the destination network.
					uint	uiUpperLimit = 254;

					if((uiValue < uiLowerLimit) || (uiUpperLimit < uiValue))
					{
						udDestNode.Text = decDestNodeOldVal.ToString();
						udDestNode.Value = decDestNodeOldVal;
					}
				}
			}
			else
			{
				udDestNode.Text = decDestNodeOldVal.ToString();
				udDestNode.Value = decDestNodeOldVal;
			}
			DDX_Text(bSave,udDestNode,String.Format("[node],{0}","dstnode"));
			decDestNodeOldVal = udDestNode.Value;
		}
		#region Event Handler

		#region OnClick
		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			// Passes true to the base SetDefaultValue; this handler leaves the last-value fields
			// as they are.
			SetDefaultValue(true);
		}
		#endregion

		#endregion

	}
}
