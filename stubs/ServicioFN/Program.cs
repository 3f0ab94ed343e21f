// Stand-in for the clients' needs web service, which can't be had here: hosts the contract of
// src/servFN with WCF on a localhost address, answering from a plain data file.
// Use: ServicioFN.exe [url] [datos.xml]
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;
using FarmaNecesidades.servFN;

namespace ServicioFN
{
    static class Program
    {
        static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Url"];
            Servicio.Datos = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "datos.xml"));
            ServiceHost host = new ServiceHost(typeof(Servicio), new Uri(url));
            host.AddServiceEndpoint(typeof(IService), new BasicHttpBinding(), "");
            host.Open();
            Console.WriteLine("Servicio escuchando en " + url + " con los datos de " + Servicio.Datos);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
