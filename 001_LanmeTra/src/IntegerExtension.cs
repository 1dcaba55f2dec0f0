/*
 * Bit-field helpers on int: write a value into bits at an offset, read a run of bits using a mask
 * table, and split an int or uint into its low and high 16-bit halves as byte arrays in a chosen
 * byte order.
 */
using System;

namespace LanmeTra
{
    public static class IntegerExtension
    {
        /// <summary>
        /// Entry n has the low n bits set, so ReadBit can use length directly as the index; for
        /// example, length 3 masks with 0x7.
        /// </summary>
        static int[] _bitMaskTable = new int[]
        {
            0x0,        //0
            0x1,        //1
            0x3,        //2
            0x7,        //3
            0xf,        //4
            0x1f,       //5
            0x3f,       //6
            0x7f,       //7
            0xff,       //8
            0x1ff,      //9
            0x3ff,      //10
            0x7ff,      //11
            0xfff,      //12
            0x1fff,     //13
            0x3fff,     //14
            0x7fff,     //15
            0xffff,     //16
            0x1ffff,    //17
            0x3ffff,    //18
            0x7ffff,    //19
            0xfffff,    //20
            0x1fffff,   //21
            0x3fffff,   //22
            0x7fffff,   //23
            0xffffff,   //24
            0x1ffffff,  //25
            0x3ffffff,  //26
            0x7ffffff,  //27
            0xfffffff,  //28
            0x1fffffff, //29
            0x3fffffff, //30
            0x7fffffff, //31
        };

        /// <summary>
        /// ORs value in at startIndex; a startIndex outside 1..31 is treated as 0. Bits that are
        /// already set stay set. Example: data 1, value 3, startIndex 2 gives 1 | 12 = 13.
        /// </summary>
        public static int WriteBit(this int data, int value, int startIndex = 0)
        {
            startIndex = startIndex > 0 && startIndex < 32 ? startIndex : 0;
            data |= (value << startIndex);
            return data;
        }

        /// <summary>
        /// Shifts the field down to bit 0 and masks it to length bits. Example: data 13, startIndex
        /// 2, length 2 gives 13 &gt;&gt; 2 = 3, and 3 &amp; 0x3 = 3. A length of 0 or less selects
        /// mask 0 and returns 0.
        /// </summary>
        public static int ReadBit(this int data, int startIndex = 0, int length = 1)
        {
            startIndex = startIndex > 0 && startIndex < 32 ? startIndex : 0;
            length     = length     > 0                    ? length     : 0;
            data >>= startIndex;
            data &= _bitMaskTable[length];
            return data;
        }

        public static Tuple<byte[], byte[]> ToTwoUShortBytes(this int value, bool isBigEndian = false)
        {
            // 取低 16 位與高 16 位
            ushort low16  = (ushort)(value & 0xFFFF);
            // The mask removes the sign bits that the arithmetic shift brings in for negative
            // values.
            ushort high16 = (ushort)((value >> 16) & 0xFFFF);

            // 轉成 byte[]，並依設定調整 endian
            byte[] bytes1 = BitConverter.GetBytes(low16);
            byte[] bytes2 = BitConverter.GetBytes(high16);

            // GetBytes follows machine byte order. For 0x12345678 on a little-endian machine,
            // Item1 is {0x78,0x56} and Item2 is {0x34,0x12}; with isBigEndian they become
            // {0x56,0x78} and {0x12,0x34}.
            if (isBigEndian && BitConverter.IsLittleEndian)
            {
                // 只有在當前系統是小端、且想要輸出大端時才翻轉
                Array.Reverse(bytes1);
                Array.Reverse(bytes2);
            }

            // 用 Tuple<byte[],byte[]> 回傳
            return Tuple.Create(bytes1, bytes2);
        }

        // 回傳 Tuple<byte[] ,byte[]>，其中 Item1 對應低 16 位元，Item2 對應高 16 位元。
        public static Tuple<byte[], byte[]> ToTwoUShortBytes(this uint value, bool isBigEndian = false)
        {
            // 同樣取出低 16 位與高 16 位
            ushort low16  = (ushort)(value & 0xFFFFU);
            ushort high16 = (ushort)((value >> 16) & 0xFFFFU);

            // 轉成 byte[]
            byte[] bytes1 = BitConverter.GetBytes(low16);
            byte[] bytes2 = BitConverter.GetBytes(high16);

            // 根據 isBigEndian 決定是否翻轉
            if (isBigEndian && BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes1);
                Array.Reverse(bytes2);
            }

            // 回傳
            return Tuple.Create(bytes1, bytes2);
        }
    }
}
