/*
 * Offers the member's own sections. Two flags copied from App.Socio tell the bindings whether live
 * and on-demand classes apply, and three commands push the plan, live-class and on-demand pages.
 * The flags are read once at construction, so App.Socio must already be set.
 */
using System.Windows.Input;
using Garteren.Views.Principal.MisPlanes;
using Garteren.Views.Principal.OnDemand;
using Garteren.Views.Principal.Vivo;
using Xamarin.Forms;

namespace Garteren.ViewModels.Personal
{
    public class PersonalPageViewModel : BaseViewModel
    {
        public bool IsVivo { get; } = App.Socio.Vivo;
        public bool IsOnDemand { get; } = App.Socio.OnDemand;

        /// <summary>
        /// Each tap builds a new page and view model, so its data is fetched again on every visit.
        /// </summary>
        public ICommand MiPlanCommand { get; } =
            new Command(async () => await Navigation.PushAsync(new MisPlanesPage()));

        /// <summary>
        /// The live page gets the member's branch from the profile.
        /// </summary>
        public ICommand ClasesVivoCommand { get; } =
            new Command(async () => await Navigation.PushAsync(new MisVivoPage(App.Socio.Sede)));

        public ICommand GarterenOnDemandCommand { get; } =
            new Command(async () => await Navigation.PushAsync(new OnDemandPage()));
    }
}
