/*
 * Exposes IInfoClotureEmpruntService while forwarding each call to an inner
 * IInfoClotureEmpruntServiceDynamic_ForWCF held by ServiceProxyBase. The endpoint configuration
 * name and the configuration file are taken from the constructor.
 */
using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
#pragma warning disable
namespace Lanlavik.Compta.ComptaGenerale{
namespace Emprunt{
public class InfoClotureEmpruntServiceDynamic_ForWCF_Adapter:ServiceProxyBase<IInfoClotureEmpruntServiceDynamic_ForWCF>,IInfoClotureEmpruntService{
public InfoClotureEmpruntServiceDynamic_ForWCF_Adapter(string endpointConfigurationName,string wcfFileConfig,ClientContextBase context,ServiceProvider serviceProvider):base(endpointConfigurationName,wcfFileConfig,context,serviceProvider){
}
public virtual Lanlavik.Compta.ComptaGenerale.Emprunt.InfoClotureEmprunt EnregistrerInfoClotureEmprunt(Lanlavik.Compta.ComptaGenerale.Emprunt.InfoClotureEmprunt infoCloture,Lanlavik.Compta.ComptaGenerale.Emprunt.ClotureEmprunt.EnumCriteresEtendueInfoClotureEmprunt criteresEtendue,out Lanlavik.Data.BusinessResult businessResult){
this.BeforeCall("EnregistrerInfoClotureEmprunt");
try{
int _nbTry=0;while(true){try{
// The inner call assigns businessResult itself, so no reset is needed here. On failure
// OnExceptionCall decides whether to call again; otherwise the exception is rethrown.
return this.InnerInterface.EnregistrerInfoClotureEmprunt(infoCloture,criteresEtendue,out businessResult); } catch(System.Exception _ex){ if(this.OnExceptionCall(_ex,_nbTry)){ _nbTry++; }else{ throw; } } }
}finally{
this.AfterCall("EnregistrerInfoClotureEmprunt");
}
}
}
}
}
#pragma warning restore
