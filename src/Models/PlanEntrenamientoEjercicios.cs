/*
 * One exercise of the member's training plan, kept as text. Video chooses the page PlanViewModel
 * opens and is the address the exercise page opens. ImageConvert holds Imagen decoded from base64.
 */
using Xamarin.Forms;

namespace Garteren.Models
{
    public class PlanEntrenamientoEjercicios
    {
        public string Ejercicio { get; set; }
        public string Etapa { get; set; }
        public string Comentario { get; set; }
        public string Series { get; set; }
        public string Repeticiones { get; set; }
        public string Peso { get; set; }
        public string Tiempo { get; set; }
        public string Pausa { get; set; }
        public string Video { get; set; }
        public string Imagen { get; set; }
        public ImageSource ImageConvert { get; set; }
    }
}
