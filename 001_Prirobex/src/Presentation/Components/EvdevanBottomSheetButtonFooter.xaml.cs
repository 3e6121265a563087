using System.Windows.Input;
using Prirobex.I18n;
using Prirobex.Presentation.Util;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components;

/// <summary>
/// Bottom sheet footer with a single full-width button.
/// </summary>
public partial class EvdevanBottomSheetButtonFooter : ContentView
{
	public EvdevanBottomSheetButtonFooter(IEvdevanBottomSheetButtonFooterViewModel viewModel)
	{
		Padding = SafeAreaUtil.CalcSafeAreaPadding(16);
		InitializeComponent();
		// The footer itself keeps the sheet's view model, whose ShowFooter the sheet binds its
		// visibility to; only its content shows the button's view model.
		Content.BindingContext = viewModel;
	}

	public EvdevanBottomSheetButtonFooter(LocalizedString text, ICommand command)
		: this(new EvdevanBottomSheetButtonFooterViewModel(text, command))
	{
	}

	public EvdevanBottomSheetButtonFooter(LocalizedString text, ICommand command, EvdevanIcon icon)
		: this(new EvdevanBottomSheetButtonFooterViewModel(text, command, icon))
	{
	}
}
