/*
 * Owns one unmanaged block of 36690 16-bit words and exposes it both as a flat indexed list of
 * shorts and through typed wrappers that read and write named fields of that same block. The
 * constructor allocates the block and creates a CoreParameter over it, handing it a callback that
 * raises this object's CollectionChanged. Each wrapper is built on first access and shares that
 * CoreParameter and the raw block pointer. Direct writes through the indexer raise
 * PropertyChanged, which callers can batch with paired suspend and resume calls. Dispose frees the
 * block and clears both pointers, so the wrappers depend on this object staying undisposed while
 * they are used.
 */
using FenveLia.Processor.Core;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using TORRIZA = FenveLia.TORRIZA;
using Common = FenveLia.TORRIZA.Enums.Common;
using Audio = FenveLia.TORRIZA.Enums.Audio;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.TORRIZA.Enums.Ancillary;

namespace FenveLia.Processor.Torriza
{
	/// <summary>
	/// ユニットパラメータ直接アクセス
	/// </summary>
	public sealed class Parameter : IParameter, IDisposable, IList<short>, ICollection<short>, INotifyCollectionChanged, INotifyPropertyChanged
	{
		/// <summary>
		/// Size of the block in shorts; the allocation is twice this in bytes, and the indexer
		/// rejects any index at or above it.
		/// </summary>
		private static readonly int count;

		static Parameter()
		{
			count = 36690;
		}

		/// <summary>
		/// Shared by every wrapper this class creates; it routes their writes and carries the
		/// callback that raises CollectionChanged.
		/// </summary>
		private CoreParameter core;
		private VideoProcessor video;
		private AudioProcessor audio;
		private UnitInformation ui;
		private UnitSettings unitSettings;
		private Status stat;
		private Gpi gpi;
		/// <summary>
		/// basePtr and param point at the start of the same block: basePtr gives word access for
		/// the indexer, param gives typed field access for the wrappers.
		/// </summary>
		private unsafe short* basePtr;
		private unsafe TORRIZA_PARAM_V2* param;

		private void OnNotifyCollectionChanged(NotifyCollectionChangedEventArgs args)
		{
			raise_CollectionChanged(this, args);
		}
		
		internal unsafe Parameter()
		{
			// count << 1 converts words to bytes, so 36690 shorts need 73380 bytes.
			IntPtr ptr = Marshal.AllocHGlobal(count << 1);
			
			void* localPtr;
			localPtr = ptr.ToPointer();
			param = (TORRIZA_PARAM_V2*)localPtr;
			basePtr = (short*)localPtr;
			// Bound to OnNotifyCollectionChanged so that CoreParameter can raise this object's
			// CollectionChanged.
			var action = new Action<NotifyCollectionChangedEventArgs>(OnNotifyCollectionChanged);
			core = new CoreParameter(basePtr, action);
			// Notifications start live, with no suspend pending and no change held back.
			suspendPropertyEventsCount = 0;
			suspendPropertyEvent = false;
		}

		/// <summary>
		/// Frees the block only while basePtr is non-null and then resets both pointers to null, so
		/// a second call does nothing; the disposing flag does not change what is freed.
		/// </summary>
		private void DisposeObject(bool disposing)
		{
			unsafe
			{
				short* localPtr = basePtr;
				if (localPtr != null)
				{
					IntPtr ptr = new IntPtr(localPtr);
					Marshal.FreeHGlobal(ptr);

					param = (TORRIZA_PARAM_V2*)0;
					basePtr = (short*)0;
				}
			}
		}		
		
		/// <summary>
		/// ユニット名
		/// </summary>
		public unsafe string UnitName
		{
			[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
			get
			{
				// Both directions pass 16 to the helper for the MNAME field; the setter also
				// passes core so the write goes through the shared CoreParameter.
				return Helper.NativeToClrString(param->MNAME, 16);
			}
			[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
			set
			{
				Helper.ClrToNativeString(value, param->MNAME, 16, core);
			}
		}
		
		private StringArray fsNames;

		/// <summary>
		/// フレームシンクロナイザのユーザーラベル名
		/// </summary>
		public unsafe StringArray FsNames
		{
			[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
			get
			{
				// Created once on first access and cached; later calls return the same StringArray
				// over FN_LABEL, and the other wrapper properties below follow the same pattern.
				if (fsNames == null)
				{
					fsNames = new StringArray(core, param->FN_LABEL, 16, 2, false);
				}
				return fsNames;
			}
		}
		/// <summary>
		/// ビデオプロセッサ
		/// </summary>
		public unsafe VideoProcessor VideoProcess
		{
			[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
			get
			{
				if (video == null)
				{
					video = new VideoProcessor(core, param);
				}
				return video;
			}
		}
		/// <summary>
		/// オーディオプロセッサ
		/// </summary>
		public unsafe AudioProcessor AudioProcess
		{
			[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
			get
			{
				if (audio == null)
				{
					audio = new AudioProcessor(core, param);
				}
				return audio;
			}
		}
		/// <summary>
		/// ユニット情報
		/// </summary>
		public unsafe UnitInformation UnitInformation
		{
			[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
			get
			{
				if (ui == null)
				{
					ui = new UnitInformation(core, param);
				}
				return ui;
			}
		}
		/// <summary>
		/// ユニット設定
		/// </summary>
		public unsafe UnitSettings UnitSetting
		{
			[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
			get
			{
				if (unitSettings == null)
				{
					unitSettings = new UnitSettings(core, param);
				}
				return unitSettings;
			}
		}
		/// <summary>
		/// ステータス
		/// </summary>
		public unsafe Status Status
		{
			[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
			get
			{
				if (stat == null)
				{
					var p = param;
					// Status is given two separate field addresses, STATUS and TRIGGER, rather
					// than the whole block.
					stat = new Status(core, &p->STATUS, &p->TRIGGER);
				}
				return stat;
			}
		}
		/// <summary>
		/// GPI
		/// </summary>
		public unsafe Gpi Gpi
		{
			[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
			get
			{
				if (gpi == null)
				{
					gpi = new Gpi(core, param);
				}
				return gpi;
			}
		}

		private ReadOnlyCollection<EventTrigger> et;

		public unsafe IReadOnlyList<EventTrigger> EventTriggers
		{
			[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
			get
			{
				// Builds exactly two triggers, with indexes 0 and 1, each over the block viewed as
				// TORRIZA_SYSTEM_V2, and wraps them read-only so callers cannot add or remove
				// entries.
				if (et == null)
				{
					var tmp = new List<EventTrigger>();
					int index = 0;
					do
					{
						tmp.Add(new EventTrigger(core, (TORRIZA_SYSTEM_V2*)param, index));
						index += 1;
					} while (index < 2);
					et = new ReadOnlyCollection<EventTrigger>(tmp);
				}
				return et;
			}
		}

		private Version version;

		public unsafe IVersion Version
		{
			[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
			get
			{
				if (version == null)
				{
					// Version parses the first seven bytes of the block on every property call, so
					// its values follow whatever the block holds at that moment.
					version = new Version((sbyte*)param);
				}
				return version;
			}
		}

		/// <summary>
		/// プロパティ変更通知の抑制
		/// </summary>
		public void SuspendNotytifyPropertyChangedEvents()
		{
			// Calls nest: each suspend adds one to the counter and must be matched by one resume;
			// resume never takes the counter below zero.
			var c = suspendPropertyEventsCount;
			if (0 <= c)
			{
				suspendPropertyEventsCount = c + 1;
			}
		}
		/// <summary>
		/// プロパティ変更通知の再開
		/// </summary>
		public void ResumeNotytifyPropertyChangedEvents()
		{
			// Only the resume that brings the counter back to zero can fire, and only if a
			// changing write happened meanwhile; it raises one event for all held-back changes.
			// Example: suspend twice, set three words, resume (no event), resume again (one
			// event).
			int c = suspendPropertyEventsCount;
			if (0 < c)
			{
				c -= 1;
				suspendPropertyEventsCount = c;
				if ((c == 0) && suspendPropertyEvent)
				{
					suspendPropertyEvent = false;
					raise_PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
				}
			}
		}
		/// <summary>
		/// Nesting depth of suspend calls; zero means the indexer raises PropertyChanged at once.
		/// </summary>
		private int suspendPropertyEventsCount;
		/// <summary>
		/// Set when a changing write happened while suspended, so the final resume knows to raise
		/// an event.
		/// </summary>
		private bool suspendPropertyEvent;

		#region IList<short>
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		int IList<short>.IndexOf(short item)
		{
			return -1;
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		void IList<short>.Insert(int index, short item)
		{
			throw new NotSupportedException();
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		void IList<short>.RemoveAt(int index)
		{
			throw new NotSupportedException();
		}
		/// <summary>
		/// パラメータのインデックス指定。
		/// アドレスはshort単位。バイト位置はアドレスを2で乗算する。
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public unsafe short this[int index]
		{
			[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
			get
			{
				// The index counts shorts, so index 4099 reads the word at byte offset 8198.
				if (Count <= index)
				{
					throw new IndexOutOfRangeException();
				}
				return basePtr[index];
			}
			[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
			set
			{
				// The value is always stored, but an event follows only when it differs from the
				// old word, so writing the same value twice raises at most once; while suspended,
				// the event is deferred by setting suspendPropertyEvent.
				bool flag = false;
				if (Count <= index)
				{
					throw new IndexOutOfRangeException();
				}
				var p = basePtr + index;
				if (*p != value)
				{
					flag = true;
				}
				*p = value;
				if (flag)
				{
					if (suspendPropertyEventsCount == 0)
					{
						// An empty property name signals that any property may have changed, since
						// a raw word can back any of the typed wrapper properties.
						raise_PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
					}
					else
					{
						suspendPropertyEvent = true;
					}
				}
			}
		}
		#endregion

		#region ICollection<short>
		bool ICollection<short>.IsReadOnly
		{
			[return: MarshalAsAttribute(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		void ICollection<short>.Add(short item)
		{
			throw new NotSupportedException();
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		void ICollection<short>.Clear()
		{
			throw new NotSupportedException();
		}
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		bool ICollection<short>.Contains(short item)
		{
			return false;
		}
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		bool ICollection<short>.Remove(short item)
		{
			throw new NotSupportedException();
		}
		[DebuggerHidden()]
		public int Count
		{
			[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
			get
			{
				return count;
			}
		}
		public void CopyTo(short[] array, int arrayIndex)
		{
			if (array == null)
			{
				throw new ArgumentNullException();
			}
			if (arrayIndex < 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			int num = arrayIndex + Count;
			if (array.Length < num)
			{
				throw new ArgumentException();
			}
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public IEnumerator<short> GetEnumerator()
		{
			return null;
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		#endregion
		/// <summary>
		/// Raised through the callback given to CoreParameter, not by the indexer.
		/// </summary>
		public event NotifyCollectionChangedEventHandler CollectionChanged;
		[SpecialName()]
		protected void raise_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			var c = CollectionChanged;
			if (c != null)
			{
				c(sender, e);
			}
		}
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		[SpecialName()]
		protected void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var p = PropertyChanged;
			if (p != null)
			{
				p(sender, e);
			}
		}
		/// <summary>
		/// Both branches end in DisposeObject, so the block is freed whether the call comes from
		/// Dispose() or passes disposing as false.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		[HandleProcessCorruptedStateExceptions()]
		protected void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeObjectCC();
			}
			else
			{
				DisposeObject(disposing);
			}
		}
		/// <summary>
		/// ユーザーコードにより、オブジェクトを破棄する
		/// </summary>
		[DebuggerHidden()]
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		private void DisposeObjectCC()
		{
			DisposeObject(true);
		}

		private struct ParameterEnumerator : IEnumerator<short>, IDisposable
		{
			private unsafe short* ptr;
			private int index;
			private readonly int length;

			[DebuggerStepThroughAttribute()]
			public unsafe ParameterEnumerator(short* ptr, int count)
			{
				this.ptr = ptr;
				index = -1;
				this.length = count;
			}

			public unsafe short Current
			{
				get
				{
					int current = index;
					return current != -1 ? ptr[current] : (short)0;
				}
			}

			object IEnumerator.Current => Current;
			[DebuggerStepThroughAttribute()]
			[return: MarshalAsAttribute(UnmanagedType.U1)]
			public bool MoveNext()
			{
				int index = this.index;
				if (index < length)
				{
					this.index = index + 1;
					return true;
				}
				else
				{
					return false;
				}
			}
			[DebuggerStepThroughAttribute()]
			public void Reset()
			{
				index = -1;
			}
			[DebuggerStepThroughAttribute()]
			public void Dispose()
			{
			}
		}
	}
}
