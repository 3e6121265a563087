/*
 * A Border-based control exposing one bindable string property, Message, that bindings or code can
 * set and read.
 */
namespace Prirobex.Presentation.Components
{
    public partial class ErrorMessageBar : global::Microsoft.Maui.Controls.Border
    {
        /// <summary>
        /// Defaults to null with OneWay binding, so source changes reach the control but never flow
        /// back.
        /// </summary>
        public static readonly global::Microsoft.Maui.Controls.BindableProperty MessageProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("Message", typeof (string), typeof (global::Prirobex.Presentation.Components.ErrorMessageBar), null, global::Microsoft.Maui.Controls.BindingMode.OneWay, null, null, null, null, null);

        public global::System.String Message
        {
            get => (global::System.String)GetValue(MessageProperty);
            set => SetValue(MessageProperty, value);
        }

        public ErrorMessageBar()
        {
            // Builds the content declared in the partial class's XAML.
            InitializeComponent();
        }
    }
}
