/*
 * Loads the page's compiled XAML, then binds it to a fresh RecuperaClavePageViewModel.
 */
using Garteren.ViewModels.Session;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Garteren.Views.Session
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecuperaClavePage : ContentPage
    {
        public RecuperaClavePage()
        {
            InitializeComponent();
            // Each page instance creates its own view model, so no state is shared between pages.
            BindingContext = new RecuperaClavePageViewModel();
        }
    }
}
