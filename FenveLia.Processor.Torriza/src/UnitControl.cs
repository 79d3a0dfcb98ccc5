/*
 * Connects a remote control link to a Parameter block for the accepted unit types and forwards
 * event memory commands to the base class's controller. The constructor hands the control and
 * accepted units to the base, then creates the Parameter and subscribes to its CollectionChanged.
 * Dispose releases the Parameter before the base.
 */
using FenveLia.Processor.Core;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace FenveLia.Processor.Torriza
{
	public sealed class UnitControl : UnitControlBase<Parameter>
	{
		/// <summary>
		/// Passed to the base constructor as the unit types this class accepts.
		/// </summary>
		private static readonly UnitType[] aceptUnits = new UnitType[] { UnitType.TORRIZA, UnitType.FA9600Test };
		private Parameter param;

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		private void DisposeObject([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
		{
			// param is nulled after disposal, so the Parameter property returns null from then on.
			param.Dispose();
			param = null;
		}
		/// <summary>
		/// コンストラクター
		/// </summary>
		/// <param name="control"></param>
		/// <exception cref="ArgumentNullException">引数が null です。</exception>
		/// <exception cref="ArgumentException">ユニットがサポートされていません。</exception>
		/// <exception cref="InvalidOperationException">インスタンスを作成できませんでした。</exception>
		public UnitControl(IRemoteControl control) : base(control, aceptUnits)
		{
			// flag becomes true only after the Parameter is created and subscribed; if either step
			// throws, the finally block disposes the base before the exception propagates.
			bool flag = false;
			try
			{
				param = new Parameter();
				param.CollectionChanged += ParameterCollectionChanged;
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		private void DisposeObjectCC()
		{
			DisposeObject(true);
		}
		/// <summary>
		/// イベントメモリをロードします。
		/// </summary>
		/// <param name="eventId"></param>
		/// <param name="targetId"></param>
		/// <returns></returns>
		/// <exception cref="FenveLia.Processor.Core.CommandException" />
		/// <exception cref="ArgumentOutOfRangeException">eventId または targetId で指定されたメモリが存在しません。</exception>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public bool EventMemoryLoad(int eventId, int targetId)
		{
			return Controler.EventMemoryLoad(eventId, targetId);
		}
		/// <summary>
		/// イベントメモリを作成・保存をします。
		/// </summary>
		/// <param name="eventId"></param>
		/// <returns></returns>
		/// <exception cref="FenveLia.Processor.Core.CommandException" />
		/// <exception cref="ArgumentOutOfRangeException">eventId で指定されたメモリが存在しません。</exception>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public bool EventMemorySave(int eventId)
		{
			return Controler.EventMemorySave(eventId);
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		private void DisposeObjectP()
		{
			DisposeObject(false);
		}

		/// <summary>
		/// Parameterを返す
		/// </summary>
		public override Parameter Parameter => param;

		[HandleProcessCorruptedStateExceptions()]
		protected override sealed void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Each branch disposes the Parameter first and runs base.Dispose in finally, so
				// the base is disposed even if releasing the Parameter throws.
				try
				{
					DisposeObjectCC();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					DisposeObjectP();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
