using System.Reflection;
using System.Text;

namespace Prirobex.Extensions.Embedded;

/// <summary>
/// Attached properties that put the text of an embedded resource into a property of the element.
/// File is the resource's path in the assembly of BaseType (folders separated by '/'),
/// TargetProperty the name of the bindable property that receives the text; an ImageSource
/// property gets it as an image stream.
/// </summary>
public static class EmbeddedResourceStringInjection
{
    public static readonly BindableProperty BaseTypeProperty =
        BindableProperty.CreateAttached("BaseType", typeof(Type), typeof(EmbeddedResourceStringInjection), null, propertyChanged: OnInjectionPropertyChanged);

    public static readonly BindableProperty FileProperty =
        BindableProperty.CreateAttached("File", typeof(string), typeof(EmbeddedResourceStringInjection), null, propertyChanged: OnInjectionPropertyChanged);

    public static readonly BindableProperty TargetPropertyProperty =
        BindableProperty.CreateAttached("TargetProperty", typeof(string), typeof(EmbeddedResourceStringInjection), null, propertyChanged: OnInjectionPropertyChanged);

    public static Type? GetBaseType(BindableObject view) => (Type?)view.GetValue(BaseTypeProperty);
    public static void SetBaseType(BindableObject view, Type? value) => view.SetValue(BaseTypeProperty, value);

    public static string? GetFile(BindableObject view) => (string?)view.GetValue(FileProperty);
    public static void SetFile(BindableObject view, string? value) => view.SetValue(FileProperty, value);

    public static string? GetTargetProperty(BindableObject view) => (string?)view.GetValue(TargetPropertyProperty);
    public static void SetTargetProperty(BindableObject view, string? value) => view.SetValue(TargetPropertyProperty, value);

    private static void OnInjectionPropertyChanged(BindableObject view, object oldValue, object newValue)
    {
        Type? baseType = GetBaseType(view);
        string? file = GetFile(view);
        string? targetProperty = GetTargetProperty(view);

        // XAML sets the three one after another; the text is injected once all of them are known.
        if (baseType is null || file is null || targetProperty is null)
        {
            return;
        }

        // For example "Images/x.svg" in the Prirobex assembly is the resource "Prirobex.Images.x.svg".
        Assembly assembly = baseType.Assembly;
        string resourceName = $"{assembly.GetName().Name}.{file.Replace('/', '.')}";
        using Stream stream = assembly.GetManifestResourceStream(resourceName)
            ?? throw new ApplicationException("Could not find resource " + resourceName);
        using var reader = new StreamReader(stream);
        string text = reader.ReadToEnd();

        var property = (BindableProperty?)view.GetType()
            .GetField(targetProperty + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)?
            .GetValue(null)
            ?? throw new ArgumentException($"{view.GetType().Name} has no bindable property {targetProperty}", nameof(targetProperty));

        view.SetValue(property, property.ReturnType == typeof(ImageSource)
            ? ImageSource.FromStream(() => new MemoryStream(Encoding.UTF8.GetBytes(text)))
            : text);
    }
}
