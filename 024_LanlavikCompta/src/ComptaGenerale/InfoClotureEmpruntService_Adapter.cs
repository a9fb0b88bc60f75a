/*
 * Mirror image of the WCF-facing adapter: it implements IInfoClotureEmpruntServiceDynamic_ForWCF
 * and forwards each call to the IInfoClotureEmpruntService held by StandardServiceStubBase. Each
 * call gets the same BeforeCall, retry and AfterCall wrapping.
 */
#pragma warning disable
using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
namespace Lanlavik.Compta.ComptaGenerale{
namespace Emprunt{
public class InfoClotureEmpruntService_Adapter : StandardServiceStubBase<IInfoClotureEmpruntService>,IInfoClotureEmpruntServiceDynamic_ForWCF{
public virtual Lanlavik.Compta.ComptaGenerale.Emprunt.InfoClotureEmprunt EnregistrerInfoClotureEmprunt(Lanlavik.Compta.ComptaGenerale.Emprunt.InfoClotureEmprunt infoCloture,Lanlavik.Compta.ComptaGenerale.Emprunt.ClotureEmprunt.EnumCriteresEtendueInfoClotureEmprunt criteresEtendue,out Lanlavik.Data.BusinessResult businessResult){
this.BeforeCall("EnregistrerInfoClotureEmprunt");
try{
int _nbTry=0;while(true){try{
return  base.InnerInterface.EnregistrerInfoClotureEmprunt(infoCloture,criteresEtendue,out businessResult); } catch(System.Exception _ex){ if(this.OnExceptionCall(_ex,_nbTry)){ _nbTry++; }else{ throw; } } }
}finally{
this.AfterCall("EnregistrerInfoClotureEmprunt");
}
}
/// <summary>
/// The parameterless constructor leaves any setup of InnerInterface to the base class.
/// </summary>
public InfoClotureEmpruntService_Adapter():base(){
}
}
}}
#pragma warning restore
