/*
 * Defines an attached bool IsActive, false by default, that any DependencyObject can carry; XAML
 * reaches it through the GetIsActive and SetIsActive pair.
 */
using System.Windows;

namespace FenveLia.TORRIZA.Core.ExtControls
{
	public class ActiveStatus
	{
		public static readonly DependencyProperty IsActiveProperty =
		DependencyProperty.RegisterAttached("IsActive", typeof(bool), typeof(ActiveStatus), new PropertyMetadata(false));

		public static bool GetIsActive(DependencyObject target) { return (bool)target.GetValue(IsActiveProperty); }

		public static void SetIsActive(DependencyObject target, bool value) { target.SetValue(IsActiveProperty, value); }
	}
}
