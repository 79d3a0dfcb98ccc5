/*
 * Writes checked values into a native block of 16-bit words and reports each real change through a
 * callback. Wrapper classes hold pointers into that block and pass them here with their allowed
 * range. The enum overloads first check that the value is a defined member, then take the signed
 * 16-bit path. A write happens only when the new value differs from the stored one. The callback
 * then gets a Replace event whose index is the word offset from basePtr.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;

namespace FenveLia.Processor.Torriza
{
    internal sealed partial class CoreParameter : IDisposable
    {
        /// <summary>
        /// Start of the word block. Every pointer passed to SetValue must lie inside it, because
        /// the event index is found by subtracting this address.
        /// </summary>
        unsafe short* basePtr;
        /// <summary>
        /// Receives one Replace event for each word that changed, after the new value has been
        /// stored.
        /// </summary>
        Action<NotifyCollectionChangedEventArgs> invoker;

        public unsafe CoreParameter(short* basePtr, Action<NotifyCollectionChangedEventArgs> invoker)
        {
            this.basePtr = basePtr;
            this.invoker = invoker;
        }

        /// <summary>
        /// Reinterprets the unsigned field as signed, so the value gets the Int16 range check
        /// rather than 0 to 65535.
        /// </summary>
        public unsafe void SetValue<TEnum>(ushort* paramPtr, TEnum vaue) where TEnum : Enum
        {
            SetValue<TEnum>((short*)paramPtr, vaue);
        }
        public unsafe void SetValue<TEnum>(short* paramPtr, TEnum value) where TEnum : Enum
        {
            var rawValue = Convert.ToInt32(value);
            if (Enum.IsDefined(typeof(TEnum), value) == false)
                throw new InvalidEnumArgumentException("value", rawValue, typeof(TEnum));

            SetValue(paramPtr, rawValue);
        }
        public unsafe void SetValue(uint* paramPtr, uint value)
        {
            SetValue(paramPtr, value, uint.MinValue, uint.MaxValue, 1);
        }
        public unsafe void SetValue(ushort* paramPtr, int value, int minimum, int maximum, int step)
        {
            if (value < minimum)
                throw new ArgumentOutOfRangeException("value");
            if (maximum < value)
                throw new ArgumentOutOfRangeException("value");
            // Rejects values off the step grid: with step 2 and value 5, 5 / 2 * 2 is 4, so it
            // throws.
            if (((value / step) * step) != value)
                throw new ArgumentException();

            // Values above 32767 keep their bits as a negative short, so 65535 is stored as -1.
            // The event's old item is the signed short in that slot, while its new item is the int
            // that was passed in.
            var newValue = (short)value;
            if (*(short*)paramPtr != newValue)
            {
                var s = (int)((short*)paramPtr - basePtr);
                object oldValue = basePtr[s];
                var e = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, value, oldValue, s);
                basePtr[s] = newValue;
                invoker(e);
            }
        }
        public unsafe void SetValue(ushort* paramPtr, int value)
        {
            SetValue(paramPtr, value, 0, UInt16.MaxValue, 1);
        }
        public unsafe void SetValue(short* paramPtr, int value, int minimum, int maximum, int step)
        {
            if (value < minimum)
                throw new ArgumentOutOfRangeException("value");
            if (maximum < value)
                throw new ArgumentOutOfRangeException("value");
            if (((value / step) * step) != value)
                throw new ArgumentException();

            // If the value equals the stored word, both the write and the callback are skipped.
            if (*paramPtr != value)
            {
                var s = (int)(paramPtr - basePtr);
                object oldValue = basePtr[s];
                var e = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, value, oldValue, s);
                basePtr[s] = (short)value;
                invoker(e);
            }
        }
        public unsafe void SetValue(short* paramPtr, int value)
        {
            SetValue(paramPtr, value, Int16.MinValue, Int16.MaxValue, 1);
        }

        protected void Dispose(bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
