/*
 * Holds the console's serializable user settings: a real-time control mode flag and a real-time
 * transmission interval, whose display names and descriptions are looked up as resource keys
 * through the localized attributes.
 */
using System;
using JaltaVik.PwmAI.Console.Resources;
using System.ComponentModel;
namespace JaltaVik.PwmAI.Console
{
    [Serializable]
    public class Settings
    {
        #region 私有变量定义
        private bool _isControlModeRealTime = false;
        /// <summary>
        /// Starts at 50 to agree with the DefaultValue attribute on the property below.
        /// </summary>
        private int _realTimeInterval = 50;
        /// <summary>
        /// 设置实时传输的间隔时间
        /// <para>默认是50ms</para>
        /// </summary>
        [DefaultValue(50)]
        [LocalizedDisplayName("Disp.RealTimeInterval")]
        [LocalizedDescription("Desc.RealTimeInterval")]
        public int RealTimeInterval
        {
            get
            {
                return _realTimeInterval;
            }
            set
            {
                // Values outside 50 to 500 are dropped without error, so setting 20 or 600 keeps
                // the previous interval, initially 50.
                if (value >= 50 && 
                    value <= 500)
                {
                    _realTimeInterval = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// [控制器面板] <para>预设使用实时模式</para>
        /// </summary>
        [DefaultValue(false)]
        [LocalizedDisplayName("Disp.IsRealTimeControlMode")]
        [LocalizedDescription("Desc.IsRealTimeControlMode")]
        public bool IsControlModeRealTime
        {
            get
            {
                return _isControlModeRealTime;
            }
            set
            {
                _isControlModeRealTime = value;
            }
        }
    }
}
