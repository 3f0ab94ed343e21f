using System;

namespace FarmaNecesidades.Clases
{
    [Serializable]
    class Cliente
    {
        private string _nombre = "";
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        private string _url = "";
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        private string _usuario = "";
        public string Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        private string _pass = "";
        public string Pass
        {
            get { return _pass; }
            set { _pass = value; }
        }
    }
}
