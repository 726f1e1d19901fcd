/*
 * Shared base for the view models. It raises PropertyChanged for bindings, reaches navigation and
 * alerts through whichever page is MainPage at call time, and turns base64 picture text into an
 * ImageSource.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Garteren.ViewModels
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected static INavigation Navigation
        {
            // Read on each use, so once login replaces MainPage with a new NavigationPage, pushes
            // go to that new stack.
            get { return Application.Current.MainPage.Navigation; }
        }

        protected bool SetProperty<T>(ref T campo, T valor, [CallerMemberName] string propiedad = null)
        {
            // Equal values return false and raise nothing. VivoPageViewModel uses this result to
            // reload only when the date really changes.
            if (EqualityComparer<T>.Default.Equals(campo, valor))
                return false;
            campo = valor;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propiedad));
            return true;
        }

        protected static Task Alerta(string titulo, string mensaje)
        {
            return Application.Current.MainPage.DisplayAlert(titulo, mensaje, "Aceptar");
        }

        // Pictures come from the API as base64 text.
        protected static ImageSource ConvertirImagen(string imagen)
        {
            if (string.IsNullOrEmpty(imagen))
                return null;
            // Text that is not valid base64 makes FromBase64String throw FormatException.
            var bytes = Convert.FromBase64String(imagen);
            // The bytes are decoded once; the factory wraps them in a new stream each time the
            // image is loaded.
            return ImageSource.FromStream(() => new MemoryStream(bytes));
        }
    }
}
