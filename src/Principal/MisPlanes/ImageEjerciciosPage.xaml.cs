using Garteren.Models;
using Garteren.ViewModels.MasterPrincipal.Plan;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Garteren.Views.Principal.MisPlanes
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ImageEjerciciosPage : ContentPage
	{
		public ImageEjerciciosPage (PlanEntrenamientoEjercicios plan, string imagen)
		{
			InitializeComponent ();

            // The XAML binds to Plan.* paths, so this view model must expose a Plan property.
            this.BindingContext = new PopModalEjerciciosPageViewModel(plan, imagen);

        }
	}
}
