namespace MEKM3
{
	partial class frmOpenDbSearchServer
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.rbAuto = new System.Windows.Forms.RadioButton();
			this.rbIP = new System.Windows.Forms.RadioButton();
			this.txtIPAddress = new System.Windows.Forms.TextBox();
			this.rbManual = new System.Windows.Forms.RadioButton();
			this.txtServerName = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// rbAuto
			// 
			this.rbAuto.AutoSize = true;
			this.rbAuto.Checked = true;
			this.rbAuto.Location = new System.Drawing.Point(12, 12);
			this.rbAuto.Name = "rbAuto";
			this.rbAuto.TabIndex = 0;
			this.rbAuto.TabStop = true;
			this.rbAuto.Text = "Automatisch im Netzwerk suchen";
			this.rbAuto.UseVisualStyleBackColor = true;
			this.rbAuto.CheckedChanged += new System.EventHandler(this.SearchMode_Changed);
			// 
			// rbIP
			// 
			this.rbIP.AutoSize = true;
			this.rbIP.Location = new System.Drawing.Point(12, 38);
			this.rbIP.Name = "rbIP";
			this.rbIP.TabIndex = 1;
			this.rbIP.Text = "IP-Adresse:";
			this.rbIP.UseVisualStyleBackColor = true;
			this.rbIP.CheckedChanged += new System.EventHandler(this.SearchMode_Changed);
			// 
			// txtIPAddress
			// 
			this.txtIPAddress.Enabled = false;
			this.txtIPAddress.Location = new System.Drawing.Point(150, 37);
			this.txtIPAddress.Name = "txtIPAddress";
			this.txtIPAddress.Size = new System.Drawing.Size(200, 20);
			this.txtIPAddress.TabIndex = 2;
			this.txtIPAddress.TextChanged += new System.EventHandler(this.SearchMode_Changed);
			// 
			// rbManual
			// 
			this.rbManual.AutoSize = true;
			this.rbManual.Location = new System.Drawing.Point(12, 64);
			this.rbManual.Name = "rbManual";
			this.rbManual.TabIndex = 3;
			this.rbManual.Text = "Server[\\Instanz]:";
			this.rbManual.UseVisualStyleBackColor = true;
			this.rbManual.CheckedChanged += new System.EventHandler(this.SearchMode_Changed);
			// 
			// txtServerName
			// 
			this.txtServerName.Enabled = false;
			this.txtServerName.Location = new System.Drawing.Point(150, 63);
			this.txtServerName.Name = "txtServerName";
			this.txtServerName.Size = new System.Drawing.Size(200, 20);
			this.txtServerName.TabIndex = 4;
			this.txtServerName.TextChanged += new System.EventHandler(this.SearchMode_Changed);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(194, 98);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 27);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "Suchen";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(275, 98);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 27);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Abbrechen";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmOpenDbSearchServer
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(362, 137);
			this.Controls.Add(this.rbAuto);
			this.Controls.Add(this.rbIP);
			this.Controls.Add(this.txtIPAddress);
			this.Controls.Add(this.rbManual);
			this.Controls.Add(this.txtServerName);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOpenDbSearchServer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SQL-Server suchen";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.RadioButton rbAuto;
		private System.Windows.Forms.RadioButton rbIP;
		private System.Windows.Forms.TextBox txtIPAddress;
		private System.Windows.Forms.RadioButton rbManual;
		private System.Windows.Forms.TextBox txtServerName;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
