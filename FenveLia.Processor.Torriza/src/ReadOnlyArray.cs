/*
 * Presents a fixed number of consecutive 16-bit values in unmanaged memory as a read-only list of
 * T, without copying them. One constructor marks the run as signed and the other as unsigned.
 * Every index read checks bounds, reads the live value, widens it to int and converts it to T
 * through a type-code switch.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace FenveLia.Processor.Torriza
{
	/// <summary>
	/// Read-only view over a run of 16-bit parameter values
	/// </summary>
	public sealed class ReadOnlyArray<T> : IReadOnlyList<T>
	{
        private readonly bool isUnsigned;
        private readonly unsafe short* s_ptr;
        private readonly unsafe ushort* u_ptr;
        private readonly int count;

        internal unsafe ReadOnlyArray(short* ptr, int count)
        {
            isUnsigned = false;
            s_ptr = ptr;
            u_ptr = null;
            this.count = count;
        }

        internal unsafe ReadOnlyArray(ushort* ptr, int count)
        {
            isUnsigned = true;
            s_ptr = null;
            u_ptr = ptr;
            this.count = count;
        }

		public unsafe T this[int index]
		{
			get
			{
				// The check runs on every read, including each step of the enumerator, which goes
				// through this indexer.
				if ( index < 0 || index >= count )
					throw new ArgumentOutOfRangeException( "index" );
				if ( isUnsigned )
					return ToTypeValue( u_ptr[index] );
				return ToTypeValue( s_ptr[index] );
			}
		}

		public int Count
		{
			get
			{
				return count;
			}
		}

		private T ToTypeValue( int value )
		{
			object result;
			// Only Boolean, Int16, UInt16, Int32 and UInt32 are accepted; any other T throws
			// InvalidCastException on its first read. The Convert methods throw OverflowException
			// on values that do not fit, for example a signed -1 read as UInt16.
			switch ( Type.GetTypeCode( typeof( T ) ) )
			{
				case TypeCode.Boolean:
					result = Convert.ToBoolean( value );
					break;
				case TypeCode.Int16:
					result = Convert.ToInt16( value );
					break;
				case TypeCode.UInt16:
					result = Convert.ToUInt16( value );
					break;
				case TypeCode.Int32:
					result = Convert.ToInt32( value );
					break;
				case TypeCode.UInt32:
					result = Convert.ToUInt32( value );
					break;
				default:
					throw new InvalidCastException();
			}
			return (T)result;
		}

		public IEnumerator<T> GetEnumerator()
		{
			for ( int i = 0; i < count; ++i )
				yield return this[i];
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
