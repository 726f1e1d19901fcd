/*
 * Xamarin.Forms page that builds its compiled XAML layout, then binds it to its own
 * PerfilViewModel.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Garteren.Views.Principal.MiPerfil
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MiPerfilPage : ContentPage
    {
        public MiPerfilPage()
        {
            InitializeComponent();
            // Each page creates a fresh view model, so no profile state is shared between
            // instances.
            this.BindingContext = new ViewModels.MasterPrincipal.Perfil.PerfilViewModel();
        }
    }
}
