/*
 * Maps video settings inside one TORRIZA_PARAM_V2 block to typed objects by adding fixed byte
 * offsets to the block pointer. Every wrapper receives the shared CoreParameter together with its
 * own address inside the block. InUhdLink instead reads its value in place and routes writes
 * through CoreParameter.SetValue. Each list or object property is built on its first get and
 * cached, so later gets return the same instance. The param pointer is still dereferenced long
 * after construction, so it must stay valid while this object is in use.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.Processor.Torriza
{
	public unsafe class VideoSystem
	{
		/// <summary>
		/// Passed to every wrapper; InUhdLink's setter writes through it rather than storing to
		/// memory directly.
		/// </summary>
		CoreParameter core;
		/// <summary>
		/// Base address of the settings block; every offset below is in bytes from here, because
		/// IntPtr addition adds bytes.
		/// </summary>
		TORRIZA_PARAM_V2* param;

		/// <summary>
		/// Each cache field stays null until its property's first get, then holds the built list or
		/// object.
		/// </summary>
		ReadOnlyCollection<OutputSourceComponent> outsrc;
		ReadOnlyCollection<BypassComponent> byps;
		ReadOnlyCollection<UhdLinkComponent> uhdlink;
		ReadOnlyCollection<UhdLinkComponent> ex3gUhdlink;
		ReadOnlyCollection<UhdLinkComponent> ex12gUhdlink;
		ReadOnlyCollection<GuiEventLoad> guis;
		ReadOnlyCollection<GuiEventLoadV2> guisV2;
		HdmiSettings inHdmi;
		HdmiSettings outHdmi;
		VideoCommon common;
		HdmiMetadataSettings hdmiMetaOut;

		internal VideoSystem(CoreParameter core, TORRIZA_PARAM_V2* param)
		{
			this.core = core;
			this.param = param;
		}

		/// <summary>
		/// 各出力ポートの出力ソースを取得します。
		/// </summary>
		/// <remarks>
		///	2SDIの出力ソース1の場合、指定したインデックスが2×2マルチ用なら2個目の映像を、
		///	直接2SDI出力用なら1個目の映像を返します。
		/// </remarks>
		public IReadOnlyList<OutputSourceComponent> OutputSource
		{
			get
			{
				if (this.outsrc is null)
				{
					var list = new List<OutputSourceComponent>();
					// Entries 0 to 2 come from three consecutive ushort fields at 1942, 1944 and
					// 1946.
					list.Add(new OutputSourceComponent(this.core, (ushort*)((IntPtr)this.param + 1942)));
					list.Add(new OutputSourceComponent(this.core, (ushort*)((IntPtr)this.param + 1944)));
					list.Add(new OutputSourceComponent(this.core, (ushort*)((IntPtr)this.param + 1946)));
					// Adds 0x8002, 0x8004, 0x8006 and 0x8008 as entries 3 to 6; the next loop adds
					// 0x8104 and 0x8106, giving nine entries in all.
					for (var t = 0x8002; t < 0x800a; t += 2) list.Add(new OutputSourceComponent(this.core, (ushort*)((IntPtr)this.param + t)));
					for (var t = 0x8104; t < 0x8108; t += 2) list.Add(new OutputSourceComponent(this.core, (ushort*)((IntPtr)this.param + t)));
					this.outsrc = new ReadOnlyCollection<OutputSourceComponent>(list);
				}
				return this.outsrc;
			}
		}

		/// <summary>
		///	各出力ポートのバイパスオン・オフを取得します。
		/// </summary>
		/// <remarks>
		///	<para>
		///		ただし動作していないバイパス（2SDIの出力1の場合、指定したインデックスが2×2時には2個目の、
		///		直接時には1個目のバイパス）は読むことができません。
		///		また書き込めたとしても、同様に動作する方のバイパスに上書きされます。
		///	</para>
		///	<para>
		///		また、リモート接続中にバイパスがオンになり、 自動的に別ソースへ切り替わり、
		///		その後リモートでバイパスに手動復帰した際に、 本製品ではバイパスをONに復帰しますが、
		///		書き込んだソースに戻りません。
		///		このため、以下の手順でバイパスの復帰、ON 及び ソースの設定が必要です。
		///	</para>
		///	<list type="number">
		///		<item>1. 現在のソースを読み出す</item>
		///		<item>2. (ソースをHDMIに書き込む</item>
		///		<item>3. ソースに書き戻す</item>
		///	</list>
		///	<para>
		///		手順(2)は、出力がHDMIの場合のみ必要です。
		///		(HDMI出力をICP-Xで表示させる仕組みを利用して、一度ICP-X画面を作り、
		///		バイパス復帰をさせます。)
		///	</para>
		/// </remarks>
		public IReadOnlyList<BypassComponent> Bypass
		{
			get
			{
				if (this.byps is null)
				{
					var list = new List<BypassComponent>();
					list.Add(new BypassComponent(this.core, (ushort*)((IntPtr)this.param + 282)));
					list.Add(new BypassComponent(this.core, (ushort*)((IntPtr)this.param + 284)));
					list.Add(new BypassComponent(this.core, (ushort*)((IntPtr)this.param + 284)));
					// Adds 0x800a, 0x800c, 0x800e and 0x8010, so the list holds seven entries.
					for (var t = 0x800a; t < 0x8012; t += 2) list.Add(new BypassComponent(this.core, (ushort*)((IntPtr)this.param + t)));
					this.byps = new ReadOnlyCollection<BypassComponent>(list);
				}
				return this.byps;
			}

		}

		public InputUhdLink InUhdLink
		{
			// Reads the ushort at 0x7de and converts it with Helper.Int32ToEnum. The setter hands
			// the same address and the new value to core.SetValue.
			get => Helper.Int32ToEnum<InputUhdLink>(*((UInt16*)((IntPtr)this.param + 0x7de)));
			set => this.core.SetValue(((UInt16*)((IntPtr)this.param + 0x7de)), value);
		}

		public IReadOnlyList<UhdLinkComponent> OutUhdLink
		{
			get
			{
				if (this.uhdlink is null)
				{
					var list = new List<UhdLinkComponent>();
					// Two consecutive ushort fields at 2034 and 2036.
					list.Add(new UhdLinkComponent(this.core, (ushort*)((IntPtr)this.param + 2034)));
					list.Add(new UhdLinkComponent(this.core, (ushort*)((IntPtr)this.param + 2036)));
					this.uhdlink = new ReadOnlyCollection<UhdLinkComponent>(list);
				}
				return this.uhdlink;
			}
		}

		public IReadOnlyList<UhdLinkComponent> OutEx44UhdLink
		{
			get
			{
				if (this.ex3gUhdlink is null)
				{
					var list = new List<UhdLinkComponent>();
					// Two consecutive ushort fields at 0x8012 and 0x8014.
					list.Add(new UhdLinkComponent(this.core, (ushort*)((IntPtr)this.param + 0x8012)));
					list.Add(new UhdLinkComponent(this.core, (ushort*)((IntPtr)this.param + 0x8014)));
					this.ex3gUhdlink = new ReadOnlyCollection<UhdLinkComponent>(list);
				}
				return this.ex3gUhdlink;
			}
		}

		public IReadOnlyList<UhdLinkComponent> OutEx06UhdLink
		{
			get
			{
				if (this.ex12gUhdlink is null)
				{
					var list = new List<UhdLinkComponent>();
					list.Add(new UhdLinkComponent(this.core, (ushort*)((IntPtr)this.param + 0x810c)));
					list.Add(new UhdLinkComponent(this.core, (ushort*)((IntPtr)this.param + 0x810c)));
					this.ex12gUhdlink = new ReadOnlyCollection<UhdLinkComponent>(list);
				}
				return this.ex12gUhdlink;
			}
		}

		/// <summary>
		/// GUIイベントのロード設定を取得します。
		/// </summary>
		/// <remarks>
		/// No.1~2 の2グループ分取得します。
		/// </remarks>
		public IReadOnlyList<GuiEventLoad> Guis
		{
			get
			{
				if (this.guis is null)
				{
					var list = new List<GuiEventLoad>();
					// t takes only the values 0 and 16, so the two groups start at 0x7fe and
					// 0x80e, 16 bytes apart.
					for (var t = 0; t < 32; t += 16) list.Add(new GuiEventLoad(this.core, (ushort*)((IntPtr)this.param + t + 0x7fe)));
					this.guis = new ReadOnlyCollection<GuiEventLoad>(list);
				}
				return this.guis;
			}
		}

		/// <summary>
		/// GUIイベントのロード設定を取得します。
		/// </summary>
		/// <remarks>
		/// No.1~2 の2グループ分取得します。
		/// </remarks>
		public IReadOnlyList<GuiEventLoadV2> GuisV2
		{
			get
			{
				if (this.guisV2 is null)
				{
					var list = new List<GuiEventLoadV2>();
					// t takes only the values 0 and 40, so the two groups start at 0x98e and
					// 0x9b6, 40 bytes apart.
					for (var t = 0; t < 80; t += 40) list.Add(new GuiEventLoadV2(this.core, (ushort*)((IntPtr)this.param + t + 0x98e)));
					this.guisV2 = new ReadOnlyCollection<GuiEventLoadV2>(list);
				}
				return this.guisV2;
			}
		}

		/// <summary>
		/// 入力・出力のHDMI設定を取得します。
		/// </summary>
		public HdmiSettings InHdmi
		{
			get
			{
				// Input and output HDMI settings share one type; their blocks start at 0x90e and
				// 0x92e, 32 bytes apart.
				if (this.inHdmi is null) this.inHdmi = new HdmiSettings(this.core, (TORRIZA_HDMI_CTRL_V2*)((IntPtr)this.param + 0x90e));
				return this.inHdmi;
			}
		}

		public HdmiSettings OutHdmi
		{
			get
			{
				if (this.outHdmi is null) this.outHdmi = new HdmiSettings(this.core, (TORRIZA_HDMI_CTRL_V2*)((IntPtr)this.param + 0x92e));
				return this.outHdmi;
			}
		}

		public VideoCommon Common
		{
			get
			{
				// The common video settings start at offset 0x2000 in the block.
				if (this.common is null) this.common = new VideoCommon(this.core, (TORRIZA_VIDEO_COMMON_V2*)((IntPtr)this.param + 0x2000));
				return this.common;
			}
		}

		public HdmiMetadataSettings HdmiMetaOut
		{
			get
			{
				// The metadata block starts at 0x94e, 32 bytes after the start of the output HDMI
				// settings.
				if (this.hdmiMetaOut is null) this.hdmiMetaOut = new HdmiMetadataSettings(this.core, (TORRIZA_HDMI_METADATA_OUTPUT*)((IntPtr)this.param + 0x94e));
				return this.hdmiMetaOut;
			}
		}
	}
}
