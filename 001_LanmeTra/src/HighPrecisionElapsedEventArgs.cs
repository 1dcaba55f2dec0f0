using System;

namespace LanmeTra
{
    /// <summary>
    /// Data of HighPrecisionTimer.Elapsed: the time the tick was raised.
    /// </summary>
    public class HighPrecisionElapsedEventArgs : EventArgs
    {
        public DateTime SignalTime { get; private set; }

        public HighPrecisionElapsedEventArgs(DateTime signalTime)
        {
            SignalTime = signalTime;
        }
    }
}
