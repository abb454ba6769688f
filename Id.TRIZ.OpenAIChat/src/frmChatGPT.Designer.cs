namespace Id.TRIZ.OpenAIChat
{
    partial class frmChatGPT
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panBottom = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnChangeKey = new System.Windows.Forms.Button();
            this.btnBuildIndex = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabMainContainer = new System.Windows.Forms.TabControl();
            this.tabChat = new System.Windows.Forms.TabPage();
            this.webBrowser = new Id.Core.LiteBrowser.Editor();
            this.panRag = new System.Windows.Forms.Panel();
            this.chkRag = new System.Windows.Forms.CheckBox();
            this.lblMaxDocs = new System.Windows.Forms.Label();
            this.numMaxDocs = new System.Windows.Forms.NumericUpDown();
            this.panQuestion = new System.Windows.Forms.Panel();
            this.txtQuestion = new System.Windows.Forms.TextBox();
            this.panSend = new System.Windows.Forms.Panel();
            this.btnSend = new System.Windows.Forms.Button();
            this.picProgress = new System.Windows.Forms.PictureBox();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblUserID = new System.Windows.Forms.Label();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.lblModelType = new System.Windows.Forms.Label();
            this.cmbModelType = new System.Windows.Forms.ComboBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.cbModel = new System.Windows.Forms.ComboBox();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.trackBarTemp = new System.Windows.Forms.TrackBar();
            this.txtTemperature = new System.Windows.Forms.TextBox();
            this.lblTopP = new System.Windows.Forms.Label();
            this.trackBarTopP = new System.Windows.Forms.TrackBar();
            this.txtTopP = new System.Windows.Forms.TextBox();
            this.lblMaxTokens = new System.Windows.Forms.Label();
            this.trackBarLength = new System.Windows.Forms.TrackBar();
            this.txtMaxTokens = new System.Windows.Forms.TextBox();
            this.lblEffort = new System.Windows.Forms.Label();
            this.panEfforts = new System.Windows.Forms.Panel();
            this.rbLow = new System.Windows.Forms.RadioButton();
            this.rbMedium = new System.Windows.Forms.RadioButton();
            this.rbHigh = new System.Windows.Forms.RadioButton();
            this.lnkAPIKey = new System.Windows.Forms.LinkLabel();
            this.panBottom.SuspendLayout();
            this.tabMainContainer.SuspendLayout();
            this.tabChat.SuspendLayout();
            this.panRag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxDocs)).BeginInit();
            this.panQuestion.SuspendLayout();
            this.panSend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
            this.tabSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTopP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLength)).BeginInit();
            this.panEfforts.SuspendLayout();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.lblStatus);
            this.panBottom.Controls.Add(this.btnChangeKey);
            this.panBottom.Controls.Add(this.btnBuildIndex);
            this.panBottom.Controls.Add(this.btnClear);
            this.panBottom.Controls.Add(this.btnClose);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 564);
            this.panBottom.Name = "panBottom";
            this.panBottom.Padding = new System.Windows.Forms.Padding(4);
            this.panBottom.Size = new System.Drawing.Size(640, 36);
            this.panBottom.TabIndex = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Location = new System.Drawing.Point(4, 4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(312, 28);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnChangeKey
            // 
            this.btnChangeKey.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnChangeKey.Location = new System.Drawing.Point(316, 4);
            this.btnChangeKey.Name = "btnChangeKey";
            this.btnChangeKey.Size = new System.Drawing.Size(80, 28);
            this.btnChangeKey.TabIndex = 1;
            this.btnChangeKey.Text = "API key...";
            this.btnChangeKey.UseVisualStyleBackColor = true;
            // 
            // btnBuildIndex
            // 
            this.btnBuildIndex.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnBuildIndex.Location = new System.Drawing.Point(396, 4);
            this.btnBuildIndex.Name = "btnBuildIndex";
            this.btnBuildIndex.Size = new System.Drawing.Size(80, 28);
            this.btnBuildIndex.TabIndex = 2;
            this.btnBuildIndex.Text = "Build index";
            this.btnBuildIndex.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClear.Location = new System.Drawing.Point(476, 4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 28);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.Location = new System.Drawing.Point(556, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 28);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tabMainContainer
            // 
            this.tabMainContainer.Controls.Add(this.tabChat);
            this.tabMainContainer.Controls.Add(this.tabSettings);
            this.tabMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMainContainer.Location = new System.Drawing.Point(0, 0);
            this.tabMainContainer.Name = "tabMainContainer";
            this.tabMainContainer.SelectedIndex = 0;
            this.tabMainContainer.Size = new System.Drawing.Size(640, 564);
            this.tabMainContainer.TabIndex = 0;
            // 
            // tabChat
            // 
            this.tabChat.Controls.Add(this.webBrowser);
            this.tabChat.Controls.Add(this.panRag);
            this.tabChat.Controls.Add(this.panQuestion);
            this.tabChat.Location = new System.Drawing.Point(4, 22);
            this.tabChat.Name = "tabChat";
            this.tabChat.Size = new System.Drawing.Size(632, 538);
            this.tabChat.TabIndex = 0;
            this.tabChat.Text = "Chat";
            this.tabChat.UseVisualStyleBackColor = true;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(632, 420);
            this.webBrowser.TabIndex = 2;
            // 
            // panRag
            // 
            this.panRag.Controls.Add(this.chkRag);
            this.panRag.Controls.Add(this.lblMaxDocs);
            this.panRag.Controls.Add(this.numMaxDocs);
            this.panRag.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panRag.Location = new System.Drawing.Point(0, 420);
            this.panRag.Name = "panRag";
            this.panRag.Size = new System.Drawing.Size(632, 28);
            this.panRag.TabIndex = 1;
            this.panRag.Visible = false;
            // 
            // chkRag
            // 
            this.chkRag.AutoSize = true;
            this.chkRag.Location = new System.Drawing.Point(6, 6);
            this.chkRag.Name = "chkRag";
            this.chkRag.Size = new System.Drawing.Size(48, 17);
            this.chkRag.TabIndex = 0;
            this.chkRag.Text = "RAG";
            this.chkRag.UseVisualStyleBackColor = true;
            // 
            // lblMaxDocs
            // 
            this.lblMaxDocs.AutoSize = true;
            this.lblMaxDocs.Location = new System.Drawing.Point(80, 7);
            this.lblMaxDocs.Name = "lblMaxDocs";
            this.lblMaxDocs.Size = new System.Drawing.Size(84, 13);
            this.lblMaxDocs.TabIndex = 1;
            this.lblMaxDocs.Text = "Documents max:";
            // 
            // numMaxDocs
            // 
            this.numMaxDocs.Location = new System.Drawing.Point(180, 4);
            this.numMaxDocs.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numMaxDocs.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMaxDocs.Name = "numMaxDocs";
            this.numMaxDocs.Size = new System.Drawing.Size(50, 20);
            this.numMaxDocs.TabIndex = 2;
            this.numMaxDocs.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // panQuestion
            // 
            this.panQuestion.Controls.Add(this.txtQuestion);
            this.panQuestion.Controls.Add(this.panSend);
            this.panQuestion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panQuestion.Location = new System.Drawing.Point(0, 448);
            this.panQuestion.Name = "panQuestion";
            this.panQuestion.Size = new System.Drawing.Size(632, 90);
            this.panQuestion.TabIndex = 0;
            // 
            // txtQuestion
            // 
            this.txtQuestion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtQuestion.Location = new System.Drawing.Point(0, 0);
            this.txtQuestion.Multiline = true;
            this.txtQuestion.Name = "txtQuestion";
            this.txtQuestion.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtQuestion.Size = new System.Drawing.Size(572, 90);
            this.txtQuestion.TabIndex = 0;
            // 
            // panSend
            // 
            this.panSend.Controls.Add(this.btnSend);
            this.panSend.Controls.Add(this.picProgress);
            this.panSend.Dock = System.Windows.Forms.DockStyle.Right;
            this.panSend.Location = new System.Drawing.Point(572, 0);
            this.panSend.Name = "panSend";
            this.panSend.Size = new System.Drawing.Size(60, 90);
            this.panSend.TabIndex = 1;
            // 
            // btnSend
            // 
            this.btnSend.Image = global::Id.TRIZ.OpenAIChat.Properties.Resources.send40;
            this.btnSend.Location = new System.Drawing.Point(6, 4);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(48, 48);
            this.btnSend.TabIndex = 0;
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // picProgress
            // 
            this.picProgress.Image = global::Id.TRIZ.OpenAIChat.Properties.Resources.progress;
            this.picProgress.Location = new System.Drawing.Point(14, 58);
            this.picProgress.Name = "picProgress";
            this.picProgress.Size = new System.Drawing.Size(32, 24);
            this.picProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picProgress.TabIndex = 1;
            this.picProgress.TabStop = false;
            this.picProgress.Visible = false;
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.picLogo);
            this.tabSettings.Controls.Add(this.lblUserID);
            this.tabSettings.Controls.Add(this.txtUserID);
            this.tabSettings.Controls.Add(this.lblModelType);
            this.tabSettings.Controls.Add(this.cmbModelType);
            this.tabSettings.Controls.Add(this.lblModel);
            this.tabSettings.Controls.Add(this.cbModel);
            this.tabSettings.Controls.Add(this.lblTemperature);
            this.tabSettings.Controls.Add(this.trackBarTemp);
            this.tabSettings.Controls.Add(this.txtTemperature);
            this.tabSettings.Controls.Add(this.lblTopP);
            this.tabSettings.Controls.Add(this.trackBarTopP);
            this.tabSettings.Controls.Add(this.txtTopP);
            this.tabSettings.Controls.Add(this.lblMaxTokens);
            this.tabSettings.Controls.Add(this.trackBarLength);
            this.tabSettings.Controls.Add(this.txtMaxTokens);
            this.tabSettings.Controls.Add(this.lblEffort);
            this.tabSettings.Controls.Add(this.panEfforts);
            this.tabSettings.Controls.Add(this.lnkAPIKey);
            this.tabSettings.Location = new System.Drawing.Point(4, 22);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Size = new System.Drawing.Size(632, 538);
            this.tabSettings.TabIndex = 1;
            this.tabSettings.Text = "Settings";
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // picLogo
            // 
            this.picLogo.Image = global::Id.TRIZ.OpenAIChat.Properties.Resources.chatgpt;
            this.picLogo.Location = new System.Drawing.Point(560, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(48, 48);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // lblUserID
            // 
            this.lblUserID.AutoSize = true;
            this.lblUserID.Location = new System.Drawing.Point(12, 15);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(46, 13);
            this.lblUserID.TabIndex = 1;
            this.lblUserID.Text = "User ID:";
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(130, 12);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(200, 20);
            this.txtUserID.TabIndex = 2;
            // 
            // lblModelType
            // 
            this.lblModelType.AutoSize = true;
            this.lblModelType.Location = new System.Drawing.Point(12, 45);
            this.lblModelType.Name = "lblModelType";
            this.lblModelType.Size = new System.Drawing.Size(62, 13);
            this.lblModelType.TabIndex = 3;
            this.lblModelType.Text = "Model type:";
            // 
            // cmbModelType
            // 
            this.cmbModelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModelType.Location = new System.Drawing.Point(130, 42);
            this.cmbModelType.Name = "cmbModelType";
            this.cmbModelType.Size = new System.Drawing.Size(200, 21);
            this.cmbModelType.TabIndex = 4;
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Location = new System.Drawing.Point(12, 75);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(39, 13);
            this.lblModel.TabIndex = 5;
            this.lblModel.Text = "Model:";
            // 
            // cbModel
            // 
            this.cbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModel.Items.AddRange(new object[] {
            "gpt-4o-mini",
            "gpt-4o",
            "o1-mini",
            "o1"});
            this.cbModel.Location = new System.Drawing.Point(130, 72);
            this.cbModel.Name = "cbModel";
            this.cbModel.Size = new System.Drawing.Size(200, 21);
            this.cbModel.TabIndex = 6;
            // 
            // lblTemperature
            // 
            this.lblTemperature.AutoSize = true;
            this.lblTemperature.Location = new System.Drawing.Point(12, 110);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(70, 13);
            this.lblTemperature.TabIndex = 7;
            this.lblTemperature.Text = "Temperature:";
            // 
            // trackBarTemp
            // 
            this.trackBarTemp.LargeChange = 10;
            this.trackBarTemp.Location = new System.Drawing.Point(130, 105);
            this.trackBarTemp.Maximum = 200;
            this.trackBarTemp.Name = "trackBarTemp";
            this.trackBarTemp.Size = new System.Drawing.Size(300, 45);
            this.trackBarTemp.TabIndex = 8;
            this.trackBarTemp.TickFrequency = 10;
            this.trackBarTemp.Value = 100;
            this.trackBarTemp.ValueChanged += new System.EventHandler(this.trackBarTemp_ValueChanged);
            // 
            // txtTemperature
            // 
            this.txtTemperature.Location = new System.Drawing.Point(440, 107);
            this.txtTemperature.Name = "txtTemperature";
            this.txtTemperature.Size = new System.Drawing.Size(60, 20);
            this.txtTemperature.TabIndex = 9;
            this.txtTemperature.Text = "1.0";
            this.txtTemperature.Leave += new System.EventHandler(this.txtTemperature_Leave);
            // 
            // lblTopP
            // 
            this.lblTopP.AutoSize = true;
            this.lblTopP.Location = new System.Drawing.Point(12, 160);
            this.lblTopP.Name = "lblTopP";
            this.lblTopP.Size = new System.Drawing.Size(39, 13);
            this.lblTopP.TabIndex = 10;
            this.lblTopP.Text = "Top-P:";
            // 
            // trackBarTopP
            // 
            this.trackBarTopP.LargeChange = 10;
            this.trackBarTopP.Location = new System.Drawing.Point(130, 155);
            this.trackBarTopP.Maximum = 100;
            this.trackBarTopP.Minimum = 0;
            this.trackBarTopP.Name = "trackBarTopP";
            this.trackBarTopP.Size = new System.Drawing.Size(300, 45);
            this.trackBarTopP.TabIndex = 11;
            this.trackBarTopP.TickFrequency = 10;
            this.trackBarTopP.Value = 100;
            this.trackBarTopP.ValueChanged += new System.EventHandler(this.trackBarTopP_ValueChanged);
            // 
            // txtTopP
            // 
            this.txtTopP.Location = new System.Drawing.Point(440, 157);
            this.txtTopP.Name = "txtTopP";
            this.txtTopP.Size = new System.Drawing.Size(60, 20);
            this.txtTopP.TabIndex = 12;
            this.txtTopP.Text = "1.0";
            this.txtTopP.Leave += new System.EventHandler(this.txtTopP_Leave);
            // 
            // lblMaxTokens
            // 
            this.lblMaxTokens.AutoSize = true;
            this.lblMaxTokens.Location = new System.Drawing.Point(12, 210);
            this.lblMaxTokens.Name = "lblMaxTokens";
            this.lblMaxTokens.Size = new System.Drawing.Size(66, 13);
            this.lblMaxTokens.TabIndex = 13;
            this.lblMaxTokens.Text = "Tokens limit:";
            // 
            // trackBarLength
            // 
            this.trackBarLength.LargeChange = 1024;
            this.trackBarLength.Location = new System.Drawing.Point(130, 205);
            this.trackBarLength.Maximum = 32768;
            this.trackBarLength.Minimum = 1;
            this.trackBarLength.Name = "trackBarLength";
            this.trackBarLength.Size = new System.Drawing.Size(300, 45);
            this.trackBarLength.SmallChange = 256;
            this.trackBarLength.TabIndex = 14;
            this.trackBarLength.TickFrequency = 2048;
            this.trackBarLength.Value = 1024;
            this.trackBarLength.ValueChanged += new System.EventHandler(this.trackBarLength_ValueChanged);
            // 
            // txtMaxTokens
            // 
            this.txtMaxTokens.Location = new System.Drawing.Point(440, 207);
            this.txtMaxTokens.Name = "txtMaxTokens";
            this.txtMaxTokens.Size = new System.Drawing.Size(60, 20);
            this.txtMaxTokens.TabIndex = 15;
            this.txtMaxTokens.Text = "1024";
            this.txtMaxTokens.Leave += new System.EventHandler(this.txtMaxTokens_Leave);
            // 
            // lblEffort
            // 
            this.lblEffort.AutoSize = true;
            this.lblEffort.Location = new System.Drawing.Point(12, 262);
            this.lblEffort.Name = "lblEffort";
            this.lblEffort.Size = new System.Drawing.Size(91, 13);
            this.lblEffort.TabIndex = 16;
            this.lblEffort.Text = "Reasoning effort:";
            // 
            // panEfforts
            // 
            this.panEfforts.Controls.Add(this.rbLow);
            this.panEfforts.Controls.Add(this.rbMedium);
            this.panEfforts.Controls.Add(this.rbHigh);
            this.panEfforts.Location = new System.Drawing.Point(130, 255);
            this.panEfforts.Name = "panEfforts";
            this.panEfforts.Size = new System.Drawing.Size(300, 28);
            this.panEfforts.TabIndex = 17;
            // 
            // rbLow
            // 
            this.rbLow.AutoSize = true;
            this.rbLow.Location = new System.Drawing.Point(3, 5);
            this.rbLow.Name = "rbLow";
            this.rbLow.Size = new System.Drawing.Size(45, 17);
            this.rbLow.TabIndex = 0;
            this.rbLow.Tag = "low";
            this.rbLow.Text = "Low";
            this.rbLow.UseVisualStyleBackColor = true;
            // 
            // rbMedium
            // 
            this.rbMedium.AutoSize = true;
            this.rbMedium.Checked = true;
            this.rbMedium.Location = new System.Drawing.Point(90, 5);
            this.rbMedium.Name = "rbMedium";
            this.rbMedium.Size = new System.Drawing.Size(62, 17);
            this.rbMedium.TabIndex = 1;
            this.rbMedium.TabStop = true;
            this.rbMedium.Tag = "medium";
            this.rbMedium.Text = "Medium";
            this.rbMedium.UseVisualStyleBackColor = true;
            // 
            // rbHigh
            // 
            this.rbHigh.AutoSize = true;
            this.rbHigh.Location = new System.Drawing.Point(190, 5);
            this.rbHigh.Name = "rbHigh";
            this.rbHigh.Size = new System.Drawing.Size(47, 17);
            this.rbHigh.TabIndex = 2;
            this.rbHigh.Tag = "high";
            this.rbHigh.Text = "High";
            this.rbHigh.UseVisualStyleBackColor = true;
            // 
            // lnkAPIKey
            // 
            this.lnkAPIKey.AutoSize = true;
            this.lnkAPIKey.Location = new System.Drawing.Point(12, 300);
            this.lnkAPIKey.Name = "lnkAPIKey";
            this.lnkAPIKey.Size = new System.Drawing.Size(140, 13);
            this.lnkAPIKey.TabIndex = 18;
            this.lnkAPIKey.TabStop = true;
            this.lnkAPIKey.Tag = "chatgpt";
            this.lnkAPIKey.Text = "How to get a Chat-GPT API key";
            // 
            // frmChatGPT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 600);
            this.Controls.Add(this.tabMainContainer);
            this.Controls.Add(this.panBottom);
            this.MinimumSize = new System.Drawing.Size(480, 400);
            this.Name = "frmChatGPT";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chat-GPT";
            this.panBottom.ResumeLayout(false);
            this.tabMainContainer.ResumeLayout(false);
            this.tabChat.ResumeLayout(false);
            this.panRag.ResumeLayout(false);
            this.panRag.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxDocs)).EndInit();
            this.panQuestion.ResumeLayout(false);
            this.panQuestion.PerformLayout();
            this.panSend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.tabSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTopP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLength)).EndInit();
            this.panEfforts.ResumeLayout(false);
            this.panEfforts.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel panBottom;
        public System.Windows.Forms.Label lblStatus;
        public System.Windows.Forms.Button btnChangeKey;
        public System.Windows.Forms.Button btnBuildIndex;
        public System.Windows.Forms.Button btnClear;
        public System.Windows.Forms.Button btnClose;
        public System.Windows.Forms.TabControl tabMainContainer;
        private System.Windows.Forms.TabPage tabChat;
        public Id.Core.LiteBrowser.Editor webBrowser;
        private System.Windows.Forms.Panel panRag;
        public System.Windows.Forms.CheckBox chkRag;
        private System.Windows.Forms.Label lblMaxDocs;
        public System.Windows.Forms.NumericUpDown numMaxDocs;
        private System.Windows.Forms.Panel panQuestion;
        public System.Windows.Forms.TextBox txtQuestion;
        private System.Windows.Forms.Panel panSend;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.PictureBox picProgress;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblUserID;
        public System.Windows.Forms.TextBox txtUserID;
        private System.Windows.Forms.Label lblModelType;
        public System.Windows.Forms.ComboBox cmbModelType;
        private System.Windows.Forms.Label lblModel;
        public System.Windows.Forms.ComboBox cbModel;
        private System.Windows.Forms.Label lblTemperature;
        public System.Windows.Forms.TrackBar trackBarTemp;
        public System.Windows.Forms.TextBox txtTemperature;
        private System.Windows.Forms.Label lblTopP;
        public System.Windows.Forms.TrackBar trackBarTopP;
        public System.Windows.Forms.TextBox txtTopP;
        private System.Windows.Forms.Label lblMaxTokens;
        public System.Windows.Forms.TrackBar trackBarLength;
        public System.Windows.Forms.TextBox txtMaxTokens;
        private System.Windows.Forms.Label lblEffort;
        public System.Windows.Forms.Panel panEfforts;
        private System.Windows.Forms.RadioButton rbLow;
        private System.Windows.Forms.RadioButton rbMedium;
        private System.Windows.Forms.RadioButton rbHigh;
        public System.Windows.Forms.LinkLabel lnkAPIKey;
    }
}
