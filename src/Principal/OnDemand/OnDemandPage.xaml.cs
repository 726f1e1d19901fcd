/*
 * Shows the on-demand classes: the page builds its XAML layout and binds it to a new
 * OnDemandViewModel, which starts loading when constructed.
 */
using Garteren.ViewModels.MasterPrincipal.OnDemand;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Garteren.Views.Principal.OnDemand
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnDemandPage : ContentPage
    {
        public OnDemandPage()
        {
            InitializeComponent();
            BindingContext = new OnDemandViewModel();
        }
    }
}
