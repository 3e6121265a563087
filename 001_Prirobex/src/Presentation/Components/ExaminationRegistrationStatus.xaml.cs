namespace Prirobex.Presentation.Components;

public partial class ExaminationRegistrationStatus : ContentView
{
    /// <summary>
    /// Shows the registration status of one exam start; the start item arrives as BindingContext,
    /// and a registration period that ends soon gets the warning icon.
    /// </summary>
    public ExaminationRegistrationStatus()
    {
        InitializeComponent();
    }
}
