using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
#pragma warning disable
namespace Lanlavik.Compta.ComptaGenerale{
namespace Emprunt{
/// <summary>
/// Holds no state of its own: the caller, service provider and client context go straight to
/// SingleChannelProxyBase, whose CallMethod, BeforeCall, AfterCall and OnExceptionCall every method
/// here relies on. Methods are virtual, so a subclass can wrap or replace a single operation.
/// </summary>
public class ICompteEmpruntService_Proxy:SingleChannelProxyBase,ICompteEmpruntService{
/// <summary>
/// Only forwards its three arguments to the base; nothing is checked here.
/// </summary>
public ICompteEmpruntService_Proxy(SingleChannelCaller caller,ServiceProvider serviceProvider,ClientContextBase clientContext):base(caller,serviceProvider,clientContext){
}
/// <summary>
/// Sends the criteria, the dossier id and the type code. It receives three things back: the list as
/// return value, plus comptesSupprimes and businessResult through Out wrappers read after the call.
/// </summary>
public virtual System.Collections.Generic.List<CompteEmprunt> ChargerListeCompteEmpruntEtSupprimerComptesMauvaisTypeDossier(EnumCriteresEtendueCompteEmprunt criteresEtendue,System.Guid dossierId,string typeDossierCode,out bool comptesSupprimes,out Lanlavik.Data.BusinessResult businessResult){
// BeforeCall runs once per public call, before the first attempt and not once per retry; AfterCall
// in the finally is its counterpart.
this.BeforeCall("ChargerListeCompteEmpruntEtSupprimerComptesMauvaisTypeDossier");
try{
// _nbTry counts the retries already made, so OnExceptionCall sees 0 for the first failure, 1 for
// the second and so on. Each pass of the loop rebuilds every parameter wrapper from scratch.
int _nbTry=0;while(true){try{
// Out arguments must be definitely assigned before they can be read, and their current values are
// passed into the wrappers just below. Resetting them at the top of each pass also clears anything
// left from a failed attempt.
comptesSupprimes=false;
businessResult=null;
// Inputs are tagged None, so only their value travels. The explicit typeof keeps the declared type
// even when the value is null, as a null typeDossierCode would be.
SingleChannelCallParameter _criteresEtendue_Parameter=new SingleChannelCallParameter(criteresEtendue,typeof(EnumCriteresEtendueCompteEmprunt),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _dossierId_Parameter=new SingleChannelCallParameter(dossierId,typeof(System.Guid),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _typeDossierCode_Parameter=new SingleChannelCallParameter(typeDossierCode,typeof(string),SingleChannelCallParameterModifier.None);
// Out wrappers start with the placeholder false or null and matter only for the Value they hold
// after CallMethod returns.
SingleChannelCallParameter _comptesSupprimes_Parameter=new SingleChannelCallParameter(comptesSupprimes,typeof(bool),SingleChannelCallParameterModifier.Out);
SingleChannelCallParameter _businessResult_Parameter=new SingleChannelCallParameter(businessResult,typeof(Lanlavik.Data.BusinessResult),SingleChannelCallParameterModifier.Out);
// The array lists the parameters in the same order as the method signature, outputs included. The
// same wrapper instances are then read back below.
object retVal=CallMethod(typeof(ICompteEmpruntService),"ChargerListeCompteEmpruntEtSupprimerComptesMauvaisTypeDossier",new SingleChannelCallParameter[]{_criteresEtendue_Parameter,_dossierId_Parameter,_typeDossierCode_Parameter,_comptesSupprimes_Parameter,_businessResult_Parameter});
// Unboxing to bool throws if Value is left null. That exception lands in the catch below and is
// handled like any other failure of the attempt.
comptesSupprimes=(bool)_comptesSupprimes_Parameter.Value;
businessResult=(Lanlavik.Data.BusinessResult)_businessResult_Parameter.Value;
// The list cast accepts null, so a null result comes back as null. When OnExceptionCall returns
// true the loop repeats the whole attempt; when it returns false, the bare throw rethrows the
// original exception with its stack trace intact.
return (System.Collections.Generic.List<CompteEmprunt>)retVal; } catch(System.Exception _ex){ if(this.OnExceptionCall(_ex,_nbTry)){ _nbTry++; }else{ throw; } } }
}finally{
// Runs on success, on the final rethrow and after any number of retries, always with the same
// operation name given to BeforeCall.
this.AfterCall("ChargerListeCompteEmpruntEtSupprimerComptesMauvaisTypeDossier");
}
}
/// <summary>
/// Same pattern with a single Out value: the list is the return value and businessResult is read
/// from its wrapper.
/// </summary>
public virtual System.Collections.Generic.List<CompteEmprunt> ChargerListeCompteEmprunt(EnumCriteresEtendueCompteEmprunt criteresEtendue,System.Guid dossierId,out Lanlavik.Data.BusinessResult businessResult){
this.BeforeCall("ChargerListeCompteEmprunt");
try{
int _nbTry=0;while(true){try{
businessResult=null;
SingleChannelCallParameter _criteresEtendue_Parameter=new SingleChannelCallParameter(criteresEtendue,typeof(EnumCriteresEtendueCompteEmprunt),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _dossierId_Parameter=new SingleChannelCallParameter(dossierId,typeof(System.Guid),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _businessResult_Parameter=new SingleChannelCallParameter(businessResult,typeof(Lanlavik.Data.BusinessResult),SingleChannelCallParameterModifier.Out);
object retVal=CallMethod(typeof(ICompteEmpruntService),"ChargerListeCompteEmprunt",new SingleChannelCallParameter[]{_criteresEtendue_Parameter,_dossierId_Parameter,_businessResult_Parameter});
businessResult=(Lanlavik.Data.BusinessResult)_businessResult_Parameter.Value;
return (System.Collections.Generic.List<CompteEmprunt>)retVal; } catch(System.Exception _ex){ if(this.OnExceptionCall(_ex,_nbTry)){ _nbTry++; }else{ throw; } } }
}finally{
this.AfterCall("ChargerListeCompteEmprunt");
}
}
/// <summary>
/// Returns a single object; a null return value passes through the cast as null.
/// </summary>
public virtual CompteEmprunt ChargerCompteEmprunt(EnumCriteresEtendueCompteEmprunt criteresEtendue,System.Guid idCompteEmprunt,System.Guid dossierId,out Lanlavik.Data.BusinessResult businessResult){
this.BeforeCall("ChargerCompteEmprunt");
try{
int _nbTry=0;while(true){try{
businessResult=null;
SingleChannelCallParameter _criteresEtendue_Parameter=new SingleChannelCallParameter(criteresEtendue,typeof(EnumCriteresEtendueCompteEmprunt),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _idCompteEmprunt_Parameter=new SingleChannelCallParameter(idCompteEmprunt,typeof(System.Guid),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _dossierId_Parameter=new SingleChannelCallParameter(dossierId,typeof(System.Guid),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _businessResult_Parameter=new SingleChannelCallParameter(businessResult,typeof(Lanlavik.Data.BusinessResult),SingleChannelCallParameterModifier.Out);
object retVal=CallMethod(typeof(ICompteEmpruntService),"ChargerCompteEmprunt",new SingleChannelCallParameter[]{_criteresEtendue_Parameter,_idCompteEmprunt_Parameter,_dossierId_Parameter,_businessResult_Parameter});
businessResult=(Lanlavik.Data.BusinessResult)_businessResult_Parameter.Value;
return (CompteEmprunt)retVal; } catch(System.Exception _ex){ if(this.OnExceptionCall(_ex,_nbTry)){ _nbTry++; }else{ throw; } } }
}finally{
this.AfterCall("ChargerCompteEmprunt");
}
}
/// <summary>
/// compteEmprunt is sent with modifier None, so this method writes nothing back through it; the
/// result comes only from the cast return value.
/// </summary>
public virtual CompteEmprunt EnregistrerCompteEmprunt(CompteEmprunt compteEmprunt,EnumCriteresEtendueCompteEmprunt criteresEtendue,out Lanlavik.Data.BusinessResult businessResult){
this.BeforeCall("EnregistrerCompteEmprunt");
try{
int _nbTry=0;while(true){try{
businessResult=null;
SingleChannelCallParameter _compteEmprunt_Parameter=new SingleChannelCallParameter(compteEmprunt,typeof(CompteEmprunt),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _criteresEtendue_Parameter=new SingleChannelCallParameter(criteresEtendue,typeof(EnumCriteresEtendueCompteEmprunt),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _businessResult_Parameter=new SingleChannelCallParameter(businessResult,typeof(Lanlavik.Data.BusinessResult),SingleChannelCallParameterModifier.Out);
object retVal=CallMethod(typeof(ICompteEmpruntService),"EnregistrerCompteEmprunt",new SingleChannelCallParameter[]{_compteEmprunt_Parameter,_criteresEtendue_Parameter,_businessResult_Parameter});
businessResult=(Lanlavik.Data.BusinessResult)_businessResult_Parameter.Value;
return (CompteEmprunt)retVal; } catch(System.Exception _ex){ if(this.OnExceptionCall(_ex,_nbTry)){ _nbTry++; }else{ throw; } } }
}finally{
this.AfterCall("EnregistrerCompteEmprunt");
}
}
/// <summary>
/// Has no return value: the result of CallMethod is ignored and only businessResult is read back.
/// </summary>
public virtual void SupprimerCompteEmprunt(System.Guid idCompteEmprunt,System.Guid dossierId,out Lanlavik.Data.BusinessResult businessResult){
this.BeforeCall("SupprimerCompteEmprunt");
try{
int _nbTry=0;while(true){try{
businessResult=null;
SingleChannelCallParameter _idCompteEmprunt_Parameter=new SingleChannelCallParameter(idCompteEmprunt,typeof(System.Guid),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _dossierId_Parameter=new SingleChannelCallParameter(dossierId,typeof(System.Guid),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _businessResult_Parameter=new SingleChannelCallParameter(businessResult,typeof(Lanlavik.Data.BusinessResult),SingleChannelCallParameterModifier.Out);
CallMethod(typeof(ICompteEmpruntService),"SupprimerCompteEmprunt",new SingleChannelCallParameter[]{_idCompteEmprunt_Parameter,_dossierId_Parameter,_businessResult_Parameter});
businessResult=(Lanlavik.Data.BusinessResult)_businessResult_Parameter.Value;
// The explicit return is what ends the while(true) loop after a successful call; without it the
// operation would be sent again on every pass.
return ; } catch(System.Exception _ex){ if(this.OnExceptionCall(_ex,_nbTry)){ _nbTry++; }else{ throw; } } }
}finally{
this.AfterCall("SupprimerCompteEmprunt");
}
}
/// <summary>
/// The out parameter is named br here, but it is reset, wrapped and read back exactly like
/// businessResult in the other methods.
/// </summary>
public virtual System.Guid ObtenirCompteEmpruntAPartirCompteComptaGenerale(System.Guid dossierId,string compteComptaGenerale,out Lanlavik.Data.BusinessResult br){
this.BeforeCall("ObtenirCompteEmpruntAPartirCompteComptaGenerale");
try{
int _nbTry=0;while(true){try{
br=null;
SingleChannelCallParameter _dossierId_Parameter=new SingleChannelCallParameter(dossierId,typeof(System.Guid),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _compteComptaGenerale_Parameter=new SingleChannelCallParameter(compteComptaGenerale,typeof(string),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _br_Parameter=new SingleChannelCallParameter(br,typeof(Lanlavik.Data.BusinessResult),SingleChannelCallParameterModifier.Out);
object retVal=CallMethod(typeof(ICompteEmpruntService),"ObtenirCompteEmpruntAPartirCompteComptaGenerale",new SingleChannelCallParameter[]{_dossierId_Parameter,_compteComptaGenerale_Parameter,_br_Parameter});
br=(Lanlavik.Data.BusinessResult)_br_Parameter.Value;
// Unboxing to Guid throws if the returned object is null. That exception then goes through
// OnExceptionCall like a failure of the channel call.
return (System.Guid)retVal; } catch(System.Exception _ex){ if(this.OnExceptionCall(_ex,_nbTry)){ _nbTry++; }else{ throw; } } }
}finally{
this.AfterCall("ObtenirCompteEmpruntAPartirCompteComptaGenerale");
}
}
/// <summary>
/// Takes six inputs and one Out value. tailleCompte is a plain int, so a number is always sent,
/// while domaineEtalonId may go as null.
/// </summary>
public virtual System.Collections.Generic.List<CompteEmprunt> ChargerListeCompteEmpruntComplet(EnumCriteresEtendueCompteEmprunt criteresEtendue,System.Guid idTiersEntreprise,System.Guid idEtalon,System.Nullable<int> domaineEtalonId,string typeDossierCode,int tailleCompte,out Lanlavik.Data.BusinessResult businessResult){
this.BeforeCall("ChargerListeCompteEmpruntComplet");
try{
int _nbTry=0;while(true){try{
businessResult=null;
SingleChannelCallParameter _criteresEtendue_Parameter=new SingleChannelCallParameter(criteresEtendue,typeof(EnumCriteresEtendueCompteEmprunt),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _idTiersEntreprise_Parameter=new SingleChannelCallParameter(idTiersEntreprise,typeof(System.Guid),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _idEtalon_Parameter=new SingleChannelCallParameter(idEtalon,typeof(System.Guid),SingleChannelCallParameterModifier.None);
// typeof(Nullable<int>) is given explicitly because a null domaineEtalonId carries no runtime
// type, and a non-null one boxes to a plain int.
SingleChannelCallParameter _domaineEtalonId_Parameter=new SingleChannelCallParameter(domaineEtalonId,typeof(System.Nullable<int>),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _typeDossierCode_Parameter=new SingleChannelCallParameter(typeDossierCode,typeof(string),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _tailleCompte_Parameter=new SingleChannelCallParameter(tailleCompte,typeof(int),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _businessResult_Parameter=new SingleChannelCallParameter(businessResult,typeof(Lanlavik.Data.BusinessResult),SingleChannelCallParameterModifier.Out);
object retVal=CallMethod(typeof(ICompteEmpruntService),"ChargerListeCompteEmpruntComplet",new SingleChannelCallParameter[]{_criteresEtendue_Parameter,_idTiersEntreprise_Parameter,_idEtalon_Parameter,_domaineEtalonId_Parameter,_typeDossierCode_Parameter,_tailleCompte_Parameter,_businessResult_Parameter});
businessResult=(Lanlavik.Data.BusinessResult)_businessResult_Parameter.Value;
return (System.Collections.Generic.List<CompteEmprunt>)retVal; } catch(System.Exception _ex){ if(this.OnExceptionCall(_ex,_nbTry)){ _nbTry++; }else{ throw; } } }
}finally{
this.AfterCall("ChargerListeCompteEmpruntComplet");
}
}
/// <summary>
/// The widest call in the file: besides the returned list, it brings back three further lists and
/// businessResult through four Out wrappers.
/// </summary>
public virtual System.Collections.Generic.List<CompteEmprunt> ChargerListeCompteEmpruntCompletAvecRetourRadicaux(EnumCriteresEtendueCompteEmprunt criteresEtendue,System.Guid idTiersEntreprise,System.Guid idEtalon,System.Nullable<int> domaineEtalonId,string typeDossierCode,int tailleCompte,out System.Collections.Generic.List<RadicalEmprunt> listRadicalDossier,out System.Collections.Generic.List<RadicalEmpruntEtalon> listRadicalEtalon,out System.Collections.Generic.List<RadicalEmpruntStandard> listRadicalStandard,out Lanlavik.Data.BusinessResult businessResult){
this.BeforeCall("ChargerListeCompteEmpruntCompletAvecRetourRadicaux");
try{
int _nbTry=0;while(true){try{
// All four out arguments are reset on each pass, for the same definite-assignment reason as in the
// first method.
listRadicalDossier=null;
listRadicalEtalon=null;
listRadicalStandard=null;
businessResult=null;
SingleChannelCallParameter _criteresEtendue_Parameter=new SingleChannelCallParameter(criteresEtendue,typeof(EnumCriteresEtendueCompteEmprunt),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _idTiersEntreprise_Parameter=new SingleChannelCallParameter(idTiersEntreprise,typeof(System.Guid),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _idEtalon_Parameter=new SingleChannelCallParameter(idEtalon,typeof(System.Guid),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _domaineEtalonId_Parameter=new SingleChannelCallParameter(domaineEtalonId,typeof(System.Nullable<int>),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _typeDossierCode_Parameter=new SingleChannelCallParameter(typeDossierCode,typeof(string),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _tailleCompte_Parameter=new SingleChannelCallParameter(tailleCompte,typeof(int),SingleChannelCallParameterModifier.None);
SingleChannelCallParameter _listRadicalDossier_Parameter=new SingleChannelCallParameter(listRadicalDossier,typeof(System.Collections.Generic.List<RadicalEmprunt>),SingleChannelCallParameterModifier.Out);
SingleChannelCallParameter _listRadicalEtalon_Parameter=new SingleChannelCallParameter(listRadicalEtalon,typeof(System.Collections.Generic.List<RadicalEmpruntEtalon>),SingleChannelCallParameterModifier.Out);
SingleChannelCallParameter _listRadicalStandard_Parameter=new SingleChannelCallParameter(listRadicalStandard,typeof(System.Collections.Generic.List<RadicalEmpruntStandard>),SingleChannelCallParameterModifier.Out);
SingleChannelCallParameter _businessResult_Parameter=new SingleChannelCallParameter(businessResult,typeof(Lanlavik.Data.BusinessResult),SingleChannelCallParameterModifier.Out);
// Ten wrappers in signature order: six inputs followed by the four outputs.
object retVal=CallMethod(typeof(ICompteEmpruntService),"ChargerListeCompteEmpruntCompletAvecRetourRadicaux",new SingleChannelCallParameter[]{_criteresEtendue_Parameter,_idTiersEntreprise_Parameter,_idEtalon_Parameter,_domaineEtalonId_Parameter,_typeDossierCode_Parameter,_tailleCompte_Parameter,_listRadicalDossier_Parameter,_listRadicalEtalon_Parameter,_listRadicalStandard_Parameter,_businessResult_Parameter});
// Each list cast accepts null, so any of the three lists may come back null independently of the
// others.
listRadicalDossier=(System.Collections.Generic.List<RadicalEmprunt>)_listRadicalDossier_Parameter.Value;
listRadicalEtalon=(System.Collections.Generic.List<RadicalEmpruntEtalon>)_listRadicalEtalon_Parameter.Value;
listRadicalStandard=(System.Collections.Generic.List<RadicalEmpruntStandard>)_listRadicalStandard_Parameter.Value;
businessResult=(Lanlavik.Data.BusinessResult)_businessResult_Parameter.Value;
return (System.Collections.Generic.List<CompteEmprunt>)retVal; } catch(System.Exception _ex){ if(this.OnExceptionCall(_ex,_nbTry)){ _nbTry++; }else{ throw; } } }
}finally{
this.AfterCall("ChargerListeCompteEmpruntCompletAvecRetourRadicaux");
}
}
}
}
}
#pragma warning restore
