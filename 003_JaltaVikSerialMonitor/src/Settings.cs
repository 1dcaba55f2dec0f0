using System;
using System.ComponentModel;

namespace JaltaVik.SerialMonitor
{
    [Serializable]
    public class Settings
    {
        private ByteEncodingType _defautByteEncoding = ByteEncodingType.ASCII;

        /// <summary>
        /// The encoding a new Serial Monitor starts with.
        /// </summary>
        [DefaultValue(ByteEncodingType.ASCII)]
        public ByteEncodingType DefautByteEncoding
        {
            get { return _defautByteEncoding; }
            set { _defautByteEncoding = value; }
        }
    }
}
