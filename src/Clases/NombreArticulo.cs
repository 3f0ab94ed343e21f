/*
 * Pairs an article code with its name, as returned by GetNombreArticulos.
 */
namespace FarmaNecesidades.Clases
{
    class NombreArticulo
    {
        public string Codigo { get; set; }
        public string Nombre { get; set; }
    }
}
