/*
 * State a view binds to while a paged collection loads: loading and refreshing flags, error
 * message and user message, whether there are items, and an enum telling why the list is empty.
 * LoadFirstPageCommand is the entry point a view invokes.
 */
using CommunityToolkit.Mvvm.Input;
using Prirobex.I18n;
using Prirobex.Presentation.Components;

namespace Prirobex.Presentation.ViewModels;

public interface IPagedCollectionLoader
{
    bool IsLoading { get; }
    bool IsRefreshing { get; }

    bool HasError { get; }
    bool HasItems { get; }

    string ErrorMessage { get; }
    ErrorUserMessageViewModel? ErrorUserMessage { get; }
    PagedCollectionLoaderEmptyReason EmptyReason { get; }

    // Public interface
    IAsyncRelayCommand LoadFirstPageCommand { get; }
}

public enum PagedCollectionLoaderEmptyReason
{
    NotEmpty,
    Error,
    NotLoaded,
    Loaded
}
