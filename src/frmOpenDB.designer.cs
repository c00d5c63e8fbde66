using MekmTranslator;
using IxleRia.RwImageCombos;

namespace MEKM3
{
	partial class frmOpenDB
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpenDB));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tableLayoutPanelButtonsRight = new System.Windows.Forms.TableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panelCreate = new System.Windows.Forms.Panel();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.lblNewDatabaseName = new System.Windows.Forms.Label();
			this.txtNewDatabase = new System.Windows.Forms.TextBox();
			this.chkRemoveTimeStamp = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.btnSearchServer = new System.Windows.Forms.Button();
			this.iCmbServers = new IxleRia.RwImageCombos.RwImageCombo();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.lblSqlServerVersionName = new System.Windows.Forms.Label();
			this.lblSqlServerFreeSpace = new System.Windows.Forms.Label();
			this.panelError = new System.Windows.Forms.Panel();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.lblError = new System.Windows.Forms.Label();
			this.lblExceptionMessage = new System.Windows.Forms.Label();
			this.btnConnectionHelp = new System.Windows.Forms.Button();
			this.panelConnect = new System.Windows.Forms.Panel();
			this.lblConnect = new System.Windows.Forms.Label();
			this.tmrSearch = new System.Windows.Forms.Timer(this.components);
			this.tableLayoutPanelButtonsLeft = new System.Windows.Forms.TableLayoutPanel();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnRename = new System.Windows.Forms.Button();
			this.tmrFocusNewDatabaseName = new System.Windows.Forms.Timer(this.components);
			this.tmrFocusDatabaseList = new System.Windows.Forms.Timer(this.components);
			this.tmrSqlServerVersionName = new System.Windows.Forms.Timer(this.components);
			this.tmrSqlServerFreeSpace = new System.Windows.Forms.Timer(this.components);
			this.dgvDB = new DataGridViewEnter();
			this.colImage = new System.Windows.Forms.DataGridViewImageColumn();
			this.DBName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tableLayoutPanelButtonsRight.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panelCreate.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.panelError.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			this.panelConnect.SuspendLayout();
			this.tableLayoutPanelButtonsLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDB)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnOK.AutoSize = true;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(3, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.Padding = new System.Windows.Forms.Padding(2);
			this.btnOK.Size = new System.Drawing.Size(73, 27);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "Öffnen";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnCancel.AutoSize = true;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(82, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(2);
			this.btnCancel.Size = new System.Drawing.Size(73, 27);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Abbrechen";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanelButtonsRight
			// 
			this.tableLayoutPanelButtonsRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanelButtonsRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelButtonsRight.AutoSize = true;
			this.tableLayoutPanelButtonsRight.ColumnCount = 2;
			this.tableLayoutPanelButtonsRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanelButtonsRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanelButtonsRight.Controls.Add(this.btnOK, 0, 0);
			this.tableLayoutPanelButtonsRight.Controls.Add(this.btnCancel, 1, 0);
			this.tableLayoutPanelButtonsRight.Location = new System.Drawing.Point(334, 449);
			this.tableLayoutPanelButtonsRight.Name = "tableLayoutPanelButtonsRight";
			this.tableLayoutPanelButtonsRight.RowCount = 1;
			this.tableLayoutPanelButtonsRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelButtonsRight.Size = new System.Drawing.Size(158, 33);
			this.tableLayoutPanelButtonsRight.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.panel1.Controls.Add(this.tableLayoutPanel1);
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(3);
			this.panel1.Size = new System.Drawing.Size(495, 433);
			this.panel1.TabIndex = 2;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.panelCreate, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.dgvDB, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(489, 427);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// panelCreate
			// 
			this.panelCreate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelCreate.AutoSize = true;
			this.panelCreate.Controls.Add(this.tableLayoutPanel3);
			this.panelCreate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCreate.Location = new System.Drawing.Point(3, 381);
			this.panelCreate.Name = "panelCreate";
			this.panelCreate.Size = new System.Drawing.Size(483, 43);
			this.panelCreate.TabIndex = 4;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel3.AutoSize = true;
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.Controls.Add(this.lblNewDatabaseName, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.txtNewDatabase, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.chkRemoveTimeStamp, 0, 1);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 2;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.Size = new System.Drawing.Size(483, 43);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// lblNewDatabaseName
			// 
			this.lblNewDatabaseName.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblNewDatabaseName.Location = new System.Drawing.Point(2, 5);
			this.lblNewDatabaseName.Name = "lblNewDatabaseName";
			this.lblNewDatabaseName.Size = new System.Drawing.Size(92, 13);
			this.lblNewDatabaseName.TabIndex = 0;
			this.lblNewDatabaseName.Text = "Neue Datenbank:";
			this.lblNewDatabaseName.AutoSize = true;
			this.lblNewDatabaseName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			// 
			// txtNewDatabase
			// 
			this.txtNewDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNewDatabase.Name = "txtNewDatabase";
			this.txtNewDatabase.Size = new System.Drawing.Size(383, 20);
			this.txtNewDatabase.MaxLength = 110;
			this.txtNewDatabase.TabIndex = 1;
			this.txtNewDatabase.TextChanged += new System.EventHandler(this.txtNewDatabase_TextChanged);
			this.txtNewDatabase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNewDatabase_KeyPress);
			this.txtNewDatabase.Location = new System.Drawing.Point(98, 2);
			this.txtNewDatabase.Margin = new System.Windows.Forms.Padding(2);
			// 
			// chkRemoveTimeStamp
			// 
			this.chkRemoveTimeStamp.AutoSize = true;
			this.tableLayoutPanel3.SetColumnSpan(this.chkRemoveTimeStamp, 2);
			this.chkRemoveTimeStamp.Location = new System.Drawing.Point(5, 25);
			this.chkRemoveTimeStamp.Margin = new System.Windows.Forms.Padding(5, 1, 3, 1);
			this.chkRemoveTimeStamp.Name = "chkRemoveTimeStamp";
			this.chkRemoveTimeStamp.Size = new System.Drawing.Size(220, 17);
			this.chkRemoveTimeStamp.TabIndex = 2;
			this.chkRemoveTimeStamp.Text = "Datumsangabe aus Dateiname entfernen";
			this.chkRemoveTimeStamp.UseVisualStyleBackColor = true;
			this.chkRemoveTimeStamp.Visible = false;
			this.chkRemoveTimeStamp.CheckedChanged += new System.EventHandler(this.chkRemoveTimeStamp_CheckedChanged);
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.Controls.Add(this.btnSearchServer, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.iCmbServers, 0, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(489, 29);
			this.tableLayoutPanel2.TabIndex = 6;
			// 
			// btnSearchServer
			// 
			this.btnSearchServer.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnSearchServer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnSearchServer.AutoSize = true;
			this.btnSearchServer.Location = new System.Drawing.Point(391, 3);
			this.btnSearchServer.Name = "btnSearchServer";
			this.btnSearchServer.Size = new System.Drawing.Size(95, 23);
			this.btnSearchServer.TabIndex = 1;
			this.btnSearchServer.Text = "Server suchen...";
			this.btnSearchServer.UseVisualStyleBackColor = true;
			this.btnSearchServer.Click += new System.EventHandler(this.btnSearchServer_Click);
			// 
			// iCmbServers
			// 
			this.iCmbServers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.iCmbServers.AutoFitImages = false;
			this.iCmbServers.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.iCmbServers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iCmbServers.DropDownHeight = 500;
			this.iCmbServers.FormattingEnabled = true;
			this.iCmbServers.ImageIndexMember = "";
			this.iCmbServers.ImageList = null;
			this.iCmbServers.ImagePadding = 1;
			this.iCmbServers.IndexMode = false;
			this.iCmbServers.IntegralHeight = false;
			this.iCmbServers.ItemHeight = 18;
			this.iCmbServers.KeyPrefix = "";
			this.iCmbServers.KeyPrefixMember = "";
			this.iCmbServers.KeyPrefixNot = "";
			this.iCmbServers.KeySuffix = "";
			this.iCmbServers.KeySuffixMember = "";
			this.iCmbServers.KeySuffixNot = "";
			this.iCmbServers.Location = new System.Drawing.Point(3, 5);
			this.iCmbServers.Name = "iCmbServers";
			this.iCmbServers.RowMargin = 1;
			this.iCmbServers.Size = new System.Drawing.Size(382, 24);
			this.iCmbServers.TabIndex = 3;
			this.iCmbServers.TextMargin = 1;
			this.iCmbServers.DropDown += iCmbServers_DropDown;
			this.iCmbServers.SelectedIndexChanged += new System.EventHandler(this.iCmbServers_SelectedIndexChanged);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.lblSqlServerVersionName);
			this.flowLayoutPanel1.Controls.Add(this.lblSqlServerFreeSpace);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 29);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(212, 12);
			this.flowLayoutPanel1.TabIndex = 8;
			this.flowLayoutPanel1.WrapContents = false;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.AutoSize = true;
			// 
			// lblSqlServerVersionName
			// 
			this.lblSqlServerVersionName.AutoSize = true;
			this.lblSqlServerVersionName.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSqlServerVersionName.ForeColor = System.Drawing.SystemColors.GrayText;
			this.lblSqlServerVersionName.Location = new System.Drawing.Point(3, 0);
			this.lblSqlServerVersionName.Name = "lblSqlServerVersionName";
			this.lblSqlServerVersionName.Size = new System.Drawing.Size(83, 12);
			this.lblSqlServerVersionName.TabIndex = 7;
			this.lblSqlServerVersionName.Text = "~SqlServerVersion";
			// 
			// lblSqlServerFreeSpace
			//
			this.lblSqlServerFreeSpace.AutoSize = true;
			this.lblSqlServerFreeSpace.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSqlServerFreeSpace.ForeColor = System.Drawing.SystemColors.GrayText;
			this.lblSqlServerFreeSpace.Location = new System.Drawing.Point(104, 0);
			this.lblSqlServerFreeSpace.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
			this.lblSqlServerFreeSpace.Name = "lblSqlServerFreeSpace";
			this.lblSqlServerFreeSpace.Size = new System.Drawing.Size(105, 12);
			this.lblSqlServerFreeSpace.TabIndex = 8;
			this.lblSqlServerFreeSpace.Text = "~lblSqlServerFreeSpace";
			// 
			// panelError
			// 
			this.panelError.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panelError.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelError.AutoSize = true;
			this.panelError.BackColor = System.Drawing.Color.Red;
			this.panelError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelError.Controls.Add(this.tableLayoutPanel5);
			this.panelError.Location = new System.Drawing.Point(196, 391);
			this.panelError.Name = "panelError";
			this.panelError.Size = new System.Drawing.Size(265, 99);
			this.panelError.TabIndex = 3;
			this.panelError.Visible = false;
			// 
			// tableLayoutPanel5
			//
			this.tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel5.AutoSize = true;
			this.tableLayoutPanel5.ColumnCount = 1;
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel5.Controls.Add(this.lblError, 0, 0);
			this.tableLayoutPanel5.Controls.Add(this.lblExceptionMessage, 0, 1);
			this.tableLayoutPanel5.Controls.Add(this.btnConnectionHelp, 0, 2);
			this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 3;
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel5.Size = new System.Drawing.Size(261, 95);
			this.tableLayoutPanel5.TabIndex = 1;
			// 
			// lblError
			// 
			this.lblError.AutoSize = true;
			this.lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.764706F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblError.Location = new System.Drawing.Point(3, 3);
			this.lblError.Margin = new System.Windows.Forms.Padding(3);
			this.lblError.Name = "lblError";
			this.lblError.Padding = new System.Windows.Forms.Padding(6, 10, 6, 10);
			this.lblError.Size = new System.Drawing.Size(255, 33);
			this.lblError.TabIndex = 0;
			this.lblError.Text = "SQL-Server oder Instanz nicht erreichbar!";
			// 
			// lblExceptionMessage
			//
			this.lblExceptionMessage.AutoSize = true;
			this.lblExceptionMessage.Location = new System.Drawing.Point(3, 39);
			this.lblExceptionMessage.Name = "lblExceptionMessage";
			this.lblExceptionMessage.Padding = new System.Windows.Forms.Padding(6, 0, 6, 10);
			this.lblExceptionMessage.Size = new System.Drawing.Size(54, 23);
			this.lblExceptionMessage.TabIndex = 1;
			this.lblExceptionMessage.Text = "~label1";
			// 
			// btnConnectionHelp
			//
			this.btnConnectionHelp.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnConnectionHelp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnConnectionHelp.AutoSize = true;
			this.btnConnectionHelp.Location = new System.Drawing.Point(80, 65);
			this.btnConnectionHelp.MinimumSize = new System.Drawing.Size(100, 0);
			this.btnConnectionHelp.Name = "btnConnectionHelp";
			this.btnConnectionHelp.Padding = new System.Windows.Forms.Padding(2);
			this.btnConnectionHelp.Size = new System.Drawing.Size(100, 27);
			this.btnConnectionHelp.TabIndex = 2;
			this.btnConnectionHelp.Text = "Hilfe...";
			this.btnConnectionHelp.UseVisualStyleBackColor = true;
			this.btnConnectionHelp.Visible = false;
			this.btnConnectionHelp.Click += new System.EventHandler(this.btnConnectionHelp_Click);
			// 
			// panelConnect
			// 
			this.panelConnect.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panelConnect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelConnect.AutoSize = true;
			this.panelConnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.panelConnect.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelConnect.Controls.Add(this.lblConnect);
			this.panelConnect.Location = new System.Drawing.Point(158, 361);
			this.panelConnect.Name = "panelConnect";
			this.panelConnect.Size = new System.Drawing.Size(201, 45);
			this.panelConnect.TabIndex = 4;
			this.panelConnect.Visible = false;
			// 
			// lblConnect
			//
			this.lblConnect.AutoSize = true;
			this.lblConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.764706F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblConnect.Location = new System.Drawing.Point(3, 5);
			this.lblConnect.Margin = new System.Windows.Forms.Padding(3);
			this.lblConnect.Name = "lblConnect";
			this.lblConnect.Padding = new System.Windows.Forms.Padding(10);
			this.lblConnect.Size = new System.Drawing.Size(191, 33);
			this.lblConnect.TabIndex = 0;
			this.lblConnect.Text = "Verbindung wird aufgebaut...";
			// 
			// tmrSearch
			// 
			this.tmrSearch.Interval = 10;
			this.tmrSearch.Tick += new System.EventHandler(this.tmrSearch_Tick);
			// 
			// tableLayoutPanelButtonsLeft
			// 
			this.tableLayoutPanelButtonsLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tableLayoutPanelButtonsLeft.ColumnCount = 2;
			this.tableLayoutPanelButtonsLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelButtonsLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelButtonsLeft.Controls.Add(this.btnDelete, 0, 0);
			this.tableLayoutPanelButtonsLeft.Controls.Add(this.btnRename, 1, 0);
			this.tableLayoutPanelButtonsLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelButtonsLeft.AutoSize = true;
			this.tableLayoutPanelButtonsLeft.Location = new System.Drawing.Point(8, 449);
			this.tableLayoutPanelButtonsLeft.Name = "tableLayoutPanelButtonsLeft";
			this.tableLayoutPanelButtonsLeft.RowCount = 1;
			this.tableLayoutPanelButtonsLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelButtonsLeft.Size = new System.Drawing.Size(182, 33);
			this.tableLayoutPanelButtonsLeft.TabIndex = 5;
			// 
			// btnDelete
			// 
			this.btnDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnDelete.AutoSize = true;
			this.btnDelete.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(3, 3);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Padding = new System.Windows.Forms.Padding(2);
			this.btnDelete.Size = new System.Drawing.Size(85, 27);
			this.btnDelete.TabIndex = 1;
			this.btnDelete.Text = "Löschen";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnRename
			// 
			this.btnRename.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnRename.AutoSize = true;
			this.btnRename.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnRename.Enabled = false;
			this.btnRename.Location = new System.Drawing.Point(94, 3);
			this.btnRename.Name = "btnRename";
			this.btnRename.Padding = new System.Windows.Forms.Padding(2);
			this.btnRename.Size = new System.Drawing.Size(85, 27);
			this.btnRename.TabIndex = 0;
			this.btnRename.Text = "Umbenennen";
			this.btnRename.UseVisualStyleBackColor = true;
			this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
			// 
			// tmrFocusNewDatabaseName
			// 
			this.tmrFocusNewDatabaseName.Tick += new System.EventHandler(this.tmrFocusNewDatabaseName_Tick);
			// 
			// tmrFocusDatabaseList
			// 
			this.tmrFocusDatabaseList.Tick += new System.EventHandler(this.tmrFocusDatabaseList_Tick);
			// 
			// tmrSqlServerVersionName
			// 
			this.tmrSqlServerVersionName.Interval = 250;
			this.tmrSqlServerVersionName.Tick += new System.EventHandler(this.tmrSqlServerVersionName_Tick);
			// 
			// tmrSqlServerFreeSpace
			// 
			this.tmrSqlServerFreeSpace.Interval = 250;
			this.tmrSqlServerFreeSpace.Tick += new System.EventHandler(this.tmrSqlServerFreeSpace_Tick);
			//
			// dgvDB
			//
			this.dgvDB.AllowUserToAddRows = false;
			this.dgvDB.AllowUserToDeleteRows = false;
			this.dgvDB.AllowUserToResizeColumns = false;
			this.dgvDB.AllowUserToResizeRows = false;
			this.dgvDB.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dgvDB.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dgvDB.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvDB.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvDB.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dgvDB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDB.ColumnHeadersVisible = false;
			this.dgvDB.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colImage,
			this.DBName});
			this.dgvDB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvDB.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvDB.Location = new System.Drawing.Point(3, 42);
			this.dgvDB.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.dgvDB.MultiSelect = false;
			this.dgvDB.Name = "dgvDB";
			this.dgvDB.ReadOnly = true;
			this.dgvDB.RowHeadersVisible = false;
			this.dgvDB.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvDB.Size = new System.Drawing.Size(483, 333);
			this.dgvDB.TabIndex = 5;
			this.dgvDB.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDB_CellDoubleClick);
			this.dgvDB.SelectionChanged += new System.EventHandler(this.dgvDB_SelectionChanged);
			// 
			// colImage
			//
			this.colImage.HeaderText = "Icon";
			this.colImage.Name = "colImage";
			this.colImage.ReadOnly = true;
			this.colImage.Width = 5;
			// 
			// DBName
			//
			this.DBName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.DBName.HeaderText = "DBName";
			this.DBName.Name = "DBName";
			this.DBName.ReadOnly = true;
			// 
			// frmOpenDB
			//
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(501, 489);
			this.Controls.Add(this.panelError);
			this.Controls.Add(this.tableLayoutPanelButtonsLeft);
			this.Controls.Add(this.panelConnect);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.tableLayoutPanelButtonsRight);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "frmOpenDB";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SQL Datenbank öffnen";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOpenDB_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOpenDB_FormClosed);
			this.Load += new System.EventHandler(this.frmOpenDB_Load);
			this.Shown += new System.EventHandler(this.frmOpenDB_Shown);
			this.tableLayoutPanelButtonsRight.ResumeLayout(false);
			this.tableLayoutPanelButtonsRight.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.panelCreate.ResumeLayout(false);
			this.panelCreate.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.panelError.ResumeLayout(false);
			this.panelError.PerformLayout();
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			this.panelConnect.ResumeLayout(false);
			this.panelConnect.PerformLayout();
			this.tableLayoutPanelButtonsLeft.ResumeLayout(false);
			this.tableLayoutPanelButtonsLeft.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDB)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtonsRight;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Button btnSearchServer;
		private System.Windows.Forms.Panel panelError;
		private System.Windows.Forms.Label lblError;
		private System.Windows.Forms.Panel panelConnect;
		private System.Windows.Forms.Label lblConnect;
		private System.Windows.Forms.Timer tmrSearch;
		private System.Windows.Forms.Panel panelCreate;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Label lblNewDatabaseName;
		public  System.Windows.Forms.TextBox txtNewDatabase;
		private DataGridViewEnter dgvDB;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtonsLeft;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnRename;
		private RwImageCombo iCmbServers;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private System.Windows.Forms.Label lblExceptionMessage;
		private System.Windows.Forms.DataGridViewImageColumn colImage;
		private System.Windows.Forms.DataGridViewTextBoxColumn DBName;
		private System.Windows.Forms.Timer tmrFocusNewDatabaseName;
		private System.Windows.Forms.Timer tmrFocusDatabaseList;
		private System.Windows.Forms.CheckBox chkRemoveTimeStamp;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label lblSqlServerVersionName;
		private System.Windows.Forms.Timer tmrSqlServerVersionName;
		private System.Windows.Forms.Button btnConnectionHelp;
		private System.Windows.Forms.Timer tmrSqlServerFreeSpace;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Label lblSqlServerFreeSpace;
	}
}
