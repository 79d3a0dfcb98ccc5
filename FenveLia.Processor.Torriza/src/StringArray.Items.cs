/*
 * Exposes a run of fixed-length native text fields as indexed strings. The constructor precomputes
 * one pointer per entry. Reads convert bytes with Helper.NativeToClrString, and writes, unless the
 * array is read-only, go back through Helper.ClrToNativeString together with core.
 */
namespace FenveLia.Processor.Torriza
{
    using System;

    public sealed unsafe partial class StringArray
    {
        /// <summary>
        /// count strings of length bytes each, one after the other from first.
        /// </summary>
        internal StringArray(CoreParameter core, sbyte* first, int length, int count, bool readOnly)
        {
            this.core = core;
            this.length = length;
            this.count = count;
            this.@readonly = readOnly;
            this.ptrs = new sbyte*[count];
            for (int i = 0; i < count; i++)
            {
                // Entries are length bytes apart, so with length 16, entry 2 starts at first + 32.
                this.ptrs[i] = first + i * length;
            }
        }

        public string this[int index]
        {
            get { return Helper.NativeToClrString(this.ptrs[index], this.length); }
            set
            {
                // A read-only array rejects the write before any native byte is touched.
                if (this.@readonly)
                {
                    throw new NotSupportedException();
                }
                Helper.ClrToNativeString(value, this.ptrs[index], this.length, this.core);
            }
        }
    }
}
