/*
 * Shows the training plan: the page builds its XAML layout and binds it to a new PlanViewModel,
 * which starts loading as it is constructed.
 */
using Garteren.ViewModels.MasterPrincipal.Plan;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Garteren.Views.Principal.MisPlanes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MisPlanesPage : ContentPage
    {
        public MisPlanesPage()
        {
            InitializeComponent();
            BindingContext = new PlanViewModel();
        }
    }
}
