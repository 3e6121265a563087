/*
 * Content view exposing a bindable property that holds an IPagedCollectionLoader, so page XAML can
 * bind a loader into the footer.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components;

public partial class PagedCollectionFooterView : ContentView
{
    /// <summary>
    /// No default value or change callback is given, so the property stays null until a binding or
    /// the setter assigns a loader.
    /// </summary>
    public static readonly BindableProperty CollectionLoaderProperty =
        BindableProperty.Create(
            "CollectionLoader",
            typeof(IPagedCollectionLoader),
            typeof(PagedCollectionFooterView));

    public IPagedCollectionLoader CollectionLoader
    {
        get => (IPagedCollectionLoader)GetValue(CollectionLoaderProperty);
        set => SetValue(CollectionLoaderProperty, value);
    }

    public PagedCollectionFooterView()
    {
        this.InitializeComponent();
    }
}
