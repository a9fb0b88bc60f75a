/*
 * Exposes IRadicalEmpruntStandardService by forwarding its three operations (load list, save and
 * delete) to an inner IRadicalEmpruntStandardServiceDynamic_ForWCF from ServiceProxyBase. Each
 * forward is wrapped the same way: BeforeCall, a loop that retries while OnExceptionCall returns
 * true, then AfterCall in a finally whatever the outcome.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
#pragma warning disable
namespace Lanlavik.Compta.ComptaGenerale{
namespace Emprunt{
public class RadicalEmpruntStandardServiceDynamic_ForWCF_Adapter:ServiceProxyBase<IRadicalEmpruntStandardServiceDynamic_ForWCF>,IRadicalEmpruntStandardService{
/// <summary>
/// The endpoint configuration name and the configuration file are handed straight to
/// ServiceProxyBase; nothing in this class reads them.
/// </summary>
public RadicalEmpruntStandardServiceDynamic_ForWCF_Adapter(string endpointConfigurationName,string wcfFileConfig,ClientContextBase context,ServiceProvider serviceProvider):base(endpointConfigurationName,wcfFileConfig,context,serviceProvider){
}
public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntStandard> ChargerListeRadicalEmpruntStandard(string typeDossier,out Lanlavik.Data.BusinessResult businessResult){
this.BeforeCall("ChargerListeRadicalEmpruntStandard");
try{
int _nbTry=0;while(true){try{
// businessResult is assigned by the inner call itself, and each retry overwrites it.
return this.InnerInterface.ChargerListeRadicalEmpruntStandard(typeDossier,out businessResult); } catch(System.Exception _ex){ if(this.OnExceptionCall(_ex,_nbTry)){ _nbTry++; }else{ throw; } } }
}finally{
this.AfterCall("ChargerListeRadicalEmpruntStandard");
}
}
public virtual Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntStandard EnregistrerRadicalEmpruntStandard(Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntStandard radicalEmpruntStandard,out Lanlavik.Data.BusinessResult businessResult){
this.BeforeCall("EnregistrerRadicalEmpruntStandard");
try{
int _nbTry=0;while(true){try{
return this.InnerInterface.EnregistrerRadicalEmpruntStandard(radicalEmpruntStandard,out businessResult); } catch(System.Exception _ex){ if(this.OnExceptionCall(_ex,_nbTry)){ _nbTry++; }else{ throw; } } }
}finally{
this.AfterCall("EnregistrerRadicalEmpruntStandard");
}
}
public virtual void SupprimerRadicalEmpruntStandard(System.Guid idRadicalEmpruntStandard,out Lanlavik.Data.BusinessResult businessResult){
this.BeforeCall("SupprimerRadicalEmpruntStandard");
try{
int _nbTry=0;while(true){try{
// The return after the void call ends the while(true) loop; without it a successful delete would
// be sent again.
this.InnerInterface.SupprimerRadicalEmpruntStandard(idRadicalEmpruntStandard,out businessResult); return; } catch(System.Exception _ex){ if(this.OnExceptionCall(_ex,_nbTry)){ _nbTry++; }else{ throw; } } }
}finally{
this.AfterCall("SupprimerRadicalEmpruntStandard");
}
}
}
}
}
#pragma warning restore
