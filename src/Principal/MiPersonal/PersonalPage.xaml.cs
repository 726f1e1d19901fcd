/*
 * A compiled XAML page that builds its controls from markup, then binds them to its own view
 * model.
 */
using Garteren.ViewModels;
using Garteren.ViewModels.Personal;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Garteren.Views.Principal.MiPersonal
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PersonalPage : ContentPage
    {


        public PersonalPage()
        {
            InitializeComponent();
            // Each page instance creates its own view model, so no state is shared between pages.
            BindingContext = new PersonalPageViewModel();
        }
    }
}
