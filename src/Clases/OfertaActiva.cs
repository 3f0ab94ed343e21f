/*
 * Adds a name and date to Oferta for offers the server reports as active, and defines their
 * display order.
 */
using System;

namespace FarmaNecesidades.Clases
{
    class OfertaActiva : Oferta, IComparable<OfertaActiva>
    {
        private string _nombre = "";
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
                
        private DateTime _fecha = DateTime.Now;
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        /// <summary>
        /// Orders by Fecha ascending and breaks ties by culture-sensitive Nombre comparison;
        /// GetOfertaActiva's List.Sort relies on this.
        /// </summary>
        public int CompareTo(OfertaActiva other)
        {
            int i;
            if (this.Fecha != other.Fecha)
                i = this.Fecha.CompareTo(other.Fecha);
            else
                i = this.Nombre.CompareTo(other.Nombre);
            return i;
        }
    }
}
