/*
 * Shows the member's profile. It takes App.Socio as it stands at construction, so login must come
 * first, and decodes the photo once.
 */
using Garteren.Models;
using Xamarin.Forms;

namespace Garteren.ViewModels.MasterPrincipal.Perfil
{
    public class PerfilViewModel : BaseViewModel
    {
        public PerfilModel Perfil { get; }
        public ImageSource Imagen { get; }

        public PerfilViewModel()
        {
            Perfil = App.Socio;
            Imagen = ConvertirImagen(Perfil.Imagen);
        }
    }
}
