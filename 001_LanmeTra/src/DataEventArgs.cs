using System;

namespace LanmeTra
{
    /// <summary>
    /// Event data that carries one value of type T.
    /// </summary>
    public class DataEventArgs<T> : EventArgs
    {
        public T Data { get; private set; }

        public DataEventArgs(T data)
        {
            Data = data;
        }
    }
}
