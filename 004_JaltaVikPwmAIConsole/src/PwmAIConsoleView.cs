/*
 * Hosts the servo parameter console as a user control acting as a serial client. The host opens
 * and closes the port on request and pushes received bytes in through ProcessRx, while bytes from
 * the transmitter go out through the DataSent event. Requests to the servo are chained through
 * single-shot callback fields, which the matching reply handler runs and then clears, so each step
 * waits for its reply before the next is sent. Reading parameters links first when not linked, and
 * writing reads the device first and re-reads after a successful write. In command mode, slider
 * changes are throttled by elapsed time and a one-shot timer before being sent as run commands.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Reflection;

using WeifenLuo.WinFormsUI.Docking;

using LanmeTra;
using LanmeTra.Develop;
using LanmeTra.Xml;
using LanmeTra.Develop.UI;
using LanmeTra.Serial;

using PluginCore;
using PluginCore.Managers;
using PluginCore.Localization;

using JaltaVik.PwmAI.Protocol;
using JaltaVik.PwmAI.Console.Resources;
using JaltaVik.SerialManager;

namespace JaltaVik.PwmAI.Console
{
    public partial class PwmAIConsoleView : UserControl, ISerialClient
    {
        #region 控制类事件

        /// <summary>
        /// Fixed identifier, passed as the client ID in every SerialClientEventArgs raised through
        /// DataSent.
        /// </summary>
        public String ID { get { return "07A58A15-BA16-4EAA-ADA2-5567A41D8CA5"; } }


        /// <summary>
        /// 串口号 COMX
        /// </summary>
        public String PortName { get; set; }

        /// <summary>
        /// 波特率
        /// </summary>
        public int Baud { get; set; }

        /// <summary>
        /// 是否是空设备
        /// </summary>
        public bool IsNullDevice {
            get {
                // Case-insensitive prefix test: "com3" becomes "COM3" and is a real device, while
                // any name not starting with COM counts as a null device.
                return !PortName.ToUpper().StartsWith("COM");
            }
        }


        /// <summary>
        /// 发送事件
        /// </summary>
        public event EventHandler<SerialClientEventArgs> DataSent;

        /// <summary>
        /// 打开串口请求的时候触发的事件
        /// </summary>
        public event EventHandler<SerialPortEventArgs> OpenPortRequested;

        /// <summary>
        /// 打开串口并且设置波特率
        /// </summary>
        public event EventHandler<SerialPortEventArgs> OpenPortWithBaudRequested;


        /// <summary>
        /// 关闭串口请求的时候触发的事件
        /// </summary>
        public event EventHandler<SerialPortEventArgs> ClosePortRequested;


        /// <summary>
        /// 当文件还没有保存的情况下, 需要强制关闭串口
        /// </summary>
        public event EventHandler<SerialPortEventArgs> ForcedClosePortRequested;

        /// <summary>
        /// 项目打开之后触发的事件
        /// </summary>
        public event EventHandler ProjectOpened;




        /// <summary>
        /// Each raiser checks for subscribers before invoking, so raising with none attached does
        /// nothing.
        /// </summary>
        protected void OnProjectOpened(Object sender, EventArgs e)
        {
            if (this.ProjectOpened != null)
                this.ProjectOpened(sender, e);
        }

        protected virtual void OnOpenPortRequested(Object sender, SerialPortEventArgs e)
        {
            if (this.OpenPortRequested != null)
                this.OpenPortRequested(sender, e);
        }

        protected virtual void OnClosePortRequested(Object sender, SerialPortEventArgs e)
        {
            if (this.ClosePortRequested != null)
                this.ClosePortRequested(sender, e);

        }

        protected virtual void OnForcedClosePortRequested(Object sender, SerialPortEventArgs e)
        {
            if (this.ForcedClosePortRequested != null)
                this.ForcedClosePortRequested(sender, e);

        }



        protected virtual void OnDataSent(Object sender, SerialClientEventArgs e)
        {
            if (this.DataSent != null)
                DataSent(sender, e);
        }

        protected virtual void OnOpenPortWithBaudRequested(Object sender, SerialPortEventArgs e)
        {
            if (this.OpenPortWithBaudRequested != null)
                OpenPortWithBaudRequested(sender, e);
        }
        #endregion

        /// <summary>
        /// 是否是开发者模式
        /// </summary>
        public static bool IsAdvanceMode = false;

        /// <summary>
        /// Set once the window handle is destroyed; ControlEnabledWithSerial checks it so queued UI
        /// updates stop touching the toolbar afterward.
        /// </summary>
        bool _controlDestroyed = false;
		/// <summary>
		/// Encodes requests to the servo and reports the bytes through its DataSent event, which
		/// _tx_DataSent forwards.
		/// </summary>
		DataTransmitter _tx = new DataTransmitter();
		/// <summary>
		/// Accumulates bytes from ProcessRx and raises one typed event per decoded reply, consumed
		/// by the handlers in the last region.
		/// </summary>
		DataReceiver _rx = new DataReceiver();
        ServoParameterProject _servoParameterProject = new ServoParameterProject();

        /// <summary>
        /// False until a local set is loaded or filled from the device; while false,
        /// RefreshUIFields copies device parameters into the local pad as well.
        /// </summary>
        bool _localParameterExists = false;

        bool _isModified = false;

        /// <summary>
        /// 项目是否被修改
        /// </summary>
        public bool IsModified
        {
            get { return _isModified; }
            // Keeps the Save menu item enabled exactly while there are unsaved changes;
            // SaveModifiedProject and SaveProject rely on this flag.
            set
            {
                _mnuSaveProject.Enabled = value;
                _isModified = value;
            }
        }

        /// <summary>
        /// 项目文件名
        /// </summary>
        public String ProjectFileName
        {
            // The read-only toolbar text box is the only storage of the file name; an empty value
            // makes SaveProject ask for a path.
            get { return _txtProjectName.Text; }
            set { _txtProjectName.Text = value; }
        }

        int _realTimeInterval = 100;

        public int RealTimeInterval
        {
            get { return _realTimeInterval; }
            set 
            { 
                _realTimeInterval = value;
                // The one-shot timer waits 20 ms longer than the throttle window, e.g. a
                // RealTimeInterval of 100 gives a 120 ms timer.
                _realTimeServoTimer.Interval = RealTimeInterval + 20;
            }
        }

        /// <summary>
        /// Pending slider values not yet sent; -1 means nothing is pending, and every send of a
        /// pending value requires it to be above zero, so 0 is never sent from here.
        /// </summary>
        int _realTimePulse = -1;

        int _realTimePosition = -1;

        bool _isControlModeRealTime = false;

        /// <summary>
        /// 控制指令是否是实时模式
        /// </summary>
        public bool IsControlModeRealTime
        {
            get { return _isControlModeRealTime; }
            set 
            { 
                _servoMotionControl.IsRealTime = value;
                _isControlModeRealTime = value; 
            }
        }

        
        /// <summary>
        /// Time of the last slider change, shared by pulse and position changes.
        /// </summary>
        DateTime _lastRealTime = DateTime.Now;

        #region 用户控件
        
		public PwmAIConsoleView()
		{
            // Copies the static flag onto the pad's static flag before InitializeComponent builds
            // the pad.
            ServoParameterPad.IsAdvanceMode = PwmAIConsoleView.IsAdvanceMode;
            

			InitializeComponent();
            
            // 本土化资源
            Locale();

            HandleDestroyed += new EventHandler(OnHandleDestroyed);
            
            // Outgoing request bytes reach the host through _tx_DataSent.
            _tx.DataSent += new EventHandler<SerialDataEventArgs>(_tx_DataSent);
			
			// Each reply type goes to its own handler; those handlers run the pending callbacks
			// that chain requests together.
			_rx.TransmissionModeSettingResponsed += new EventHandler<DataEventArgs<TransmissionModeSettingResponse>>(_rx_TransmissionModeSettingResponsed);
			_rx.ServoCommandModeResponsed	+= new EventHandler<DataEventArgs<ServoCommandModeResponse>>(_rx_ServoCommandModeResponsed);
			_rx.ServoCommandRunResponsed	+= new EventHandler<DataEventArgs<ServoCommandRunResponse>>(_rx_ServoCommandRunResponsed);
			
			_rx.ServoGetInfoResponsed		+= new EventHandler<DataEventArgs<ServoGetInfoResponse>>(_rx_ServoGetInfoResponsed);
			_rx.ServoLinkResponsed		    += new EventHandler<DataEventArgs<ServoLinkResponse>>(_rx_ServoLinkResponsed);
			_rx.ServoReadRamResponsed		+= new EventHandler<DataEventArgs<ServoReadRamResponse>>(_rx_ServoReadRamResponsed);
			_rx.ServoWriteParametersResponsed	+= new EventHandler<DataEventArgs<ServoWriteParametersResponse>>(_rx_ServoWriteParametersResponsed);

            _servoParameterPad.StartEditing += new EventHandler<EventArgs>(_servoParameterPad_StartEditing);
            _servoParameterPad.EndEditing += new EventHandler<EventArgs>(_servoParameterPad_EndEditing);
            
            // Changes go through the throttled handlers; the Finished events flush any value still
            // pending.
            _servoMotionControl.PulseChanged += new EventHandler<DataEventArgs<int>>(_servoMotionControl_PulseChanged);
            _servoMotionControl.PulseChangeFinished += new EventHandler(_servoMotionControl_PulseChangeFinished);

            _servoMotionControl.PositionChanged += new EventHandler<DataEventArgs<int>>(_servoMotionControl_PositionChanged);
            _servoMotionControl.PositionChangeFinished += new EventHandler(_servoMotionControl_PositionChangeFinished);

            // Overrides the 24x24 scaling set in InitializeComponent.
            _toolBarMain.ImageScalingSize = new Size(16, 16);
            _toolBarParameter.ImageScalingSize = new Size(16, 16);
		}

        /// <summary>
        /// The write button returns only when linked and outside command mode, the same rule the
        /// IsCommandMode setter applies.
        /// </summary>
        void _servoParameterPad_EndEditing(object sender, EventArgs e)
        {
            if (IsServoLinked && !IsCommandMode)
            {
                _btnWriteParameters.Enabled = true;
            }
        }

        /// <summary>
        /// Writing is blocked while an edit is in progress.
        /// </summary>
        void _servoParameterPad_StartEditing(object sender, EventArgs e)
        {
            _btnWriteParameters.Enabled = false;
        }


        private void _realTimeServoTimer_Tick(object sender, EventArgs e)
        {
            // Disabling first makes the timer one-shot: it fires once per arming by a change
            // handler.
            _realTimeServoTimer.Enabled = false;

            if (IsCommandMode)
            {
                if (_servoMotionControl.CommandMode == ServoCommandMode.Pwm)
                {
                    // A pending value of -1 means the last change was already sent directly, so
                    // nothing goes out.
                    if (_realTimePulse > 0)
                    {
                        CommandRun((byte)ServoCommandMode.Pwm, (ushort)_realTimePulse);
                    }
                }
                else if (_servoMotionControl.CommandMode == ServoCommandMode.Position)
                {
                    if (_realTimePosition > 0)
                    {
                        CommandRun((byte)ServoCommandMode.Position, (ushort)_realTimePosition);
                    }
                }

            }
        }


        /// <summary>
        /// Trace with RealTimeInterval 100: a change 150 ms after the previous one is sent at once
        /// and the pending value cleared; a change 40 ms after is stored and the timer armed, so it
        /// goes out on the tick unless another change or PulseChangeFinished comes first. Because
        /// _lastRealTime resets on every change, a steady stream of close changes is sent only by
        /// the tick or the finish event.
        /// </summary>
        void _servoMotionControl_PulseChanged(object sender, DataEventArgs<int> e)
        {
            if (IsCommandMode)
            {
                _realTimeServoTimer.Enabled = false;
                TimeSpan diff = DateTime.Now.Subtract(_lastRealTime);
                _realTimePulse = e.Data;
                if (diff.TotalMilliseconds > RealTimeInterval)
                {
                    CommandRun((byte)ServoCommandMode.Pwm, (ushort)_realTimePulse);
                    _realTimePulse = -1;
                }
                else
                {
                    _realTimeServoTimer.Enabled = true;
                }
                _lastRealTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Flushes the pending pulse when dragging ends and stops the timer so no tick follows.
        /// </summary>
        void _servoMotionControl_PulseChangeFinished(object sender, EventArgs e)
        {
            _realTimeServoTimer.Enabled = false;
            if (_realTimePulse > 0)
            {
                CommandRun((byte)ServoCommandMode.Pwm, (ushort)_realTimePulse);
            }
        }

        /// <summary>
        /// Same throttling as pulse changes with the Position mode; both share _lastRealTime, so a
        /// recent pulse change also defers a position change.
        /// </summary>
        void _servoMotionControl_PositionChanged(object sender, DataEventArgs<int> e)
        {
            if (IsCommandMode)
            {
                _realTimeServoTimer.Enabled = false;
                TimeSpan diff = DateTime.Now.Subtract(_lastRealTime);
                _realTimePosition = e.Data;
                if (diff.TotalMilliseconds > RealTimeInterval)
                {
                    CommandRun((byte)ServoCommandMode.Position, (ushort)_realTimePosition);
                    _realTimePosition = -1;
                }
                else
                {
                    _realTimeServoTimer.Enabled = true;
                }
                _lastRealTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Flushes the pending position when dragging ends.
        /// </summary>
        void _servoMotionControl_PositionChangeFinished(object sender, EventArgs e)
        {
            _realTimeServoTimer.Enabled = false;
            if (_realTimePosition > 0)
            {
                CommandRun((byte)ServoCommandMode.Position, (ushort)_realTimePosition);
            }
        }


        void OnHandleDestroyed(Object sender, EventArgs e)
		{
            _controlDestroyed = true;
		}

		void ControlEnabledWithSerial(Boolean isStarted)
		{
            // Serial callbacks may arrive on another thread; the call re-posts itself to the UI
            // thread and returns.
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(
                    () =>
                    {
                        ControlEnabledWithSerial(isStarted);
                    }));

                return;
            }
			if (_controlDestroyed == false)
            {
                // Start and Stop stay mutually exclusive: exactly one is enabled.
                _btnStart.Enabled = (isStarted == false);
                _btnStop.Enabled = (isStarted == true);
            }
		}
		#endregion

		#region  实现 ISerialClient 接口
		
		/// <summary>
		/// The ISerialClient port callbacks only update the Start and Stop buttons.
		/// </summary>
		public void PortError()
		{
			// 串口打开出现异常
			ControlEnabledWithSerial(isStarted: false);
		}
		
		public void PortClose()
		{
			// 串口关闭
			ControlEnabledWithSerial(isStarted: false);
		}
		
		public void PortOpen()
		{
			// 串口打开
			ControlEnabledWithSerial(isStarted: true);
		}
		
		public void ProcessRx(Byte[] data)
		{
            // Marshals to the UI thread, so _rx parsing and every reply handler it triggers run
            // there.
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(
                                () =>
                                {
                                    ProcessRx(data);
                                }));
                return;
            }
			_rx.AppendData(data);
		}
		
		public void ProcessTx(Byte[] data)
		{
		}
		
		#endregion
		
		#region 本对象操作函数
		
		/// <summary>
		/// Returns Yes when nothing is modified, so callers only need to stop on Cancel. Choosing
		/// Yes saves before returning, and No discards. A Yes whose save did not happen (its file
		/// dialog cancelled) returns Cancel.
		/// </summary>
		public	DialogResult SaveModifiedProject()
		{
            // Starts at Yes so an unmodified project passes straight through without a prompt.
            DialogResult result = System.Windows.Forms.DialogResult.Yes;
            if (IsModified)
            {
                result = MessageBox.Show(LZ("Prompt.SaveModifiedProject"),
                                                    LZ("UI.ProjectModified"),
                                                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
			        this.SaveProject(isSaveAs: false);
                    // SaveProject clears IsModified only after a successful write, so a cancelled
                    // dialog or failed save turns the Yes into Cancel.
                    if (IsModified)
                        result = DialogResult.Cancel;
                }
            }

            return result;
		}
		
		public void SaveProject(bool isSaveAs = false)
		{
            DialogResult result = DialogResult.OK;
            // A dialog appears for Save As or when no file name is set; cancelling leaves result
            // not OK and nothing is written.
            if (isSaveAs || String.IsNullOrEmpty(this.ProjectFileName))
            {
                // 如果文件名为空, 就要另外保存
                SaveFileDialog sfDialog = new SaveFileDialog();
                sfDialog.Title = (isSaveAs == true ? LZ("UI.SaveServoProjectAs") : LZ("UI.SaveServoProject"));
                sfDialog.Filter = LZ("UI.ProjectFilter");

                result = sfDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.ProjectFileName = sfDialog.FileName;
                }
            }

            if (result == DialogResult.OK)
            {
                // The pad's local values become the project's parameter set before writing.
                ServoParameter parameter = _servoParameterPad.GetLocalServoParameter();
                _servoParameterProject.ParameterSet = parameter;
                // A failed save leaves the project modified.
                if (_servoParameterProject.Save(this.ProjectFileName))
                {
                    // The pad is told to save, and the modified flag cleared, only after the file
                    // write succeeded.
                    _servoParameterPad.Save();
                    this.IsModified = false;
                }
            }
		}
		
		void ClearProject()
		{
			// An empty name makes the next save prompt for a path.
			this.ProjectFileName = "";
			_servoParameterProject = new ServoParameterProject();
			
			// 清除本地舵机
			_servoParameterPad.SetLocalServoParameter(new ServoParameter());

			// Cleared so the next read from the device also fills the local pad.
			_localParameterExists = false;
			
			this.IsModified = false;
		}
		
		public void OpenProject()
		{
            // Cancel in the save prompt aborts before any file dialog is shown.
            if (SaveModifiedProject() == System.Windows.Forms.DialogResult.Cancel)
                return;

            OpenFileDialog ofDialog = new OpenFileDialog();
            ofDialog.Title = LZ("UI.OpenParameterProject");
            ofDialog.Filter = LZ("UI.ProjectFilter");

            if (ofDialog.ShowDialog() == DialogResult.OK)
            {
                OpenProject(ofDialog.FileName);
            }

		}
		
		public void OpenProject(String projectName)
		{
			// Clears first; the loaded project then replaces the fresh one and its set goes into
			// the local pad.
			ClearProject();
			
			_servoParameterProject = XmlFile.Load<ServoParameterProject>(projectName);
			_servoParameterPad.SetLocalServoParameter(_servoParameterProject.ParameterSet);
			// Marks local values as present, so later device reads update only the remote side.
			_localParameterExists = true;
            
            this.ProjectFileName = projectName;
			this.IsModified = false;

            // 项目打开, 通知外部调用
            OnProjectOpened(this, new EventArgs());
		}

		/// <summary>
		/// 创建新项目, 如果成功, 返回true, 否则返回false
		/// 
		/// </summary>
		public	Boolean NewProject()
		{
            // Returns false only when the user cancels the save prompt.
            if (SaveModifiedProject() == System.Windows.Forms.DialogResult.Cancel)
                return false;

			// 清除工程
			this.ClearProject();
			// 如果当前处于联机模式，需要读取舵机的参数
			this.GetParameters(callback: RefreshUIFields);
            // Returns as soon as the read is requested; the reply fills the cleared local pad
            // later through RefreshUIFields, because ClearProject reset _localParameterExists.
            return true;
		}


        /// <summary>
        /// 离线
        /// </summary>
        public void Offline()
        {
            // Leaves command mode first, then clears the remote display; the local set is kept.
            if (IsCommandMode)
            {
                SetCommandMode(false);
            }
            _servoParameterPad.SetRemoteServoParameter(null);
        }

        /// <summary>
        /// Follows the pad's modified flag in both directions rather than only setting it.
        /// </summary>
        private void _servoParameterPad_ValueChanged(object sender, EventArgs e)
        {
            // 设置IsModified
            this.IsModified = _servoParameterPad.IsModified;
        }

        /// <summary>
        /// Only a request; the buttons change later when the host calls PortOpen, PortClose or
        /// PortError.
        /// </summary>
        private void _btnStart_Click(object sender, EventArgs e)
        {
            // 发起一个OpenPorRequest......
            OnOpenPortRequested(this, new SerialPortEventArgs(this.PortName));
        }

        private void _btnStop_Click(object sender, EventArgs e)
        {
            // 发起一个ClosePortRequest
            OnClosePortRequested(this, new SerialPortEventArgs(this.PortName));
        }

        private void _btnNewProject_Click(object sender, EventArgs e)
        {
            this.NewProject();
        }

        private void _btnOpenProject_Click(object sender, EventArgs e)
        {
            this.OpenProject();            
        }

        private void _mnuSaveProject_Click(object sender, EventArgs e)
        {
            this.SaveProject(isSaveAs: false);
        }

        private void _mnuSaveProjectAs_Click(object sender, EventArgs e)
        {
            this.SaveProject(isSaveAs: true);
        }

        private void _btnReadParameters_Click(object sender, EventArgs e)
        {
            this.GetParameters(callback: RefreshUIFields);
        }

        private void _btnWriteParameters_Click(object sender, EventArgs e)
        {
            // SetParameters reads the device first and overlays several device fields onto these
            // local values.
            ServoParameter parameter = _servoParameterPad.GetLocalServoParameter();
            this.SetParameters(parameter);
        }

        private void _btnFetchValuesFromRemote_Click(object sender, EventArgs e)
        {
            _servoParameterPad.FetchValuesFromRemote();
        }

        private void _btnRestoreValues_Click(object sender, EventArgs e)
        {
            _servoParameterPad.RestoreValues();
        }

        private void _btnControlMode_Click(object sender, EventArgs e)
        {

            // CheckOnClick toggles the button at once; the IsCommandMode setter sets Checked to
            // the applied mode when the reply arrives.
            _servoMotionControl.Focus();
            this.SetCommandMode(this.IsCommandMode == false);
        }


        private void _btnExpandParameters_Click(object sender, EventArgs e)
        {
            _servoParameterPad.Expand();
        }

        private void _btnCollapseParameters_Click(object sender, EventArgs e)
        {
            _servoParameterPad.Collapse();
        }


		#endregion

        #region 图片设置

        public Image StartImage
        {
            get { return this._btnStart.Image; }
            set { this._btnStart.Image = value; }
        }

        public Image StopImage
        {
            get { return this._btnStop.Image; }
            set { this._btnStop.Image = value; }
        }


        public Image OpenProjectImage
        {
            get { return this._btnOpenProject.Image; }
            set { this._btnOpenProject.Image = value; }
        }

        public Image SaveProjectImage
        {
            get { return this._btnSaveProject.Image; }
            set { this._btnSaveProject.Image = value; }
        }

        public Image NewProjectImage
        {
            get { return this._btnNewProject.Image; }
            set { this._btnNewProject.Image = value; }
        }

        public Image ReadParametersImage
        {
            get { return this._btnReadParameters.Image; }
            set { this._btnReadParameters.Image = value; }
        }

        public Image WriteParametersImage
        {
            get { return this._btnWriteParameters.Image; }
            set { this._btnWriteParameters.Image = value; }
        }

        public Image FetchValuesImage
        {
            get { return this._btnFetchValuesFromRemote.Image; }
            set { this._btnFetchValuesFromRemote.Image = value; }
        }

        public Image RestoreValuesImage
        {
            get { return this._btnRestoreValues.Image; }
            set { this._btnRestoreValues.Image = value; }
        }

        public Image ControlModeImage
        {
            get { return this._btnControlMode.Image; }
            set { this._btnControlMode.Image = value; }
        }

        public Image ExpandParametersImage
        {
            get { return this._btnExpandParameters.Image; }
            set { this._btnExpandParameters.Image = value; }
        }

        public Image CollapseParametersImage
        {
            get { return this._btnCollapseParameters.Image; }
            set { this._btnCollapseParameters.Image = value; }
        }
        #endregion

        #region 设置内部资源
        public void SetInternalImages()
        {
            // Hands two images looked up in the host main form to the pad's buttons.
            this._servoParameterPad.SetButtonImages(PluginBase.MainForm.FindImage("67"), PluginBase.MainForm.FindImage("66"));
        }

        #endregion


        #region 本土化

        private String LZ(String text)
        {
            // Looks up a localized string by key.
            return LocaleHelper.GetString(text);
        }

        /// <summary>
        /// 对界面元素进行本土化
        /// </summary>
        private void Locale()
        {
            // Initializes with en_US only when nothing initialized the helper yet, so an earlier
            // choice is kept.
            if (LocaleHelper.IsInitialize == false)
                LocaleHelper.Initialize(LocaleVersion.en_US);

            this._btnStart.Text = LZ("UI.StartSerialPort");
            this._btnStop.Text = LZ("UI.StopSerialPort");

            this._btnNewProject.Text = LZ("UI.NewProject");
            this._btnOpenProject.Text = LZ("UI.OpenProject");
            this._btnSaveProject.Text = LZ("UI.SaveProject");
            this._mnuSaveProject.Text = LZ("UI.SaveProject");
            this._mnuSaveProjectAs.Text = LZ("UI.SaveProjectAs");

            this._btnReadParameters.Text = LZ("UI.ReadParameters");
            this._btnWriteParameters.Text = LZ("UI.WriteParameters");
            this._btnFetchValuesFromRemote.Text = LZ("UI.FetchValuesFromRemote");
            this._btnRestoreValues.Text = LZ("UI.RestoreValues");
            this._btnControlMode.Text = LZ("UI.ControlMode");

            this._btnExpandParameters.Text = LZ("UI.ExpandParameters");
            this._btnCollapseParameters.Text = LZ("UI.CollapseParameters");

            this._pageParameters.Text = LZ("UI.Parameters");
            this._pageDatabase.Text = LZ("UI.Database");
        }




        #endregion




        #region 交互操作

        bool _isServoLinked = false;

        public bool IsServoLinked
        {
            get { return _isServoLinked; }
            protected set 
            { 
                // Linking enables write, fetch and control mode; unlinking also forces
                // IsCommandMode off, which unchecks the mode button and disables the motion
                // control.
                _isServoLinked = value;
                _btnWriteParameters.Enabled = value;
                _btnFetchValuesFromRemote.Enabled = value;
                _btnControlMode.Enabled = value;
                if (value == false)
                {
                    IsCommandMode = false;
                }
            }
        }




        bool _isCommandMode = false;
        public bool IsCommandMode
        {
            get { return _isCommandMode; }
            protected set
            {

                // Read and write are toggled only while linked: off in command mode, on outside
                // it.
                if (IsServoLinked)
                {
                    _btnWriteParameters.Enabled = !value;
                    _btnReadParameters.Enabled = !value;
                }

                _btnControlMode.Checked = value;
                _isCommandMode = value;
                _servoMotionControl.Enabled = value;
            }
        }

        /// <summary>
        /// Lets a GetInfo reply of Unavailable trigger one Link retry; cleared by that retry.
        /// </summary>
        bool _firstTry = false;



        /// <summary>
        /// 联机操作
        /// </summary>
        /// <param name="callback"></param>
        public void Link(Action<ServoType, String> callback = null)
        {
            // Sends a transmission-mode request with 0x01, then GetInfo; that transmission reply
            // is ignored, and the GetInfo handler finishes or retries the link.
            _tx.TransmissionModeSetting(0x01);
            // Replaces any callback still pending from an earlier Link.
            _afterLink = callback;
            _firstTry = true;
            _tx.GetInfo();
        }

        Action<ServoType, String> _afterLink;

        /// <summary>
        /// Same as Link.
        /// </summary>
        public void GetInfo(Action<ServoType, String> callback = null)
        {
            this.Link(callback);
        }


        Action<ServoParameter> _getParametersCallback = null;



        /// <summary>
        /// 获取服务参数
        /// </summary>
        /// <param name="callback"></param>
        public void GetParameters(Action<ServoParameter> callback = null)
        {
            // Linked: read directly. Not linked: the callback waits in _getParametersCallback
            // while Link runs, and LinkToGetServoParameters reads afterwards.
            if (IsServoLinked)
            {
                _afterGetParameters = callback;
                _tx.ReadRam();
            }
            else
            {
                // 舵机还没有联机, 则需要首先联机, 再去读取参数
                _getParametersCallback = callback;
                Link(LinkToGetServoParameters);
            }
        }

        void LinkToGetServoParameters(ServoType servoType, String version)
        {
            // The link reply may arrive off the UI thread; the call re-posts itself and returns.
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(
                                () =>
                                {
                                    LinkToGetServoParameters(servoType, version);
                                }));
                return;
            }

            // Type and version from the link reply reach the pad before any read.
            _servoParameterPad.SetServoType(servoType);
            _servoParameterPad.SetServoVersion(version);

            Action<ServoParameter> temp = _getParametersCallback;
            // 联机之后才能获取服务参数
            if (IsServoLinked == true)
            {
                _afterGetParameters = temp;
                _tx.ReadRam();
            }
            else
            {
                // When the link failed, the caller is still called, with null.
                if (temp != null)
                {
                    temp(null);
                }
            }
        }

        ServoParameter _willBeWrittenIn = null;



        /// <summary>
        /// 写入舵机参数
        /// </summary>
        /// <param name="p"></param>
        public void SetParameters(ServoParameter p)
        {
            // Held until the device read completes; GetParametersToSetParameters then writes it.
            _willBeWrittenIn = p;
            this.GetParameters(callback: GetParametersToSetParameters);
        }

        void GetParametersToSetParameters(ServoParameter p)
        {
            // Only a read whose version is at least 0x210 leads to a write; otherwise nothing is
            // written and no refresh follows. The fields below take the device's current values,
            // so only the remaining fields of the pad's set reach the servo changed.
            if (p != null && p.Version >= 0x210)
            {
                ServoParameter parameter = _willBeWrittenIn;
                parameter.Version = p.Version;
                parameter.Kp = p.Kp;
                parameter.Kd = p.Kd;
                parameter.Ki = p.Ki;
                parameter.Bias = p.Bias;
                parameter.HoldKp = p.HoldKp;
                parameter.HoldKd = p.HoldKd;
                parameter.HoldBias = p.HoldBias;
                parameter.MaxAdc = p.MaxAdc;
                parameter.MinAdc = p.MinAdc;
                parameter.Reserved2627 = p.Reserved2627;
                parameter.IsMotorReversed = p.IsMotorReversed;
                parameter.PwmFrequency = p.PwmFrequency;
                parameter.DeadBand = p.DeadBand;
                parameter.Resolution = p.Resolution;
                // Copies into the existing array of the outgoing set.
                p.Reserved5664.CopyTo(parameter.Reserved5664, 0);
                // After an OK write reply, the set is read back and shown.
                _afterSetParameters = SetParametersToRefreshUIFields;
                _tx.WriteParameters(parameter);
            }
        }

        void SetParametersToRefreshUIFields(bool IsSetParametersOK)
        {
            if (IsSetParametersOK)
            {
                this.GetParameters(callback: RefreshUIFields);
            }
        }


        bool _isWiilBeCommandMode;
        /// <summary>
        /// 设置命令行模式
        /// </summary>
        /// <param name="isCommandMode"></param>
        /// <param name="callback"></param>
        public void SetCommandMode(bool isCommandMode, Action<bool> callback = null)
        {
            // true sends 0x01, false sends 0x00.
            byte mode = (byte)(isCommandMode == true ? 0x01 : 0x00);
            _isWiilBeCommandMode = isCommandMode;
            // AfterSetCommandMode runs on the next command-mode reply.
            _afterSetCommandMode = AfterSetCommandMode;
            _setCommandModeToUserCallback = callback;
            _tx.CommandMode(mode);
        }

        Action<bool> _setCommandModeToUserCallback = null;

        void AfterSetCommandMode(bool result)
        {
            // The reply may arrive off the UI thread; the call re-posts itself and returns.
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(
                    () => 
                    {
                        AfterSetCommandMode(result);
                    }));
                return;
            }
            // Applies the mode requested in SetCommandMode; leaving command mode re-queries the
            // servo through GetInfo, which updates the link state.
            this.IsCommandMode = _isWiilBeCommandMode;
            if (IsCommandMode == false)
            {
                this.GetInfo();
            }
            if (_setCommandModeToUserCallback != null)
            {
                // The user callback receives the requested mode and is cleared so it runs once.
                _setCommandModeToUserCallback(_isWiilBeCommandMode);
            }
            _setCommandModeToUserCallback = null;
        }

        // 预模式, 如果大于0获取-1, 那么命令行指令就要导入到预模式下
        private int _preCommandMode = -1;



        /// <summary>
        /// 设置舵机的指令模式, 范围为 0: 脉冲模式, 1 位置模式
        /// </summary>
        /// <param name="mode">指令模式</param>
        /// <param name="value">运行指令</param>
        public void CommandRun(byte mode, ushort value)
        {
            // Trace: a first call with mode 0 records 0 and sends at once; a later call with mode
            // 1 saves mode 1 and its value, sends CommandMode(0), whose reply sends
            // CommandMode(1), whose reply records 1 and sends the saved run. A second switch
            // before that chain ends overwrites the saved pair, so only the latest goes out.
            if(_preCommandMode == -1)
                _preCommandMode = mode;
            if (_preCommandMode == mode)
            {
                _tx.CommandRun(mode, value);
                return;
            }
            _reservedCommandMode = mode;
            _reservedCommandValue = value;
            _afterTurnOffCommandMode = AfterTurnOffCommandMode;
            _tx.CommandMode(0x00);
        }

        void AfterTurnOffCommandMode(bool result)
        {
            // Armed before sending so the next command-mode reply triggers the turn-on step.
            _afterTurnOnCommandMode = AfterTurnOnCommandMode;
            _tx.CommandMode(0x01);
        }


        void AfterTurnOnCommandMode(bool result)
        {
            // Records the new mode so further runs in it go straight out.
            _preCommandMode = _reservedCommandMode;
            _tx.CommandRun(_reservedCommandMode, _reservedCommandValue);
        }

        /// <summary>
        /// Mode and value held across the turn-off and turn-on steps.
        /// </summary>
        byte _reservedCommandMode;

        ushort _reservedCommandValue;



		void RefreshUIFields(ServoParameter p)
		{
            // Callbacks may come from reply handlers off the UI thread; the call re-posts itself
            // and returns.
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(
                    () =>
                    {
                        RefreshUIFields(p);
                    }));
                return;
            }
            // The device set always updates the remote display and the motion control.
            _servoParameterPad.SetRemoteServoParameter(p);
            _servoMotionControl.SetServoParameter(p);

			// 如果本地的ParameterSet不存在, 就直接显示, 否则就缓存起来
			if (_localParameterExists == false)
			{
				_servoParameterPad.SetLocalServoParameter(p);
				_localParameterExists = true;
			}
		}

		#endregion

		#region 		//同步连接事件
		
		/// <summary>
		/// Forwards each outgoing packet to DataSent subscribers, tagged with ID and PortName.
		/// </summary>
		void _tx_DataSent(object sender, SerialDataEventArgs e)
		{
			// 将数据发送到主界面
            OnDataSent(sender, new SerialClientEventArgs(this.ID, this.PortName, e.Data));




		}

        
        Action<bool> _afterSetParameters;
		/// <summary>
		/// The write callback gets IsOK and is cleared, so one reply serves one write.
		/// </summary>
		void _rx_ServoWriteParametersResponsed(object sender, DataEventArgs<ServoWriteParametersResponse> e)
		{
			// 写舵机参数的回复
            if (_afterSetParameters != null)
                _afterSetParameters(e.Data.IsOK);
            _afterSetParameters = null;
		}

        /// <summary>
        /// The transmission-mode reply drives no step.
        /// </summary>
        void _rx_TransmissionModeSettingResponsed(object sender, DataEventArgs<TransmissionModeSettingResponse> e)
        {
            // Do NoThing

        }

        Action<ServoParameter> _afterGetParameters;
        void _rx_ServoReadRamResponsed(object sender, DataEventArgs<ServoReadRamResponse> e)
        {
            // Reads also update link state: a version of at least 0x210 counts as linked, anything
            // lower unlinks and so leaves command mode.
            IsServoLinked = (e.Data.Parameter.Version >= 0x210 ? true : false);
            if (_afterGetParameters != null)
                _afterGetParameters(e.Data.Parameter);
            // 释放委托
            _afterGetParameters = null;
        }



        void _rx_ServoLinkResponsed(object sender, DataEventArgs<ServoLinkResponse> e)
		{
			// Unavailable unlinks and any other type links; the callback then gets type and
			// version and is cleared.
			if (e.Data.ServoType == ServoType.Unavailable)
			{
				IsServoLinked = false;
			}
			else
			{
				IsServoLinked = true;
			}
            if(_afterLink != null)
                _afterLink(e.Data.ServoType, e.Data.Version);
            // 释放委托
            _afterLink = null;
		}
		
		void _rx_ServoGetInfoResponsed(object sender, DataEventArgs<ServoGetInfoResponse> e)
		{
			// The first Unavailable reply after Link sends one explicit link request, whose reply
			// reaches _rx_ServoLinkResponsed and runs _afterLink there. A second Unavailable or
			// any available reply finishes the link here.
			if (e.Data.ServoType == ServoType.Unavailable && _firstTry == true)
			{
				_firstTry = false;
				
				// 进行第一次尝试
				_tx.Link();
			}
			else
			{
				if (e.Data.ServoType == ServoType.Unavailable)
				{
					IsServoLinked = false;
				}
				else
				{
					IsServoLinked = true;
				}

                if(_afterLink != null)
                    _afterLink(e.Data.ServoType, e.Data.Version);
                // 释放委托
                _afterLink = null;
			}
		}
		
		void _rx_ServoCommandRunResponsed(object sender, DataEventArgs<ServoCommandRunResponse> e)
		{
			// 命令行模式下, 舵机运动指定长度之后返回数据
		}


        /// <summary>
        /// Single-shot callbacks for the command-mode steps, each consumed by the next command-mode
        /// reply.
        /// </summary>
        Action<bool> _afterSetCommandMode;
        Action<bool> _afterTurnOffCommandMode;
        Action<bool> _afterTurnOnCommandMode;

		/// <summary>
		/// One command-mode reply serves every pending mode step. Each of the three callbacks is
		/// run if set and then cleared, so each one fires at most once per request. The turn-on
		/// step that the turn-off step sets waits for the reply to its own request.
		/// </summary>
		void _rx_ServoCommandModeResponsed(object sender, DataEventArgs<ServoCommandModeResponse> e)
		{
            // 其实并不能简单的认为 设置命令行模式成功了, 该指令是为了轮流
            // 执行多条不同模式的命令行指令而使用的
            Action<bool> afterTurnOnCommandMode = _afterTurnOnCommandMode;
            _afterTurnOnCommandMode = null;
            // Within one reply the set-mode step runs first, then turn-off, then the captured
            // turn-on.
            if (_afterSetCommandMode != null)
                _afterSetCommandMode(e.Data.IsOK);
            _afterSetCommandMode = null;
            if (_afterTurnOffCommandMode != null)
                _afterTurnOffCommandMode(e.Data.IsOK);
            _afterTurnOffCommandMode = null;
            if (afterTurnOnCommandMode != null)
                afterTurnOnCommandMode(e.Data.IsOK);
		}

        #endregion

    }
}
