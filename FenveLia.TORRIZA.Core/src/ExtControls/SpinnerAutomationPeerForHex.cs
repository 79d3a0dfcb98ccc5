/*
 * Exposes a SpinnerForHex to UI Automation as a Spinner that supports the RangeValue pattern,
 * answering RangeValue queries with itself. Reads and writes go straight to the owner's decimal
 * Value, Minimum, Maximum and Increment, converted to and from double. Increment serves as both
 * the small and the large change.
 */
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

namespace FenveLia.TORRIZA.Core.ExtControls
{
	/// <summary>
	///     SpinnerForHexのオートメーションを設定するクラス
	/// </summary>
	public class SpinnerAutomationPeerForHex : FrameworkElementAutomationPeer, IRangeValueProvider
	{
		public SpinnerAutomationPeerForHex(SpinnerForHex owner)
			: base(owner)
		{
		}

		public override object GetPattern(PatternInterface patternInterface)
		{
			if (PatternInterface.RangeValue == patternInterface)
			{
				return this;
			}

			return base.GetPattern(patternInterface);
		}

		protected override string GetClassNameCore()
		{
			return nameof(SpinnerForHex);
		}

		protected override AutomationControlType GetAutomationControlTypeCore()
		{
			return AutomationControlType.Spinner;
		}

		/// <summary>
		/// Lets the owner report a value change to automation clients, with both decimals converted
		/// to double.
		/// </summary>
		internal void RaiseValueChangedEvent(decimal oldValue, decimal newValue)
		{
			RaisePropertyChangedEvent(RangeValuePatternIdentifiers.ValueProperty, (double)oldValue, (double)newValue);
		}

		private SpinnerForHex GetOwner()
		{
			return (SpinnerForHex)Owner;
		}

		#region IRangeValueProvider メンバー実装

		/// <summary>
		/// Refuses writes while the control is disabled, and rejects values outside Minimum to
		/// Maximum rather than clamping them; NaN or a double too large for decimal makes the cast
		/// throw OverflowException.
		/// </summary>
		void IRangeValueProvider.SetValue(double value)
		{
			if (!IsEnabled())
			{
				throw new ElementNotEnabledException();
			}

			var doubleValue = (decimal)value;
			var owner = GetOwner();
			if ((doubleValue < owner.Minimum) || (doubleValue > owner.Maximum))
			{
				throw new System.ArgumentOutOfRangeException(nameof(value));
			}

			owner.Value = doubleValue;
		}

		double IRangeValueProvider.Value => (double)GetOwner().Value;

		bool IRangeValueProvider.IsReadOnly => GetOwner().IsReadOnly;

		double IRangeValueProvider.Maximum => (double)GetOwner().Maximum;

		double IRangeValueProvider.Minimum => (double)GetOwner().Minimum;

		double IRangeValueProvider.LargeChange => (double)GetOwner().Increment;

		double IRangeValueProvider.SmallChange => (double)GetOwner().Increment;

		#endregion
	}
}
