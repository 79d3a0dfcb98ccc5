/*
 * Shared conversions for the wrapper classes: clamping integers into ranges, mapping raw numbers
 * to enums, and moving ASCII strings between native buffers and .NET strings. String writes go
 * word by word through CoreParameter, so each changed 16-bit word raises its own change event.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace FenveLia.Processor.Torriza
{
    internal static class Helper
    {
        private static readonly Encoding encoding;
        private static readonly char[] nullChar;

        static Helper()
        {
            // Characters outside ASCII are dropped when encoding, and bytes outside ASCII decode
            // as a space.
            encoding = Encoding.GetEncoding("US-ASCII", new EncoderReplacementFallback(string.Empty), new DecoderReplacementFallback(" "));
            nullChar = new[] { Convert.ToChar(value: 0) };
        }

        public static int Clip(int value, int minValue, int maxValue, int step)
        {
            if (value < minValue)
            {
                return minValue;
            }
            else if (maxValue < value)
            {
                return maxValue;
            }
            else
            {
                // Steps below 1 count as 1. Values snap down onto a grid that starts at minValue,
                // so value 8 with min 1 and step 3 gives (7 / 3 * 3) + 1 = 7.
                var n = (step < 1) ? 1 : step;
                step = n;
                return ((value - minValue) / step * step) + minValue;
            }
        }
        public static int Clip(int value, int minValue, int maxValue)
        {
            if (value < minValue)
            {
                return minValue;
            }
            else if (maxValue < value)
            {
                return maxValue;
            }
            else
            {
                return value;
            }
        }
        public static int Clip(int value, int maxValue)
        {
            if (value < 0)
            {
                return 0;
            }
            else if (maxValue < value)
            {
                return maxValue;
            }
            else
            {
                return value;
            }
        }

        public static T Int32ToEnum<T>(int value, T defaultValue) where T : Enum
        {
            var result = defaultValue;
            var enumType = typeof(T);
            if (Enum.IsDefined(enumType, value))
            {
                result = (T)Enum.ToObject(enumType, value);
            }
            return result;
        }
        /// <summary>
        /// default(T) is the zero value, and it is returned even when zero is not a defined member.
        /// </summary>
        public static T Int32ToEnum<T>(int value) where T : Enum
        {
            return Int32ToEnum(value, default(T));
        }
        public static unsafe string NativeToClrString(sbyte* text, int length)
        {
            // Decodes length - 1 bytes, trims trailing NULs and keeps the text before the first
            // NUL. Bytes A, B, NUL, C, D, E with length 6 give AB.
            return new string(text, 0, length - 1, encoding).TrimEnd(nullChar).Split(nullChar).FirstOrDefault();
        }
        public static unsafe void ClrToNativeString(string src, sbyte* dest, int length, CoreParameter param)
        {
            var encoded = encoding.GetBytes(src + '\0');
            // When the string plus its NUL is longer than the buffer, a NUL goes into the last
            // slot that will be copied. For example, ABCDEFGH with length 4 is written as A, B, C,
            // NUL.
            if (length < encoded.Length)
            {
                encoded[length - 1] = 0;
            }

            var unmanagedPointer = IntPtr.Zero;
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                try
                {
                }
                finally
                {
                    // Allocation happens inside the finally of an empty try, so an asynchronous
                    // exception cannot separate it from the assignment that the outer finally
                    // frees. The size rounds the copied byte count up to an even number.
                    unmanagedPointer = Marshal.AllocCoTaskMem(((Math.Min(encoded.Length, length) + 1) >> 1) << 1);
                }
                Marshal.Copy(encoded, 0, unmanagedPointer, Math.Min(encoded.Length, length));
                // The last argument is the number of 16-bit words: 4 copied bytes give 2 words.
                SetValues(param, (short*)dest, (short*)unmanagedPointer.ToPointer(), ((Math.Min(encoded.Length, length) + 1) >> 1) << 1 >> 1);
            }
            finally
            {
                if (unmanagedPointer != IntPtr.Zero)
                    Marshal.FreeCoTaskMem(unmanagedPointer);
            }
        }

        private static unsafe void SetValues(CoreParameter core, short* dest, short* src, int count)
        {
            for (var i = 0; i < count; ++i)
            {
                core.SetValue(dest + i, (int)src[i]);
            }
        }
    }
}
