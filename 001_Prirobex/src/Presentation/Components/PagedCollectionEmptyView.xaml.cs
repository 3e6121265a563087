/*
 * Content view that exposes a paged collection loader, a title and a subtitle as bindable
 * properties so markup or bindings can supply them.
 */
using CommunityToolkit.Maui.Layouts;
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Prirobex.Presentation.Components;

public partial class PagedCollectionEmptyView : ContentView
{
  /// <summary>
  /// No default value is given, so the loader is null until a binding or setter supplies one.
  /// </summary>
  public static readonly BindableProperty CollectionLoaderProperty = BindableProperty.Create(
    nameof(CollectionLoader),
    typeof(IPagedCollectionLoader),
    typeof(PagedCollectionEmptyView)
    );

  public static readonly BindableProperty TitleProperty = BindableProperty.Create(
    nameof(Title),
    typeof(string),
    typeof(PagedCollectionEmptyView)
    );

  public static readonly BindableProperty SubTitleProperty = BindableProperty.Create(
    nameof(SubTitle),
    typeof(string),
    typeof(PagedCollectionEmptyView)
    );

  /// <summary>
  /// The getter and setter go through the bindable property store, so values from bindings and from
  /// code share one slot.
  /// </summary>
  public IPagedCollectionLoader CollectionLoader
  {
    get => (IPagedCollectionLoader)GetValue(CollectionLoaderProperty);
    set => SetValue(CollectionLoaderProperty, value);
  }

  public string Title
  {
    get => (string)GetValue(TitleProperty);
    set => SetValue(TitleProperty, value);
  }

  public string SubTitle
  {
    get => (string)GetValue(SubTitleProperty);
    set => SetValue(SubTitleProperty, value);
  }

  /// <summary>
  /// InitializeComponent builds the XAML-defined content and must run before that content is used.
  /// </summary>
  public PagedCollectionEmptyView()
  {
    InitializeComponent();
  }
}
