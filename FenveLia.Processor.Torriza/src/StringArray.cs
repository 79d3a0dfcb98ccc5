/*
 * Presents native strings as a fixed-size IList<string>. Each member walks indexes 0 to count - 1
 * and reads entries through the string indexer. The members that would add, insert, remove or
 * clear throw NotSupportedException.
 */
namespace FenveLia.Processor.Torriza
{
    using System;
    using System.Collections.Generic;

    public sealed unsafe partial class StringArray : IList<string>
    {
        private CoreParameter core;
        private sbyte*[] ptrs;
        private int length;
        /// <summary>
        /// Entry count; it bounds every loop here and is the value Count returns.
        /// </summary>
        private int count;
        private bool @readonly;

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Copies all entries into a new list first, so enumeration shows the values as read at
        /// this call.
        /// </summary>
        public IEnumerator<string> GetEnumerator()
        {
            List<string> list = new List<string>();
            for (int i = 0; i < this.count; i++)
            {
                list.Add(this[i]);
            }
            return list.GetEnumerator();
        }

        void ICollection<string>.Add(string item)
        {
            throw new NotSupportedException();
        }

        void ICollection<string>.Clear()
        {
            throw new NotSupportedException();
        }

        bool ICollection<string>.Remove(string item)
        {
            throw new NotSupportedException();
        }

        public int Count
        {
            get { return this.count; }
        }

        public bool IsReadOnly
        {
            get { return this.@readonly; }
        }

        public bool Contains(string item)
        {
            return this.IndexOf(item) != -1;
        }

        /// <summary>
        /// Has no checks of its own: count 3 with arrayIndex 2 fills slots 2 to 4, and an array
        /// that is too short throws after the earlier slots are written.
        /// </summary>
        public void CopyTo(string[] array, int arrayIndex)
        {
            for (int i = 0; i < this.count; i++)
            {
                array[i + arrayIndex] = this[i];
            }
        }

        void IList<string>.Insert(int index, string item)
        {
            throw new NotSupportedException();
        }

        void IList<string>.RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the first index whose entry equals item by ordinal string.Equals, or -1 if none
        /// does; a null item matches a null entry.
        /// </summary>
        public int IndexOf(string item)
        {
            for (int i = 0; i < this.count; i++)
            {
                if (string.Equals(this[i], item))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
