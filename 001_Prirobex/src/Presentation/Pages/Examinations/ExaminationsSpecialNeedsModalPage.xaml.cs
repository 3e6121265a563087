/*
 * Builds a modal page whose XAML bindings resolve against a view model created from the
 * special-need service and examination start view model.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Examinations;

public partial class ExaminationsSpecialNeedsModalPage : ContentPage
{
    public ExaminationsSpecialNeedsModalPage(
        Business.TalSpecialNeedService talSpecialNeedService,
        ExaminationStartViewModel examinationStartViewModel)
    {
        this.InitializeComponent();
        // A new view model is created for each page instance, so state is not carried between
        // openings.
        this.BindingContext = new ExaminationsSpecialNeedsModalPageViewModel(talSpecialNeedService, examinationStartViewModel);
    }
}
