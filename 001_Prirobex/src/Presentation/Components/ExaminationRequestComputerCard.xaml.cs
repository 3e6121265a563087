namespace Prirobex.Presentation.Components;

public partial class ExaminationRequestComputerCard : ContentView
{
    /// <summary>
    /// Card for requesting a computer to a digital exam. The exam detail view model arrives as
    /// BindingContext; its page view model runs the book and unbook flows.
    /// </summary>
    public ExaminationRequestComputerCard()
    {
        InitializeComponent();
    }
}
