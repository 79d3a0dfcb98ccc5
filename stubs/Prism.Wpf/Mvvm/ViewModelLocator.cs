// Stand-in for Prism's ViewModelLocator (Prism.Mvvm): gives a view its view model by naming convention.
using System;
using System.Linq;
using System.Windows;

namespace Prism.Mvvm
{
    public static class ViewModelLocator
    {
        /// <summary>
        /// Set to True on a view's root: its DataContext becomes a new view model found by name,
        /// XView -> XViewModel, XControl -> XControlViewModel, in the namespace with .Views or .UserControls
        /// turned into .ViewModels, else in the view's own namespace.
        /// </summary>
        public static readonly DependencyProperty AutoWireViewModelProperty =
            DependencyProperty.RegisterAttached("AutoWireViewModel", typeof(bool), typeof(ViewModelLocator), new PropertyMetadata(false, OnAutoWireViewModelChanged));

        /// <summary>
        /// Creates a view model from its type. The bootstrapper points it at the container.
        /// </summary>
        public static Func<Type, object> ViewModelFactory { get; set; } = Activator.CreateInstance;

        public static bool GetAutoWireViewModel(DependencyObject obj)
        {
            return (bool)obj.GetValue(AutoWireViewModelProperty);
        }

        public static void SetAutoWireViewModel(DependencyObject obj, bool value)
        {
            obj.SetValue(AutoWireViewModelProperty, value);
        }

        private static void OnAutoWireViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                var viewModelType = FindViewModelType(d.GetType())
                    ?? throw new InvalidOperationException("No view model is named after " + d.GetType().FullName + ".");
                ((FrameworkElement)d).DataContext = ViewModelFactory(viewModelType);
            }
        }

        private static Type FindViewModelType(Type viewType)
        {
            var name = viewType.Name + (viewType.Name.EndsWith("View") ? "Model" : "ViewModel");
            var viewNamespace = viewType.Namespace ?? "";
            var viewModelNamespace = viewNamespace;
            foreach (var suffix in new[] { ".Views", ".UserControls" })
            {
                if (viewNamespace.EndsWith(suffix))
                {
                    viewModelNamespace = viewNamespace.Substring(0, viewNamespace.Length - suffix.Length) + ".ViewModels";
                }
            }
            var assemblies = new[] { viewType.Assembly }.Concat(AppDomain.CurrentDomain.GetAssemblies()).ToList();
            return new[] { viewModelNamespace + "." + name, viewNamespace + "." + name }
                .SelectMany(fullName => assemblies.Select(assembly => assembly.GetType(fullName)))
                .FirstOrDefault(type => type != null);
        }
    }
}
