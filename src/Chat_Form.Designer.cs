namespace Client_und_Server
{
    partial class Chat_Form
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
            this.lblServerIP = new System.Windows.Forms.Label();
            this.combServerIP = new System.Windows.Forms.ComboBox();
            this.lblServerPort = new System.Windows.Forms.Label();
            this.txtServerPort = new System.Windows.Forms.TextBox();
            this.bttStartListening = new System.Windows.Forms.Button();
            this.bttStopListening = new System.Windows.Forms.Button();
            this.lblRemoteName = new System.Windows.Forms.Label();
            this.combRemoteName = new System.Windows.Forms.ComboBox();
            this.lblRemoteIP = new System.Windows.Forms.Label();
            this.txtRemoteIP = new System.Windows.Forms.TextBox();
            this.bttConnect = new System.Windows.Forms.Button();
            this.bttUnselect = new System.Windows.Forms.Button();
            this.lblConnectedClients = new System.Windows.Forms.Label();
            this.listBoxClientList = new System.Windows.Forms.ListBox();
            this.lblMessageReceivedFromClients = new System.Windows.Forms.Label();
            this.richTextBoxReceivedMsg = new System.Windows.Forms.RichTextBox();
            this.lblMessageToClients = new System.Windows.Forms.Label();
            this.bttSendMsg = new System.Windows.Forms.Button();
            this.richTextBoxSendMsg = new System.Windows.Forms.RichTextBox();
            this.bttClear = new System.Windows.Forms.Button();
            this.bttClose = new System.Windows.Forms.Button();
            this.bttDisconnect = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // lblServerIP
            // 
            this.lblServerIP.AutoSize = true;
            this.lblServerIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerIP.Location = new System.Drawing.Point(40, 54);
            this.lblServerIP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblServerIP.Name = "lblServerIP";
            this.lblServerIP.Size = new System.Drawing.Size(75, 17);
            this.lblServerIP.TabIndex = 0;
            this.lblServerIP.Text = "Server IP";
            // 
            // combServerIP
            // 
            this.combServerIP.FormattingEnabled = true;
            this.combServerIP.Location = new System.Drawing.Point(205, 48);
            this.combServerIP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.combServerIP.Name = "combServerIP";
            this.combServerIP.Size = new System.Drawing.Size(165, 24);
            this.combServerIP.TabIndex = 1;
            // 
            // lblServerPort
            // 
            this.lblServerPort.AutoSize = true;
            this.lblServerPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerPort.Location = new System.Drawing.Point(40, 98);
            this.lblServerPort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblServerPort.Name = "lblServerPort";
            this.lblServerPort.Size = new System.Drawing.Size(91, 17);
            this.lblServerPort.TabIndex = 2;
            this.lblServerPort.Text = "Server Port";
            // 
            // txtServerPort
            // 
            this.txtServerPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServerPort.Location = new System.Drawing.Point(205, 95);
            this.txtServerPort.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtServerPort.Name = "txtServerPort";
            this.txtServerPort.Size = new System.Drawing.Size(135, 23);
            this.txtServerPort.TabIndex = 3;
            this.txtServerPort.Text = "8000";
            // 
            // bttStartListening
            // 
            this.bttStartListening.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bttStartListening.Location = new System.Drawing.Point(519, 48);
            this.bttStartListening.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bttStartListening.Name = "bttStartListening";
            this.bttStartListening.Size = new System.Drawing.Size(201, 50);
            this.bttStartListening.TabIndex = 4;
            this.bttStartListening.Text = "Start\r\nListening";
            this.bttStartListening.UseVisualStyleBackColor = true;
            this.bttStartListening.Click += new System.EventHandler(this.bttStartListening_Click);
            // 
            // bttStopListening
            // 
            this.bttStopListening.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bttStopListening.Location = new System.Drawing.Point(756, 48);
            this.bttStopListening.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bttStopListening.Name = "bttStopListening";
            this.bttStopListening.Size = new System.Drawing.Size(201, 50);
            this.bttStopListening.TabIndex = 5;
            this.bttStopListening.Text = "Stop\r\nListening";
            this.bttStopListening.UseVisualStyleBackColor = true;
            this.bttStopListening.Click += new System.EventHandler(this.bttStopListening_Click);
            // 
            // lblRemoteName
            // 
            this.lblRemoteName.AutoSize = true;
            this.lblRemoteName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemoteName.Location = new System.Drawing.Point(40, 215);
            this.lblRemoteName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRemoteName.Name = "lblRemoteName";
            this.lblRemoteName.Size = new System.Drawing.Size(138, 17);
            this.lblRemoteName.TabIndex = 6;
            this.lblRemoteName.Text = "Remote Nickname";
            // 
            // combRemoteName
            // 
            this.combRemoteName.FormattingEnabled = true;
            this.combRemoteName.Location = new System.Drawing.Point(205, 212);
            this.combRemoteName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.combRemoteName.Name = "combRemoteName";
            this.combRemoteName.Size = new System.Drawing.Size(291, 24);
            this.combRemoteName.TabIndex = 7;
            this.combRemoteName.SelectedIndexChanged += new System.EventHandler(this.combRemoteName_SelectedIndexChanged);
            // 
            // lblRemoteIP
            // 
            this.lblRemoteIP.AutoSize = true;
            this.lblRemoteIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemoteIP.Location = new System.Drawing.Point(40, 270);
            this.lblRemoteIP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRemoteIP.Name = "lblRemoteIP";
            this.lblRemoteIP.Size = new System.Drawing.Size(147, 17);
            this.lblRemoteIP.TabIndex = 8;
            this.lblRemoteIP.Text = "Remote IP-Adresse";
            // 
            // txtRemoteIP
            // 
            this.txtRemoteIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemoteIP.Location = new System.Drawing.Point(205, 270);
            this.txtRemoteIP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtRemoteIP.Name = "txtRemoteIP";
            this.txtRemoteIP.Size = new System.Drawing.Size(151, 23);
            this.txtRemoteIP.TabIndex = 9;
            this.txtRemoteIP.Text = "8000";
            // 
            // bttConnect
            // 
            this.bttConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bttConnect.Location = new System.Drawing.Point(519, 212);
            this.bttConnect.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bttConnect.Name = "bttConnect";
            this.bttConnect.Size = new System.Drawing.Size(201, 50);
            this.bttConnect.TabIndex = 10;
            this.bttConnect.Text = "Connect";
            this.bttConnect.UseVisualStyleBackColor = true;
            this.bttConnect.Click += new System.EventHandler(this.bttConnect_Click);
            // 
            // bttUnselect
            // 
            this.bttUnselect.Location = new System.Drawing.Point(375, 540);
            this.bttUnselect.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bttUnselect.Name = "bttUnselect";
            this.bttUnselect.Size = new System.Drawing.Size(123, 49);
            this.bttUnselect.TabIndex = 26;
            this.bttUnselect.Text = "Unselect";
            this.bttUnselect.Click += new System.EventHandler(this.bttUnselect_Click);
            // 
            // lblConnectedClients
            // 
            this.lblConnectedClients.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectedClients.Location = new System.Drawing.Point(201, 555);
            this.lblConnectedClients.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConnectedClients.Name = "lblConnectedClients";
            this.lblConnectedClients.Size = new System.Drawing.Size(140, 48);
            this.lblConnectedClients.TabIndex = 25;
            this.lblConnectedClients.Text = "Select the Chatpartner";
            // 
            // listBoxClientList
            // 
            this.listBoxClientList.BackColor = System.Drawing.SystemColors.Control;
            this.listBoxClientList.ItemHeight = 16;
            this.listBoxClientList.Location = new System.Drawing.Point(205, 597);
            this.listBoxClientList.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.listBoxClientList.Name = "listBoxClientList";
            this.listBoxClientList.Size = new System.Drawing.Size(469, 276);
            this.listBoxClientList.TabIndex = 24;
            this.listBoxClientList.SelectedIndexChanged += new System.EventHandler(this.listBoxClientList_SelectedIndexChanged);
            // 
            // lblMessageReceivedFromClients
            // 
            this.lblMessageReceivedFromClients.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageReceivedFromClients.Location = new System.Drawing.Point(701, 394);
            this.lblMessageReceivedFromClients.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMessageReceivedFromClients.Name = "lblMessageReceivedFromClients";
            this.lblMessageReceivedFromClients.Size = new System.Drawing.Size(328, 18);
            this.lblMessageReceivedFromClients.TabIndex = 23;
            this.lblMessageReceivedFromClients.Text = "Message Received From Chatpartner";
            // 
            // richTextBoxReceivedMsg
            // 
            this.richTextBoxReceivedMsg.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.richTextBoxReceivedMsg.Location = new System.Drawing.Point(703, 416);
            this.richTextBoxReceivedMsg.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.richTextBoxReceivedMsg.Name = "richTextBoxReceivedMsg";
            this.richTextBoxReceivedMsg.ReadOnly = true;
            this.richTextBoxReceivedMsg.Size = new System.Drawing.Size(545, 457);
            this.richTextBoxReceivedMsg.TabIndex = 22;
            this.richTextBoxReceivedMsg.Text = "";
            // 
            // lblMessageToClients
            // 
            this.lblMessageToClients.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageToClients.Location = new System.Drawing.Point(201, 394);
            this.lblMessageToClients.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMessageToClients.Name = "lblMessageToClients";
            this.lblMessageToClients.Size = new System.Drawing.Size(256, 20);
            this.lblMessageToClients.TabIndex = 21;
            this.lblMessageToClients.Text = "Message To Chatpartner";
            // 
            // bttSendMsg
            // 
            this.bttSendMsg.Location = new System.Drawing.Point(207, 474);
            this.bttSendMsg.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bttSendMsg.Name = "bttSendMsg";
            this.bttSendMsg.Size = new System.Drawing.Size(291, 49);
            this.bttSendMsg.TabIndex = 20;
            this.bttSendMsg.Text = "Send Message";
            this.bttSendMsg.Click += new System.EventHandler(this.bttSendMsg_Click);
            // 
            // richTextBoxSendMsg
            // 
            this.richTextBoxSendMsg.Location = new System.Drawing.Point(205, 417);
            this.richTextBoxSendMsg.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.richTextBoxSendMsg.Name = "richTextBoxSendMsg";
            this.richTextBoxSendMsg.Size = new System.Drawing.Size(469, 47);
            this.richTextBoxSendMsg.TabIndex = 19;
            this.richTextBoxSendMsg.Text = "";
            this.richTextBoxSendMsg.KeyUp += new System.Windows.Forms.KeyEventHandler(this.richTextBoxSendMsg_KeyUp);
            // 
            // bttClear
            // 
            this.bttClear.Location = new System.Drawing.Point(703, 881);
            this.bttClear.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bttClear.Name = "bttClear";
            this.bttClear.Size = new System.Drawing.Size(127, 44);
            this.bttClear.TabIndex = 28;
            this.bttClear.Text = "Clear";
            this.bttClear.Click += new System.EventHandler(this.bttClear_Click);
            // 
            // bttClose
            // 
            this.bttClose.Location = new System.Drawing.Point(1124, 881);
            this.bttClose.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bttClose.Name = "bttClose";
            this.bttClose.Size = new System.Drawing.Size(125, 44);
            this.bttClose.TabIndex = 27;
            this.bttClose.Text = "Close";
            this.bttClose.Click += new System.EventHandler(this.bttClose_Click);
            // 
            // bttDisconnect
            // 
            this.bttDisconnect.Location = new System.Drawing.Point(519, 540);
            this.bttDisconnect.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bttDisconnect.Name = "bttDisconnect";
            this.bttDisconnect.Size = new System.Drawing.Size(123, 49);
            this.bttDisconnect.TabIndex = 29;
            this.bttDisconnect.Text = "Close";
            this.bttDisconnect.Click += new System.EventHandler(this.bttDisconnect_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(31, 18);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Size = new System.Drawing.Size(975, 134);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "activate local chatserver";
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(31, 185);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox3.Size = new System.Drawing.Size(975, 138);
            this.groupBox3.TabIndex = 31;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "conntect to remote chatserver";
            // 
            // Chat_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1321, 971);
            this.Controls.Add(this.listBoxClientList);
            this.Controls.Add(this.bttDisconnect);
            this.Controls.Add(this.bttClear);
            this.Controls.Add(this.bttClose);
            this.Controls.Add(this.bttUnselect);
            this.Controls.Add(this.lblConnectedClients);
            this.Controls.Add(this.lblMessageReceivedFromClients);
            this.Controls.Add(this.richTextBoxReceivedMsg);
            this.Controls.Add(this.lblMessageToClients);
            this.Controls.Add(this.bttSendMsg);
            this.Controls.Add(this.richTextBoxSendMsg);
            this.Controls.Add(this.bttConnect);
            this.Controls.Add(this.txtRemoteIP);
            this.Controls.Add(this.lblRemoteIP);
            this.Controls.Add(this.combRemoteName);
            this.Controls.Add(this.lblRemoteName);
            this.Controls.Add(this.bttStopListening);
            this.Controls.Add(this.bttStartListening);
            this.Controls.Add(this.txtServerPort);
            this.Controls.Add(this.lblServerPort);
            this.Controls.Add(this.combServerIP);
            this.Controls.Add(this.lblServerIP);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "Chat_Form";
            this.Text = "Chatprogramm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Chat_Form_FormClosed);
            this.Load += new System.EventHandler(this.Chat_Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblServerIP;
        private System.Windows.Forms.ComboBox combServerIP;
        private System.Windows.Forms.Label lblServerPort;
        private System.Windows.Forms.TextBox txtServerPort;
        private System.Windows.Forms.Button bttStartListening;
        private System.Windows.Forms.Button bttStopListening;
        private System.Windows.Forms.Label lblRemoteName;
        private System.Windows.Forms.ComboBox combRemoteName;
        private System.Windows.Forms.Label lblRemoteIP;
        private System.Windows.Forms.TextBox txtRemoteIP;
        private System.Windows.Forms.Button bttConnect;
        private System.Windows.Forms.Button bttUnselect;
        private System.Windows.Forms.Label lblConnectedClients;
        private System.Windows.Forms.ListBox listBoxClientList;
        private System.Windows.Forms.Label lblMessageReceivedFromClients;
        private System.Windows.Forms.RichTextBox richTextBoxReceivedMsg;
        private System.Windows.Forms.Label lblMessageToClients;
        private System.Windows.Forms.Button bttSendMsg;
        private System.Windows.Forms.RichTextBox richTextBoxSendMsg;
        private System.Windows.Forms.Button bttClear;
        private System.Windows.Forms.Button bttClose;
        private System.Windows.Forms.Button bttDisconnect;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
    }
}
