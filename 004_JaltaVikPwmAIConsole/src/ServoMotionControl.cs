/*
 * Lets a user command a servo by pulse width or by raw ADC position, and keeps two sliders, their
 * numeric boxes and an angle gauge in step. SetServoParameter loads the limits, derives the center
 * offset and the per-degree ratios, and places both sliders at center, so it should run before the
 * conversions are relied on. A change to the active mode's slider moves the gauge and mirrors the
 * value to the other slider through linear conversions. It raises PulseChanged or PositionChanged
 * on every change in real-time mode; otherwise it raises them only when a mouse gesture ends or a
 * typed value is committed. The angle Min/Max boxes reshape the gauge and the ratios, and Resize
 * scales the gauge radii and font to the control's size.
 */
using JaltaVik.PwmAI.Console.Resources;
using JaltaVik.PwmAI.Protocol;
using PluginCore.Localization;
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LanmeTra;
using System.Drawing.Drawing2D;

namespace JaltaVik.PwmAI.Console
{
    /// <summary>
    /// 舵机的控制
    /// </summary>
    public partial class ServoMotionControl : UserControl
    {
        /// <summary>
        /// True. 实时模式
        /// 釆用角度-12位ADC-10位PULSE的映射
        /// False. 手动改输入模式
        /// </summary>
        public bool IsRealTime { get; set; }

        /// <summary>
        /// Selects which slider drives the gauge and the mirroring; set only by the radio-button
        /// handlers, and RefreshUI enables the matching group box.
        /// </summary>
        public ServoCommandMode CommandMode { get; protected set; }


        /// <summary>
        /// Limits read from the servo parameters or filled with fixed defaults by
        /// SetServoParameter; they stay zero until that call.
        /// </summary>
        public ushort _maxAdc = 0;
        public ushort _minAdc = 0;
        public ushort _maxPulse =0;
        public ushort _minPulse = 0;

        /// <summary>
        /// Units per degree of the gauge span, recomputed whenever the limits or _degreeRange
        /// change.
        /// </summary>
        private double _adcPerDegree = 0;
        private double _pulsePerDegree = 0;

        /// <summary>
        /// Raw device center for ADC; the pulse center is the midpoint of the pulse limits.
        /// </summary>
        private double _centerAdc;
        private double _centerPulse;

        /// <summary>
        /// How far the device's center ADC lies from the midpoint of MinAdc..MaxAdc. It shifts the
        /// displayed position range and both ADC conversions.
        /// </summary>
        private double _centerAdcOffset = 0;


        // 角度范围
        private int _degreeRange = 190;

        /// <summary>
        /// Pixels kept free around the gauge when Resize fits its radius.
        /// </summary>
        private int _gaugeMargin=20;

        /// <summary>
        /// Resize chooses one of these three fonts for the gauge scale numbers.
        /// </summary>
        private Font _fontBig = new Font("Consolas", 12);
        private Font _fontMiddle = new Font("Consolas", 8);
        private Font _fontSmall = new Font("Consolas", 6);


        public ServoMotionControl()
        {
            InitializeComponent();

            _numAngleMax.Font = new Font("Arial", 8, FontStyle.Bold);
            _numAngleMin.Font = new Font("Arial", 8, FontStyle.Bold); 
            _numPosition.Font = new Font("Arial", 8, FontStyle.Bold);
            _numPulse.Font = new Font("Arial", 8, FontStyle.Bold);
            _txtAngle.Font = new Font("Arial", 8, FontStyle.Bold);
            _txtMaxPosition.Font = new Font("Arial", 8, FontStyle.Bold);
            _txtMaxPulse.Font = new Font("Arial", 8, FontStyle.Bold);
            _txtMinPosition.Font = new Font("Arial", 8, FontStyle.Bold);
            _txtMinPulse.Font = new Font("Arial", 8, FontStyle.Bold);

            // TextChanged is hooked here rather than in the designer; it flags typed edits for the
            // ValueChanged handlers.
            _numPulse.TextChanged += new EventHandler(_numPulse_TextChanged);
            _numPosition.TextChanged += new EventHandler(_numPosition_TextChanged);

            Locale();
        }
        /// <summary>
        /// 本地化语言转换
        /// </summary>
        private void Locale()
        {
            // Falls back to en_US only when no locale has been set up yet, so an earlier
            // initialization is kept.
            if (!LocaleHelper.IsInitialize)
            {
                LocaleHelper.Initialize(LocaleVersion.en_US);
            } 
            _lblAngle.Text = LZ("UI.AngleValue");
            _lblAngleMax.Text = LZ("UI.Max");
            _lblAngleMin.Text = LZ("UI.Min");
            _lblPosition.Text = LZ("UI.AdcValue");
            _lblPositionMax.Text = LZ("UI.Max");
            _lblPositionMin.Text = LZ("UI.Min");
            _lblPulse.Text = LZ("UI.PulseWidth");
            _lblPulseMax.Text = LZ("UI.Max");
            _lblPulseMin.Text = LZ("UI.Min");
            _txtMaxPulse.Text = LZ("UI.NotAvailable");
            _txtMinPulse.Text = LZ("UI.NotAvailable");
            _txtMaxPosition.Text = LZ("UI.NotAvailable");
            _txtMinPosition.Text = LZ("UI.NotAvailable");
            _txtAngle.Text = LZ("UI.NotAvailable");

            _groupBoxPulseCommand.Text = LZ("UI.PulseCommand");
            _groupBoxRawPosition.Text = LZ("UI.RawPosition");
        }
        private string LZ(string text)
        {
            return LocaleHelper.GetString(text);
        }
        /// <summary>
        /// 设置设置舵机的参数
        /// </summary>
        /// <param name="p"></param>
        public void SetServoParameter(ServoParameter p)
        {
            // Parameters below version 0x0210 get fixed default limits, and the conversions take
            // the same limits.
            if (p == null || p.Version < 0x0210)
            {
                // Fallback limits used when no parameters are given or their version is below
                // 0x0210. With an offset of zero the conversions map pulse and ADC through these
                // fixed endpoints.
                _maxPulse = 2560;
                _minPulse = 440;
                _centerPulse = 1500;
                _maxAdc = 0x0EFD;
                _minAdc = 0x0102;
                _centerAdc = 2048;
                _centerAdcOffset = 0;
                UpdateAdcPerDegree();
                UpdatePulsePerDegree();

                _txtMaxPulse.Text = LZ("UI.NotAvailable");
                _txtMinPulse.Text = LZ("UI.NotAvailable");

                _trackBarPulse.Maximum = 2560;
                _trackBarPulse.Minimum = 440;
                _numPulse.Maximum = 2560;
                _numPulse.Minimum = 440;

                // Setting the slider first runs its ValueChanged handler, which also updates the
                // numeric box, the gauge and the other slider, depending on the mode.
                _trackBarPulse.Value = 1500;
                _numPulse.Value = 1500;

                _txtMaxPosition.Text = LZ("UI.NotAvailable");
                _txtMinPosition.Text = LZ("UI.NotAvailable");

                _trackBarPosition.Maximum = 0x0EFD;
                _trackBarPosition.Minimum = 0x0102;
                _numPosition.Maximum = 0x0EFD;
                _numPosition.Minimum = 0x0102;

                _trackBarPosition.Value = 2048;
                _numPosition.Value = 2048;
            }
            else
            {
                _maxAdc = p.MaxAdc;
                _minAdc = p.MinAdc;
                _maxPulse = p.MaxPulseWidth;
                _minPulse = p.MinPulseWidth;


                _centerAdc = p.CenterAdc;

                // Midpoint uses integer division. For example, MinAdc 1000, MaxAdc 3000 and
                // CenterAdc 2100 give a midpoint of 2000 and an offset of 100.
                _centerAdcOffset = _centerAdc - (_minAdc + (_maxAdc - _minAdc) / 2);

                // Integer division again: limits 1000..2000 give a center of 1500.
                _centerPulse = _minPulse + (_maxPulse - _minPulse) / 2;


                UpdateAdcPerDegree();

                UpdatePulsePerDegree();

                _txtMaxPulse.Text = p.MaxPulseWidth.ToString();
                _txtMinPulse.Text = p.MinPulseWidth.ToString();

                _trackBarPulse.Maximum = p.MaxPulseWidth;
                _trackBarPulse.Minimum = p.MinPulseWidth;
                _numPulse.Maximum = p.MaxPulseWidth;
                _numPulse.Minimum = p.MinPulseWidth;

                // The position range is shifted by the offset, so the example limits 1000..3000
                // appear as 1100..3100, with CenterAdc 2100 in the middle.
                int minAdc = (int)(_minAdc + _centerAdcOffset);
                int maxAdc = (int)(_maxAdc + _centerAdcOffset);

                _txtMaxPosition.Text = maxAdc.ToString();
                _txtMinPosition.Text = minAdc.ToString();

                _trackBarPosition.Maximum = maxAdc;
                _trackBarPosition.Minimum = minAdc;
                _numPosition.Maximum = maxAdc;
                _numPosition.Minimum = minAdc;

                // The pulse slider starts at the pulse midpoint and the position slider starts at
                // the device's CenterAdc.
                _trackBarPulse.Value = (int)_centerPulse;
                _numPulse.Value = (int)_centerPulse;

                _trackBarPosition.Value = (int)p.CenterAdc;
                _numPosition.Value = (int)p.CenterAdc;
            }



        }
        /// <summary>
        /// 根据查到的角度范围更新ADC值与角度值的比例
        /// </summary>
        private void UpdateAdcPerDegree()
        {
            // Uses the full ADC span over the gauge's degree span. If Min and Max angle are equal,
            // _degreeRange is 0 and the double division gives infinity, so the degree conversions
            // then return 0.
            _adcPerDegree = (double)(_maxAdc - _minAdc) / (double)_degreeRange;
        }
        /// <summary>
        /// 更新Pulse值与角度值的比例
        /// </summary>
        private void UpdatePulsePerDegree()
        {
            _pulsePerDegree = (double)(_maxPulse - _minPulse) / _degreeRange;
        }
       
        /// <summary>
        /// 将ADC值转换为脉宽
        /// </summary>
        /// <param name="adc">ADC值</param>
        /// <returns>返回相对应的脉宽,单位us.</returns>
        private double AdcToPulse(double adc)
        {
            // Maps an ADC value to pulse width linearly, removing the center offset first. Example
            // with limits 1000..3000, pulses 1000..2000 and offset 100: adc 2100 gives
            // 1000*(2100-100-1000)/2000+1000 = 1500.
            return (_maxPulse - _minPulse) * (adc - _centerAdcOffset- _minAdc) / (_maxAdc - _minAdc) + _minPulse;
        }
        private double PulseToAdc(double pulse)
        {
            // Inverse of AdcToPulse. With the same example, pulse 1500 gives
            // 2000*500/1000+1000+100 = 2100.
            return (_maxAdc - _minAdc) * (pulse - _minPulse) / (_maxPulse - _minPulse) + _minAdc + _centerAdcOffset;
        }
        /// <summary>
        /// 将脉宽转换为角度,单位近似为°(6°左右的误差).
        /// </summary>
        /// <param name="pulse">脉宽信号宽，单位us.</param>
        /// <returns></returns>
        /// 
        private int PulseToDegree(int pulse)
        {
            // Angle is measured from the pulse midpoint and truncated toward zero. With pulses
            // 1000..2000 and a span of 190°, pulse 1600 gives 100/(1000/190) = 19.
            return (int)((pulse - _centerPulse) / _pulsePerDegree);
        }
        /// <summary>
        /// 将ADC值转换为角度,精度正负1°
        /// </summary>
        /// <param name="adc"></param>
        /// <returns></returns>
        private int AdcToDegree(int adc)
        {
            // Angle is measured from the raw CenterAdc, not from the offset midpoint. With center
            // 2100, span 2000 and 190°, adc 2300 gives 200/(2000/190) = 19.
            return (int)((adc - _centerAdc) / _adcPerDegree);
        }
        /// <summary>
        /// Only the group of the active mode accepts input, so the other slider can only be moved
        /// by mirroring.
        /// </summary>
        private void RefreshUI()
        {
            bool isEnable = (CommandMode == ServoCommandMode.Puluse);
            _groupBoxPulseCommand.Enabled = isEnable;
            _groupBoxRawPosition.Enabled = !isEnable;
        }
        private void _rdoRawPosition_CheckedChanged(object sender, EventArgs e)
        {
            // Only the button being checked acts; the one being unchecked sends nothing.
            if (!_rdoRawPosition.Checked) return;
            this.CommandMode = ServoCommandMode.Position;

            // Sends the current position right away, so the servo gets a command in the newly
            // chosen mode.
            this.OnPositionChanged(new DataEventArgs<int>(_trackBarPosition.Value));


            RefreshUI();
        }

        private void _rdoPulseCommand_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being cleared; only the checked one switches
            // the mode and sends the current pulse.
            if (!_rdoPulseCommand.Checked) return;
            this.CommandMode = ServoCommandMode.Puluse;
            this.OnPulseChanged(new DataEventArgs<int>(_trackBarPulse.Value));
            RefreshUI();
        }

        #region Pulse

        public event EventHandler PulseChangeFinished;
        protected void OnPulseChangeFinished(EventArgs e)
        {
            if (PulseChangeFinished != null)
                PulseChangeFinished(this, e);
        }

        public event EventHandler<DataEventArgs<int>> PulseChanged;

        protected void OnPulseChanged(DataEventArgs<int> e)
        {
            if (PulseChanged != null)
                PulseChanged(this, e);
        }
        /// <summary>
        /// Value captured on mouse down; mouse up compares against it to see whether the gesture
        /// changed anything.
        /// </summary>
        private int _oldPulseValue = 0;
        private bool _isPulseEdited;
        private bool _isPulseChangedByKeyin;

        private void _trackBarPulse_MouseDown(object sender, MouseEventArgs e)
        {
            _oldPulseValue = _trackBarPulse.Value;
        }
        /// <summary>
        /// In real-time mode PulseChanged was already raised on each slider change, so here it is
        /// raised only in manual mode. PulseChangeFinished is raised in both modes, but only when
        /// the value moved.
        /// </summary>
        private void _trackBarPulse_MouseUp(object sender, MouseEventArgs e)
        {
            if (_oldPulseValue != _trackBarPulse.Value)
            {
                if (!this.IsRealTime)
                {
                    this.OnPulseChanged(new DataEventArgs<int>(_trackBarPulse.Value));
                }
                this.OnPulseChangeFinished(new EventArgs());
            }
        }

        private void _numPulse_MouseDown(object sender, MouseEventArgs e)
        {
            _oldPulseValue = (int)_numPulse.Value;
        }

        private void _numPulse_MouseUp(object sender, MouseEventArgs e)
        {
            if (_oldPulseValue != (int)_numPulse.Value)
            {
                if (!this.IsRealTime)
                {
                    // Sends the slider's value, which the numeric box's ValueChanged has already
                    // synchronized.
                    this.OnPulseChanged(new DataEventArgs<int>(_trackBarPulse.Value));

                }
                this.OnPulseChangeFinished(new EventArgs());

            }
        }
        private void _numPulse_ValueChanged(object sender, EventArgs e)
        {
            // Pushes the box value to the slider, which then runs its own ValueChanged for gauge
            // and mirroring.
            _trackBarPulse.Value = (int)_numPulse.Value;
            if (!IsRealTime)
            {
                // In manual mode a value reached by typing is sent once here; spin clicks are sent
                // by MouseUp instead.
                if (_isPulseChangedByKeyin)
                {
                    _isPulseChangedByKeyin = false;
                    this.OnPulseChanged(new DataEventArgs<int>(_trackBarPulse.Value));
                }
            }
        }
        private void _numPulse_Enter(object sender, EventArgs e)
        {
            // 获得焦点
            _isPulseEdited = true;
        }
        private void _numPulse_Leave(object sender, EventArgs e)
        {
            _isPulseEdited = false;
        }
        /// <summary>
        /// Flags a typed edit only while the box has focus. Text set by code while the box is
        /// unfocused does not count.
        /// </summary>
        private void _numPulse_TextChanged(object sender, EventArgs e)
        {
            if (_isPulseEdited)
            {
                _isPulseChangedByKeyin = true;
            }
        }

        /// <summary>
        /// Keeps the box in step and, in pulse mode, drives the gauge and the position slider. The
        /// position slider's handler then skips its mode branch, so the two sliders do not bounce
        /// values back and forth.
        /// </summary>
        private void _trackBarPulse_ValueChanged(object sender, EventArgs e)
        {
            // Any exception, such as a value outside a control's Minimum..Maximum, is swallowed,
            // and the remaining steps in the block are skipped.
            try
            {
                _numPulse.Value = _trackBarPulse.Value;

                if (CommandMode == ServoCommandMode.Puluse)
                {
                    SetGaugeValue(PulseToDegree(_trackBarPulse.Value));

                    _trackBarPosition.Value = (int)PulseToAdc(_trackBarPulse.Value);

                    if (IsRealTime)
                    {
                        this.OnPulseChanged(new DataEventArgs<int>(_trackBarPulse.Value));
                    }
                }
            }
            catch
            {
            }
        }

        #endregion Pulse

        #region Position
        public event EventHandler PositionChangeFinished;
        protected void OnPositionChangeFinished(EventArgs e)
        {
            if (PositionChangeFinished != null)
                PositionChangeFinished(this, e);
        }

        public event EventHandler<DataEventArgs<int>> PositionChanged;

        protected void OnPositionChanged(DataEventArgs<int> e)
        {
            if (PositionChanged != null)
                PositionChanged(this, e);
        }
        private int _oldPositionValue = 0;
        private bool _isPositionEdited;
        private bool _isPositionChangedByKeyin;

        private void _trackBarPosition_MouseDown(object sender, MouseEventArgs e)
        {
            _oldPositionValue = _trackBarPosition.Value;
        }
        /// <summary>
        /// Same rule as the pulse slider: PositionChanged is sent here only in manual mode, and
        /// PositionChangeFinished whenever the value moved.
        /// </summary>
        private void _trackBarPosition_MouseUp(object sender, MouseEventArgs e)
        {
            if (_oldPositionValue != _trackBarPosition.Value)
            {
                if (!this.IsRealTime)
                {
                    this.OnPositionChanged(new DataEventArgs<int>(_trackBarPosition.Value));

                }
                this.OnPositionChangeFinished(new EventArgs());

            }
        }
        private void _numPosition_MouseDown(object sender, MouseEventArgs e)
        {
            _oldPositionValue = (int)_numPosition.Value;
        }
        private void _numPosition_MouseUp(object sender, MouseEventArgs e)
        {
            if (_oldPositionValue != (int)_numPosition.Value)
            {
                if (!this.IsRealTime)
                {
                    this.OnPositionChanged(new DataEventArgs<int>(_trackBarPosition.Value));

                }
                this.OnPositionChangeFinished(new EventArgs());

            }
        }
        private void _numPosition_ValueChanged(object sender, EventArgs e)
        {
            // Syncs the slider from the box; the slider's handler does the gauge update and pulse
            // mirroring.
            _trackBarPosition.Value = (int)_numPosition.Value;

            if (!IsRealTime)
            {
                // A typed position is sent once in manual mode, and then the flag is cleared.
                if (_isPositionChangedByKeyin)
                {
                    _isPositionChangedByKeyin = false;
                    this.OnPositionChanged(new DataEventArgs<int>(_trackBarPosition.Value));
                }
            }
        }
        private void _numPosition_Enter(object sender, EventArgs e)
        {
            // 获得焦点
            _isPositionEdited = true;
        }
        private void _numPosition_Leave(object sender, EventArgs e)
        {
            _isPositionEdited = false;
        }
        /// <summary>
        /// Marks a change as typed only while the box has focus.
        /// </summary>
        private void _numPosition_TextChanged(object sender, EventArgs e)
        {
            if (_isPositionEdited)
            {
                _isPositionChangedByKeyin = true;
            }
        }
        /// <summary>
        /// Mirror of the pulse handler for position mode: it updates the box, the gauge and the
        /// pulse slider via AdcToPulse, and sends in real-time mode. Errors are swallowed.
        /// </summary>
        private void _trackBarPosition_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                _numPosition.Value = _trackBarPosition.Value;

                if (CommandMode == ServoCommandMode.Position)
                {
                    SetGaugeValue(AdcToDegree(_trackBarPosition.Value));

                    _trackBarPulse.Value = (int)AdcToPulse(_trackBarPosition.Value);


                    if (IsRealTime)
                    {
                        OnPositionChanged(new DataEventArgs<int>(_trackBarPosition.Value));
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
        /// <summary>
        /// Both the needle and the read-only text show the same truncated degree value.
        /// </summary>
        private void SetGaugeValue(int value)
        {
            _servoGauge.Value = value;
            _txtAngle.Text = value.ToString();
        }
        /// <summary>
        /// Span is Max minus Min: the designer's -95..95 gives 190. The arc starts at 270 + Min
        /// (for example 175) and sweeps the span. GaugeRanges[0] is the single range added by the
        /// designer. The gauge is hidden while its properties change.
        /// </summary>
        private void UpdateDegreeRange()
        {
            _degreeRange = (int)(_numAngleMax.Value - _numAngleMin.Value);
            _servoGauge.Visible = false;
            _servoGauge.MaxValue = (float)_numAngleMax.Value;
            _servoGauge.MinValue = (float)_numAngleMin.Value;
            _servoGauge.BaseArcSweep = _degreeRange;
            _servoGauge.BaseArcStart = (int)(270f + _servoGauge.MinValue);
            _servoGauge.GaugeRanges[0].StartValue = _servoGauge.MinValue;
            _servoGauge.GaugeRanges[0].EndValue = _servoGauge.MaxValue;
            _servoGauge.Visible = true;

            UpdateAdcPerDegree();
            UpdatePulsePerDegree();

            // Reruns the Resize handler, because the radius fit depends on _degreeRange.
            this.OnResize(new EventArgs());
        }

        private void _numAngleMin_ValueChanged(object sender, EventArgs e)
        {
            UpdateDegreeRange();
        }

        private void _numAngleMax_ValueChanged(object sender, EventArgs e)
        {
            UpdateDegreeRange();
        }

        private void ServoMotionControl_Resize(object sender, EventArgs e)
        {
            // For spans of 180° or more, the arc dips below the center, so more height is needed.
            // Span 190 gives 1+sin(π·10/360) ≈ 1.087, and span 360 gives 2.
            double shortRatio = _degreeRange < 180 ? 1 : (1 + Math.Sin(Math.PI * (_degreeRange - 180d) / 2d / 180d)); // 180度~360度

            // Example: gauge height 139 gives (139-40)/1.087 ≈ 91. Width 968 gives (968-40)/2 =
            // 464, so the radius is 91.
            int vHeightToFit = (int)((_servoGauge.Height - _gaugeMargin * 2) / shortRatio);
            int vWidthToFit = (_servoGauge.Width - _gaugeMargin * 2) / 2;

            int radiusMax = vHeightToFit < vWidthToFit ? vHeightToFit : vWidthToFit;

            // Scale factor against the designer's base layout. Radius 91 gives about 0.93, which
            // picks the small font.
            double fsRatio = radiusMax / 98d;

            _servoGauge.Visible = false;
            if (fsRatio > 3)
            {
                _servoGauge.Font = _fontBig;
            }
            else if (fsRatio > 1.2)
            {
                _servoGauge.Font = _fontMiddle;
            }
            else
            {
                _servoGauge.Font = _fontSmall;
            }

            // Numbers sit just inside the fitted radius: 91 - (int)(5*0.93) = 87.
            _servoGauge.ScaleNumbersRadius = radiusMax - (int)(5 * fsRatio);

            // The base radii 80, 90, 73, 70 and 75 equal the designer values, scaled by the same
            // factor.
            _servoGauge.GaugeRanges[0].OuterRadius = (int)(80 * fsRatio);
            _servoGauge.BaseArcRadius = (int)(80 * fsRatio);
            _servoGauge.NeedleRadius = (int)(90 * fsRatio);

            _servoGauge.ScaleLinesInterInnerRadius = (int)(73 * fsRatio);
            _servoGauge.ScaleLinesInterOuterRadius = (int)(80 * fsRatio);
            _servoGauge.ScaleLinesMajorInnerRadius = (int)(70 * fsRatio);
            _servoGauge.ScaleLinesMajorOuterRadius = (int)(80 * fsRatio);
            _servoGauge.ScaleLinesMinorInnerRadius = (int)(75 * fsRatio);
            _servoGauge.ScaleLinesMinorOuterRadius = (int)(80 * fsRatio);

            // Center is horizontally centered, one radius plus margin below the top.
            _servoGauge.Center = new Point(_servoGauge.Width / 2, radiusMax + _gaugeMargin);
            _servoGauge.Visible = true;
        }

        private void ServoMotionControl_EnabledChanged(object sender, EventArgs e)
        {
            _servoGauge.Enabled = this.Enabled;
            // On re-enable, the current value of the active mode is sent again.
            if (this.Enabled)
            {
                if (CommandMode == ServoCommandMode.Puluse)
                {
                    this.OnPulseChanged(new DataEventArgs<int>(_trackBarPulse.Value));
                }
                else if (CommandMode == ServoCommandMode.Position)
                {
                    this.OnPositionChanged(new DataEventArgs<int>(_trackBarPosition.Value));
                }
            }
        }
    }
}
