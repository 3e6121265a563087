/*
 * Builds an EvdevanBottomSheet from the injected display service and size constants plus the
 * caller's view, optional footer and view model, then shows it with
 * Shell.Current.ShowBottomSheetAsync. The plain overload ignores the sheet's result. The generic
 * overload casts the result to TResult and logs a console warning when a non-null result has
 * another type. With awaitCloseAnimation set, both overloads also await the sheet's ShowingResult
 * before returning.
 */
using CommunityToolkit.Maui.Views;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Controls;

namespace Prirobex.Presentation.Services;

/// <summary>
/// Wraps content views in a EvdevanBottomSheet and shows it on the current Shell, so Shell.Current
/// must exist when a ShowAsync overload is called.
/// </summary>
public class BottomSheetService
{
    private readonly Microsoft.Maui.Devices.IDeviceDisplay _deviceDisplay;
    private readonly BottomSheetSizeConstants _bottomSheetSizeConstants;

    /// <summary>
    /// Exposes the same constants instance that is handed to every sheet this service creates.
    /// </summary>
    public BottomSheetSizeConstants BottomSheetSizeConstants => _bottomSheetSizeConstants;

    public BottomSheetService(Microsoft.Maui.Devices.IDeviceDisplay deviceDisplay, BottomSheetSizeConstants bottomSheetSizeConstants)
    {
        _deviceDisplay = deviceDisplay;
        _bottomSheetSizeConstants = bottomSheetSizeConstants;
    }

    public async Task ShowAsync(View view, BottomSheetViewModelBase viewModel, View? footer = null, bool awaitCloseAnimation = false)
    {
        var bottomSheet = new EvdevanBottomSheet(_deviceDisplay, _bottomSheetSizeConstants, view, footer, viewModel);
        await Shell.Current.ShowBottomSheetAsync(bottomSheet);

        if (awaitCloseAnimation)
        {
            await bottomSheet.ShowingResult;
        }
    }

    public async Task<TResult?> ShowAsync<TResult>(View view, BottomSheetViewModelBase viewModel, View? footer = null, bool awaitCloseAnimation = false)
        where TResult : class
    {
        var bottomSheet = new EvdevanBottomSheet(_deviceDisplay, _bottomSheetSizeConstants, view, footer, viewModel);
        var result = await Shell.Current.ShowBottomSheetAsync(bottomSheet);

        // A null result is not logged, but a value of the wrong type is logged and still becomes
        // null on the next line.
        if (result is not null and not TResult)
        {
            Console.WriteLine($"WARN: BottomSheetService.ShowAsync: Expected result of type {typeof(TResult)} but got {result.GetType()} instead");
        }

        var resultParsed = result as TResult;

        // The result has already been cast at this point, so waiting here only delays the return
        // and does not change the value.
        if (awaitCloseAnimation)
        {
            await bottomSheet.ShowingResult;
        }

        return resultParsed;
    }
}
