/*
 * Shows one branch's live classes for a chosen day. Setting Date to a different day reloads the
 * list, and IsBusyCommand reloads the current day. IsBusy is true while a request is out, and
 * tapping a class opens its Link through the platform.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Garteren.Models;
using Garteren.Services;
using Xamarin.Forms;

namespace Garteren.ViewModels.MasterPrincipal.Vivo
{
    public class VivoPageViewModel : BaseViewModel
    {
        readonly string sede;
        DateTime date;
        bool isBusy;
        List<ReservasModel> listReservas;

        /// <summary>
        /// A plain auto-property without change notification; it keeps the day the view model was
        /// built.
        /// </summary>
        public DateTime StartDate { get; set; } = DateTime.Today;

        // Another date loads that day's classes.
        public DateTime Date
        {
            get { return date; }
            set
            {
                if (SetProperty(ref date, value))
                    CargarReservas();
            }
        }

        public List<ReservasModel> ListReservas
        {
            get { return listReservas; }
            set { SetProperty(ref listReservas, value); }
        }

        public bool IsBusy
        {
            get { return isBusy; }
            set { SetProperty(ref isBusy, value); }
        }

        public ICommand IsBusyCommand { get; }

        public ICommand ItemClickCommand { get; } =
            new Command<ReservasModel>(reserva => Device.OpenUri(new Uri(reserva.Link)));

        public VivoPageViewModel(string sede)
        {
            this.sede = sede;
            IsBusyCommand = new Command(CargarReservas);
            // Set last, after sede and the command exist. Because date starts at
            // default(DateTime), assigning today always counts as a change, and that triggers the
            // first load.
            Date = DateTime.Today;
        }

        async void CargarReservas()
        {
            IsBusy = true;
            // Date is read when the call starts, so the request uses the day chosen at that
            // moment.
            ListReservas = await ApiService.GetVivo(sede, Date);
            IsBusy = false;
        }
    }
}
