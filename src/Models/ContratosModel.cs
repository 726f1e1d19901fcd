/*
 * The member's contract summary as ContratosViewModel receives it. That view model reads an empty
 * or null Contrato as "no current contract".
 */
namespace Garteren.Models
{
    public class ContratosModel
    {
        public string Nombre { get; set; }
        public string Nrosocio { get; set; }
        public string Categoria { get; set; }
        public string Imagen { get; set; }
        public string Contrato { get; set; }
        public string Actividad { get; set; }
        public string VigenciaContrato { get; set; }
        public int TotalClases { get; set; }
        public int Asistencias { get; set; }
        public string UltimaClase { get; set; }
    }
}
