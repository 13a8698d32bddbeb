// Stands in for the WPF Toolkit's XAML namespace (http://schemas.microsoft.com/wpf/2008/toolkit), so that
// XAML written for the toolkit (xmlns:dg="http://schemas.microsoft.com/wpf/2008/toolkit") finds these types.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/wpf/2008/toolkit", "Microsoft.Windows.Controls")]
