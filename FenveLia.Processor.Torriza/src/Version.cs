/*
 * Reads a version from seven ASCII bytes at a fixed pointer each time a property is asked for, and
 * caches nothing. Bytes 0-1 give Major, 2-3 give Minor and 4-6 give CustomNumber, each parsed
 * digit by digit with non-digit bytes skipped. Comparison looks only at Major and Minor;
 * CustomNumber matters only for equality with another IVersion.
 */
using FenveLia.Processor.Core;

using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FenveLia.Processor.Torriza
{
	[DebuggerStepThrough()]
	internal class Version : IVersion, IComparable, IComparable<IVersion>, IComparable<System.Version>, IEquatable<IVersion>, IEquatable<System.Version>
	{
		/// <summary>
		/// Not owned; points at the first byte of the parameter block.
		/// </summary>
		private readonly unsafe sbyte* version;

		[DebuggerStepThrough()]
		internal unsafe Version(sbyte* version)
		{
			this.version = version;
		}

		[ExcludeFromCodeCoverage()]
		public override string ToString()
		{
			// Minor is padded to two digits, so Major 1, Minor 5 and custom 802012 print as
			// 1.05(802012).
			if (CustomNumber != 0)
			{
				return $"{Major}.{Minor:D2}({CustomNumber})";
			}
			else
			{
				return $"{Major}.{Minor:D2}";
			}
		}
		public override unsafe int GetHashCode()
		{
			int ret = 0;
			int index = 0;
			do
			{
				ret *= 10;
				sbyte current = version[index];
				if (0x30 <= current && current <= 0x39)
				{
					ret += current - 0x30;
				}
				index += 1;
			} while (index < 7);
			return ret;
		}

		public virtual unsafe int Major
		{
			[ExcludeFromCodeCoverage()]
			get
			{
				// Two digit bytes form the number, and a single non-digit byte is skipped: "12"
				// gives 12, "1x" gives 1, "x2" gives 2.
				int major = 0;
				{
					sbyte current = version[0];
					if (0x30 <= current && current <= 0x39)
					{
						major = current - 0x30;
					}
					current = version[1];
					if (0x30 <= current && current <= 0x39)
					{
						if (major != 0)
						{
							major = current + (major * 10) - 0x30;
						}
						else
						{
							major = current - 0x30;
						}
					}
					// When Major parses as 0, bytes 2-3 are checked: if they also parse as 0,
					// Major becomes 99, otherwise it stays 0; so "0001" gives 0 but "0000" gives
					// 99.
					if (major == 0)
					{
						int i = 0;
						int index = 2;
						do
						{
							current = version[index];
							if (0x30 <= current && current <= 0x39)
							{
								i = current + (i * 10) - 0x30;
							}
							index += 1;
						} while (index < 4);
						major = i != 0 ? major : 99;
					}
				}
				return major;
			}
		}
		public virtual unsafe int Minor
		{
			[ExcludeFromCodeCoverage()]
			get
			{
				int minor = 0;
				{
					sbyte current = version[2];
					// isSet records a digit at byte 2, so a lone digit there survives when byte 3
					// is not a digit, and only when neither byte is a digit does Minor become 99;
					// "05" gives 5, "5 " gives 5, "  " gives 99.
					bool isSet = false;
					if (0x30 <= current && current <= 0x39)
					{
						minor = current - 0x30;
						isSet = true;
					}
					current = version[3];
					if (0x30 <= current && current <= 0x39)
					{
						if (minor != 0)
						{
							minor = current + (minor * 10) - 0x30;
						}
						else
						{
							minor = current - 0x30;
						}
					}
					else
					{
						minor = isSet ? minor : 99;
					}
				}
				return minor;
			}
		}
		public virtual unsafe int CustomNumber
		{
			[ExcludeFromCodeCoverage()]
			get
			{
				int num = 0;
				{
					sbyte current = version[4];
					if (0x30 <= current && current <= 0x39)
					{
						num = current - 0x30;
					}
					current = version[5];
					if (0x30 <= current && current <= 0x39)
					{
						if (num != 0)
						{
							num = current + (num * 10) - 0x30;
						}
						else
						{
							num = current - 0x30;
						}
					}
					current = version[6];
					if (0x30 <= current && current <= 0x39)
					{
						if (num != 0)
						{
							num = current + (num * 10) - 0x30;
						}
						else
						{
							num = current - 0x30;
						}
					}
					// Any non-zero custom value is offset by 802000, so digits "012" give 12,
					// which is returned as 802012; all zeros or non-digits return 0, and ToString
					// then omits the brackets.
					if (num != 0)
					{
						num += 802000;
					}
				}
				return num;
			}
		}

		[ExcludeFromCodeCoverage()]
		public virtual int CompareTo(System.Version other)
		{
			// A null other sorts before this; otherwise the first differing field, Major then
			// Minor, decides the sign, and Build and Revision are ignored.
			if (other == null)
			{
				return 1;
			}
			else if (Major != other.Major)
			{
				return Major - other.Major;
			}
			else if (Minor != other.Minor)
			{
				return Minor - other.Minor;
			}
			else
			{
				return 0;
			}
		}
		[ExcludeFromCodeCoverage()]
		public virtual int CompareTo(IVersion other)
		{
			if (other == null)
			{
				return 1;
			}
			else if (Major != other.Major)
			{
				return Major - other.Major;
			}
			else if (Minor != other.Minor)
			{
				return Minor - other.Minor;
			}
			else
			{
				return 0;
			}
		}
		[ExcludeFromCodeCoverage()]
		public virtual int CompareTo(object obj)
		{
			if (obj == null)
			{
				return 1;
			}

			System.Version ver0 = obj as System.Version;
			Version ver1 = obj as Version;

			if (ver0 != null)
			{
				return CompareTo(ver0);
			}
			else if (ver1 != null)
			{
				return CompareTo((IVersion)ver1);
			}
			else
			{
				// Objects that are neither System.Version nor this class, including other IVersion
				// implementations, are ordered by the difference of their hash codes.
				return GetHashCode() - obj.GetHashCode();
			}
		}
		[DebuggerStepThrough()]
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public virtual bool Equals(System.Version other)
		{
			// True when Major and Minor match; the custom number and the System.Version build and
			// revision play no part.
			return CompareTo(other) == 0;
		}
		[ExcludeFromCodeCoverage()]
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public virtual bool Equals(IVersion other)
		{
			// Also requires equal CustomNumber; a null other makes CompareTo return 1, so the
			// short-circuit stops before other.CustomNumber is read.
			return (CompareTo(other) == 0) && (CustomNumber == other.CustomNumber);
		}
	}
}
