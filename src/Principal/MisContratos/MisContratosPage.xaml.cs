/*
 * Xamarin.Forms page that loads its compiled XAML layout, then binds it to a new contracts view
 * model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Garteren.ViewModels.MasterPrincipal.Contratos;

namespace Garteren.Views.Principal.MisContratos
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MisContratosPage : ContentPage
    {
        public MisContratosPage()
        {
            InitializeComponent();

            // Each page instance creates its own view model, so separate instances of this page do
            // not share it.
            BindingContext = new ContratosViewModel();
        }
    }
}
