namespace JaltaVik.PwmAI.Console
{
    partial class ServoParameterPad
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this._panelContent = new System.Windows.Forms.Panel();
            this._panelHeader = new System.Windows.Forms.Panel();
            this._lblServoVersion = new System.Windows.Forms.Label();
            this._lblServoType = new System.Windows.Forms.Label();
            this._panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelContent
            // 
            this._panelContent.AutoScroll = true;
            this._panelContent.BackColor = System.Drawing.SystemColors.Window;
            this._panelContent.Location = new System.Drawing.Point(0, 108);
            this._panelContent.Name = "_panelContent";
            this._panelContent.Size = new System.Drawing.Size(322, 244);
            this._panelContent.TabIndex = 4;
            this._panelContent.Visible = false;
            this._panelContent.Scroll += new System.Windows.Forms.ScrollEventHandler(this._panelContent_Scroll);
            this._panelContent.Resize += new System.EventHandler(this._panelContent_Resize);
            // 
            // _panelHeader
            // 
            this._panelHeader.BackColor = System.Drawing.SystemColors.Control;
            this._panelHeader.Controls.Add(this._lblServoVersion);
            this._panelHeader.Controls.Add(this._lblServoType);
            this._panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelHeader.Location = new System.Drawing.Point(0, 0);
            this._panelHeader.Name = "_panelHeader";
            this._panelHeader.Size = new System.Drawing.Size(385, 60);
            this._panelHeader.TabIndex = 5;
            // 
            // _lblServoVersion
            // 
            this._lblServoVersion.AutoSize = true;
            this._lblServoVersion.Location = new System.Drawing.Point(3, 33);
            this._lblServoVersion.Name = "_lblServoVersion";
            this._lblServoVersion.Size = new System.Drawing.Size(111, 18);
            this._lblServoVersion.TabIndex = 5;
            this._lblServoVersion.Text = "Servo Version:";
            // 
            // _lblServoType
            // 
            this._lblServoType.AutoSize = true;
            this._lblServoType.Location = new System.Drawing.Point(3, 6);
            this._lblServoType.Name = "_lblServoType";
            this._lblServoType.Size = new System.Drawing.Size(91, 18);
            this._lblServoType.TabIndex = 4;
            this._lblServoType.Text = "Servo Type:";
            // 
            // ServoParameterPad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._panelHeader);
            this.Controls.Add(this._panelContent);
            this.Name = "ServoParameterPad";
            this.Size = new System.Drawing.Size(385, 400);
            this.Resize += new System.EventHandler(this.ServoParameterPad_Resize);
            this._panelHeader.ResumeLayout(false);
            this._panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel _panelContent;
        private System.Windows.Forms.Panel _panelHeader;
        private System.Windows.Forms.Label _lblServoVersion;
        private System.Windows.Forms.Label _lblServoType;
    }
}
