/*
 * Implements IVueService by forwarding every call, with its arguments unchanged and in the same
 * order, to base.InnerInterface, which ServiceProxyBase<IVueServiceDynamic_ForWCF> provides. Each
 * method wraps that forward in the same frame: BeforeCall with the operation name, then a loop
 * that asks OnExceptionCall after each failure whether to try again, then AfterCall in a finally
 * block. Each OperationContract gives an explicit Action and Name, which WCF uses to match
 * messages to operations, so both must stay equal on the sending and receiving sides. No method
 * checks its arguments or reads the result: null or empty values reach the inner call as given,
 * and the BusinessResult comes back as returned.
 */
namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    using System;
    using System.Collections.Generic;
    using System.Web.Services;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.ServiceModel.Configuration;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel.Framework;
    
    
    
    [ServiceContract()]
    public partial class VueServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IVueServiceDynamic_ForWCF>, IVueService
    {
        
        /// <summary>
        /// The endpoint configuration name, configuration file, client context and service provider
        /// all go unchanged to ServiceProxyBase; this class adds no fields, so every call depends
        /// on the base having been set up from them.
        /// </summary>
        public VueServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// With Action and Name given explicitly, WCF identifies the operation by these strings
        /// rather than by the C# method name, so renaming the method leaves the message contract as
        /// it is, while editing either string changes it.
        /// </summary>
        [OperationContract(Action="http://tempuri.org/IVueService/ChargerVue", Name="ChargerVue")]
        public virtual Lanlavik.Data.BusinessResult<Vue> ChargerVue(string codeFenetre, string loginUtilisateur, System.Guid dossierId)
        {
            // The operation name passed to BeforeCall and AfterCall is a literal kept equal to the
            // method name in every method of this class.
            this.BeforeCall("ChargerVue");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        // Arguments are passed by position in the declared order, codeFenetre,
                        // loginUtilisateur and then dossierId, and a retry repeats the call with
                        // the same three values.
                        return base.InnerInterface.ChargerVue(codeFenetre, loginUtilisateur, dossierId);
                    }
                    catch (System.Exception exception) {
                        // tryCount is 0 for the first failure; each true answer from
                        // OnExceptionCall adds one and loops, and a false answer falls to the bare
                        // throw.
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            // The bare throw rethrows the same exception object with its stack
                            // trace, so callers of ChargerVue see what the inner call raised.
                            throw ;
                        }
                    }
                }
            }
            finally {
                // Runs once per ChargerVue call whatever the outcome, but not if BeforeCall itself
                // threw, since BeforeCall sits outside this try.
                this.AfterCall("ChargerVue");
            }
        }
        
        /// <summary>
        /// Forwards vue to SupprimerVue; a retry passes the same vue reference again, so the inner
        /// call sees the same object on every attempt.
        /// </summary>
        [OperationContract(Action="http://tempuri.org/IVueService/SupprimerVue", Name="SupprimerVue")]
        public virtual Lanlavik.Data.BusinessResult SupprimerVue(Vue vue)
        {
            this.BeforeCall("SupprimerVue");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        // Only this line is inside the retry loop's try, so only exceptions from
                        // the inner SupprimerVue call reach OnExceptionCall.
                        return base.InnerInterface.SupprimerVue(vue);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerVue");
            }
        }
        
        /// <summary>
        /// MettreAJourValeurVue takes the same single Vue argument as SupprimerVue and
        /// EnregistrerVue; only the Action and the inner method differ, so mixing them up still
        /// compiles.
        /// </summary>
        [OperationContract(Action="http://tempuri.org/IVueService/MettreAJourValeurVue", Name="MettreAJourValeurVue")]
        public virtual Lanlavik.Data.BusinessResult MettreAJourValeurVue(Vue vue)
        {
            this.BeforeCall("MettreAJourValeurVue");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        return base.InnerInterface.MettreAJourValeurVue(vue);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("MettreAJourValeurVue");
            }
        }
        
        /// <summary>
        /// Sends vue to EnregistrerVue and returns the untyped BusinessResult; no value is read
        /// from it here.
        /// </summary>
        [OperationContract(Action="http://tempuri.org/IVueService/EnregistrerVue", Name="EnregistrerVue")]
        public virtual Lanlavik.Data.BusinessResult EnregistrerVue(Vue vue)
        {
            this.BeforeCall("EnregistrerVue");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        return base.InnerInterface.EnregistrerVue(vue);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerVue");
            }
        }
        
        /// <summary>
        /// estDossierEtalon goes through as a plain bool alongside dossierId, and the adapter
        /// returns the BusinessResult&lt;List&lt;Vue&gt;&gt; as it receives it.
        /// </summary>
        [OperationContract(Action="http://tempuri.org/IVueService/ChargerListeVues", Name="ChargerListeVues")]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Vue>> ChargerListeVues(System.Guid dossierId, bool estDossierEtalon)
        {
            this.BeforeCall("ChargerListeVues");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        return base.InnerInterface.ChargerListeVues(dossierId, estDossierEtalon);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeVues");
            }
        }
        
        /// <summary>
        /// Parameter order is utilisateurId, codeFenetre, vue; it is forwarded in that order, so
        /// callers passing by position must follow it.
        /// </summary>
        [OperationContract(Action="http://tempuri.org/IVueService/EnregistrerVueDefautUtilisateur", Name="EnregistrerVueDefautUtilisateur")]
        public virtual Lanlavik.Data.BusinessResult EnregistrerVueDefautUtilisateur(System.Guid utilisateurId, string codeFenetre, Vue vue)
        {
            this.BeforeCall("EnregistrerVueDefautUtilisateur");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        // utilisateurId is a Guid value type and is copied into the call, while
                        // vue is passed as a reference, the same one on each retry.
                        return base.InnerInterface.EnregistrerVueDefautUtilisateur(utilisateurId, codeFenetre, vue);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerVueDefautUtilisateur");
            }
        }
        
        /// <summary>
        /// Takes utilisateurId and codeFenetre, while SupprimerVuesDefautUtilisateur below takes
        /// only utilisateurId; the two are separate operations with separate Actions.
        /// </summary>
        [OperationContract(Action="http://tempuri.org/IVueService/SupprimerVueDefautUtilisateur", Name="SupprimerVueDefautUtilisateur")]
        public virtual Lanlavik.Data.BusinessResult SupprimerVueDefautUtilisateur(System.Guid utilisateurId, string codeFenetre)
        {
            this.BeforeCall("SupprimerVueDefautUtilisateur");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        return base.InnerInterface.SupprimerVueDefautUtilisateur(utilisateurId, codeFenetre);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerVueDefautUtilisateur");
            }
        }
        
        /// <summary>
        /// SupprimerVuesDefautUtilisateur, in the plural, has one Guid argument; it differs from
        /// SupprimerVueDefautUtilisateur by one letter in both method name and Action, so a slip in
        /// either string selects the other operation.
        /// </summary>
        [OperationContract(Action="http://tempuri.org/IVueService/SupprimerVuesDefautUtilisateur", Name="SupprimerVuesDefautUtilisateur")]
        public virtual Lanlavik.Data.BusinessResult SupprimerVuesDefautUtilisateur(System.Guid utilisateurId)
        {
            this.BeforeCall("SupprimerVuesDefautUtilisateur");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        return base.InnerInterface.SupprimerVuesDefautUtilisateur(utilisateurId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerVuesDefautUtilisateur");
            }
        }
        
        /// <summary>
        /// Argument order here is utilisateurId, dossierId, codeFenetre, unlike
        /// ChargerVueDefautEtalon, which takes codeFenetre first; both are forwarded exactly as
        /// declared.
        /// </summary>
        [OperationContract(Action="http://tempuri.org/IVueService/ChargerVueDefautUtilisateur", Name="ChargerVueDefautUtilisateur")]
        public virtual Lanlavik.Data.BusinessResult<Vue> ChargerVueDefautUtilisateur(System.Guid utilisateurId, System.Guid dossierId, string codeFenetre)
        {
            this.BeforeCall("ChargerVueDefautUtilisateur");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        return base.InnerInterface.ChargerVueDefautUtilisateur(utilisateurId, dossierId, codeFenetre);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerVueDefautUtilisateur");
            }
        }
        
        /// <summary>
        /// codeFenetre comes before dossierId, the reverse of its place in
        /// ChargerVueDefautUtilisateur; both arguments reach the inner call in this order.
        /// </summary>
        [OperationContract(Action="http://tempuri.org/IVueService/ChargerVueDefautEtalon", Name="ChargerVueDefautEtalon")]
        public virtual Lanlavik.Data.BusinessResult<Vue> ChargerVueDefautEtalon(string codeFenetre, System.Guid dossierId)
        {
            this.BeforeCall("ChargerVueDefautEtalon");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        return base.InnerInterface.ChargerVueDefautEtalon(codeFenetre, dossierId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerVueDefautEtalon");
            }
        }
        
        /// <summary>
        /// Takes the Vue first and the user's Guid second, the opposite order from
        /// EnregistrerVueDefautUtilisateur, which puts utilisateurId first.
        /// </summary>
        [OperationContract(Action="http://tempuri.org/IVueService/SupprimerVueParDefaut", Name="SupprimerVueParDefaut")]
        public virtual Lanlavik.Data.BusinessResult SupprimerVueParDefaut(Vue vue, System.Guid utilisateurId)
        {
            this.BeforeCall("SupprimerVueParDefaut");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        return base.InnerInterface.SupprimerVueParDefaut(vue, utilisateurId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerVueParDefaut");
            }
        }
        
        /// <summary>
        /// listeVueId is forwarded as the same list instance on every attempt; a null or empty list
        /// is not checked here.
        /// </summary>
        [OperationContract(Action="http://tempuri.org/IVueService/ChargerVuesParId", Name="ChargerVuesParId")]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Vue>> ChargerVuesParId(System.Collections.Generic.List<System.Guid> listeVueId)
        {
            this.BeforeCall("ChargerVuesParId");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        // Returns the inner BusinessResult<List<Vue>> directly; which views it
                        // holds for the given Guids is decided by the inner call.
                        return base.InnerInterface.ChargerVuesParId(listeVueId);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerVuesParId");
            }
        }
        
        /// <summary>
        /// Has no arguments, so the inner call is identical on every retry; the result is the
        /// untyped BusinessResult.
        /// </summary>
        [OperationContract(Action="http://tempuri.org/IVueService/SupprimerToutesVuesCommunes", Name="SupprimerToutesVuesCommunes")]
        public virtual Lanlavik.Data.BusinessResult SupprimerToutesVuesCommunes()
        {
            this.BeforeCall("SupprimerToutesVuesCommunes");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        // No identifier is passed to narrow the deletion; what the inner operation
                        // removes is decided entirely behind InnerInterface.
                        return base.InnerInterface.SupprimerToutesVuesCommunes();
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerToutesVuesCommunes");
            }
        }
        
        /// <summary>
        /// listeVuesImportees goes to EnregistrerImport as one argument, so the whole list is sent
        /// in a single call per attempt rather than one call per Vue.
        /// </summary>
        [OperationContract(Action="http://tempuri.org/IVueService/EnregistrerImport", Name="EnregistrerImport")]
        public virtual Lanlavik.Data.BusinessResult EnregistrerImport(System.Collections.Generic.List<Vue> listeVuesImportees)
        {
            this.BeforeCall("EnregistrerImport");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        // A failure of this single call goes to OnExceptionCall with tryCount, and
                        // a retry resends the full listeVuesImportees.
                        return base.InnerInterface.EnregistrerImport(listeVuesImportees);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerImport");
            }
        }
        
        /// <summary>
        /// vuesAModifier is forwarded whole in one inner call per attempt, following the same
        /// BeforeCall, retry and AfterCall sequence as every other method in this class.
        /// </summary>
        [OperationContract(Action="http://tempuri.org/IVueService/MettreAJourListeVueAdministrer", Name="MettreAJourListeVueAdministrer")]
        public virtual Lanlavik.Data.BusinessResult MettreAJourListeVueAdministrer(System.Collections.Generic.List<Vue> vuesAModifier)
        {
            this.BeforeCall("MettreAJourListeVueAdministrer");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        return base.InnerInterface.MettreAJourListeVueAdministrer(vuesAModifier);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("MettreAJourListeVueAdministrer");
            }
        }
    }
}
