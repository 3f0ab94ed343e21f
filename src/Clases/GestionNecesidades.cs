/*
 * Wraps the SOAP service client behind one class: assigning Cliente builds a BasicHttpBinding
 * endpoint from the client's Url, and each query then sends the client's Usuario and Pass. The
 * service's response types are mapped into the app's own Necesitado, OfertaActiva and
 * NombreArticulo classes. GetNecesidades and UpdateNecesidades also store the server's permission
 * flags in the five bool properties, so read those flags after calling one of them. A response
 * with Correcto false becomes an Exception carrying its first error message. Cliente must be
 * assigned before any call.
 */
using FarmaNecesidades.servFN;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;

namespace FarmaNecesidades.Clases
{
    class GestionNecesidades
    {
        /// <summary>
        /// Created only in the Cliente setter; all service calls go through it.
        /// </summary>
        private ServiceClient serv;
        private Cliente _cliente;
        public Cliente Cliente
        {
            get { return _cliente; }
            set
            {
                // Assigning null keeps the previous serv, but the Get and Update methods check
                // Cliente and then return empty arrays.
                _cliente = value;
                if(_cliente != null)
                {
                    BasicHttpBinding b = new BasicHttpBinding();

                    //Evitar lentitud de la ConexionWS - Solución VS
                    b.MaxBufferPoolSize = Int32.MaxValue;
                    // These limits let the client accept very large replies, such as full need
                    // lists; MaxDepth alone stays at 32 nesting levels.
                    b.MaxBufferSize = Int32.MaxValue;
                    b.MaxReceivedMessageSize = Int32.MaxValue;
                    b.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
                    b.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
                    b.ReaderQuotas.MaxDepth = 32;
                    b.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
                    b.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;

                    //Establecer seguridad según la Url
                    if (_cliente.Url.ToLower().Contains("https"))
                        b.Security.Mode = BasicHttpSecurityMode.Transport;
                    else
                        b.Security.Mode = BasicHttpSecurityMode.None;

                    serv = new ServiceClient(b, new EndpointAddress(_cliente.Url));
                    // Reads WSTimeOut from the executable's own config file as whole seconds; for
                    // example "60" gives TimeSpan(0, 0, 60), a one-minute limit per operation.
                    serv.InnerChannel.OperationTimeout = new TimeSpan(0, 0, Convert.ToInt32(ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath).AppSettings.Settings["WSTimeOut"].Value));
                }
            }
        }

        /// <summary>
        /// The five flags below are overwritten only by a successful GetNecesidades or
        /// UpdateNecesidades; until then they keep their default false.
        /// </summary>
        public bool AdmiteExcesos { get; set; }
        public bool VerPvl { get; set; }
        public bool VerPrecio { get; set; }
        public bool VerPorMax { get; set; }
        public bool CambiarPrecios { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public GestionNecesidades()
        {
        }

        /// <summary>
        /// Obtener todas las necesidades de compra del servidor
        /// </summary>
        public Necesitado[] GetNecesidades()
        {
            List<Necesitado> nList = new List<Necesitado>();
            // With no Cliente this returns an empty array instead of calling the service.
            if (Cliente != null)
            {
                Respuesta r = serv.GetNecesidadesCompletas(_cliente.Usuario, _cliente.Pass);
                if (r.Correcto)
                {
                    AdmiteExcesos = r.AdmiteExcesos;
                    VerPvl = r.VerPvl;                                         
                    VerPrecio = r.VerPrecio;
                    VerPorMax = r.VerPorMax;
                    CambiarPrecios = r.CambiarPrecios;
                    foreach (ProductoNecesitado pn in r.Necesitados)
                    {
                        Necesitado n = new Necesitado();
                        n.CodigoNacional = pn.CodigoNacional;
                        n.Nombre = pn.Nombre;
                        n.Precio = pn.Precio;
                        n.Pvl = pn.Pvl;
                        n.PorMax = pn.PorMax;
                        // The service's quantity is converted to int for the local model.
                        n.Cantidad = Convert.ToInt32(pn.Cantidad);
                        n.Fecha = pn.Fecha;
                        n.NombreLaboratorio = pn.NombreLaboratorio;
                        nList.Add(n);
                    }
                }
                else
                    throw new Exception(r.Errores[0]);
            }
            return nList.ToArray();
        }

        /// <summary>
        /// Obtener oferta activa
        /// </summary>
        public OfertaActiva[] GetOfertaActiva()
        {
            List<OfertaActiva> ofertas = new List<OfertaActiva>(); 
            if (Cliente != null)
            {
                RespuestaOfertaActiva r = serv.GetOfertaActiva(_cliente.Usuario, _cliente.Pass);
                if (r.Correcto)
                {
                    foreach (FarmaNecesidades.servFN.OfertaActiva o in r.Ofertas)
                    {
                        OfertaActiva o2 = new OfertaActiva();
                        o2.Cantidad = Convert.ToInt32(o.Cantidad);
                        o2.Precio = o.Precio;
                        o2.CodigoNacional = o.CodigoNacional;
                        o2.Nombre = o.Nombre;                        
                        o2.Fecha = o.Fecha;
                        o2.Pvl = o.Pvl;
                        o2.PorMax = o.PorMax;
                        ofertas.Add(o2);
                    }
                }
                else
                    throw new Exception(r.Errores[0]);

                // Sorts with OfertaActiva.CompareTo, giving oldest Fecha first and ties ordered by
                // Nombre; reached only after a successful response.
                ofertas.Sort();
            }
            return ofertas.ToArray();
        }

        /// <summary>
        /// Obtener nombres de artículos
        /// </summary>
        public NombreArticulo[] GetNombreArticulos(string[] Codigos)
        {

            List<NombreArticulo> nn = new List<NombreArticulo>();

            if(Cliente != null)
            {
                // Codes are passed through unchanged, and results keep the order the server
                // returns.
                RespuestaNombreArticulos r = serv.GetNombreArticulos(_cliente.Usuario, _cliente.Pass, Codigos);
                if (r.Correcto)
                {
                    foreach (FarmaNecesidades.servFN.NombreArticulo n in r.Articulos)
                    {
                        NombreArticulo n2 = new NombreArticulo();
                        n2.Codigo = n.Codigo;
                        n2.Nombre = n.Nombre;
                        nn.Add(n2);
                    }
                }
                else
                    throw new Exception(r.Errores[0]);
            }

            return nn.ToArray();
        }

        /// <summary>
        /// Obtener todas las necesidades de compra del servidor
        /// </summary>
        public Necesitado[] UpdateNecesidades()
        {
            List<Necesitado> nList = new List<Necesitado>();
            if (Cliente != null)
            {
                // Calls a different service operation from GetNecesidades but maps the reply the
                // same way; a change to the field mapping has to be made in both methods.
                Respuesta r = serv.UpdateNecesidades(_cliente.Usuario, _cliente.Pass);
                if (r.Correcto)
                {
                    AdmiteExcesos = r.AdmiteExcesos;                   
                    VerPvl = r.VerPvl;
                    VerPrecio = r.VerPrecio;
                    VerPorMax = r.VerPorMax;
                    CambiarPrecios = r.CambiarPrecios;
                    foreach (ProductoNecesitado pn in r.Necesitados)
                    {
                        Necesitado n = new Necesitado();
                        n.CodigoNacional = pn.CodigoNacional;
                        n.Nombre = pn.Nombre;
                        n.Precio = pn.Precio;
                        n.Pvl = pn.Pvl;
                        n.PorMax = pn.PorMax;
                        n.Cantidad = Convert.ToInt32(pn.Cantidad);
                        n.Fecha = pn.Fecha;
                        n.NombreLaboratorio = pn.NombreLaboratorio;
                        nList.Add(n);
                    }                    
                }
                else
                    throw new Exception(r.Errores[0]);
            }
            return nList.ToArray();
        }
        
        /// <summary>
        /// Lanzar oferta
        /// </summary>
        public bool LanzarOferta(Oferta[] Ofertas)
        {
            
            // Copies each local Oferta into the service's own Oferta type, field by field.
            List<servFN.Oferta> oList = new List<servFN.Oferta>();
            foreach (Oferta o in Ofertas)
            {
                servFN.Oferta o2 = new servFN.Oferta();
                o2.CodigoNacional = o.CodigoNacional;
                o2.Cantidad = o.Cantidad;
                o2.Precio = o.Precio;
                o2.Pvl = o.Pvl;
                o2.PorMax = o.PorMax;
                oList.Add(o2);
            }

            // Unlike the query methods, this has no Cliente check, so Cliente must already be
            // assigned.
            RespuestaOferta r = serv.LanzarOferta(_cliente.Usuario, _cliente.Pass, oList.ToArray());

            if (!r.Correcto)
                throw new Exception(r.Errores[0]);

            // The result is either true or an exception; false is never returned.
            return true;
        }

        /// <summary>
        /// Comprobar usuario y contraseña
        /// </summary>
        public bool Ping()
        {
            // Returns the service's answer on whether the credentials are valid; Cliente must be
            // set first.
            return serv.Ping(_cliente.Usuario, _cliente.Pass);
        }

    }
}
