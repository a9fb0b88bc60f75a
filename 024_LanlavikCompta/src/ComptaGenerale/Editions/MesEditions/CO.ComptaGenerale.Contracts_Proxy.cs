/*
 * Wraps two service contracts, the editions customisation service and the address-book service, in
 * classes that pass each call on to another implementation of the same operations. The adapter
 * classes forward to InnerInterface, while IMesEditionsService_Proxy sends the method name and
 * typed arguments through CallMethod. Every method follows the same sequence: BeforeCall with the
 * method name, then a loop that makes the call and, on any exception, asks OnExceptionCall with an
 * attempt counter whether to try again, and finally AfterCall with the same name. The inherited
 * base classes hold the shared members, such as InnerInterface and CallMethod, and these classes
 * declare no fields of their own.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.CarnetAdresses;
using StandardServiceStubBase05cd72b130814ac383606ba379db5fde_Lanlavik_Compta_ComptaGenerale_Editions_MesEditions_IMesEditionsService_ = Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.IMesEditionsService>;
using IMesEditionsServiceDynamic_ForWCF_9f51e3c00aa44cbcb4c9fc747bbacd9f_Lanlavik_Compta_ComptaGenerale_Editions_MesEditions_IMesEditionsService_ = Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.IMesEditionsServiceDynamic_ForWCF;
using SingleChannelProxyBse25c47915980420bbbb15ec99c7ac15f_Lanlavik_Compta_ComptaGenerale_Editions_MesEditions_IMesEditionsService_ = Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase;
using IMesEditionsService_Lanlavik_Compta_ComptaGenerale_Editions_MesEditions_IMesEditionsService_ = Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.IMesEditionsService;
using IServiceBase_Lanlavik_Compta_ComptaGenerale_Editions_MesEditions_IMesEditionsService_ = Lanlavik.ServiceModel.IServiceBase;
using ServiceProxyBase0535ac9a23ff490c8d387e8f678f0dd7_Lanlavik_Compta_ComptaGenerale_GestionEntreprises_CarnetAdresses_ICOCarnetAdressesServiceDynamic_ForWCF_ = Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.CarnetAdresses.ICOCarnetAdressesServiceDynamic_ForWCF>;
using ICOCarnetAdressesService_Lanlavik_Compta_ComptaGenerale_GestionEntreprises_CarnetAdresses_ICOCarnetAdressesServiceDynamic_ForWCF_ = Lanlavik.Compta.ComptaGenerale.GestionEntreprises.CarnetAdresses.ICOCarnetAdressesService;
using IServiceBase_Lanlavik_Compta_ComptaGenerale_GestionEntreprises_CarnetAdresses_ICOCarnetAdressesServiceDynamic_ForWCF_ = Lanlavik.ServiceModel.IServiceBase;
using StandardServiceStubBase05cd72b130814ac383606ba379db5fde_Lanlavik_Compta_ComptaGenerale_GestionEntreprises_CarnetAdresses_ICOCarnetAdressesService_ = Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.CarnetAdresses.ICOCarnetAdressesService>;
using ICOCarnetAdressesServiceDynamic_ForWCF_f9f56b230e534400ae08d42fa7107b26_Lanlavik_Compta_ComptaGenerale_GestionEntreprises_CarnetAdresses_ICOCarnetAdressesService_ = Lanlavik.Compta.ComptaGenerale.GestionEntreprises.CarnetAdresses.ICOCarnetAdressesServiceDynamic_ForWCF;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions {
/// <summary>
/// Exposes IMesEditionsServiceDynamic_ForWCF on top of a StandardServiceStubBase over
/// IMesEditionsService, so each method forwards its arguments unchanged to InnerInterface and
/// returns the BusinessResult it gets back as is.
/// </summary>
public class MesEditionsService_Adapter : StandardServiceStubBase05cd72b130814ac383606ba379db5fde_Lanlavik_Compta_ComptaGenerale_Editions_MesEditions_IMesEditionsService_ ,IMesEditionsServiceDynamic_ForWCF_9f51e3c00aa44cbcb4c9fc747bbacd9f_Lanlavik_Compta_ComptaGenerale_Editions_MesEditions_IMesEditionsService_ {
/// <summary>
/// BeforeCall runs once, outside the try, so if it throws, neither the call nor AfterCall happens;
/// AfterCall runs once in the finally whether the call returns or the last exception is rethrown,
/// however many attempts were made.
/// </summary>
public virtual Lanlavik.Data.BusinessResult<MesEditionsPersonnalisation> ChargerPersonnalisationDossier(System.Guid dossierId,Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation cible,bool estDossierEtalon ) {
BeforeCall("ChargerPersonnalisationDossier");
try {
// i counts failed attempts: the first failure is passed to OnExceptionCall as 0 and i becomes 1, a
// second failure is passed as 1, and so on; the loop has no bound of its own and ends only by a
// return or a rethrow.
int i = 0;while(true)
try {
return InnerInterface.ChargerPersonnalisationDossier(dossierId,cible,estDossierEtalon);
}catch(  System.Exception exception){
// A true answer restarts the loop and repeats the call with the same arguments; false rethrows
// with a bare throw, so the original exception and its stack trace reach the caller.
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("ChargerPersonnalisationDossier");
}
}
/// <summary>
/// Same wrapping as ChargerPersonnalisationDossier; the boolean answer comes back inside the
/// BusinessResult from InnerInterface without any check in this layer.
/// </summary>
public virtual Lanlavik.Data.BusinessResult<System.Boolean> EstPersonnalise(System.Guid dossierId,Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation cible ) {
BeforeCall("EstPersonnalise");
try {
int i = 0;while(true)
try {
return InnerInterface.EstPersonnalise(dossierId,cible);
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("EstPersonnalise");
}
}
/// <summary>
/// Adds domaineId to the EstPersonnalise arguments; the int is passed through unchanged, with no
/// range check here.
/// </summary>
public virtual Lanlavik.Data.BusinessResult<System.Boolean> EstPersonnaliseAvecDomaine(System.Guid dossierId,Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation cible,System.Int32 domaineId ) {
BeforeCall("EstPersonnaliseAvecDomaine");
try {
int i = 0;while(true)
try {
return InnerInterface.EstPersonnaliseAvecDomaine(dossierId,cible,domaineId);
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("EstPersonnaliseAvecDomaine");
}
}
/// <summary>
/// A retry repeats the whole create call with the same reprendreEtalon value, so whether a repeated
/// create is acceptable is decided by OnExceptionCall and the inner implementation, not here.
/// </summary>
public virtual Lanlavik.Data.BusinessResult CreerPersonnalisation(System.Guid dossierId,Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation cible,bool reprendreEtalon ) {
BeforeCall("CreerPersonnalisation");
try {
int i = 0;while(true)
try {
return InnerInterface.CreerPersonnalisation(dossierId,cible,reprendreEtalon);
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("CreerPersonnalisation");
}
}
/// <summary>
/// Writes such as this removal get exactly the same retry treatment as the read methods above.
/// </summary>
public virtual Lanlavik.Data.BusinessResult SupprimerPersonnalisation(System.Guid dossierId,Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation cible ) {
BeforeCall("SupprimerPersonnalisation");
try {
int i = 0;while(true)
try {
return InnerInterface.SupprimerPersonnalisation(dossierId,cible);
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("SupprimerPersonnalisation");
}
}
/// <summary>
/// Six arguments are forwarded in declaration order: dossierSourceId, sourceDomaineId,
/// dossierSourceEstEtalon, dossierCourantId, dossierCourantEstEtalon, cible; the two Guid and the
/// two bool values are told apart only by position, so swapping them would still compile.
/// </summary>
public virtual Lanlavik.Data.BusinessResult CopierPersonnalisationDossier(System.Guid dossierSourceId,System.Int32 sourceDomaineId,bool dossierSourceEstEtalon,System.Guid dossierCourantId,bool dossierCourantEstEtalon,Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation cible ) {
BeforeCall("CopierPersonnalisationDossier");
try {
int i = 0;while(true)
try {
return InnerInterface.CopierPersonnalisationDossier(dossierSourceId,sourceDomaineId,dossierSourceEstEtalon,dossierCourantId,dossierCourantEstEtalon,cible);
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("CopierPersonnalisationDossier");
}
}
/// <summary>
/// Takes only dossierId; no argument is checked before it reaches InnerInterface.
/// </summary>
public virtual Lanlavik.Data.BusinessResult DupliquerParametrageComptable(System.Guid dossierId ) {
BeforeCall("DupliquerParametrageComptable");
try {
int i = 0;while(true)
try {
return InnerInterface.DupliquerParametrageComptable(dossierId);
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("DupliquerParametrageComptable");
}
}
/// <summary>
/// personnalisation is not checked for null here; it reaches InnerInterface as it was received,
/// together with personnaliserCible.
/// </summary>
public virtual Lanlavik.Data.BusinessResult MettreAJourPersonnalisation(Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.MesEditionsPersonnalisation personnalisation,bool personnaliserCible ) {
BeforeCall("MettreAJourPersonnalisation");
try {
int i = 0;while(true)
try {
return InnerInterface.MettreAJourPersonnalisation(personnalisation,personnaliserCible);
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("MettreAJourPersonnalisation");
}
}
}
/// <summary>
/// Implements IMesEditionsService and IServiceBase over SingleChannelProxyBase: instead of calling
/// an inner object, each method names itself to CallMethod and wraps every argument in a
/// SingleChannelCallParameter tagged with its declared type.
/// </summary>
public class IMesEditionsService_Proxy : SingleChannelProxyBse25c47915980420bbbb15ec99c7ac15f_Lanlavik_Compta_ComptaGenerale_Editions_MesEditions_IMesEditionsService_,IMesEditionsService_Lanlavik_Compta_ComptaGenerale_Editions_MesEditions_IMesEditionsService_,IServiceBase_Lanlavik_Compta_ComptaGenerale_Editions_MesEditions_IMesEditionsService_ {
/// <summary>
/// The caller, service provider and client context go unchanged to the base constructor; this class
/// keeps no copy of them.
/// </summary>
public IMesEditionsService_Proxy(
SingleChannelCaller caller,
ServiceProvider serviceProvider,
ClientContextBase clientContext)
:base(caller,serviceProvider,clientContext){
}
/// <summary>
/// CallMethod receives the interface type, the method name as a string and the arguments in
/// declaration order, so neither the name nor the order here is checked by the compiler against
/// IMesEditionsService.
/// </summary>
public virtual Lanlavik.Data.BusinessResult<MesEditionsPersonnalisation> ChargerPersonnalisationDossier(System.Guid dossierId,Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation cible,bool estDossierEtalon ) {
BeforeCall("ChargerPersonnalisationDossier");
try {
int i = 0;while(true)
try {
// The untyped result is cast to BusinessResult<MesEditionsPersonnalisation>; the cast sits inside
// the try, so an InvalidCastException also goes through OnExceptionCall and may lead to another
// attempt.
return (BusinessResult<MesEditionsPersonnalisation>)CallMethod ( typeof(IMesEditionsService), "ChargerPersonnalisationDossier",new SingleChannelCallParameter(dossierId , typeof(System.Guid)),new SingleChannelCallParameter(cible , typeof(Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation)),new SingleChannelCallParameter(estDossierEtalon , typeof(System.Boolean)));
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("ChargerPersonnalisationDossier");
}
}
/// <summary>
/// Two entries, dossierId and cible, are sent, and the result is cast to
/// BusinessResult&lt;System.Boolean&gt; under the same counter, retry and finally pattern as the
/// adapter.
/// </summary>
public virtual Lanlavik.Data.BusinessResult<System.Boolean> EstPersonnalise(System.Guid dossierId,Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation cible ) {
BeforeCall("EstPersonnalise");
try {
int i = 0;while(true)
try {
return (BusinessResult<System.Boolean>)CallMethod ( typeof(IMesEditionsService), "EstPersonnalise",new SingleChannelCallParameter(dossierId , typeof(System.Guid)),new SingleChannelCallParameter(cible , typeof(Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation)));
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("EstPersonnalise");
}
}
/// <summary>
/// domaineId is sent with typeof(System.Int32) as the third entry after dossierId and cible,
/// mirroring the parameter list.
/// </summary>
public virtual Lanlavik.Data.BusinessResult<System.Boolean> EstPersonnaliseAvecDomaine(System.Guid dossierId,Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation cible,System.Int32 domaineId ) {
BeforeCall("EstPersonnaliseAvecDomaine");
try {
int i = 0;while(true)
try {
return (BusinessResult<System.Boolean>)CallMethod ( typeof(IMesEditionsService), "EstPersonnaliseAvecDomaine",new SingleChannelCallParameter(dossierId , typeof(System.Guid)),new SingleChannelCallParameter(cible , typeof(Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation)),new SingleChannelCallParameter(domaineId , typeof(System.Int32)));
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("EstPersonnaliseAvecDomaine");
}
}
/// <summary>
/// The SingleChannelCallParameter objects are created inside the inner try, so each retry builds
/// fresh parameter objects from the same argument values.
/// </summary>
public virtual Lanlavik.Data.BusinessResult CreerPersonnalisation(System.Guid dossierId,Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation cible,bool reprendreEtalon ) {
BeforeCall("CreerPersonnalisation");
try {
int i = 0;while(true)
try {
return (BusinessResult)CallMethod ( typeof(IMesEditionsService), "CreerPersonnalisation",new SingleChannelCallParameter(dossierId , typeof(System.Guid)),new SingleChannelCallParameter(cible , typeof(Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation)),new SingleChannelCallParameter(reprendreEtalon , typeof(System.Boolean)));
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("CreerPersonnalisation");
}
}
/// <summary>
/// Two entries, dossierId and cible; the cast to the non-generic BusinessResult also happens inside
/// the try.
/// </summary>
public virtual Lanlavik.Data.BusinessResult SupprimerPersonnalisation(System.Guid dossierId,Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation cible ) {
BeforeCall("SupprimerPersonnalisation");
try {
int i = 0;while(true)
try {
return (BusinessResult)CallMethod ( typeof(IMesEditionsService), "SupprimerPersonnalisation",new SingleChannelCallParameter(dossierId , typeof(System.Guid)),new SingleChannelCallParameter(cible , typeof(Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation)));
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("SupprimerPersonnalisation");
}
}
/// <summary>
/// Six SingleChannelCallParameter entries follow the order of the method signature; as in the
/// adapter, the two Guid and the two bool values are distinguished only by position.
/// </summary>
public virtual Lanlavik.Data.BusinessResult CopierPersonnalisationDossier(System.Guid dossierSourceId,System.Int32 sourceDomaineId,bool dossierSourceEstEtalon,System.Guid dossierCourantId,bool dossierCourantEstEtalon,Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation cible ) {
BeforeCall("CopierPersonnalisationDossier");
try {
int i = 0;while(true)
try {
return (BusinessResult)CallMethod ( typeof(IMesEditionsService), "CopierPersonnalisationDossier",new SingleChannelCallParameter(dossierSourceId , typeof(System.Guid)),new SingleChannelCallParameter(sourceDomaineId , typeof(System.Int32)),new SingleChannelCallParameter(dossierSourceEstEtalon , typeof(System.Boolean)),new SingleChannelCallParameter(dossierCourantId , typeof(System.Guid)),new SingleChannelCallParameter(dossierCourantEstEtalon , typeof(System.Boolean)),new SingleChannelCallParameter(cible , typeof(Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation)));
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("CopierPersonnalisationDossier");
}
}
/// <summary>
/// A single Guid entry is sent; nothing is checked before CallMethod.
/// </summary>
public virtual Lanlavik.Data.BusinessResult DupliquerParametrageComptable(System.Guid dossierId ) {
BeforeCall("DupliquerParametrageComptable");
try {
int i = 0;while(true)
try {
return (BusinessResult)CallMethod ( typeof(IMesEditionsService), "DupliquerParametrageComptable",new SingleChannelCallParameter(dossierId , typeof(System.Guid)));
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("DupliquerParametrageComptable");
}
}
/// <summary>
/// personnalisation is tagged with the declared type MesEditionsPersonnalisation, taken from typeof
/// and not from the argument itself, so the tag does not depend on the value passed.
/// </summary>
public virtual Lanlavik.Data.BusinessResult MettreAJourPersonnalisation(Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.MesEditionsPersonnalisation personnalisation,bool personnaliserCible ) {
BeforeCall("MettreAJourPersonnalisation");
try {
int i = 0;while(true)
try {
return (BusinessResult)CallMethod ( typeof(IMesEditionsService), "MettreAJourPersonnalisation",new SingleChannelCallParameter(personnalisation , typeof(Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.MesEditionsPersonnalisation)),new SingleChannelCallParameter(personnaliserCible , typeof(System.Boolean)));
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("MettreAJourPersonnalisation");
}
}
}
}

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.CarnetAdresses {
/// <summary>
/// Works in the opposite direction from COCarnetAdressesService_Adapter: it implements
/// ICOCarnetAdressesService on top of a ServiceProxyBase over
/// ICOCarnetAdressesServiceDynamic_ForWCF and forwards each call to InnerInterface.
/// </summary>
public class COCarnetAdressesServiceDynamic_ForWCF_Adapter : ServiceProxyBase0535ac9a23ff490c8d387e8f678f0dd7_Lanlavik_Compta_ComptaGenerale_GestionEntreprises_CarnetAdresses_ICOCarnetAdressesServiceDynamic_ForWCF_,ICOCarnetAdressesService_Lanlavik_Compta_ComptaGenerale_GestionEntreprises_CarnetAdresses_ICOCarnetAdressesServiceDynamic_ForWCF_,IServiceBase_Lanlavik_Compta_ComptaGenerale_GestionEntreprises_CarnetAdresses_ICOCarnetAdressesServiceDynamic_ForWCF_ {
/// <summary>
/// endpointConfigurationName, wcfFileConfig, the client context and the service provider are handed
/// unchanged to the base constructor; nothing is stored in this class.
/// </summary>
public COCarnetAdressesServiceDynamic_ForWCF_Adapter(
string endpointConfigurationName ,
string wcfFileConfig ,
Lanlavik.ServiceModel.ClientContextBase context ,
ServiceProvider serviceProvider):
base(endpointConfigurationName,wcfFileConfig,context,serviceProvider){
}
/// <summary>
/// Returns a list of TiersCarnetAdresses wrapped in a BusinessResult; the criteria object goes to
/// InnerInterface untouched.
/// </summary>
public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>> LireListeCarnetAdresses(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses ) {
BeforeCall("LireListeCarnetAdresses");
try {
int i = 0;while(true)
try {
return InnerInterface.LireListeCarnetAdresses(criteresListeCarnetAdresses);
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("LireListeCarnetAdresses");
}
}
/// <summary>
/// Takes the same criteria type as LireListeCarnetAdresses but returns an int inside the
/// BusinessResult.
/// </summary>
public virtual Lanlavik.Data.BusinessResult<System.Int32> LireNombresAppelsServices(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses ) {
BeforeCall("LireNombresAppelsServices");
try {
int i = 0;while(true)
try {
return InnerInterface.LireNombresAppelsServices(criteresListeCarnetAdresses);
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("LireNombresAppelsServices");
}
}
/// <summary>
/// idSuivant is an out parameter, so C# requires it to be assigned on every normal return; its
/// value comes from the inner call of the attempt that returns, and each retry passes the same
/// idAPartirDe again.
/// </summary>
public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>> LireListeCarnetAdressesParBloc(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses,System.Guid idAPartirDe,out System.Guid idSuivant ) {
BeforeCall("LireListeCarnetAdressesParBloc");
try {
int i = 0;while(true)
try {
return InnerInterface.LireListeCarnetAdressesParBloc(criteresListeCarnetAdresses,idAPartirDe,out idSuivant);
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("LireListeCarnetAdressesParBloc");
}
}
}
/// <summary>
/// A StandardServiceStubBase over ICOCarnetAdressesService that implements
/// ICOCarnetAdressesServiceDynamic_ForWCF; it has no constructor of its own, and InnerInterface
/// comes from the base class.
/// </summary>
public class COCarnetAdressesService_Adapter : StandardServiceStubBase05cd72b130814ac383606ba379db5fde_Lanlavik_Compta_ComptaGenerale_GestionEntreprises_CarnetAdresses_ICOCarnetAdressesService_,ICOCarnetAdressesServiceDynamic_ForWCF_f9f56b230e534400ae08d42fa7107b26_Lanlavik_Compta_ComptaGenerale_GestionEntreprises_CarnetAdresses_ICOCarnetAdressesService_ {
/// <summary>
/// Uses the same BeforeCall, retry loop and AfterCall pattern as the other adapters; the list
/// result is returned exactly as InnerInterface gives it.
/// </summary>
public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>> LireListeCarnetAdresses(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses ) {
BeforeCall("LireListeCarnetAdresses");
try {
int i = 0;while(true)
try {
return InnerInterface.LireListeCarnetAdresses(criteresListeCarnetAdresses);
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("LireListeCarnetAdresses");
}
}
/// <summary>
/// Forwards the criteria and returns the int result; an exception the retry hook declines is
/// rethrown unchanged.
/// </summary>
public virtual Lanlavik.Data.BusinessResult<System.Int32> LireNombresAppelsServices(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses ) {
BeforeCall("LireNombresAppelsServices");
try {
int i = 0;while(true)
try {
return InnerInterface.LireNombresAppelsServices(criteresListeCarnetAdresses);
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("LireNombresAppelsServices");
}
}
/// <summary>
/// Forwards idAPartirDe and receives idSuivant through the out parameter of the inner call; if
/// every attempt fails, the method ends in a rethrow and the caller gets no result.
/// </summary>
public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.TiersCarnetAdresses>> LireListeCarnetAdressesParBloc(Lanlavik.CFGIP.General.Parametres.Tiers.CriteresListeCarnetAdresses criteresListeCarnetAdresses,System.Guid idAPartirDe,out System.Guid idSuivant ) {
BeforeCall("LireListeCarnetAdressesParBloc");
try {
int i = 0;while(true)
try {
return InnerInterface.LireListeCarnetAdressesParBloc(criteresListeCarnetAdresses,idAPartirDe,out idSuivant);
}catch(  System.Exception exception){
if (OnExceptionCall(exception, i++))
    continue;
else
    throw;
}
}
 finally {
AfterCall("LireListeCarnetAdressesParBloc");
}
}
}
}
