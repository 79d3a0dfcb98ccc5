namespace FenveLia.TORRIZA.Debugger.Enums
{
	/// <summary>
	/// デバッグタブ内容
	/// </summary>
	public enum DebuggerContent
	{
		/// <summary>
		/// Numeric values follow declaration order, so Save is 0 and Load is 1.
		/// </summary>
		Save,
		Load
	}
}
