// Stand-in for Prism's XAML namespace: xmlns:prism="http://prismlibrary.com/" reaches the types views use
// (RegionManager, ViewModelLocator, InteractionRequestTrigger, PopupWindowAction, CloseWindowAction). The
// WPF-free assembly Prism has no XAML namespace: net10.0 has no XmlnsDefinitionAttribute, and the markup
// compiler does not follow one that names another assembly; views use none of its types.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://prismlibrary.com/", "Prism.Regions")]
[assembly: XmlnsDefinition("http://prismlibrary.com/", "Prism.Mvvm")]
[assembly: XmlnsDefinition("http://prismlibrary.com/", "Prism.Interactivity")]
[assembly: XmlnsDefinition("http://prismlibrary.com/", "Prism.Interactivity.InteractionRequest")]
