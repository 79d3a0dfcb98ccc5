// Stand-in for Prism's MvvmHelpers (Prism.Common): written from its callers in this code.
using System;
using System.Windows;

namespace Prism.Common
{
    public static class MvvmHelpers
    {
        /// <summary>
        /// Runs <paramref name="action"/> on the view if it is a <typeparamref name="T"/>, and on its view model
        /// (DataContext) if that is one.
        /// </summary>
        public static void ViewAndViewModelAction<T>(object view, Action<T> action) where T : class
        {
            if (view is T viewAsT)
            {
                action(viewAsT);
            }
            if (view is FrameworkElement element && element.DataContext is T viewModel)
            {
                action(viewModel);
            }
        }
    }
}
