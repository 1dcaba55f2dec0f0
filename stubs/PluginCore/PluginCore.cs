// Stand-in for the host's plug-in API (PluginCore): the members the plug-ins and the stand-in host call.
using System;
using System.Drawing;
using System.Windows.Forms;
using PluginCore.Localization;
using WeifenLuo.WinFormsUI.Docking;

namespace PluginCore
{
    public interface IPlugin
    {
        int Api { get; }
        string Name { get; }
        string Guid { get; }
        string Version { get; }
        string Author { get; }
        string Description { get; }
        string Help { get; }
        object Settings { get; }
        void Initialize();
        void Dispose();
    }

    public interface IEventHandler
    {
        void HandleEvent(object sender, NotifyEvent e, HandlingPriority priority);
    }

    [Flags]
    public enum EventType
    {
        UIStarted = 1,
        Idle = 2,
        Command = 4,
        FileSwitch = 8,
        Settings = 16
    }

    public enum HandlingPriority
    {
        High,
        Normal,
        Low
    }

    public class NotifyEvent
    {
        public EventType Type { get; private set; }

        public NotifyEvent(EventType type)
        {
            Type = type;
        }
    }

    public class DataEvent : NotifyEvent
    {
        public string Action { get; private set; }
        public object Data { get; private set; }

        public DataEvent(EventType type, string action, object data) : base(type)
        {
            Action = action;
            Data = data;
        }
    }

    public interface IMainSettings
    {
        LocaleVersion LocaleVersion { get; }
    }

    public interface IMainForm
    {
        IMainSettings Settings { get; }
        Image FindImage(string data);
        Image FindImageEx(string data, string name);
        void AssignToolbarStyle(Control control);
        void SetToolbar(Control control);
        DockContent CreateCustomDocument(Control control);
    }

    public static class PluginBase
    {
        public static IMainForm MainForm { get; set; }
    }
}

namespace PluginCore.Localization
{
    public enum LocaleVersion
    {
        en_US,
        zh_CN,
        zh_TW,
        Invalid
    }
}
