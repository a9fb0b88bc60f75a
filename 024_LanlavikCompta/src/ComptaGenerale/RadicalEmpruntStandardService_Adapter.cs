#pragma warning disable
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
namespace Lanlavik.Compta.ComptaGenerale{
namespace Emprunt{
/// <summary>
/// Implements the contract interface while holding the service interface as InnerInterface, the
/// opposite pairing to the ForWCF adapter.
/// </summary>
public class RadicalEmpruntStandardService_Adapter : StandardServiceStubBase<IRadicalEmpruntStandardService>,IRadicalEmpruntStandardServiceDynamic_ForWCF{
public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntStandard> ChargerListeRadicalEmpruntStandard(string typeDossier,out Lanlavik.Data.BusinessResult businessResult){
this.BeforeCall("ChargerListeRadicalEmpruntStandard");
try{
int _nbTry=0;while(true){try{
// A retry calls the inner service again with the same typeDossier; nothing is rebuilt between
// attempts.
return  base.InnerInterface.ChargerListeRadicalEmpruntStandard(typeDossier,out businessResult); } catch(System.Exception _ex){ if(this.OnExceptionCall(_ex,_nbTry)){ _nbTry++; }else{ throw; } } }
}finally{
this.AfterCall("ChargerListeRadicalEmpruntStandard");
}
}
public virtual Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntStandard EnregistrerRadicalEmpruntStandard(Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntStandard radicalEmpruntStandard,out Lanlavik.Data.BusinessResult businessResult){
this.BeforeCall("EnregistrerRadicalEmpruntStandard");
try{
int _nbTry=0;while(true){try{
return  base.InnerInterface.EnregistrerRadicalEmpruntStandard(radicalEmpruntStandard,out businessResult); } catch(System.Exception _ex){ if(this.OnExceptionCall(_ex,_nbTry)){ _nbTry++; }else{ throw; } } }
}finally{
this.AfterCall("EnregistrerRadicalEmpruntStandard");
}
}
public virtual void SupprimerRadicalEmpruntStandard(System.Guid idRadicalEmpruntStandard,out Lanlavik.Data.BusinessResult businessResult){
this.BeforeCall("SupprimerRadicalEmpruntStandard");
try{
int _nbTry=0;while(true){try{
// As in the ForWCF adapter's delete, the return stops the loop once the call succeeds.
base.InnerInterface.SupprimerRadicalEmpruntStandard(idRadicalEmpruntStandard,out businessResult); return; } catch(System.Exception _ex){ if(this.OnExceptionCall(_ex,_nbTry)){ _nbTry++; }else{ throw; } } }
}finally{
this.AfterCall("SupprimerRadicalEmpruntStandard");
}
}
/// <summary>
/// Parameterless, so the adapter can be created without arguments; inner service setup is left to
/// StandardServiceStubBase.
/// </summary>
public RadicalEmpruntStandardService_Adapter():base(){
}
}
}}
#pragma warning restore
