/*
 * A WinForms user control that shows a servo's configuration as labelled inputers in collapsible
 * groups, with a header for the servo type and version. The constructor builds the groups and
 * fields once; after that, callers push a ServoParameter in as the local or the remote side, and
 * read the edited values back as a new ServoParameter. Every field is reached through
 * _parameterFields by a name string, so the same keys must agree across CreateFields, the setters
 * and the getter. Field events are folded into the pad's own ValueChanged, StartEditing and
 * EndEditing events and its IsModified flag. The static IsAdvanceMode decides which extra fields
 * exist.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using JaltaVik.PwmAI.Protocol;
using LanmeTra.Develop.UI;
using LanmeTra.Develop.UI.Controls;
using JaltaVik.PwmAI.Console.Resources;

namespace JaltaVik.PwmAI.Console
{
    public partial class ServoParameterPad : UserControl
    {
        /// <summary>
        /// 是否是高级模式
        /// </summary>
        public static bool IsAdvanceMode = false;

        /// <summary>
        /// Holds every parameter inputer, keyed by the parameter name passed to CreateField. It
        /// mixes numeric and enumerated inputers behind IParameterInputer. Adding the same name
        /// twice throws from Dictionary.Add.
        /// </summary>
        Dictionary<string, IParameterInputer> _parameterFields =
            new Dictionary<string, IParameterInputer>();

        /// <summary>
        /// Maps each servo type to its localized label. It is filled in Initialize and read by
        /// SetServoType.
        /// </summary>
        Dictionary<ServoType, string> _servoTypeTextMap = new Dictionary<ServoType, string>();

        /// <summary>
        /// Holds the group Expanders, keyed by the short group ids used in CreateFields ("1", "3" …
        /// "11"). Every Expander here is also a child of _panelContent, and UpdateHeightPosition
        /// stacks them in this dictionary's enumeration order.
        /// </summary>
        Dictionary<string, Expander> _fieldGroup =
            new Dictionary<string, Expander>();

        /// <summary>
        /// 是否在滚动之前改变了Expander的展开状态
        /// </summary>
        bool _isExpandStatusChangedBeforeScroll = false;

        /// <summary>
        /// 属性是否被修改
        /// </summary>
        public bool IsModified { get; protected set; }

        /// <summary>
        /// 属性域开始的Top值
        /// </summary>
        const int _fieldStartTop = 5;
        /// <summary>
        /// 参数组件的高度增量
        /// </summary>
        int _fieldIncreaseTop = 0;
        /// <summary>
        /// 获取本地化文本
        /// </summary>
        string LZ(string text)
        {
            // Returns the localized text for a resource key. All captions, group titles and header
            // labels in this control are resolved through this call.
            return JaltaVik.PwmAI.Console.Resources.LocaleHelper.GetString(text);
        }
        /// <summary>
        /// The order matters. InitializeComponent must create the panels and labels before
        /// CreateFields adds groups to _panelContent. Initialize must fill the type map before
        /// SetRemoteServoParameter(null) calls SetServoType(UNKNOWN). The fields must exist before
        /// every one of them is marked as having no remote value.
        /// </summary>
        public ServoParameterPad()
        {
            InitializeComponent();
            Initialize();
            CreateFields();
            SetRemoteServoParameter(null);
        }

        /// <summary>
        /// Uses Dictionary.Add, so running this a second time on the same instance throws on the
        /// duplicate keys.
        /// </summary>
        void Initialize()
        {
            _servoTypeTextMap.Add(ServoType.UNKNOWN, LZ("UI.NotAvailable"));
            _servoTypeTextMap.Add(ServoType.STANDARD_180, LZ("UI.ServoType1"));
            _servoTypeTextMap.Add(ServoType.STANDARD_270, LZ("UI.ServoType2"));
            _servoTypeTextMap.Add(ServoType.STANDARD_360, LZ("UI.ServoType3"));
            _servoTypeTextMap.Add(ServoType.HEAVY_DUTY_180, LZ("UI.ServoType4"));
            _servoTypeTextMap.Add(ServoType.HEAVY_DUTY_360, LZ("UI.ServoType5"));
        }

        /// <summary>
        /// 设置舵机类型
        /// </summary>
        /// <param name="type"></param>
        public void SetServoType(ServoType type)
        {
            // The indexer throws KeyNotFoundException for any ServoType not added in Initialize.
            // The six types listed there are the only ones accepted.
            string typeText = _servoTypeTextMap[type];
            _lblServoType.Text = string.Format(LZ("UI.ServoTypeText"), typeText);
        }

        /// <summary>
        /// 设置舵机版本
        /// </summary>
        public void SetServoVersion(string version)
        {
            // The localized format gets the version string as its first argument, so the label
            // shows the caller's text as given.
            _lblServoVersion.Text = string.Format(LZ("UI.ServoVersionText"), version);
        }

        /// <summary>
        /// 设置按钮的图片
        /// </summary>
        /// <param name="fetchValuesImage">获取远程值按钮的图片</param>
        /// <param name="restoreValuesImage">恢复本地值按钮的图片</param>
        public void SetButtonImages(Image fetchValuesImage, Image restoreValuesImage)
        {
            // Passes the same two images to every field, numeric and enumerated alike.
            foreach (IParameterInputer input in _parameterFields.Values)
            {
                input.FetchValuesImage = fetchValuesImage;
                input.RestoreValuesImage = restoreValuesImage;
            }
        }

        /// <summary>
        /// 从远程获取属性值
        /// </summary>
        public void FetchValuesFromRemote()
        {
            // Each inputer pulls its own remote value. The pad adds no logic beyond visiting every
            // field.
            foreach (IParameterInputer input in _parameterFields.Values)
            {
                input.FetchValueFromRemote();
            }
        }

        /// <summary>
        /// 恢复值
        /// </summary>
        public void RestoreValues()
        {
            // Delegates to each inputer's RestoreValue. What a field falls back to is decided
            // inside the inputer.
            foreach (IParameterInputer input in _parameterFields.Values)
            {
                input.RestoreValue();
            }
        }

        /// <summary>
        /// 设置本地舵机参数
        /// </summary>
        /// <param name="p">舵机参数</param>
        public void SetLocalServoParameter(ServoParameter p)
        {
            // A null parameter or one with Version below 528 is ignored completely and leaves
            // every local value as it was. Version 528 itself is accepted.
            if (p != null && p.Version >= 528)
            {
                _parameterFields["MaxPulseWidth"].LocalValue = p.MaxPulseWidth;
                _parameterFields["MinPulseWidth"].LocalValue = p.MinPulseWidth;
                _parameterFields["CenterAdc"].LocalValue = p.CenterAdc;
                _parameterFields["TravelDirection"].LocalValue = p.TravelDirection;
                _parameterFields["StopMode"].LocalValue = p.StopMode;
                _parameterFields["StallPwmTriggerLevel"].LocalValue = p.StallPwmTriggerLevel;
                _parameterFields["StallPwmLimitLevel"].LocalValue = p.StallPwmLimitLevel;
                _parameterFields["OverTemperaturePwmLimitLevel"].LocalValue = p.OverTemperaturePwmLimitLevel;
                _parameterFields["SoftStartTime"].LocalValue = p.SoftStartTime;
                _parameterFields["StallTriggerTime"].LocalValue = p.StallTriggerTime;
                // The temperature levels are turned from ADC counts into degrees here, because the
                // fields show degrees. GetLocalServoParameter converts them back with DegreeToAdc.
                _parameterFields["OverTemperatureTriggerLevel"].LocalValue = TemperatureConverter.AdcToDegree(p.OverTemperatureTriggerLevel);
                _parameterFields["OverTemperatureReleaseLevel"].LocalValue = TemperatureConverter.AdcToDegree(p.OverTemperatureReleaseLevel);
                _parameterFields["OverTemperatureTriggerTime"].LocalValue = p.OverTemperatureTriggerTime;
                _parameterFields["OverVoltageHighLevel"].LocalValue = p.OverVoltageHighLevel;
                _parameterFields["OverVoltageLowLevel"].LocalValue = p.OverVoltageLowLevel;
                // IsAdvanceMode must have the same value it had when this pad was built. The
                // Kp…MinAdc keys are only created when it was true then, and if it is true only
                // now, these indexers throw KeyNotFoundException.
                if (IsAdvanceMode)
                {
                    _parameterFields["Kp"].LocalValue = p.Kp;
                    _parameterFields["Ki"].LocalValue = p.Ki;
                    _parameterFields["Kd"].LocalValue = p.Kd;
                    _parameterFields["Bias"].LocalValue = p.Bias;
                    _parameterFields["HoldKp"].LocalValue = p.HoldKp;
                    _parameterFields["HoldKd"].LocalValue = p.HoldKd;
                    _parameterFields["HoldBias"].LocalValue = p.HoldBias;
                    _parameterFields["DeadBand"].LocalValue = p.DeadBand;
                    _parameterFields["Resolution"].LocalValue = p.Resolution;
                    _parameterFields["MaxAdc"].LocalValue = p.MaxAdc;
                    _parameterFields["MinAdc"].LocalValue = p.MinAdc;
                }
            }
        }

        /// <summary>
        /// 设置远程舵机参数
        /// </summary>
        /// <param name="p">舵机参数</param>
        public void SetRemoteServoParameter(ServoParameter p)
        {
            // Uses the same version threshold as SetLocalServoParameter. Rejected input resets the
            // header to the unknown type and an unavailable version.
            if (p == null || p.Version < 528)
            {
                //设置舵机类型
                SetServoType(ServoType.UNKNOWN);
                //设置舵机版本
                SetServoVersion(LZ("UI.NotAvailable"));

                // Marks every field, advanced ones included, as having no remote value, so no
                // stale device value stays on show.
                foreach (var x in _parameterFields.Values)
                {
                    x.IsRemoteValueAvailable = false;
                }
            }
            else
            {
                // This branch only writes RemoteValue. The header labels are not touched, so the
                // caller sets the type and version separately with SetServoType and
                // SetServoVersion.
                _parameterFields["MaxPulseWidth"].RemoteValue = p.MaxPulseWidth;
                _parameterFields["MinPulseWidth"].RemoteValue = p.MinPulseWidth;
                _parameterFields["CenterAdc"].RemoteValue = p.CenterAdc;
                _parameterFields["TravelDirection"].RemoteValue = p.TravelDirection;

                _parameterFields["StopMode"].RemoteValue = p.StopMode;
                _parameterFields["StallPwmTriggerLevel"].RemoteValue = p.StallPwmTriggerLevel;
                _parameterFields["StallPwmLimitLevel"].RemoteValue = p.StallPwmLimitLevel;
                _parameterFields["OverTemperaturePwmLimitLevel"].RemoteValue = p.OverTemperaturePwmLimitLevel;
                _parameterFields["SoftStartTime"].RemoteValue = p.SoftStartTime;
                _parameterFields["StallTriggerTime"].RemoteValue = p.StallTriggerTime;
                // Converts ADC counts to degrees, just as the local setter does, so the local and
                // remote values of a field are in the same unit.
                _parameterFields["OverTemperatureTriggerLevel"].RemoteValue = TemperatureConverter.AdcToDegree(p.OverTemperatureTriggerLevel);
                _parameterFields["OverTemperatureReleaseLevel"].RemoteValue = TemperatureConverter.AdcToDegree(p.OverTemperatureReleaseLevel);
                _parameterFields["OverTemperatureTriggerTime"].RemoteValue = p.OverTemperatureTriggerTime;
                _parameterFields["OverVoltageHighLevel"].RemoteValue = p.OverVoltageHighLevel;
                _parameterFields["OverVoltageLowLevel"].RemoteValue = p.OverVoltageLowLevel;
                if (IsAdvanceMode)
                {
                    _parameterFields["Kp"].RemoteValue = p.Kp;
                    _parameterFields["Ki"].RemoteValue = p.Ki;
                    _parameterFields["Kd"].RemoteValue = p.Kd;
                    _parameterFields["Bias"].RemoteValue = p.Bias;
                    _parameterFields["HoldKp"].RemoteValue = p.HoldKp;
                    _parameterFields["HoldKd"].RemoteValue = p.HoldKd;
                    _parameterFields["HoldBias"].RemoteValue = p.HoldBias;
                    _parameterFields["DeadBand"].RemoteValue = p.DeadBand;
                    _parameterFields["Resolution"].RemoteValue = p.Resolution;
                    _parameterFields["MaxAdc"].RemoteValue = p.MaxAdc;
                    _parameterFields["MinAdc"].RemoteValue = p.MinAdc;
                }

            }
        }

        /// <summary>
        /// 从本地获取舵机参数
        /// </summary>
        public ServoParameter GetLocalServoParameter()
        {
            // The object starts from ServoParameter's defaults. In normal mode, Kp through MinAdc
            // keep those defaults because the fields do not exist.
            ServoParameter p = new ServoParameter();
            // Reads Value, the field's current edited value, not LocalValue. The result is what
            // the user sees, saved or not. The casts narrow to the device widths; the ranges given
            // in CreateFields fit them, for example Kp's 65000 is below UInt16's 65535.
            p.MaxPulseWidth = (UInt16)_parameterFields["MaxPulseWidth"].Value;
            p.MinPulseWidth = (UInt16)_parameterFields["MinPulseWidth"].Value;
            p.CenterAdc = (UInt16)_parameterFields["CenterAdc"].Value;
            p.TravelDirection = _parameterFields["TravelDirection"].Value;

            p.StopMode = _parameterFields["StopMode"].Value;
            p.StallPwmTriggerLevel = (Byte)_parameterFields["StallPwmTriggerLevel"].Value;
            p.StallPwmLimitLevel = (Byte)_parameterFields["StallPwmLimitLevel"].Value;
            p.OverTemperaturePwmLimitLevel = (Byte)_parameterFields["OverTemperaturePwmLimitLevel"].Value;
            p.SoftStartTime = (UInt16)_parameterFields["SoftStartTime"].Value;
            p.StallTriggerTime = (UInt16)_parameterFields["StallTriggerTime"].Value;
            // Converts degrees back to ADC counts, the reverse of the AdcToDegree used when the
            // value was loaded.
            p.OverTemperatureTriggerLevel = (UInt16)TemperatureConverter.DegreeToAdc(_parameterFields["OverTemperatureTriggerLevel"].Value);
            p.OverTemperatureReleaseLevel = (UInt16)TemperatureConverter.DegreeToAdc(_parameterFields["OverTemperatureReleaseLevel"].Value);
            p.OverTemperatureTriggerTime = (UInt16)_parameterFields["OverTemperatureTriggerTime"].Value;
            p.OverVoltageHighLevel = (UInt16)_parameterFields["OverVoltageHighLevel"].Value;
            p.OverVoltageLowLevel = (UInt16)_parameterFields["OverVoltageLowLevel"].Value;

            // Same rule as in the setters: this reads advanced keys that exist only if advanced
            // mode was on when the pad was built.
            if (IsAdvanceMode)
            {
                p.Kp = (UInt16)_parameterFields["Kp"].Value;
                p.Ki = (UInt16)_parameterFields["Ki"].Value;
                p.Kd = (UInt16)_parameterFields["Kd"].Value;
                p.Bias = (UInt16)_parameterFields["Bias"].Value;
                p.HoldKp = (UInt16)_parameterFields["HoldKp"].Value;
                p.HoldKd = (UInt16)_parameterFields["HoldKd"].Value;
                p.HoldBias = (UInt16)_parameterFields["HoldBias"].Value;
                p.DeadBand = (Byte)_parameterFields["DeadBand"].Value;
                p.Resolution = (Byte)_parameterFields["Resolution"].Value;
                p.MaxAdc = (UInt16)_parameterFields["MaxAdc"].Value;
                p.MinAdc = (UInt16)_parameterFields["MinAdc"].Value;

            }
            return p;
        }
        /// <summary>
        /// 创建参数域
        /// </summary>
        void CreateFields()
        {
            #region 创建参数域组
            // The group ids are plain keys that link each CreateField call to its Expander. Id "2"
            // is not used. Groups are created before any field, because CreateField only attaches
            // a field whose group id is already in _fieldGroup.
            CreateFieldGroup("1", LZ("UI.Group.StallProtection"));
            CreateFieldGroup("3", LZ("UI.Group.OverTemperatureProtection"));
            CreateFieldGroup("4", LZ("UI.Group.AbnormalVoltageProtection"));
            CreateFieldGroup("5", LZ("UI.Group.CentralValueCalibration"));
            CreateFieldGroup("6", LZ("UI.Group.TravelDirection"));
            CreateFieldGroup("7", LZ("UI.Group.PwmInStopMode"));
            CreateFieldGroup("8", LZ("UI.Group.SoftStart"));
            CreateFieldGroup("9", LZ("UI.Group.PwmInLimit"));
            if (IsAdvanceMode)
            {
                CreateFieldGroup("10", LZ("UI.Group.AdcLimit"));
                CreateFieldGroup("11", LZ("UI.Group.ServoControlParameter"));
            }
            #endregion
            // A fresh ServoParameter supplies the initial value of every field, so the pad shows
            // the class defaults until a local parameter is set.
            ServoParameter p = new ServoParameter();
            //1. 堵转保护
            CreateField("1", "StallPwmTriggerLevel", LZ("UI.Para.StallPwmTriggerLevel"), 0, 100, p.StallPwmTriggerLevel,1,49,true);
            // The last three numbers are min, max and initial value. Fields without an invalid
            // zone pass no invalidMin or invalidMax, and the defaults 0,0 add no zone.
            CreateField("1", "StallTriggerTime", LZ("UI.Para.StallTriggerTime"), 50, 10000, p.StallTriggerTime);
            CreateField("1", "StallPwmLimitLevel", LZ("UI.Para.StallPwmLimitLevel"), 0, 75, p.StallPwmLimitLevel);
            //2. 过温保护
            CreateField("3", "OverTemperatureTriggerLevel", LZ("UI.Para.OverTemperatureTriggerLevel"), 0, 85, TemperatureConverter.AdcToDegree( p.OverTemperatureTriggerLevel),1,49,true);
            CreateField("3", "OverTemperatureTriggerTime", LZ("UI.Para.OverTemperatureTriggerTime"), 50, 10000, p.OverTemperatureTriggerTime);
            // Min 24 and max 60 are in degrees, because the initial value is converted with
            // AdcToDegree, just as the trigger level above is.
            CreateField("3", "OverTemperatureReleaseLevel", LZ("UI.Para.OverTemperatureReleaseLevel"), 24, 60, TemperatureConverter.AdcToDegree(p.OverTemperatureReleaseLevel));
            CreateField("3", "OverTemperaturePwmLimitLevel", LZ("UI.Para.OverTemperaturePwmLimitLevel"), 0, 75, p.OverTemperaturePwmLimitLevel);
            //3. 电压异常保护
            CreateField("4", "OverVoltageHighLevel", LZ("UI.Para.OverVoltageHighLevel"), 6000, 8600, p.OverVoltageHighLevel);
            // Zero-switch field: 0 is allowed, 1 to 3999 is an invalid zone, and 4000 to 7000 is
            // the usable range, which is what its tooltip shows.
            CreateField("4", "OverVoltageLowLevel", LZ("UI.Para.OverVoltageLowLevel"), 0, 7000, p.OverVoltageLowLevel,1,3999,true);
            //4. 中心值标定
            CreateField("5", "CenterAdc", LZ("UI.Para.CenterAdc"), 1849, 2247, p.CenterAdc);
            //5.行程方向
            CreateField("6", "TravelDirection", LZ("UI.Para.TravelDirection"), p.TravelDirection,
                new int[]{0, 1}, new string[]{  
                    LZ("UI.Clockwise"),
                    LZ("UI.Counterclockwise")
                });
            //6. PWM输入停止模式
            CreateField("7", "StopMode", LZ("UI.Para.StopMode"), p.StopMode,
                new int[] { 0, 1 }, new string[]{   
                    LZ("UI.Hold"),
                    LZ("UI.Free")
                });
            //7. 上电软启动时间
            CreateField("8", "SoftStartTime", LZ("UI.Para.SoftStartTime"), 0, 10000, p.SoftStartTime,1,49,true);
            //8. PWM输入限制功能
            CreateField("9", "MaxPulseWidth", LZ("UI.Para.MaxPulseWidth"), 1601, 3000, p.MaxPulseWidth);
            // The two pulse-width ranges do not overlap: minimum 200–1400, maximum 1601–3000.
            CreateField("9", "MinPulseWidth", LZ("UI.Para.MinPulseWidth"), 200, 1400, p.MinPulseWidth);


            // Advanced fields are only created here when IsAdvanceMode is already true at
            // construction. Later changes to the flag do not add them.
            if (IsAdvanceMode)
            {
                //9. ADC输入限制
                CreateField("10", "MaxAdc", LZ("UI.Para.MaxAdc"), 0, 4095, p.MaxAdc);
                // Both ADC limits use 0–4095. Nothing here makes MinAdc stay below MaxAdc.
                CreateField("10", "MinAdc", LZ("UI.Para.MinAdc"), 0, 4095, p.MinAdc);
                //10.舵机控制参数

                CreateField("11", "Resolution", LZ("UI.Para.Resolution"), p.Resolution,
                    new int[] { 7, 11, 15, 19, 23, 27, 31, 35, 39, 43, 47 }, new string[]   
                { 
                    "1.0 us.",
                    "1.5 us.",
                    "2.0 us.",
                    "2.5 us.",
                    "3.0 us.",
                    "3.5 us.",
                    "4.0 us.",
                    "4.5 us.",
                    "5.0 us.",
                    "5.5 us.",
                    "6.0 us."
                });

                // Resolution above pairs 11 stored codes with 11 display labels by index. DeadBand
                // is stored as a Byte, and its 0–20 range fits.
                CreateField("11", "DeadBand", LZ("UI.Para.DeadBand"), 0, 20, p.DeadBand);
                CreateField("11", "Kp", LZ("UI.Para.Kp"), 0, 65000, p.Kp);
                // Ki's range (0–99) is much narrower than Kp's and Kd's (0–65000), though all
                // three are cast to UInt16 in GetLocalServoParameter.
                CreateField("11", "Ki", LZ("UI.Para.Ki"), 0, 99, p.Ki);
                CreateField("11", "Kd", LZ("UI.Para.Kd"), 0, 65000, p.Kd);
                CreateField("11", "Bias", LZ("UI.Para.Bias"), 0, 2000, p.Bias);
                CreateField("11", "HoldKp", LZ("UI.Para.HoldKp"), 0, 65000, p.HoldKp);
                CreateField("11", "HoldKd", LZ("UI.Para.HoldKd"), 0, 65000, p.HoldKd);
                CreateField("11", "HoldBias", LZ("UI.Para.HoldBias"), 0, 2000, p.HoldBias);

            }
            // Stacks the groups once all fields are in them. The content panel starts hidden in
            // the designer and is shown only after this layout pass.
            UpdateHeightPosition();
            _panelContent.Visible = true;
        }



        /// <summary>
        /// 创建参数域组
        /// </summary>
        private void CreateFieldGroup(string name, string caption)
        {
            // A repeated group id is ignored quietly, and the first caption is kept.
            if (!_fieldGroup.ContainsKey(name))
            {
                Expander fieldGroup = new Expander();
                // The width comes from the panel's client area at creation time.
                // _panelContent_Resize keeps it in step afterwards.
                fieldGroup.Width = _panelContent.ClientSize.Width;
                fieldGroup.Text = caption;
                // Every group shares one handler, so expanding or collapsing any group re-stacks
                // all of them.
                fieldGroup.ExpandStatusChanged += new EventHandler(OnExpandStatusChanged);
                _fieldGroup.Add(name, fieldGroup);
                _panelContent.Controls.Add(fieldGroup);
            }
        }

        /// <summary>
        /// 当组件的展开状态改变时，重置组件的高度位置
        /// </summary>
        void OnExpandStatusChanged(object sender, EventArgs e)
        {
            // Re-stacks the groups, because one group's height change moves every group below it.
            UpdateHeightPosition();
            _isExpandStatusChangedBeforeScroll = true;
        }
       
        /// <summary>
        /// 重置组件的高度位置
        /// </summary>
        private void UpdateHeightPosition()
        {
            // y takes the first group's current top; height adds up the heights of the groups
            // already placed.
            int y=0;
            int height = 0;
            // 第一次为true
            bool first = true;
            // For example, if the first group is at y=0 and 100 pixels tall and the second is 50
            // tall, the second goes to 100 and the third to 150. A gap only opens if the first
            // group itself moved.
            foreach (var group in _fieldGroup.Values)
            {
                if (first)
                {
                    first = false;
                    // The first group is never moved. Its present Y, which in an AutoScroll panel
                    // follows the scroll position, anchors the whole stack.
                    y = group.Location.Y;
                }
                else
                {
                    group.Location = new Point(0, y + height);
                }
                height += group.Height;
            }
        }

        /// <summary>
        /// 创建枚举属性域
        /// </summary>
        private void CreateField(string group, string name, string caption, int initValue, int[] values,string[] texts)
        {
            // Enumerated field: values[i] is shown as texts[i]. texts must be at least as long as
            // values, or the loop throws IndexOutOfRangeException.
            EnumeratedParameterInputer field = new EnumeratedParameterInputer();
            for (int i = 0; i < values.Length; i++)
            {
                field.AddEnum(texts[i], values[i]);
            }
            field.Caption = caption;
            field.LocalValue = initValue;
            field.Tag = name;
            field.ValueChanged += new EventHandler<EventArgs>(OnParameterValueChanged);
            field.NotAvailableString = LZ("UI.NotAvailable");
            // The field is registered by name even when its group id is unknown. It can then be
            // read and set, but it is not shown anywhere.
            _parameterFields.Add(name, field);
            // Enumerated fields only hook ValueChanged. Unlike numeric fields, they never raise
            // the pad's StartEditing or EndEditing.
            if (_fieldGroup.ContainsKey(group))
            {
                _fieldGroup[group].Controls.Add(field);
            }
        }
        /// <summary>
        /// 创建属性域
        /// </summary>
        private void CreateField(string group, string name, string caption, int min, int max, int initValue, int invalidMin=0, int invalidMax=0, bool isZeroSwitch = false)
        {
            // Numeric field with optional invalid zone. isZeroSwitch only changes the tooltip; the
            // zone itself comes from invalidMin and invalidMax.
            NumericalParameterInputer field = new NumericalParameterInputer();
            field.Caption = caption;
            if (isZeroSwitch)
            {
                // Tooltip example: StallPwmTriggerLevel (max 100, invalidMax 49) shows "0:<disable
                // text>; 50 ~ 100". The usable range starts right after the invalid zone.
                field.ToolTipText = string.Format("0:{0}; {1} ~ {2}", LZ("UI.Disable"), invalidMax+1, max);
            }
            field.Minimum = min;
            field.Maximum = max;
            
            // A zone is added only when the bounds differ. The default 0,0 means no zone, so a
            // one-value zone such as 5..5 can't be set this way.
            if (invalidMin != invalidMax)
            {
                field.AddInvalidZone(invalidMin, invalidMax);
            }
            // The initial value is set after Minimum, Maximum and the zone, so it is set against
            // the field's final limits.
            field.LocalValue = initValue;
            field.Tag = name;
            field.ValueChanged += new EventHandler<EventArgs>(OnParameterValueChanged);
            // Start and end of editing are only forwarded from numeric fields.
            field.StartEditing += new EventHandler<EventArgs>(OnParameterValueStartEditing);
            field.EndEditing += new EventHandler<EventArgs>(OnParameterValueEndEditing);
            field.NotAvailableString = LZ("UI.NotAvailable");

            // Registered under name whether or not the group exists, as in the enumerated
            // overload.
            _parameterFields.Add(name, field);
            if (_fieldGroup.ContainsKey(group))
            {
                _fieldGroup[group].Controls.Add(field);
            }
        }




        /// <summary>
        /// 创建属性域
        /// </summary>
        private void CreateField(string name, string caption, int min, int max, int initValue, int invalidMin=0, int invalidMax=0)
        {
            NumericalParameterInputer field = new NumericalParameterInputer();
            field.Width = Width;
            field.Location = new Point(0, _panelHeader.Height + _fieldStartTop + _fieldIncreaseTop);
            _fieldIncreaseTop += field.Height + 5;
            field.Caption = caption;
            field.Minimum = min;
            field.Maximum = max;
            if (invalidMin != invalidMax)
            {
                field.AddInvalidZone(invalidMin, invalidMax);
            }
            field.LocalValue = initValue;
            field.Tag = name;
            field.ValueChanged += new EventHandler<EventArgs>(OnParameterValueChanged);
            field.NotAvailableString = LZ("UI.NotAvailable");
            _panelContent.Controls.Add(field);
            _parameterFields.Add(name, field);
        }
        #region 发布对框内参数值修改的高层事件

        /// <summary>
        /// 将参数值作为本地属性
        /// 相当于修改了默认值
        /// </summary>
        public void Save()
        {
            // Makes each field's current edited value its new local value, the baseline that
            // RestoreValues and IsModified are judged against from now on.
            foreach (IParameterInputer input in _parameterFields.Values)
            {
                input.LocalValue = input.Value;
            }
        }




        public event EventHandler<EventArgs> ValueChanged;
        /// <summary>
        /// Raises ValueChanged only when it has subscribers. The sender is passed through
        /// unchanged.
        /// </summary>
        protected void OnValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// 开始编辑属性框
        /// </summary>
        public event EventHandler<EventArgs> StartEditing;
        /// <summary>
        /// Same pattern as OnValueChanged, for StartEditing.
        /// </summary>
        protected void OnStartEditing(object sender, EventArgs e)
        {
            if (StartEditing != null)
            {
                StartEditing(sender, e);
            }
        }

        /// <summary>
        /// 完成编辑属性框
        /// </summary>
        public event EventHandler<EventArgs> EndEditing;
        /// <summary>
        /// Same pattern as OnValueChanged, for EndEditing.
        /// </summary>
        protected void OnEndEditing(object sender, EventArgs e)
        {
            if (EndEditing != null)
            {
                EndEditing(sender, e);
            }
        }
        #endregion

        /// <summary>
        /// Recomputes IsModified from scratch on each change by scanning all fields and stopping at
        /// the first one that reports being modified. So undoing the last edit clears the flag
        /// again.
        /// </summary>
        void OnParameterValueChanged(object sender, EventArgs e)
        {
            bool modified = false;
            foreach (IParameterInputer input in _parameterFields.Values)
            {
                if (input.IsModified)
                {
                    modified = true;
                    break;
                }
            }
            // 判断是否被修改
            IsModified = modified;
            // The sender is the pad, not the field, so subscribers can't tell which parameter
            // changed without reading the pad.
            OnValueChanged(this, new EventArgs());
        }

        /// <summary>
        /// 编辑属性框结束编辑
        /// </summary>
        void OnParameterValueEndEditing(object sender, EventArgs e)
        {
            // The pad, not the field, is the sender here.
            OnEndEditing(this, new EventArgs());
        }

        /// <summary>
        /// 属性值开始编辑时调用
        /// </summary>
        void OnParameterValueStartEditing(object sender, EventArgs e)
        {
            // The pad, not the field, is the sender here.
            OnStartEditing(this, new EventArgs());
        }
        private void _panelContent_Resize(object sender, EventArgs e)
        {
            // Keeps every group as wide as the panel's client area. That area narrows when the
            // AutoScroll vertical scrollbar appears, so the groups shrink to match.
            foreach (var group in _fieldGroup.Values)
            {
                group.Width = _panelContent.ClientSize.Width;
            }
        }

        private void ServoParameterPad_Resize(object sender, EventArgs e)
        {
            // Puts the content panel under the header and fills the rest. For a 385×400 client
            // area with the 60-pixel header, the panel goes to (0,60) with size 385×340.
            _panelContent.Location = new Point(0, _panelHeader.Height);
            _panelContent.Size = new Size(ClientSize.Width, ClientSize.Height - _panelHeader.Height);
        }

        /// <summary>
        /// Moves focus to the panel itself, so no field keeps focus after the view scrolls.
        /// </summary>
        private void _panelContent_Scroll(object sender, ScrollEventArgs e)
        {
            // 由于滚动导致的内部焦点改变，重置焦点
            _panelContent.Focus();
        }

        /// <summary>
        /// 收缩
        /// </summary>
        public void Collapse()
        {
            // 禁用更新
            _panelContent.Visible = false;
            // The panel is hidden while each group collapses, then shown again once all have
            // changed state.
            foreach (var expander in _fieldGroup.Values)
            {
                expander.Collapse();
            }
            // 启用更新
            _panelContent.Visible = true;
        }
        /// <summary>
        /// 伸展
        /// </summary>
        public void Expand()
        {
            // 禁用更新
            _panelContent.Visible = false;
            // Mirrors Collapse: the panel stays hidden until every group has expanded.
            foreach (var expander in _fieldGroup.Values)
            {
                expander.Expand();
            }
            // 启用更新
            _panelContent.Visible = true;
        }
    }
}
