/*
 * Drives the PWM AI Console plugin end to end inside a shared host. Tests open a COM3 console from
 * the port menu, press its buttons, reach private fields by reflection and wait for the simulated
 * servo behind the port to change. UI access goes through _host.Ui, and asynchronous results are
 * awaited with _host.WaitUntil. Tests that change the shared servo or plugin settings put them
 * back, and Dispose clears each console's modified flag before closing every document. A second
 * class uses HostProbe.Run to check settings, the advanced file and localisation at startup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JaltaVik.PwmAI.Console;
using JaltaVik.PwmAI.Protocol;
using LanmeTra.Develop.UI.Controls;
using PluginCore;
using PluginCore.Managers;
using Xunit;

namespace JaltaVik.Tests
{
    /// <summary>
    /// Tests in the Host collection share one HostFixture and xUnit runs them one at a time, so
    /// state left on the host carries into the next test.
    /// </summary>
    [Collection("Host")]
    public class PwmAIConsoleTests : IDisposable
    {
        readonly HostFixture _host;

        public PwmAIConsoleTests(HostFixture host)
        {
            _host = host;
        }

        public void Dispose()
        {
            // Clearing IsModified first keeps CloseAll from being held up by the Project modified
            // question that a modified console asks when closed.
            _host.Ui(() => { foreach (var f in _host.Host.MdiChildren) { var v = f.Controls[0] as PwmAIConsoleView; if (v != null) v.IsModified = false; } });
            _host.CloseAll();
        }

        /// <summary>
        /// Reads a non-public field by name; the tests use it to reach buttons, child controls and
        /// the parameter pad inside a view.
        /// </summary>
        static T F<T>(object owner, string name) => HostFixture.Field<T>(owner, name);

        PwmAIConsoleView Open()
        {
            // The document title joins the port name and the console title, and it appears
            // asynchronously, hence the wait.
            _host.ClickPortMenu("COM3", "PWM AI Console");
            _host.WaitUntil(() => _host.Document("COM3-PWM AI Console") != null);
            var doc = _host.Document("COM3-PWM AI Console");
            // The console view is the document's first control.
            return _host.Ui(() => (PwmAIConsoleView)doc.Controls[0]);
        }

        PwmAIConsoleView OpenAndStart()
        {
            var view = Open();
            Click(view, "_btnStart");
            // Start completes asynchronously; the Stop button becoming enabled is the sign to go
            // on.
            _host.WaitUntil(() => F<ToolStripButton>(view, "_btnStop").Enabled);
            return view;
        }

        void Click(PwmAIConsoleView view, string name) => _host.Ui(() => F<ToolStripItem>(view, name).PerformClick());

        /// <summary>
        /// Looks up a field by its ServoParameter property name in the pad's private field table.
        /// </summary>
        IParameterInputer Field(PwmAIConsoleView view, string name) =>
            _host.Ui(() => F<Dictionary<string, IParameterInputer>>(F<ServoParameterPad>(view, "_servoParameterPad"), "_parameterFields")[name]);

        /// <summary>
        /// Calls a protected On handler of Control by reflection, so key and mouse input reach the
        /// control as events.
        /// </summary>
        static void Raise(Control control, string handler, EventArgs e) =>
            typeof(Control).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { e });

        /// <summary>
        /// Waits for the dialog with that title and clicks one of its buttons, as a user does.
        /// </summary>
        void Answer(string title, string button)
        {
            // The caller posts the action that opens the dialog with BeginInvoke, so this thread
            // can poll Application.OpenForms instead of blocking on the modal dialog.
            _host.WaitUntil(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == title));
            _host.Ui(() => Application.OpenForms.Cast<Form>().Single(f => f.Text == title).Controls.OfType<Button>().Single(b => b.Text == button).PerformClick());
            // Waiting for the dialog to close lets the caller's next step see the outcome of the
            // click.
            _host.WaitUntil(() => !Application.OpenForms.Cast<Form>().Any(f => f.Text == title));
        }

        void Read(PwmAIConsoleView view)
        {
            Click(view, "_btnReadParameters");
            // A remote value on MaxPulseWidth shows the read reply was processed.
            _host.WaitUntil(() => Field(view, "MaxPulseWidth").IsRemoteValueAvailable);
        }

        [Fact]
        public void StartStopAndAClosedPortShowsTheServoOffline()
        {
            var view = OpenAndStart();
            Assert.True(_host.Host.Ports.IsOpen("COM3"));
            Read(view);
            Click(view, "_btnStop");
            _host.WaitUntil(() => F<ToolStripButton>(view, "_btnStart").Enabled);
            // Stop closes the port and marks the remote side of the fields unavailable.
            Assert.False(_host.Host.Ports.IsOpen("COM3"));
            Assert.False(_host.Ui(() => Field(view, "MaxPulseWidth").IsRemoteValueAvailable));
        }

        [Fact]
        public void ReadParametersLinksAndShowsTheServo()
        {
            var view = OpenAndStart();
            var pad = _host.Ui(() => F<ServoParameterPad>(view, "_servoParameterPad"));
            // A local value of 2000 set before the first read is replaced by the servo's value, as
            // the asserts below show.
            _host.Ui(() => Field(view, "MaxPulseWidth").LocalValue = 2000);
            // Set back to Standard 180 at the end because the simulator is shared with later
            // tests.
            _host.Host.Ports.Servo.Type = ServoType.STANDARD_270;
            Read(view);
            Assert.Equal("Servo type: Standard 270°", _host.Ui(() => F<Label>(pad, "_lblServoType").Text));
            Assert.Equal("Version: 2.10", _host.Ui(() => F<Label>(pad, "_lblServoVersion").Text));
            // 2500 is the MaxPulseWidth held in the simulated servo's block.
            Assert.Equal(2500, Field(view, "MaxPulseWidth").RemoteValue);
            // The first read fills the local side too.
            Assert.Equal(2500, Field(view, "MaxPulseWidth").LocalValue);
            Assert.True(view.IsServoLinked);
            _host.Host.Ports.Servo.Type = ServoType.STANDARD_180;
        }

        [Fact]
        public void AnOldServoIsNotLinkedAndTheMotionControlTakesTheDefaultRange()
        {
            var servo = _host.Host.Ports.Servo;
            var block = servo.Block;
            var old = ServoParameter.FromBytes(block);
            old.Version = 0x0200;
            // Writes the block to the simulator through a 0x05 frame with Version 0x0200; the
            // original block is kept for the finally clause.
            servo.Write(Frame.Build(0x05, old.ToBytes()));
            try
            {
                var view = OpenAndStart();
                var motion = _host.Ui(() => F<ServoMotionControl>(view, "_servoMotionControl"));
                Click(view, "_btnReadParameters");
                // The slider maximum changing to 2560 shows that the read reply was handled.
                _host.WaitUntil(() => F<ColorSlider.ColorSlider>(motion, "_trackBarPulse").Maximum == 2560);
                // With that version the console does not link to the servo.
                Assert.False(_host.Ui(() => view.IsServoLinked));
                // 1500 us is the middle of the default range.
                Assert.Equal("0", _host.Ui(() => F<TextBox>(motion, "_txtAngle").Text));
            }
            finally { servo.Write(Frame.Build(0x05, block)); }
        }

        [Fact]
        public void WriteParametersKeepsTheServoTuningAndReadsBack()
        {
            var view = OpenAndStart();
            Read(view);
            var servo = _host.Host.Ports.Servo;
            // The block before the write is kept to check that untouched fields survive it.
            var before = ServoParameter.FromBytes(servo.Block);
            // Typed into the number field and ended with Enter, as a user would.
            _host.Ui(() =>
            {
                var editor = F<NumericUpDown>(Field(view, "MaxPulseWidth"), "_editor");
                // A key press, the new text, then Enter as KeyDown and KeyPress, in keyboard
                // order, commit 2400 to the field.
                Raise(editor, "OnKeyPress", new KeyPressEventArgs('2'));
                editor.Text = "2400";
                Raise(editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Raise(editor, "OnKeyPress", new KeyPressEventArgs('\r'));
            });
            // Committing the edit enables writing, marks the console modified and enables Save
            // Project.
            Assert.True(_host.Ui(() => F<ToolStripButton>(view, "_btnWriteParameters").Enabled));
            Assert.True(_host.Ui(() => view.IsModified));
            Assert.True(_host.Ui(() => F<ToolStripMenuItem>(view, "_mnuSaveProject").Enabled));
            Click(view, "_btnWriteParameters");
            // First the simulator's block must hold 2400, then the read-back must show it on the
            // remote side.
            _host.WaitUntil(() => ServoParameter.FromBytes(servo.Block).MaxPulseWidth == 2400);
            _host.WaitUntil(() => Field(view, "MaxPulseWidth").RemoteValue == 2400);
            var after = ServoParameter.FromBytes(servo.Block);
            // Kp, MaxAdc and the reserved bytes must match the earlier block, so the write keeps
            // fields the user did not touch.
            Assert.Equal(before.Kp, after.Kp);
            Assert.Equal(before.MaxAdc, after.MaxAdc);
            Assert.Equal(before.Reserved5664, after.Reserved5664);
            // Puts the original block back for later tests.
            servo.Write(Frame.Build(0x05, before.ToBytes()));
        }

        [Fact]
        public void ControlModeRunsTheServoFromTheSliders()
        {
            var view = OpenAndStart();
            Read(view);
            var motion = _host.Ui(() => F<ServoMotionControl>(view, "_servoMotionControl"));
            // The motion control stays disabled until control mode is on.
            Assert.False(_host.Ui(() => motion.Enabled));
            Click(view, "_btnControlMode");
            _host.WaitUntil(() => motion.Enabled);
            Assert.True(_host.Host.Ports.Servo.IsCommandMode);
            var pulse = _host.Ui(() => F<ColorSlider.ColorSlider>(motion, "_trackBarPulse"));
            // Not real-time: the value goes out when the slider is released.
            var mouse = new MouseEventArgs(MouseButtons.Left, 1, 40, 10, 0);
            // A left press and release at x = 40 move the slider to a value other than 1500.
            foreach (var handler in new[] { "OnMouseDown", "OnMouseUp" })
                _host.Ui(() => Raise(pulse, handler, mouse));
            int sent = _host.Ui(() => pulse.Value);
            Assert.NotEqual(1500, sent);
            // The servo must receive exactly the slider's value, in PWM mode.
            _host.WaitUntil(() => _host.Host.Ports.Servo.CommandRunValue == sent);
            Assert.Equal(ServoCommandMode.Pwm, _host.Host.Ports.Servo.CommandRunMode);
            Click(view, "_btnControlMode");
            _host.WaitUntil(() => !motion.Enabled);
            // Turning control mode off takes the simulated servo out of command mode.
            Assert.False(_host.Host.Ports.Servo.IsCommandMode);
        }

        [Fact]
        public void PositionCommandAfterPulseSwitchesTheCommandMode()
        {
            var view = OpenAndStart();
            Read(view);
            var motion = _host.Ui(() => F<ServoMotionControl>(view, "_servoMotionControl"));
            Click(view, "_btnControlMode");
            _host.WaitUntil(() => motion.Enabled);
            // Entering control mode sends a 1500 pulse first; waiting for it means the next
            // command seen is the one the switch causes.
            _host.WaitUntil(() => _host.Host.Ports.Servo.CommandRunValue == 1500);
            int pulses = 0;
            // Counts pulse events from here on to check that switching does not resend the pulse.
            motion.PulseChanged += (s, e) => pulses++;
            _host.Ui(() => F<RadioButton>(motion, "_rdoRawPosition").PerformClick());
            // The pulse input that was left is not sent again.
            Assert.Equal(0, pulses);
            Assert.Equal(ServoCommandMode.Position, _host.Ui(() => motion.CommandMode));
            // Waits up to 2000 ms for the servo to run in position mode at 2048.
            _host.WaitUntil(() => _host.Host.Ports.Servo.CommandRunMode == ServoCommandMode.Position, 2000);
            Assert.Equal(2048, _host.Host.Ports.Servo.CommandRunValue);
            Assert.True(_host.Host.Ports.Servo.IsCommandMode);
            Click(view, "_btnControlMode");
            _host.WaitUntil(() => !motion.Enabled);
        }

        [Fact]
        public void AModeSwitchSendsTheHeldCommandOnlyOnceCommandModeIsBackOn()
        {
            // The port stays closed, so the servo's replies are the ones given here.
            var view = Open();
            var sent = new List<byte>();
            // Records byte 2 of each outgoing frame, the command byte.
            view.DataSent += (s, e) => sent.Add(e.Data[2]);
            // A run in mode 0 goes out as 0x07 at once, while switching to mode 1 sends a 0x06
            // command mode request and holds that run.
            _host.Ui(() => { view.CommandRun(0, 1500); view.CommandRun(1, 2048); });
            Assert.Equal(new byte[] { 0x07, 0x06 }, sent);
            // The first 0x06 reply makes the view send another 0x06 rather than the held run.
            _host.Ui(() => view.ProcessRx(Frame.Build(0x06, 0)));
            Assert.Equal(new byte[] { 0x07, 0x06, 0x06 }, sent);
            // Only the second reply releases the held run as 0x07.
            _host.Ui(() => view.ProcessRx(Frame.Build(0x06, 0)));
            Assert.Equal(new byte[] { 0x07, 0x06, 0x06, 0x07 }, sent);
        }

        [Fact]
        public void FetchRestoreExpandAndCollapseActOnAllFields()
        {
            var view = OpenAndStart();
            Read(view);
            // Sets a local baseline of 2000 that differs from the servo's 2500 and 2048.
            _host.Ui(() => { Field(view, "MaxPulseWidth").LocalValue = 2000; Field(view, "CenterAdc").LocalValue = 2000; });
            // Fetch copies each remote value into Value, which marks the console modified; Restore
            // then returns both fields to 2000.
            Click(view, "_btnFetchValuesFromRemote");
            Assert.Equal(2500, Field(view, "MaxPulseWidth").Value);
            Assert.Equal(2048, Field(view, "CenterAdc").Value);
            Assert.True(_host.Ui(() => view.IsModified));
            Click(view, "_btnRestoreValues");
            Assert.Equal(2000, Field(view, "MaxPulseWidth").Value);
            Assert.Equal(2000, Field(view, "CenterAdc").Value);

            // Field groups come from the pad's private table; the first two are compared for
            // stacking.
            var groups = _host.Ui(() => F<Dictionary<string, Expander>>(F<ServoParameterPad>(view, "_servoParameterPad"), "_fieldGroup").Values.ToArray());
            Click(view, "_btnCollapseParameters");
            Assert.All(groups, g => Assert.False(_host.Ui(() => g.IsExpanded)));
            // Collapsed groups stack right under each other.
            Assert.Equal(groups[0].Top + groups[0].Height, _host.Ui(() => groups[1].Top));
            Click(view, "_btnExpandParameters");
            Assert.All(groups, g => Assert.True(_host.Ui(() => g.IsExpanded)));
            // Expanded groups stack the same way, each starting where the one above ends.
            Assert.Equal(_host.Ui(() => groups[0].Top + groups[0].Height), _host.Ui(() => groups[1].Top));
        }

        [Fact]
        public void NewProjectTakesTheServoValuesAsLocal()
        {
            var view = OpenAndStart();
            Read(view);
            // Yes on the modified unnamed project asks for a file; cancelling that keeps the edit.
            _host.Ui(() => Field(view, "MinPulseWidth").Value = 900);
            // Clicked through BeginInvoke because the button opens modal dialogs that Answer then
            // handles.
            _host.Host.BeginInvoke((Action)(() => F<ToolStripItem>(view, "_btnNewProject").PerformClick()));
            Answer("Project modified", "Yes");
            Answer("Save Servo Project", "Cancel");
            Assert.Equal(900, Field(view, "MinPulseWidth").Value);
            Assert.True(_host.Ui(() => view.IsModified));
            Click(view, "_btnRestoreValues");

            // Setting LocalValue rather than Value leaves the console unmodified, so New Project
            // asks nothing.
            _host.Ui(() => Field(view, "MinPulseWidth").LocalValue = 900);
            Click(view, "_btnNewProject");
            // The new project takes the servo's MinPulseWidth of 500 as the local value, with an
            // empty file name and no modification.
            _host.WaitUntil(() => Field(view, "MinPulseWidth").LocalValue == 500);
            Assert.Equal("", _host.Ui(() => view.ProjectFileName));
            Assert.False(_host.Ui(() => view.IsModified));
        }

        [Fact]
        public void ClosingAModifiedConsoleAsksAndCancelKeepsItOpen()
        {
            var view = OpenAndStart();
            _host.Ui(() => Field(view, "MinPulseWidth").Value = 900);
            var doc = _host.Document("COM3-PWM AI Console");
            // Close is posted so the Project modified question can be answered from this thread;
            // Cancel keeps both the document and the edit.
            _host.Host.BeginInvoke((Action)(() => doc.Close()));
            Answer("Project modified", "Cancel");
            Assert.NotNull(_host.Document("COM3-PWM AI Console"));
            Assert.True(_host.Ui(() => view.IsModified));
        }

        [Fact]
        public void OpenedProjectFillsTheLocalSide()
        {
            var view = OpenAndStart();
            string path = Path.GetTempFileName();
            try
            {
                var project = new ServoParameterProject();
                project.ParameterSet.MinPulseWidth = 700;
                project.Save(path);
                _host.Ui(() => view.OpenProject(path));
                Assert.Equal(700, Field(view, "MinPulseWidth").LocalValue);
                // Right after opening, Save Project stays disabled because nothing has changed
                // yet.
                Assert.False(_host.Ui(() => F<ToolStripMenuItem>(view, "_mnuSaveProject").Enabled));
                _host.Ui(() => Field(view, "MinPulseWidth").Value = 800);
                // SaveProject writes back to the opened path and clears the modified flag, as
                // reloading the file shows.
                _host.Ui(() => view.SaveProject());
                Assert.Equal(800, LanmeTra.Xml.XmlFile.Load<ServoParameterProject>(path).ParameterSet.MinPulseWidth);
                Assert.False(_host.Ui(() => view.IsModified));
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void SettingsApplyToOpenConsoles()
        {
            var view = OpenAndStart();
            var plugin = _host.Host.Plugins.Single(p => p.Name == "PwmAIConsole");
            var settings = (JaltaVik.PwmAI.Console.Settings)plugin.Settings;
            settings.IsControlModeRealTime = true;
            settings.RealTimeInterval = 200;
            // What the host does when its Settings dialog closes.
            _host.Ui(() => EventManager.DispatchEvent(_host.Host, new NotifyEvent(EventType.Settings)));
            Assert.True(_host.Ui(() => view.IsControlModeRealTime));
            Assert.Equal(200, _host.Ui(() => view.RealTimeInterval));
            // Restored because the plugin settings are shared with later tests.
            settings.IsControlModeRealTime = false;
            settings.RealTimeInterval = 50;
        }
    }
}

namespace JaltaVik.Tests
{
    /// <summary>
    /// Uses HostProbe.Run with a locale, one of the functions below and its argument; the tests
    /// treat those runs as separate starts of the host.
    /// </summary>
    public class PwmAIConsoleRestartTests
    {
        /// <summary>
        /// Sets the console settings when given ("realtime,interval"), then gives a new COM3
        /// console's title, Start text, real-time mode and interval, and whether it shows the
        /// advanced groups.
        /// </summary>
        static string[] Console(Host.MainForm host, string settings)
        {
            var plugin = (JaltaVik.PwmAI.Console.Settings)host.Plugins.Single(p => p.Name == "PwmAIConsole").Settings;
            if (settings != null)
            {
                // For example True,300 turns real-time mode on and sets the interval to 300.
                plugin.IsControlModeRealTime = bool.Parse(settings.Split(',')[0]);
                plugin.RealTimeInterval = int.Parse(settings.Split(',')[1]);
            }
            // A new COM3 console is opened through HostProbe.Invoke and its controls are read
            // directly.
            var view = HostProbe.Invoke<PwmAIConsoleView>(host, "COM3");
            var pad = HostFixture.Field<ServoParameterPad>(view, "_servoParameterPad");
            return new[]
            {
                view.Parent.Text, HostFixture.Field<ToolStripButton>(view, "_btnStart").Text,
                view.IsControlModeRealTime + "," + view.RealTimeInterval,
                HostFixture.Field<Dictionary<string, Expander>>(pad, "_fieldGroup").Count.ToString()
            };
        }

        /// <summary>
        /// Opens the project in a new COM3 console, sets MaxAdc to 3700 and saves, then gives the
        /// ADC limits shown and the ones saved.
        /// </summary>
        static string[] AdcLimits(Host.MainForm host, string project)
        {
            var view = HostProbe.Invoke<PwmAIConsoleView>(host, "COM3");
            var fields = HostFixture.Field<Dictionary<string, IParameterInputer>>(HostFixture.Field<ServoParameterPad>(view, "_servoParameterPad"), "_parameterFields");
            view.OpenProject(project);
            // Reads the limits just loaded before changing MaxAdc.
            string shown = fields["MinAdc"].LocalValue + "," + fields["MaxAdc"].LocalValue;
            fields["MaxAdc"].Value = 3700;
            view.SaveProject();
            var saved = LanmeTra.Xml.XmlFile.Load<ServoParameterProject>(project).ParameterSet;
            // Clearing the flag spares the host the Project modified question when it closes.
            view.IsModified = false;
            return new[] { shown, saved.MinAdc + "," + saved.MaxAdc };
        }

        [Fact]
        public void SettingsAreKeptAcrossARestart()
        {
            Assert.Equal("True,300", HostProbe.Run("en_US", Console, "True,300")[2]);
            // Passing null leaves the settings alone, so this second run shows what the first one
            // stored.
            Assert.Equal("True,300", HostProbe.Run("en_US", Console, null)[2]);
            Assert.Equal("False,50", HostProbe.Run("en_US", Console, "False,50")[2]);
        }

        [Fact]
        public void AdvanceFileAddsTheAdcLimitAndControlGroups()
        {
            // Without the advance file the console has 8 field groups.
            Assert.Equal("8", HostProbe.Run("en_US", Console, null)[3]);
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pwmaiadvance.dat");
            // The file is written empty next to the binaries; with it present the next runs show
            // 10 groups and the ADC limit fields.
            File.WriteAllText(file, "");
            string project = Path.GetTempFileName();
            var limits = new ServoParameterProject();
            limits.ParameterSet.MinAdc = 300;
            limits.ParameterSet.MaxAdc = 3800;
            limits.Save(project);
            try
            {
                Assert.Equal("10", HostProbe.Run("en_US", Console, null)[3]);
                // The project's limits 300 and 3800 are shown, and after MaxAdc is set to 3700 the
                // saved file holds 300 and 3700.
                Assert.Equal(new[] { "300,3800", "300,3700" }, HostProbe.Run("en_US", AdcLimits, project));
            }
            finally { File.Delete(file); File.Delete(project); }
        }

        [Fact]
        public void ChineseStartsTheConsoleInChineseAndOtherLocalesFallBackToEnglish()
        {
            // Only the title and Start text are compared; zh_TW gets the English strings.
            Assert.Equal(new[] { "COM3-PWM AI 控制台", "启动" }, HostProbe.Run("zh_CN", Console, null).Take(2));
            Assert.Equal(new[] { "COM3-PWM AI Console", "Start" }, HostProbe.Run("zh_TW", Console, null).Take(2));
        }
    }
}
