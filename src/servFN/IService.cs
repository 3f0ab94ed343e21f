#pragma warning disable 1591

namespace FarmaNecesidades.servFN {
    using System;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="servFN.IService")]
    public interface IService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetNecesidadesCompletas", ReplyAction="http://tempuri.org/IService/GetNecesidadesCompletasResponse")]
        FarmaNecesidades.servFN.Respuesta GetNecesidadesCompletas(string Usuario, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetNecesidadesCompletas", ReplyAction="http://tempuri.org/IService/GetNecesidadesCompletasResponse")]
        System.Threading.Tasks.Task<FarmaNecesidades.servFN.Respuesta> GetNecesidadesCompletasAsync(string Usuario, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/UpdateNecesidades", ReplyAction="http://tempuri.org/IService/UpdateNecesidadesResponse")]
        FarmaNecesidades.servFN.Respuesta UpdateNecesidades(string Usuario, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/UpdateNecesidades", ReplyAction="http://tempuri.org/IService/UpdateNecesidadesResponse")]
        System.Threading.Tasks.Task<FarmaNecesidades.servFN.Respuesta> UpdateNecesidadesAsync(string Usuario, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetOfertaActiva", ReplyAction="http://tempuri.org/IService/GetOfertaActivaResponse")]
        FarmaNecesidades.servFN.RespuestaOfertaActiva GetOfertaActiva(string Usuario, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetOfertaActiva", ReplyAction="http://tempuri.org/IService/GetOfertaActivaResponse")]
        System.Threading.Tasks.Task<FarmaNecesidades.servFN.RespuestaOfertaActiva> GetOfertaActivaAsync(string Usuario, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/LanzarOferta", ReplyAction="http://tempuri.org/IService/LanzarOfertaResponse")]
        FarmaNecesidades.servFN.RespuestaOferta LanzarOferta(string Usuario, string Password, FarmaNecesidades.servFN.Oferta[] Ofertas);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/LanzarOferta", ReplyAction="http://tempuri.org/IService/LanzarOfertaResponse")]
        System.Threading.Tasks.Task<FarmaNecesidades.servFN.RespuestaOferta> LanzarOfertaAsync(string Usuario, string Password, FarmaNecesidades.servFN.Oferta[] Ofertas);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetNombreArticulos", ReplyAction="http://tempuri.org/IService/GetNombreArticulosResponse")]
        FarmaNecesidades.servFN.RespuestaNombreArticulos GetNombreArticulos(string Usuario, string Password, string[] Codigos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetNombreArticulos", ReplyAction="http://tempuri.org/IService/GetNombreArticulosResponse")]
        System.Threading.Tasks.Task<FarmaNecesidades.servFN.RespuestaNombreArticulos> GetNombreArticulosAsync(string Usuario, string Password, string[] Codigos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/Ping", ReplyAction="http://tempuri.org/IService/PingResponse")]
        bool Ping(string Usuario, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/Ping", ReplyAction="http://tempuri.org/IService/PingResponse")]
        System.Threading.Tasks.Task<bool> PingAsync(string Usuario, string Password);
    }
}
