/*
 * Holds one offer line that GestionNecesidades.LanzarOferta copies into the service's Oferta type.
 * CodigoNacional starts as "", while the quantity and the decimal price fields start at zero.
 * OfertaActiva extends it with a name and a date.
 */
namespace FarmaNecesidades.Clases
{
    class Oferta
    {
        private int _cantidad;
        public int Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        private string _codigoNac = "";
        public string CodigoNacional
        {
            get { return _codigoNac; }
            set { _codigoNac = value; }
        }

        private decimal _precio;
        public decimal Precio
        {
            get { return _precio; }
            set { _precio = value; }
        }

        private decimal _pvl;
        public decimal Pvl
        {
            get { return _pvl; }
            set { _pvl = value; }
        }

        private decimal _porMax;
        public decimal PorMax
        {
            get { return _porMax; }
            set { _porMax = value; }
        }

    }
}
