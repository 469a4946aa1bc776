/*
 * Turns a list of boxed values into one little-endian byte stream for CRC hashing. The container
 * holds the list, and each element is converted in list order by the static type switch, so both
 * the position and the exact boxed type of each value decide the resulting bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TSxpress
{
    public class CRCDataContainer
    {
        public List<Object> data = new List<Object>();
        
        /// <summary>
        /// The given list reference replaces the field's initial empty list; it is stored, not
        /// copied.
        /// </summary>
        public CRCDataContainer(List<Object> dataToContain)
        {
            this.data = dataToContain;
        }

        public byte[] GetDataAsByteArray()
        {
            List<byte> byteArray = new List<byte>();
            foreach (Object val in this.data)
            {
                // Passing true makes multi-byte values little-endian on any host: a boxed int or
                // uint takes 4 bytes, a short, ushort or char 2, and a byte or bool 1.
                byteArray.AddRange(ObjectToByteArray(val, true));
            }

            return byteArray.ToArray();
        }

        public static byte[] ObjectToByteArray(Object obj, bool shouldBeLittleEndian)
        {
            // Any boxed type not matched below, such as long or double, yields this single zero
            // byte.
            byte[] ret = new byte[1];
            if (obj is byte)
            {
                return new byte[]{(byte)obj};
            }
            else if (obj is uint)
            {
                ret = BitConverter.GetBytes((uint)obj);
            }
            else if (obj is ushort)
            {
                ret = BitConverter.GetBytes((ushort)obj);
            }
            else if (obj is int)
            {
                ret = BitConverter.GetBytes((int)obj);
            }
            else if (obj is short)
            {
                ret = BitConverter.GetBytes((short)obj);
            }
            else if (obj is char)
            {
                ret = BitConverter.GetBytes((char)obj);
            }
            else if (obj is bool)
            {
                ret = BitConverter.GetBytes((bool)obj);
            }

            // Reversal happens only when host order differs from the requested order, so on a
            // little-endian host with true the bytes stay as they are.
            if (BitConverter.IsLittleEndian != shouldBeLittleEndian)
            {
                Array.Reverse(ret);
            }
            
            return ret;
        }
    }
}
