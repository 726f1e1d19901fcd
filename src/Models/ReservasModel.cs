/*
 * One live class of a day from the API. Link is the address VivoPageViewModel opens when that
 * class's row is tapped.
 */
namespace Garteren.Models
{
    public class ReservasModel
    {
        public string Inicio { get; set; }
        public string DescripcionConcepto { get; set; }
        public string Sala { get; set; }
        public string Instructor { get; set; }
        public string Link { get; set; }
    }
}
