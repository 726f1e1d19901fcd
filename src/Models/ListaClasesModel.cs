/*
 * One on-demand class from the API. Imagen is base64 text, and PopModalOnDemandViewModel fills
 * ImageConvert with the picture decoded from it.
 */
using Xamarin.Forms;

namespace Garteren.Models
{
    public class ListaClasesModel
    {
        public string Clase { get; set; }
        public string Fecha { get; set; }
        public string Hora { get; set; }
        public string Link { get; set; }
        public string Imagen { get; set; }
        public ImageSource ImageConvert { get; set; }
    }
}
