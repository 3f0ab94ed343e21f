/*
 * Pairs a product code with a highlight colour, red by default. CompareTo orders entries by
 * Codigo, which keeps GestionResaltos' arrays sorted.
 */
using System;
using System.Drawing;

namespace FarmaNecesidades.Clases
{
    [Serializable]
    class Resalto : IComparable
    {
        private string _codigo = "";
        public string Codigo 
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        private Color _color = Color.Red;
        public Color Color 
        {
            get { return _color; }
            set { _color = value; }
        }

        public int CompareTo(object obj)
        {
            return Codigo.CompareTo(((Resalto)obj).Codigo);
        }
    }
}
