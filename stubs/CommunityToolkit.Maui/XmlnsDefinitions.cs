// Stand-in for CommunityToolkit.Maui (the toolkit fork the app uses): the XAML namespaces the app's
// pages name. "toolkit:" maps to the converters, layouts and views; <Expander> is written in the
// default MAUI namespace, so the views are registered there too.
using Microsoft.Maui.Controls;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Converters")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Layouts")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Views")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2021/maui", "CommunityToolkit.Maui.Views")]
