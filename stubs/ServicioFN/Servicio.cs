// Stand-in for the clients' needs web service: answers each call from the data file, read again
// on every call, and records the offers it receives in that file.
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Linq;
using FarmaNecesidades.servFN;

namespace ServicioFN
{
    /// <summary>
    /// WCF keeps one instance of this service and lets only one call run at a time, so every call
    /// shares the doc field. Each operation first calls Usuario, which reloads the data file into
    /// doc and finds the matching user; only then can NombreArticulo and GetNombreArticulos read
    /// doc, and LanzarOferta save it. When no user matches, the reply carries only the rejection
    /// message and leaves Correcto false. Each Async method runs its operation to the end before
    /// returning an already completed task.
    /// </summary>
    [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Single, InstanceContextMode = InstanceContextMode.Single)]
    class Servicio : IService
    {
        internal static string Datos;
        private static readonly string[] Rechazo = { "Usuario o contraseña incorrectos" };
        private XDocument doc;

        // The user whose name and password match, or null.
        private XElement Usuario(string usuario, string password)
        {
            doc = XDocument.Load(Datos);
            return doc.Root.Elements("usuario").FirstOrDefault(u =>
                (string) u.Attribute("nombre") == usuario && (string) u.Attribute("pass") == password);
        }

        private string NombreArticulo(XElement usuario, string codigo)
        {
            XElement a = doc.Root.Elements("articulo").Concat(usuario.Elements("necesidad"))
                .FirstOrDefault(x => (string) x.Attribute("codigo") == codigo);
            return a == null ? "" : (string) a.Attribute("nombre");
        }

        public Respuesta GetNecesidadesCompletas(string Usuario, string Password)
        {
            XElement u = this.Usuario(Usuario, Password);
            if (u == null) return new Respuesta { Errores = Rechazo };
            return new Respuesta
            {
                Correcto = true,
                Errores = new string[0],
                AdmiteExcesos = (bool) u.Attribute("admiteExcesos"),
                VerPvl = (bool) u.Attribute("verPvl"),
                VerPrecio = (bool) u.Attribute("verPrecio"),
                VerPorMax = (bool) u.Attribute("verPorMax"),
                CambiarPrecios = (bool) u.Attribute("cambiarPrecios"),
                Necesitados = u.Elements("necesidad").Select(n => new ProductoNecesitado
                {
                    CodigoNacional = (string) n.Attribute("codigo"),
                    Nombre = (string) n.Attribute("nombre"),
                    NombreLaboratorio = (string) n.Attribute("laboratorio"),
                    Pvl = (decimal) n.Attribute("pvl"),
                    PorMax = (decimal) n.Attribute("porMax"),
                    Precio = (decimal) n.Attribute("precio"),
                    Cantidad = (decimal) n.Attribute("cantidad"),
                    Fecha = (DateTime) n.Attribute("fecha")
                }).ToArray()
            };
        }

        public Respuesta UpdateNecesidades(string Usuario, string Password)
        {
            return GetNecesidadesCompletas(Usuario, Password);
        }

        public RespuestaOfertaActiva GetOfertaActiva(string Usuario, string Password)
        {
            XElement u = this.Usuario(Usuario, Password);
            if (u == null) return new RespuestaOfertaActiva { Errores = Rechazo };
            return new RespuestaOfertaActiva
            {
                Correcto = true,
                Errores = new string[0],
                Ofertas = u.Elements("oferta").Select(o => new OfertaActiva
                {
                    CodigoNacional = (string) o.Attribute("codigo"),
                    Nombre = NombreArticulo(u, (string) o.Attribute("codigo")),
                    Cantidad = (decimal) o.Attribute("cantidad"),
                    Pvl = (decimal) o.Attribute("pvl"),
                    PorMax = (decimal) o.Attribute("porMax"),
                    Precio = (decimal) o.Attribute("precio"),
                    Fecha = (DateTime) o.Attribute("fecha")
                }).ToArray()
            };
        }

        public RespuestaOferta LanzarOferta(string Usuario, string Password, Oferta[] Ofertas)
        {
            XElement u = this.Usuario(Usuario, Password);
            if (u == null) return new RespuestaOferta { Errores = Rechazo };
            foreach (Oferta o in Ofertas)
                u.Add(new XElement("oferta",
                    new XAttribute("codigo", o.CodigoNacional),
                    new XAttribute("cantidad", o.Cantidad),
                    new XAttribute("pvl", o.Pvl),
                    new XAttribute("porMax", o.PorMax),
                    new XAttribute("precio", o.Precio),
                    new XAttribute("fecha", DateTime.Now)));
            doc.Save(Datos);
            return new RespuestaOferta { Correcto = true, Errores = new string[0] };
        }

        public RespuestaNombreArticulos GetNombreArticulos(string Usuario, string Password, string[] Codigos)
        {
            XElement u = this.Usuario(Usuario, Password);
            if (u == null) return new RespuestaNombreArticulos { Errores = Rechazo };
            return new RespuestaNombreArticulos
            {
                Correcto = true,
                Errores = new string[0],
                Articulos = doc.Root.Elements("articulo").Where(a => Codigos.Contains((string) a.Attribute("codigo")))
                    .Select(a => new NombreArticulo { Codigo = (string) a.Attribute("codigo"), Nombre = (string) a.Attribute("nombre") })
                    .ToArray()
            };
        }

        public bool Ping(string Usuario, string Password)
        {
            return this.Usuario(Usuario, Password) != null;
        }

        public Task<Respuesta> GetNecesidadesCompletasAsync(string Usuario, string Password)
        {
            return Task.FromResult(GetNecesidadesCompletas(Usuario, Password));
        }

        public Task<Respuesta> UpdateNecesidadesAsync(string Usuario, string Password)
        {
            return Task.FromResult(UpdateNecesidades(Usuario, Password));
        }

        public Task<RespuestaOfertaActiva> GetOfertaActivaAsync(string Usuario, string Password)
        {
            return Task.FromResult(GetOfertaActiva(Usuario, Password));
        }

        public Task<RespuestaOferta> LanzarOfertaAsync(string Usuario, string Password, Oferta[] Ofertas)
        {
            return Task.FromResult(LanzarOferta(Usuario, Password, Ofertas));
        }

        public Task<RespuestaNombreArticulos> GetNombreArticulosAsync(string Usuario, string Password, string[] Codigos)
        {
            return Task.FromResult(GetNombreArticulos(Usuario, Password, Codigos));
        }

        public Task<bool> PingAsync(string Usuario, string Password)
        {
            return Task.FromResult(Ping(Usuario, Password));
        }
    }
}
