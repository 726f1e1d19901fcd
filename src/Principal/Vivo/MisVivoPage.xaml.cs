/*
 * Xamarin.Forms page that passes its Sede argument to a new VivoPageViewModel and uses it as the
 * binding context.
 */
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;
using Garteren.ViewModels.MasterPrincipal.Vivo;

namespace Garteren.Views.Principal.Vivo
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MisVivoPage : ContentPage
	{
		public MisVivoPage(string Sede)
		{
			InitializeComponent();

			// Bindings declared in the XAML read their values from this view model.
			BindingContext = new VivoPageViewModel(Sede);
		}
	}
}
