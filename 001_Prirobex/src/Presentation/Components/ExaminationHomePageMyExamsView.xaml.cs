using Microsoft.Maui.Controls.Xaml;

namespace Prirobex.Presentation.Components;

/// <summary>
/// My exams on the home page: the booked ones and the ones open for registration.
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ExaminationHomePageMyExamsView : ContentView
{
	/// <summary>
	/// The view takes the home page's view model from the page it is placed on.
	/// </summary>
	public ExaminationHomePageMyExamsView()
	{
		InitializeComponent();
	}
}
