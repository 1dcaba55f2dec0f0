namespace JaltaVik.PwmAI.Console
{
    partial class PwmAIConsoleView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PwmAIConsoleView));
            this._toolBarMain = new System.Windows.Forms.ToolStrip();
            this._btnStart = new System.Windows.Forms.ToolStripButton();
            this._btnStop = new System.Windows.Forms.ToolStripButton();
            this._separator001 = new System.Windows.Forms.ToolStripSeparator();
            this._btnNewProject = new System.Windows.Forms.ToolStripButton();
            this._btnOpenProject = new System.Windows.Forms.ToolStripButton();
            this._btnSaveProject = new System.Windows.Forms.ToolStripDropDownButton();
            this._mnuSaveProject = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuSaveProjectAs = new System.Windows.Forms.ToolStripMenuItem();
            this._txtProjectName = new System.Windows.Forms.ToolStripTextBox();
            this._tabControl = new System.Windows.Forms.TabControl();
            this._pageParameters = new System.Windows.Forms.TabPage();
            this._parameterSplitContainer = new System.Windows.Forms.SplitContainer();
            this._servoParameterPad = new ServoParameterPad();
            this._servoMotionControl = new ServoMotionControl();
            this._toolBarParameter = new System.Windows.Forms.ToolStrip();
            this._btnReadParameters = new System.Windows.Forms.ToolStripButton();
            this._btnWriteParameters = new System.Windows.Forms.ToolStripButton();
            this._separator101 = new System.Windows.Forms.ToolStripSeparator();
            this._btnFetchValuesFromRemote = new System.Windows.Forms.ToolStripButton();
            this._btnRestoreValues = new System.Windows.Forms.ToolStripButton();
            this._btnExpandParameters = new System.Windows.Forms.ToolStripButton();
            this._btnCollapseParameters = new System.Windows.Forms.ToolStripButton();
            this._separator102 = new System.Windows.Forms.ToolStripSeparator();
            this._btnControlMode = new System.Windows.Forms.ToolStripButton();
            this._pageDatabase = new System.Windows.Forms.TabPage();
            this._realTimeServoTimer = new System.Windows.Forms.Timer(this.components);
            this._toolBarMain.SuspendLayout();
            this._tabControl.SuspendLayout();
            this._pageParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._parameterSplitContainer)).BeginInit();
            this._parameterSplitContainer.Panel1.SuspendLayout();
            this._parameterSplitContainer.Panel2.SuspendLayout();
            this._parameterSplitContainer.SuspendLayout();
            this._toolBarParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // _toolBarMain
            // 
            this._toolBarMain.ImageScalingSize = new System.Drawing.Size(24, 24);
            this._toolBarMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btnStart,
            this._btnStop,
            this._separator001,
            this._btnNewProject,
            this._btnOpenProject,
            this._btnSaveProject,
            this._txtProjectName});
            this._toolBarMain.Location = new System.Drawing.Point(0, 0);
            this._toolBarMain.Name = "_toolBarMain";
            this._toolBarMain.Size = new System.Drawing.Size(800, 31);
            this._toolBarMain.TabIndex = 4;
            // 
            // _btnStart
            // 
            this._btnStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnStart.Image = ((System.Drawing.Image)(resources.GetObject("_btnStart.Image")));
            this._btnStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnStart.Name = "_btnStart";
            this._btnStart.Size = new System.Drawing.Size(28, 28);
            this._btnStart.Text = "Start Serial Port";
            this._btnStart.Click += new System.EventHandler(this._btnStart_Click);
            // 
            // _btnStop
            // 
            this._btnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnStop.Image = ((System.Drawing.Image)(resources.GetObject("_btnStop.Image")));
            this._btnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnStop.Name = "_btnStop";
            this._btnStop.Size = new System.Drawing.Size(28, 28);
            this._btnStop.Text = "Stop Serial Port";
            this._btnStop.Click += new System.EventHandler(this._btnStop_Click);
            // 
            // _separator001
            // 
            this._separator001.Name = "_separator001";
            this._separator001.Size = new System.Drawing.Size(6, 31);
            // 
            // _btnNewProject
            // 
            this._btnNewProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnNewProject.Image = ((System.Drawing.Image)(resources.GetObject("_btnNewProject.Image")));
            this._btnNewProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnNewProject.Name = "_btnNewProject";
            this._btnNewProject.Size = new System.Drawing.Size(28, 28);
            this._btnNewProject.Text = "New Project";
            this._btnNewProject.Click += new System.EventHandler(this._btnNewProject_Click);
            // 
            // _btnOpenProject
            // 
            this._btnOpenProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnOpenProject.Image = ((System.Drawing.Image)(resources.GetObject("_btnOpenProject.Image")));
            this._btnOpenProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnOpenProject.Name = "_btnOpenProject";
            this._btnOpenProject.Size = new System.Drawing.Size(28, 28);
            this._btnOpenProject.Text = "Open Project";
            this._btnOpenProject.Click += new System.EventHandler(this._btnOpenProject_Click);
            // 
            // _btnSaveProject
            // 
            this._btnSaveProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnSaveProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnuSaveProject,
            this._mnuSaveProjectAs});
            this._btnSaveProject.Image = ((System.Drawing.Image)(resources.GetObject("_btnSaveProject.Image")));
            this._btnSaveProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnSaveProject.Name = "_btnSaveProject";
            this._btnSaveProject.Size = new System.Drawing.Size(42, 28);
            this._btnSaveProject.Text = "Save Project";
            // 
            // _mnuSaveProject
            // 
            this._mnuSaveProject.Enabled = false;
            this._mnuSaveProject.Name = "_mnuSaveProject";
            this._mnuSaveProject.Size = new System.Drawing.Size(221, 30);
            this._mnuSaveProject.Text = "Save Project";
            this._mnuSaveProject.Click += new System.EventHandler(this._mnuSaveProject_Click);
            // 
            // _mnuSaveProjectAs
            // 
            this._mnuSaveProjectAs.Name = "_mnuSaveProjectAs";
            this._mnuSaveProjectAs.Size = new System.Drawing.Size(221, 30);
            this._mnuSaveProjectAs.Text = "Save Project As";
            this._mnuSaveProjectAs.Click += new System.EventHandler(this._mnuSaveProjectAs_Click);
            // 
            // _txtProjectName
            // 
            this._txtProjectName.HideSelection = false;
            this._txtProjectName.Name = "_txtProjectName";
            this._txtProjectName.ReadOnly = true;
            this._txtProjectName.Size = new System.Drawing.Size(400, 31);
            // 
            // _tabControl
            // 
            this._tabControl.Controls.Add(this._pageParameters);
            this._tabControl.Controls.Add(this._pageDatabase);
            this._tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabControl.Location = new System.Drawing.Point(0, 31);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(800, 369);
            this._tabControl.TabIndex = 5;
            // 
            // _pageParameters
            // 
            this._pageParameters.Controls.Add(this._parameterSplitContainer);
            this._pageParameters.Controls.Add(this._toolBarParameter);
            this._pageParameters.Location = new System.Drawing.Point(4, 28);
            this._pageParameters.Name = "_pageParameters";
            this._pageParameters.Padding = new System.Windows.Forms.Padding(3);
            this._pageParameters.Size = new System.Drawing.Size(792, 337);
            this._pageParameters.TabIndex = 0;
            this._pageParameters.Text = "Parameters";
            this._pageParameters.UseVisualStyleBackColor = true;
            // 
            // _parameterSplitContainer
            // 
            this._parameterSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._parameterSplitContainer.Location = new System.Drawing.Point(3, 34);
            this._parameterSplitContainer.Name = "_parameterSplitContainer";
            // 
            // _parameterSplitContainer.Panel1
            // 
            this._parameterSplitContainer.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this._parameterSplitContainer.Panel1.Controls.Add(this._servoParameterPad);
            // 
            // _parameterSplitContainer.Panel2
            // 
            this._parameterSplitContainer.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this._parameterSplitContainer.Panel2.Controls.Add(this._servoMotionControl);
            this._parameterSplitContainer.Size = new System.Drawing.Size(786, 300);
            this._parameterSplitContainer.SplitterDistance = 262;
            this._parameterSplitContainer.TabIndex = 2;
            // 
            // _servoParameterPad
            // 
            this._servoParameterPad.AutoScroll = true;
            this._servoParameterPad.BackColor = System.Drawing.SystemColors.Window;
            this._servoParameterPad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._servoParameterPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this._servoParameterPad.Location = new System.Drawing.Point(0, 0);
            this._servoParameterPad.Name = "_servoParameterPad";
            this._servoParameterPad.Size = new System.Drawing.Size(262, 300);
            this._servoParameterPad.TabIndex = 0;
            this._servoParameterPad.ValueChanged += new System.EventHandler<System.EventArgs>(this._servoParameterPad_ValueChanged);
            // 
            // _servoMotionControl
            // 
            this._servoMotionControl.BackColor = System.Drawing.SystemColors.Window;
            this._servoMotionControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._servoMotionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._servoMotionControl.Enabled = false;
            this._servoMotionControl.IsRealTime = false;
            this._servoMotionControl.Location = new System.Drawing.Point(0, 0);
            this._servoMotionControl.Name = "_servoMotionControl";
            this._servoMotionControl.Size = new System.Drawing.Size(520, 300);
            this._servoMotionControl.TabIndex = 2;
            // 
            // _toolBarParameter
            // 
            this._toolBarParameter.ImageScalingSize = new System.Drawing.Size(24, 24);
            this._toolBarParameter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btnReadParameters,
            this._btnWriteParameters,
            this._separator101,
            this._btnFetchValuesFromRemote,
            this._btnRestoreValues,
            this._btnExpandParameters,
            this._btnCollapseParameters,
            this._separator102,
            this._btnControlMode});
            this._toolBarParameter.Location = new System.Drawing.Point(3, 3);
            this._toolBarParameter.Name = "_toolBarParameter";
            this._toolBarParameter.Size = new System.Drawing.Size(786, 31);
            this._toolBarParameter.TabIndex = 1;
            // 
            // _btnReadParameters
            // 
            this._btnReadParameters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnReadParameters.Image = ((System.Drawing.Image)(resources.GetObject("_btnReadParameters.Image")));
            this._btnReadParameters.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnReadParameters.Name = "_btnReadParameters";
            this._btnReadParameters.Size = new System.Drawing.Size(28, 28);
            this._btnReadParameters.Text = "Read Servo Parameters";
            this._btnReadParameters.Click += new System.EventHandler(this._btnReadParameters_Click);
            // 
            // _btnWriteParameters
            // 
            this._btnWriteParameters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnWriteParameters.Enabled = false;
            this._btnWriteParameters.Image = ((System.Drawing.Image)(resources.GetObject("_btnWriteParameters.Image")));
            this._btnWriteParameters.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnWriteParameters.Name = "_btnWriteParameters";
            this._btnWriteParameters.Size = new System.Drawing.Size(28, 28);
            this._btnWriteParameters.Text = "Write Servo Parameters";
            this._btnWriteParameters.Click += new System.EventHandler(this._btnWriteParameters_Click);
            // 
            // _separator101
            // 
            this._separator101.Name = "_separator101";
            this._separator101.Size = new System.Drawing.Size(6, 31);
            // 
            // _btnFetchValuesFromRemote
            // 
            this._btnFetchValuesFromRemote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnFetchValuesFromRemote.Enabled = false;
            this._btnFetchValuesFromRemote.Image = ((System.Drawing.Image)(resources.GetObject("_btnFetchValuesFromRemote.Image")));
            this._btnFetchValuesFromRemote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnFetchValuesFromRemote.Name = "_btnFetchValuesFromRemote";
            this._btnFetchValuesFromRemote.Size = new System.Drawing.Size(28, 28);
            this._btnFetchValuesFromRemote.Text = "Fetch Values From Remote";
            this._btnFetchValuesFromRemote.Click += new System.EventHandler(this._btnFetchValuesFromRemote_Click);
            // 
            // _btnRestoreValues
            // 
            this._btnRestoreValues.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnRestoreValues.Image = ((System.Drawing.Image)(resources.GetObject("_btnRestoreValues.Image")));
            this._btnRestoreValues.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnRestoreValues.Name = "_btnRestoreValues";
            this._btnRestoreValues.Size = new System.Drawing.Size(28, 28);
            this._btnRestoreValues.Text = "Restore Values";
            this._btnRestoreValues.Click += new System.EventHandler(this._btnRestoreValues_Click);
            // 
            // _btnExpandParameters
            // 
            this._btnExpandParameters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnExpandParameters.Image = ((System.Drawing.Image)(resources.GetObject("_btnExpandParameters.Image")));
            this._btnExpandParameters.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnExpandParameters.Name = "_btnExpandParameters";
            this._btnExpandParameters.Size = new System.Drawing.Size(28, 28);
            this._btnExpandParameters.Text = "Expand Parameters";
            this._btnExpandParameters.Click += new System.EventHandler(this._btnExpandParameters_Click);
            // 
            // _btnCollapseParameters
            // 
            this._btnCollapseParameters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnCollapseParameters.Image = ((System.Drawing.Image)(resources.GetObject("_btnCollapseParameters.Image")));
            this._btnCollapseParameters.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnCollapseParameters.Name = "_btnCollapseParameters";
            this._btnCollapseParameters.Size = new System.Drawing.Size(28, 28);
            this._btnCollapseParameters.Text = "Collapse Parameters";
            this._btnCollapseParameters.Click += new System.EventHandler(this._btnCollapseParameters_Click);
            // 
            // _separator102
            // 
            this._separator102.Name = "_separator102";
            this._separator102.Size = new System.Drawing.Size(6, 31);
            // 
            // _btnControlMode
            // 
            this._btnControlMode.CheckOnClick = true;
            this._btnControlMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnControlMode.Enabled = false;
            this._btnControlMode.Image = ((System.Drawing.Image)(resources.GetObject("_btnControlMode.Image")));
            this._btnControlMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnControlMode.Name = "_btnControlMode";
            this._btnControlMode.Size = new System.Drawing.Size(28, 28);
            this._btnControlMode.Text = "Control Mode";
            this._btnControlMode.Click += new System.EventHandler(this._btnControlMode_Click);
            // 
            // _pageDatabase
            // 
            this._pageDatabase.Location = new System.Drawing.Point(4, 28);
            this._pageDatabase.Name = "_pageDatabase";
            this._pageDatabase.Padding = new System.Windows.Forms.Padding(3);
            this._pageDatabase.Size = new System.Drawing.Size(792, 337);
            this._pageDatabase.TabIndex = 1;
            this._pageDatabase.Text = "Database";
            this._pageDatabase.UseVisualStyleBackColor = true;
            // 
            // _realTimeServoTimer
            // 
            this._realTimeServoTimer.Interval = 60;
            this._realTimeServoTimer.Tick += new System.EventHandler(this._realTimeServoTimer_Tick);
            // 
            // PwmAIConsoleView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._tabControl);
            this.Controls.Add(this._toolBarMain);
            this.Name = "PwmAIConsoleView";
            this.Size = new System.Drawing.Size(800, 400);
            this._toolBarMain.ResumeLayout(false);
            this._toolBarMain.PerformLayout();
            this._tabControl.ResumeLayout(false);
            this._pageParameters.ResumeLayout(false);
            this._pageParameters.PerformLayout();
            this._parameterSplitContainer.Panel1.ResumeLayout(false);
            this._parameterSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._parameterSplitContainer)).EndInit();
            this._parameterSplitContainer.ResumeLayout(false);
            this._toolBarParameter.ResumeLayout(false);
            this._toolBarParameter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip _toolBarMain;
        private System.Windows.Forms.ToolStripButton _btnStart;
        private System.Windows.Forms.ToolStripButton _btnStop;
        private System.Windows.Forms.ToolStripSeparator _separator001;
        private System.Windows.Forms.ToolStripButton _btnNewProject;
        private System.Windows.Forms.ToolStripButton _btnOpenProject;
        private System.Windows.Forms.ToolStripDropDownButton _btnSaveProject;
        private System.Windows.Forms.ToolStripMenuItem _mnuSaveProject;
        private System.Windows.Forms.ToolStripMenuItem _mnuSaveProjectAs;
        private System.Windows.Forms.ToolStripTextBox _txtProjectName;
        private System.Windows.Forms.TabControl _tabControl;
        private System.Windows.Forms.TabPage _pageParameters;
        private System.Windows.Forms.TabPage _pageDatabase;
        private System.Windows.Forms.SplitContainer _parameterSplitContainer;
        private System.Windows.Forms.ToolStrip _toolBarParameter;
        private ServoParameterPad _servoParameterPad;
        private System.Windows.Forms.ToolStripButton _btnReadParameters;
        private System.Windows.Forms.ToolStripButton _btnWriteParameters;
        private System.Windows.Forms.ToolStripSeparator _separator101;
        private System.Windows.Forms.ToolStripButton _btnFetchValuesFromRemote;
        private System.Windows.Forms.ToolStripButton _btnRestoreValues;
        private System.Windows.Forms.ToolStripSeparator _separator102;
        private System.Windows.Forms.ToolStripButton _btnControlMode;
        private System.Windows.Forms.Timer _realTimeServoTimer;
        private ServoMotionControl _servoMotionControl;
        private System.Windows.Forms.ToolStripButton _btnExpandParameters;
        private System.Windows.Forms.ToolStripButton _btnCollapseParameters;
    }
}
