namespace JaltaVik.PwmAI.Console
{
    partial class ServoMotionControl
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.AGaugeRange aGaugeRange1 = new System.Windows.Forms.AGaugeRange();
            this._groupBoxPulseCommand = new System.Windows.Forms.GroupBox();
            this._panelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._numAngleMax = new System.Windows.Forms.NumericUpDown();
            this._numAngleMin = new System.Windows.Forms.NumericUpDown();
            this._lblAngle = new System.Windows.Forms.Label();
            this._txtAngle = new System.Windows.Forms.TextBox();
            this._lblAngleMin = new System.Windows.Forms.Label();
            this._lblAngleMax = new System.Windows.Forms.Label();
            this._servoGauge = new System.Windows.Forms.AGauge();
            this._groupBoxRawPosition = new System.Windows.Forms.GroupBox();
            this._rdoPulseCommand = new System.Windows.Forms.RadioButton();
            this._rdoRawPosition = new System.Windows.Forms.RadioButton();
            this._groupBoxPulseCommand.SuspendLayout();
            this._panelPulse = new System.Windows.Forms.TableLayoutPanel();
            this._trackBarPulse = new ColorSlider.ColorSlider();
            this._txtMinPulse = new System.Windows.Forms.TextBox();
            this._numPulse = new System.Windows.Forms.NumericUpDown();
            this._txtMaxPulse = new System.Windows.Forms.TextBox();
            this._lblPulseMin = new System.Windows.Forms.Label();
            this._lblPulseMax = new System.Windows.Forms.Label();
            this._lblPulse = new System.Windows.Forms.Label();
            this._panelMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numAngleMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numAngleMin)).BeginInit();
            this._groupBoxRawPosition.SuspendLayout();
            this._panelPosition = new System.Windows.Forms.TableLayoutPanel();
            this._trackBarPosition = new ColorSlider.ColorSlider();
            this._txtMinPosition = new System.Windows.Forms.TextBox();
            this._numPosition = new System.Windows.Forms.NumericUpDown();
            this._txtMaxPosition = new System.Windows.Forms.TextBox();
            this._lblPositionMin = new System.Windows.Forms.Label();
            this._lblPositionMax = new System.Windows.Forms.Label();
            this._lblPosition = new System.Windows.Forms.Label();
            this._panelPulse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numPulse)).BeginInit();
            this._panelPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numPosition)).BeginInit();
            this.SuspendLayout();
            // 
            // _groupBoxPulseCommand
            // 
            this._groupBoxPulseCommand.Controls.Add(this._panelPulse);
            this._groupBoxPulseCommand.Dock = System.Windows.Forms.DockStyle.Fill;
            this._groupBoxPulseCommand.Location = new System.Drawing.Point(33, 224);
            this._groupBoxPulseCommand.Name = "_groupBoxPulseCommand";
            this._groupBoxPulseCommand.Size = new System.Drawing.Size(944, 144);
            this._groupBoxPulseCommand.TabIndex = 0;
            this._groupBoxPulseCommand.TabStop = false;
            this._groupBoxPulseCommand.Text = "Pulse command";
            // 
            // _panelMain
            // 
            this._panelMain.ColumnCount = 2;
            this._panelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this._panelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._panelMain.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this._panelMain.Controls.Add(this._groupBoxPulseCommand, 1, 1);
            this._panelMain.Controls.Add(this._groupBoxRawPosition, 1, 2);
            this._panelMain.Controls.Add(this._rdoPulseCommand, 0, 1);
            this._panelMain.Controls.Add(this._rdoRawPosition, 0, 2);
            this._panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelMain.Location = new System.Drawing.Point(0, 0);
            this._panelMain.Name = "_panelMain";
            this._panelMain.RowCount = 3;
            this._panelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._panelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this._panelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this._panelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._panelMain.Size = new System.Drawing.Size(980, 521);
            this._panelMain.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this._panelMain.SetColumnSpan(this.tableLayoutPanel1, 2);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.Controls.Add(this._numAngleMax, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this._numAngleMin, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._lblAngle, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this._txtAngle, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this._lblAngleMin, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._lblAngleMax, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this._servoGauge, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(974, 215);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // _numAngleMax
            // 
            this._numAngleMax.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._numAngleMax.Location = new System.Drawing.Point(891, 180);
            this._numAngleMax.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this._numAngleMax.Name = "_numAngleMax";
            this._numAngleMax.Size = new System.Drawing.Size(80, 29);
            this._numAngleMax.TabIndex = 17;
            this._numAngleMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._numAngleMax.Value = new decimal(new int[] {
            95,
            0,
            0,
            0});
            this._numAngleMax.ValueChanged += new System.EventHandler(this._numAngleMax_ValueChanged);
            // 
            // _numAngleMin
            // 
            this._numAngleMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._numAngleMin.Location = new System.Drawing.Point(3, 180);
            this._numAngleMin.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._numAngleMin.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this._numAngleMin.Name = "_numAngleMin";
            this._numAngleMin.Size = new System.Drawing.Size(80, 29);
            this._numAngleMin.TabIndex = 16;
            this._numAngleMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._numAngleMin.Value = new decimal(new int[] {
            95,
            0,
            0,
            -2147483648});
            this._numAngleMin.ValueChanged += new System.EventHandler(this._numAngleMin_ValueChanged);
            // 
            // _lblAngle
            // 
            this._lblAngle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._lblAngle.AutoSize = true;
            this._lblAngle.Location = new System.Drawing.Point(449, 151);
            this._lblAngle.Name = "_lblAngle";
            this._lblAngle.Size = new System.Drawing.Size(74, 18);
            this._lblAngle.TabIndex = 15;
            this._lblAngle.Text = "Degree(°)";
            // 
            // _txtAngle
            // 
            this._txtAngle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._txtAngle.Location = new System.Drawing.Point(456, 180);
            this._txtAngle.Name = "_txtAngle";
            this._txtAngle.ReadOnly = true;
            this._txtAngle.Size = new System.Drawing.Size(60, 29);
            this._txtAngle.TabIndex = 14;
            this._txtAngle.Text = "N/A";
            this._txtAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblAngleMin
            // 
            this._lblAngleMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._lblAngleMin.AutoSize = true;
            this._lblAngleMin.Location = new System.Drawing.Point(3, 151);
            this._lblAngleMin.Name = "_lblAngleMin";
            this._lblAngleMin.Size = new System.Drawing.Size(40, 18);
            this._lblAngleMin.TabIndex = 10;
            this._lblAngleMin.Text = "Min.";
            // 
            // _lblAngleMax
            // 
            this._lblAngleMax.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._lblAngleMax.AutoSize = true;
            this._lblAngleMax.Location = new System.Drawing.Point(928, 151);
            this._lblAngleMax.Name = "_lblAngleMax";
            this._lblAngleMax.Size = new System.Drawing.Size(43, 18);
            this._lblAngleMax.TabIndex = 11;
            this._lblAngleMax.Text = "Max.";
            // 
            // _servoGauge
            // 
            this._servoGauge.BaseArcColor = System.Drawing.SystemColors.WindowFrame;
            this._servoGauge.BaseArcRadius = 80;
            this._servoGauge.BaseArcStart = 175;
            this._servoGauge.BaseArcSweep = 190;
            this._servoGauge.BaseArcWidth = 2;
            this._servoGauge.Center = new System.Drawing.Point(120, 120);
            this.tableLayoutPanel1.SetColumnSpan(this._servoGauge, 3);
            this._servoGauge.Dock = System.Windows.Forms.DockStyle.Fill;
            this._servoGauge.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            aGaugeRange1.Color = System.Drawing.SystemColors.ActiveCaption;
            aGaugeRange1.EndValue = 95F;
            aGaugeRange1.InnerRadius = 1;
            aGaugeRange1.InRange = true;
            aGaugeRange1.Name = "ServoRange";
            aGaugeRange1.OuterRadius = 80;
            aGaugeRange1.StartValue = -95F;
            this._servoGauge.GaugeRanges.Add(aGaugeRange1);
            this._servoGauge.Location = new System.Drawing.Point(3, 3);
            this._servoGauge.MaxValue = 95F;
            this._servoGauge.MinValue = -95F;
            this._servoGauge.Name = "_servoGauge";
            this._servoGauge.NeedleColor1 = System.Windows.Forms.AGaugeNeedleColor.Red;
            this._servoGauge.NeedleColor2 = System.Drawing.SystemColors.WindowFrame;
            this._servoGauge.NeedleRadius = 90;
            this._servoGauge.NeedleType = System.Windows.Forms.NeedleType.Simple;
            this._servoGauge.NeedleWidth = 2;
            this._servoGauge.ScaleLinesInterColor = System.Drawing.Color.Black;
            this._servoGauge.ScaleLinesInterInnerRadius = 73;
            this._servoGauge.ScaleLinesInterOuterRadius = 80;
            this._servoGauge.ScaleLinesInterWidth = 1;
            this._servoGauge.ScaleLinesMajorColor = System.Drawing.Color.Black;
            this._servoGauge.ScaleLinesMajorInnerRadius = 70;
            this._servoGauge.ScaleLinesMajorOuterRadius = 80;
            this._servoGauge.ScaleLinesMajorStepValue = 10F;
            this._servoGauge.ScaleLinesMajorWidth = 2;
            this._servoGauge.ScaleLinesMinorColor = System.Drawing.SystemColors.WindowFrame;
            this._servoGauge.ScaleLinesMinorInnerRadius = 75;
            this._servoGauge.ScaleLinesMinorOuterRadius = 80;
            this._servoGauge.ScaleLinesMinorTicks = 9;
            this._servoGauge.ScaleLinesMinorWidth = 1;
            this._servoGauge.ScaleNumbersColor = System.Drawing.SystemColors.WindowText;
            this._servoGauge.ScaleNumbersFormat = null;
            this._servoGauge.ScaleNumbersRadius = 98;
            this._servoGauge.ScaleNumbersRotation = 0;
            this._servoGauge.ScaleNumbersStartScaleLine = 0;
            this._servoGauge.ScaleNumbersStepScaleLines = 1;
            this._servoGauge.Size = new System.Drawing.Size(968, 139);
            this._servoGauge.TabIndex = 13;
            this._servoGauge.Value = 0F;
            // 
            // _groupBoxRawPosition
            // 
            this._groupBoxRawPosition.Controls.Add(this._panelPosition);
            this._groupBoxRawPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this._groupBoxRawPosition.Enabled = false;
            this._groupBoxRawPosition.Location = new System.Drawing.Point(33, 374);
            this._groupBoxRawPosition.Name = "_groupBoxRawPosition";
            this._groupBoxRawPosition.Size = new System.Drawing.Size(944, 144);
            this._groupBoxRawPosition.TabIndex = 1;
            this._groupBoxRawPosition.TabStop = false;
            this._groupBoxRawPosition.Text = "Raw Position";
            // 
            // _rdoPulseCommand
            // 
            this._rdoPulseCommand.AutoSize = true;
            this._rdoPulseCommand.Checked = true;
            this._rdoPulseCommand.Location = new System.Drawing.Point(3, 224);
            this._rdoPulseCommand.Name = "_rdoPulseCommand";
            this._rdoPulseCommand.Size = new System.Drawing.Size(24, 22);
            this._rdoPulseCommand.TabIndex = 2;
            this._rdoPulseCommand.TabStop = true;
            this._rdoPulseCommand.Text = "radioButton1";
            this._rdoPulseCommand.UseVisualStyleBackColor = true;
            this._rdoPulseCommand.CheckedChanged += new System.EventHandler(this._rdoPulseCommand_CheckedChanged);
            // 
            // _rdoRawPosition
            // 
            this._rdoRawPosition.AutoSize = true;
            this._rdoRawPosition.Location = new System.Drawing.Point(3, 374);
            this._rdoRawPosition.Name = "_rdoRawPosition";
            this._rdoRawPosition.Size = new System.Drawing.Size(24, 22);
            this._rdoRawPosition.TabIndex = 3;
            this._rdoRawPosition.Text = "radioButton2";
            this._rdoRawPosition.UseVisualStyleBackColor = true;
            this._rdoRawPosition.CheckedChanged += new System.EventHandler(this._rdoRawPosition_CheckedChanged);
            // 
            // _panelPulse
            // 
            this._panelPulse.ColumnCount = 3;
            this._panelPulse.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this._panelPulse.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this._panelPulse.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this._panelPulse.Controls.Add(this._trackBarPulse, 0, 2);
            this._panelPulse.Controls.Add(this._txtMinPulse, 0, 1);
            this._panelPulse.Controls.Add(this._numPulse, 1, 1);
            this._panelPulse.Controls.Add(this._txtMaxPulse, 2, 1);
            this._panelPulse.Controls.Add(this._lblPulseMin, 0, 0);
            this._panelPulse.Controls.Add(this._lblPulseMax, 2, 0);
            this._panelPulse.Controls.Add(this._lblPulse, 1, 0);
            this._panelPulse.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelPulse.Location = new System.Drawing.Point(3, 25);
            this._panelPulse.Name = "_panelPulse";
            this._panelPulse.RowCount = 3;
            this._panelPulse.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this._panelPulse.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this._panelPulse.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._panelPulse.Size = new System.Drawing.Size(938, 116);
            this._panelPulse.TabIndex = 10;
            // 
            // _trackBarPulse
            // 
            this._trackBarPulse.BackColor = System.Drawing.Color.Transparent;
            this._trackBarPulse.BarInnerColor = System.Drawing.SystemColors.Control;
            this._trackBarPulse.BarPenColorBottom = System.Drawing.SystemColors.ControlDark;
            this._trackBarPulse.BarPenColorTop = System.Drawing.SystemColors.ControlDarkDark;
            this._trackBarPulse.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this._panelPulse.SetColumnSpan(this._trackBarPulse, 3);
            this._trackBarPulse.Dock = System.Windows.Forms.DockStyle.Fill;
            this._trackBarPulse.ElapsedInnerColor = System.Drawing.SystemColors.HotTrack;
            this._trackBarPulse.ElapsedPenColorBottom = System.Drawing.SystemColors.ControlDarkDark;
            this._trackBarPulse.ElapsedPenColorTop = System.Drawing.SystemColors.ControlDark;
            this._trackBarPulse.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._trackBarPulse.ForeColor = System.Drawing.SystemColors.WindowText;
            this._trackBarPulse.LargeChange = ((uint)(5u));
            this._trackBarPulse.Location = new System.Drawing.Point(3, 73);
            this._trackBarPulse.Name = "_trackBarPulse";
            this._trackBarPulse.ScaleDivisions = 10;
            this._trackBarPulse.ScaleSubDivisions = 5;
            this._trackBarPulse.ShowDivisionsText = false;
            this._trackBarPulse.ShowSmallScale = false;
            this._trackBarPulse.Size = new System.Drawing.Size(932, 40);
            this._trackBarPulse.SmallChange = ((uint)(1u));
            this._trackBarPulse.TabIndex = 13;
            this._trackBarPulse.ThumbInnerColor = System.Drawing.SystemColors.ControlDark;
            this._trackBarPulse.ThumbOuterColor = System.Drawing.SystemColors.ControlLightLight;
            this._trackBarPulse.ThumbPenColor = System.Drawing.SystemColors.ControlDarkDark;
            this._trackBarPulse.ThumbRoundRectSize = new System.Drawing.Size(4, 4);
            this._trackBarPulse.ThumbSize = new System.Drawing.Size(10, 24);
            this._trackBarPulse.TickAdd = 0F;
            this._trackBarPulse.TickColor = System.Drawing.SystemColors.WindowText;
            this._trackBarPulse.TickDivide = 0F;
            this._trackBarPulse.TickStyle = System.Windows.Forms.TickStyle.None;
            this._trackBarPulse.Value = 0;
            this._trackBarPulse.ValueChanged += new System.EventHandler(this._trackBarPulse_ValueChanged);
            this._trackBarPulse.MouseDown += new System.Windows.Forms.MouseEventHandler(this._trackBarPulse_MouseDown);
            this._trackBarPulse.MouseUp += new System.Windows.Forms.MouseEventHandler(this._trackBarPulse_MouseUp);
            // 
            // _txtMinPulse
            // 
            this._txtMinPulse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._txtMinPulse.Location = new System.Drawing.Point(3, 35);
            this._txtMinPulse.Name = "_txtMinPulse";
            this._txtMinPulse.ReadOnly = true;
            this._txtMinPulse.Size = new System.Drawing.Size(60, 29);
            this._txtMinPulse.TabIndex = 7;
            this._txtMinPulse.Text = "N/A";
            this._txtMinPulse.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _numPulse
            // 
            this._numPulse.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._numPulse.Location = new System.Drawing.Point(428, 35);
            this._numPulse.Name = "_numPulse";
            this._numPulse.Size = new System.Drawing.Size(80, 29);
            this._numPulse.TabIndex = 9;
            this._numPulse.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._numPulse.ValueChanged += new System.EventHandler(this._numPulse_ValueChanged);
            this._numPulse.Enter += new System.EventHandler(this._numPulse_Enter);
            this._numPulse.Leave += new System.EventHandler(this._numPulse_Leave);
            this._numPulse.MouseDown += new System.Windows.Forms.MouseEventHandler(this._numPulse_MouseDown);
            this._numPulse.MouseUp += new System.Windows.Forms.MouseEventHandler(this._numPulse_MouseUp);
            // 
            // _txtMaxPulse
            // 
            this._txtMaxPulse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._txtMaxPulse.Location = new System.Drawing.Point(875, 35);
            this._txtMaxPulse.Name = "_txtMaxPulse";
            this._txtMaxPulse.ReadOnly = true;
            this._txtMaxPulse.Size = new System.Drawing.Size(60, 29);
            this._txtMaxPulse.TabIndex = 8;
            this._txtMaxPulse.Text = "N/A";
            this._txtMaxPulse.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblPulseMin
            // 
            this._lblPulseMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._lblPulseMin.AutoSize = true;
            this._lblPulseMin.Location = new System.Drawing.Point(3, 6);
            this._lblPulseMin.Name = "_lblPulseMin";
            this._lblPulseMin.Size = new System.Drawing.Size(40, 18);
            this._lblPulseMin.TabIndex = 10;
            this._lblPulseMin.Text = "Min.";
            // 
            // _lblPulseMax
            // 
            this._lblPulseMax.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._lblPulseMax.AutoSize = true;
            this._lblPulseMax.Location = new System.Drawing.Point(892, 6);
            this._lblPulseMax.Name = "_lblPulseMax";
            this._lblPulseMax.Size = new System.Drawing.Size(43, 18);
            this._lblPulseMax.TabIndex = 11;
            this._lblPulseMax.Text = "Max.";
            // 
            // _lblPulse
            // 
            this._lblPulse.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._lblPulse.AutoSize = true;
            this._lblPulse.Location = new System.Drawing.Point(409, 6);
            this._lblPulse.Name = "_lblPulse";
            this._lblPulse.Size = new System.Drawing.Size(119, 18);
            this._lblPulse.TabIndex = 12;
            this._lblPulse.Text = "Pulse Width(us)";
            // 
            // _panelPosition
            // 
            this._panelPosition.ColumnCount = 3;
            this._panelPosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this._panelPosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this._panelPosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this._panelPosition.Controls.Add(this._trackBarPosition, 0, 2);
            this._panelPosition.Controls.Add(this._txtMinPosition, 0, 1);
            this._panelPosition.Controls.Add(this._numPosition, 1, 1);
            this._panelPosition.Controls.Add(this._txtMaxPosition, 2, 1);
            this._panelPosition.Controls.Add(this._lblPositionMin, 0, 0);
            this._panelPosition.Controls.Add(this._lblPositionMax, 2, 0);
            this._panelPosition.Controls.Add(this._lblPosition, 1, 0);
            this._panelPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelPosition.Location = new System.Drawing.Point(3, 25);
            this._panelPosition.Name = "_panelPosition";
            this._panelPosition.RowCount = 3;
            this._panelPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this._panelPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this._panelPosition.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._panelPosition.Size = new System.Drawing.Size(938, 116);
            this._panelPosition.TabIndex = 11;
            // 
            // _trackBarPosition
            // 
            this._trackBarPosition.BackColor = System.Drawing.Color.Transparent;
            this._trackBarPosition.BarInnerColor = System.Drawing.SystemColors.Control;
            this._trackBarPosition.BarPenColorBottom = System.Drawing.SystemColors.ControlDark;
            this._trackBarPosition.BarPenColorTop = System.Drawing.SystemColors.ControlDarkDark;
            this._trackBarPosition.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this._panelPosition.SetColumnSpan(this._trackBarPosition, 3);
            this._trackBarPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this._trackBarPosition.ElapsedInnerColor = System.Drawing.SystemColors.HotTrack;
            this._trackBarPosition.ElapsedPenColorBottom = System.Drawing.SystemColors.ControlDarkDark;
            this._trackBarPosition.ElapsedPenColorTop = System.Drawing.SystemColors.ControlDark;
            this._trackBarPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._trackBarPosition.ForeColor = System.Drawing.SystemColors.WindowText;
            this._trackBarPosition.LargeChange = ((uint)(5u));
            this._trackBarPosition.Location = new System.Drawing.Point(3, 73);
            this._trackBarPosition.Name = "_trackBarPosition";
            this._trackBarPosition.ScaleDivisions = 10;
            this._trackBarPosition.ScaleSubDivisions = 5;
            this._trackBarPosition.ShowDivisionsText = false;
            this._trackBarPosition.ShowSmallScale = false;
            this._trackBarPosition.Size = new System.Drawing.Size(932, 40);
            this._trackBarPosition.SmallChange = ((uint)(1u));
            this._trackBarPosition.TabIndex = 13;
            this._trackBarPosition.ThumbInnerColor = System.Drawing.SystemColors.ControlDark;
            this._trackBarPosition.ThumbOuterColor = System.Drawing.SystemColors.ControlLightLight;
            this._trackBarPosition.ThumbPenColor = System.Drawing.SystemColors.ControlDarkDark;
            this._trackBarPosition.ThumbRoundRectSize = new System.Drawing.Size(4, 4);
            this._trackBarPosition.ThumbSize = new System.Drawing.Size(10, 24);
            this._trackBarPosition.TickAdd = 0F;
            this._trackBarPosition.TickColor = System.Drawing.SystemColors.WindowText;
            this._trackBarPosition.TickDivide = 0F;
            this._trackBarPosition.TickStyle = System.Windows.Forms.TickStyle.None;
            this._trackBarPosition.Value = 0;
            this._trackBarPosition.ValueChanged += new System.EventHandler(this._trackBarPosition_ValueChanged);
            this._trackBarPosition.MouseDown += new System.Windows.Forms.MouseEventHandler(this._trackBarPosition_MouseDown);
            this._trackBarPosition.MouseUp += new System.Windows.Forms.MouseEventHandler(this._trackBarPosition_MouseUp);
            // 
            // _txtMinPosition
            // 
            this._txtMinPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._txtMinPosition.Location = new System.Drawing.Point(3, 35);
            this._txtMinPosition.Name = "_txtMinPosition";
            this._txtMinPosition.ReadOnly = true;
            this._txtMinPosition.Size = new System.Drawing.Size(54, 29);
            this._txtMinPosition.TabIndex = 7;
            this._txtMinPosition.Text = "N/A";
            this._txtMinPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _numPosition
            // 
            this._numPosition.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._numPosition.Location = new System.Drawing.Point(428, 35);
            this._numPosition.Name = "_numPosition";
            this._numPosition.Size = new System.Drawing.Size(80, 29);
            this._numPosition.TabIndex = 9;
            this._numPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._numPosition.ValueChanged += new System.EventHandler(this._numPosition_ValueChanged);
            this._numPosition.Enter += new System.EventHandler(this._numPosition_Enter);
            this._numPosition.Leave += new System.EventHandler(this._numPosition_Leave);
            this._numPosition.MouseDown += new System.Windows.Forms.MouseEventHandler(this._numPosition_MouseDown);
            this._numPosition.MouseUp += new System.Windows.Forms.MouseEventHandler(this._numPosition_MouseUp);
            // 
            // _txtMaxPosition
            // 
            this._txtMaxPosition.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._txtMaxPosition.Location = new System.Drawing.Point(881, 35);
            this._txtMaxPosition.Name = "_txtMaxPosition";
            this._txtMaxPosition.ReadOnly = true;
            this._txtMaxPosition.Size = new System.Drawing.Size(54, 29);
            this._txtMaxPosition.TabIndex = 8;
            this._txtMaxPosition.Text = "N/A";
            this._txtMaxPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblPositionMin
            // 
            this._lblPositionMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._lblPositionMin.AutoSize = true;
            this._lblPositionMin.Location = new System.Drawing.Point(3, 6);
            this._lblPositionMin.Name = "_lblPositionMin";
            this._lblPositionMin.Size = new System.Drawing.Size(40, 18);
            this._lblPositionMin.TabIndex = 10;
            this._lblPositionMin.Text = "Min.";
            // 
            // _lblPositionMax
            // 
            this._lblPositionMax.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._lblPositionMax.AutoSize = true;
            this._lblPositionMax.Location = new System.Drawing.Point(892, 6);
            this._lblPositionMax.Name = "_lblPositionMax";
            this._lblPositionMax.Size = new System.Drawing.Size(43, 18);
            this._lblPositionMax.TabIndex = 11;
            this._lblPositionMax.Text = "Max.";
            // 
            // _lblPosition
            // 
            this._lblPosition.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._lblPosition.AutoSize = true;
            this._lblPosition.Location = new System.Drawing.Point(424, 6);
            this._lblPosition.Name = "_lblPosition";
            this._lblPosition.Size = new System.Drawing.Size(89, 18);
            this._lblPosition.TabIndex = 12;
            this._lblPosition.Text = "ADC Value";
            // 
            // ServoMotionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this._panelMain);
            this.Name = "ServoMotionControl";
            this.Size = new System.Drawing.Size(980, 521);
            this.EnabledChanged += new System.EventHandler(this.ServoMotionControl_EnabledChanged);
            this.Resize += new System.EventHandler(this.ServoMotionControl_Resize);
            this._groupBoxPulseCommand.ResumeLayout(false);
            this._panelPulse.ResumeLayout(false);
            this._panelPulse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numPulse)).EndInit();
            this._panelMain.ResumeLayout(false);
            this._panelMain.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numAngleMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numAngleMin)).EndInit();
            this._groupBoxRawPosition.ResumeLayout(false);
            this._panelPosition.ResumeLayout(false);
            this._panelPosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numPosition)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox _groupBoxPulseCommand;
        private System.Windows.Forms.TableLayoutPanel _panelMain;
        private System.Windows.Forms.GroupBox _groupBoxRawPosition;
        private System.Windows.Forms.RadioButton _rdoPulseCommand;
        private System.Windows.Forms.RadioButton _rdoRawPosition;
        private System.Windows.Forms.NumericUpDown _numPulse;
        private System.Windows.Forms.TextBox _txtMaxPulse;
        private System.Windows.Forms.TextBox _txtMinPulse;
        private System.Windows.Forms.TableLayoutPanel _panelPulse;
        private System.Windows.Forms.Label _lblPulseMin;
        private System.Windows.Forms.Label _lblPulseMax;
        private System.Windows.Forms.Label _lblPulse;

        private System.Windows.Forms.TableLayoutPanel _panelPosition;
        private System.Windows.Forms.TextBox _txtMinPosition;
        private System.Windows.Forms.NumericUpDown _numPosition;
        private System.Windows.Forms.TextBox _txtMaxPosition;
        private System.Windows.Forms.Label _lblPositionMin;
        private System.Windows.Forms.Label _lblPositionMax;
        private System.Windows.Forms.Label _lblPosition;

        private System.Windows.Forms.AGauge _servoGauge;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label _lblAngleMin;
        private System.Windows.Forms.Label _lblAngleMax;
        private System.Windows.Forms.Label _lblAngle;
        private System.Windows.Forms.TextBox _txtAngle;
        private System.Windows.Forms.NumericUpDown _numAngleMax;
        private System.Windows.Forms.NumericUpDown _numAngleMin;

        private ColorSlider.ColorSlider _trackBarPulse;
        private ColorSlider.ColorSlider _trackBarPosition;
    }
}
