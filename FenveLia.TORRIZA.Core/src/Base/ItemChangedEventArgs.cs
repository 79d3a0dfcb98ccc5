/*
 * Event arguments that carry a changed value together with an integer index.
 */
using System;

namespace FenveLia.TORRIZA.Core.Base
{
    public class ItemChangedEventArgs<T> : EventArgs
    {
        public T Value { get; }

        public int Index { get; }

        public ItemChangedEventArgs(int index, T value)
        {
            Index = index;
            Value = value;
        }
    }
}
