namespace PEX2.Controls
{
    partial class ControlHmi
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblLabel = new System.Windows.Forms.Label();
            this.tbLabel = new System.Windows.Forms.TextBox();
            this.lblIpAddress = new System.Windows.Forms.Label();
            this.tbIpAddress = new System.Windows.Forms.TextBox();
            this.lblBootScreen = new System.Windows.Forms.Label();
            this.cbBootScreen = new System.Windows.Forms.ComboBox();
            this.lblListeners = new System.Windows.Forms.Label();
            this.lbListeners = new System.Windows.Forms.ListBox();
            this.btnAddListeners = new System.Windows.Forms.Button();
            this.btnRemoveListener = new System.Windows.Forms.Button();
            this.tvHmi = new System.Windows.Forms.TreeView();
            this.btnAddScreen = new System.Windows.Forms.Button();
            this.btnAddScene = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnReload = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panelRight = new System.Windows.Forms.Panel();
            this.gbScreen = new System.Windows.Forms.GroupBox();
            this.lblScreenLabel = new System.Windows.Forms.Label();
            this.tbScreenLabel = new System.Windows.Forms.TextBox();
            this.lblForeground = new System.Windows.Forms.Label();
            this.cpForeground = new PEX2.Controls.ControlColorPicker();
            this.lblBackground = new System.Windows.Forms.Label();
            this.cpBackground = new PEX2.Controls.ControlColorPicker();
            this.lblText = new System.Windows.Forms.Label();
            this.cpText = new PEX2.Controls.ControlColorPicker();
            this.sceneEditor = new PEX2.Controls.ControlScene();
            this.panelRight.SuspendLayout();
            this.gbScreen.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLabel, tbLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Location = new System.Drawing.Point(3, 6);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Text = "Label";
            this.tbLabel.Location = new System.Drawing.Point(80, 3);
            this.tbLabel.Name = "tbLabel";
            this.tbLabel.Size = new System.Drawing.Size(200, 20);
            this.tbLabel.TabIndex = 0;
            // 
            // lblIpAddress, tbIpAddress
            // 
            this.lblIpAddress.AutoSize = true;
            this.lblIpAddress.Location = new System.Drawing.Point(3, 32);
            this.lblIpAddress.Name = "lblIpAddress";
            this.lblIpAddress.Text = "IP address";
            this.tbIpAddress.Location = new System.Drawing.Point(80, 29);
            this.tbIpAddress.Name = "tbIpAddress";
            this.tbIpAddress.Size = new System.Drawing.Size(200, 20);
            this.tbIpAddress.TabIndex = 1;
            // 
            // lblBootScreen, cbBootScreen
            // 
            this.lblBootScreen.AutoSize = true;
            this.lblBootScreen.Location = new System.Drawing.Point(3, 58);
            this.lblBootScreen.Name = "lblBootScreen";
            this.lblBootScreen.Text = "Boot screen";
            this.cbBootScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBootScreen.Location = new System.Drawing.Point(80, 55);
            this.cbBootScreen.Name = "cbBootScreen";
            this.cbBootScreen.Size = new System.Drawing.Size(200, 21);
            this.cbBootScreen.TabIndex = 2;
            // 
            // lblListeners, lbListeners, btnAddListeners, btnRemoveListener
            // 
            this.lblListeners.AutoSize = true;
            this.lblListeners.Location = new System.Drawing.Point(3, 84);
            this.lblListeners.Name = "lblListeners";
            this.lblListeners.Text = "Listeners";
            this.lbListeners.Location = new System.Drawing.Point(80, 84);
            this.lbListeners.Name = "lbListeners";
            this.lbListeners.Size = new System.Drawing.Size(200, 56);
            this.lbListeners.TabIndex = 3;
            this.btnAddListeners.Location = new System.Drawing.Point(286, 84);
            this.btnAddListeners.Name = "btnAddListeners";
            this.btnAddListeners.Size = new System.Drawing.Size(75, 23);
            this.btnAddListeners.TabIndex = 4;
            this.btnAddListeners.Text = "Add...";
            this.btnAddListeners.Click += new System.EventHandler(this.btnAddListeners_Click);
            this.btnRemoveListener.Location = new System.Drawing.Point(286, 113);
            this.btnRemoveListener.Name = "btnRemoveListener";
            this.btnRemoveListener.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveListener.TabIndex = 5;
            this.btnRemoveListener.Text = "Remove";
            this.btnRemoveListener.Click += new System.EventHandler(this.btnRemoveListener_Click);
            // 
            // tvHmi: ports, screens and their scenes
            // 
            this.tvHmi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.tvHmi.HideSelection = false;
            this.tvHmi.Location = new System.Drawing.Point(3, 146);
            this.tvHmi.Name = "tvHmi";
            this.tvHmi.Size = new System.Drawing.Size(277, 261);
            this.tvHmi.TabIndex = 6;
            this.tvHmi.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvHmi_AfterSelect);
            // 
            // btnAddScreen, btnAddScene, btnRemove
            // 
            this.btnAddScreen.Location = new System.Drawing.Point(286, 146);
            this.btnAddScreen.Name = "btnAddScreen";
            this.btnAddScreen.Size = new System.Drawing.Size(75, 23);
            this.btnAddScreen.TabIndex = 7;
            this.btnAddScreen.Text = "Add screen";
            this.btnAddScreen.Click += new System.EventHandler(this.btnAddScreen_Click);
            this.btnAddScene.Location = new System.Drawing.Point(286, 175);
            this.btnAddScene.Name = "btnAddScene";
            this.btnAddScene.Size = new System.Drawing.Size(75, 23);
            this.btnAddScene.TabIndex = 8;
            this.btnAddScene.Text = "Add scene";
            this.btnAddScene.Click += new System.EventHandler(this.btnAddScene_Click);
            this.btnRemove.Location = new System.Drawing.Point(286, 204);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 9;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnReload, btnSave
            // 
            this.btnReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReload.Location = new System.Drawing.Point(3, 413);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(75, 23);
            this.btnReload.TabIndex = 10;
            this.btnReload.Text = "Reload";
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(286, 413);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panelRight: the selected screen or scene
            // 
            this.panelRight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRight.Controls.Add(this.sceneEditor);
            this.panelRight.Controls.Add(this.gbScreen);
            this.panelRight.Location = new System.Drawing.Point(370, 3);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(407, 436);
            // 
            // gbScreen: the selected screen's label and colours, stored by Save
            // 
            this.gbScreen.Controls.Add(this.lblScreenLabel);
            this.gbScreen.Controls.Add(this.tbScreenLabel);
            this.gbScreen.Controls.Add(this.lblForeground);
            this.gbScreen.Controls.Add(this.cpForeground);
            this.gbScreen.Controls.Add(this.lblBackground);
            this.gbScreen.Controls.Add(this.cpBackground);
            this.gbScreen.Controls.Add(this.lblText);
            this.gbScreen.Controls.Add(this.cpText);
            this.gbScreen.Location = new System.Drawing.Point(0, 0);
            this.gbScreen.Name = "gbScreen";
            this.gbScreen.Size = new System.Drawing.Size(250, 140);
            this.gbScreen.Text = "Screen";
            this.gbScreen.Visible = false;
            this.lblScreenLabel.AutoSize = true;
            this.lblScreenLabel.Location = new System.Drawing.Point(6, 22);
            this.lblScreenLabel.Name = "lblScreenLabel";
            this.lblScreenLabel.Text = "Label";
            this.tbScreenLabel.Location = new System.Drawing.Point(90, 19);
            this.tbScreenLabel.Name = "tbScreenLabel";
            this.tbScreenLabel.Size = new System.Drawing.Size(150, 20);
            this.lblForeground.AutoSize = true;
            this.lblForeground.Location = new System.Drawing.Point(6, 52);
            this.lblForeground.Name = "lblForeground";
            this.lblForeground.Text = "Foreground";
            this.cpForeground.Location = new System.Drawing.Point(90, 46);
            this.cpForeground.Name = "cpForeground";
            this.lblBackground.AutoSize = true;
            this.lblBackground.Location = new System.Drawing.Point(6, 82);
            this.lblBackground.Name = "lblBackground";
            this.lblBackground.Text = "Background";
            this.cpBackground.Location = new System.Drawing.Point(90, 76);
            this.cpBackground.Name = "cpBackground";
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(6, 112);
            this.lblText.Name = "lblText";
            this.lblText.Text = "Text";
            this.cpText.Location = new System.Drawing.Point(90, 106);
            this.cpText.Name = "cpText";
            // 
            // sceneEditor: the selected scene
            // 
            this.sceneEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sceneEditor.Name = "sceneEditor";
            this.sceneEditor.Visible = false;
            this.sceneEditor.SceneUpdated += new System.EventHandler(this.sceneEditor_SceneUpdated);
            // 
            // ControlHmi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.tbLabel);
            this.Controls.Add(this.lblIpAddress);
            this.Controls.Add(this.tbIpAddress);
            this.Controls.Add(this.lblBootScreen);
            this.Controls.Add(this.cbBootScreen);
            this.Controls.Add(this.lblListeners);
            this.Controls.Add(this.lbListeners);
            this.Controls.Add(this.btnAddListeners);
            this.Controls.Add(this.btnRemoveListener);
            this.Controls.Add(this.tvHmi);
            this.Controls.Add(this.btnAddScreen);
            this.Controls.Add(this.btnAddScene);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelRight);
            this.Name = "ControlHmi";
            this.Size = new System.Drawing.Size(780, 442);
            this.gbScreen.ResumeLayout(false);
            this.gbScreen.PerformLayout();
            this.panelRight.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.Label lblLabel;
        internal System.Windows.Forms.TextBox tbLabel;
        internal System.Windows.Forms.Label lblIpAddress;
        internal System.Windows.Forms.TextBox tbIpAddress;
        internal System.Windows.Forms.Label lblBootScreen;
        internal System.Windows.Forms.ComboBox cbBootScreen;
        internal System.Windows.Forms.Label lblListeners;
        internal System.Windows.Forms.ListBox lbListeners;
        internal System.Windows.Forms.Button btnAddListeners;
        internal System.Windows.Forms.Button btnRemoveListener;
        internal System.Windows.Forms.TreeView tvHmi;
        internal System.Windows.Forms.Button btnAddScreen;
        internal System.Windows.Forms.Button btnAddScene;
        internal System.Windows.Forms.Button btnRemove;
        internal System.Windows.Forms.Button btnReload;
        internal System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.Panel panelRight;
        internal System.Windows.Forms.GroupBox gbScreen;
        internal System.Windows.Forms.Label lblScreenLabel;
        internal System.Windows.Forms.TextBox tbScreenLabel;
        internal System.Windows.Forms.Label lblForeground;
        internal PEX2.Controls.ControlColorPicker cpForeground;
        internal System.Windows.Forms.Label lblBackground;
        internal PEX2.Controls.ControlColorPicker cpBackground;
        internal System.Windows.Forms.Label lblText;
        internal PEX2.Controls.ControlColorPicker cpText;
        internal PEX2.Controls.ControlScene sceneEditor;
    }
}
