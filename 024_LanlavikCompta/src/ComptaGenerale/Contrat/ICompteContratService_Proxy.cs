/*
 * Implements ICompteContratService on the client side by turning each typed call into a generic
 * CallMethod invocation on SingleChannelProxyBase. For every call, each argument is packed into a
 * SingleChannelCallParameter, tagged with its declared type and an In or Out direction, and passed
 * in signature order together with the interface type and the method name. After the call, Out
 * values are read back from the parameter objects and the return object is cast to the declared
 * type. Each method sits inside the same frame of BeforeCall, an OnExceptionCall-driven retry loop
 * and AfterCall in finally.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat {
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    
    /// <summary>
    /// All channel behaviour comes from SingleChannelProxyBase; this class only maps typed
    /// signatures to CallMethod arguments and back. It also declares IServiceBase, but it adds no
    /// members of its own for that interface here.
    /// </summary>
    public class ICompteContratService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ICompteContratService, Lanlavik.ServiceModel.IServiceBase {

        /// <summary>
        /// Hands the caller, service provider and client context straight to the base class;
        /// nothing is kept in this class.
        /// </summary>
        public ICompteContratService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Sends criteria, dossier id and type code as In values and receives comptesSupprimes and
        /// the business result as Out values. The returned list comes from CallMethod's return
        /// object. Retries rebuild every parameter object from scratch, so no state from a failed
        /// attempt is reused.
        /// </summary>
        public virtual System.Collections.Generic.List<CompteContrat> ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid dossierId, string typeDossier, out bool comptesSupprimes, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier");
            try {
                int nbTries = 0;
                for (;;) {
                    try {
                        // Out parameters must be assigned before they can be read, and they are
                        // read below when wrapped in Out parameter objects. Setting them here also
                        // resets them to false and null at the start of every retry.
                        comptesSupprimes = false;
                        businessResult = null;
                        // The wrapper records the value, the declared type and the direction. The
                        // declared type is given explicitly, so a null value still carries its
                        // type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_criteresEtendue_0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueCompteContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId_1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_typeDossier_2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The Out slot starts with the value just reset, false here. The result is
                        // taken only from its Value property after the call.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_comptesSupprimes_3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(comptesSupprimes, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_businessResult_4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The five parameter objects are passed in the order of the method
                        // signature, Out slots included. The operation is named by the interface
                        // type and a plain string, so renaming this method does not change the
                        // string.
                        object returnObject = this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Contrat.ICompteContratService), "ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier", param_criteresEtendue_0, param_dossierId_1, param_typeDossier_2, param_comptesSupprimes_3, param_businessResult_4);
                        // Unboxing to bool throws if Value is null or of another type. That
                        // exception is caught below and handed to OnExceptionCall like any call
                        // failure.
                        comptesSupprimes = ((bool)(param_comptesSupprimes_3.Value));
                        businessResult = ((Lanlavik.Data.BusinessResult)(param_businessResult_4.Value));
                        // A reference cast lets a null return object through as a null list; an
                        // object of another type throws InvalidCastException inside the retry
                        // block.
                        System.Collections.Generic.List<CompteContrat> returnValue = ((System.Collections.Generic.List<CompteContrat>)(returnObject));
                        return returnValue;
                    }
                    catch (System.Exception exception) {
                        // OnExceptionCall receives the exception and the count of earlier failed
                        // attempts, 0 on the first failure. True means go round again, and nbTries
                        // then goes up by one.
                        bool tryAgain = this.OnExceptionCall(exception, nbTries);
                        if (tryAgain) {
                            nbTries = (nbTries + 1);
                        }
                        else {
                            // The original exception is rethrown with its stack trace, and the out
                            // parameters keep the defaults set at the top of that attempt.
                            throw;
                        }
                    }
                }
            }
            finally {
                // AfterCall runs once per public call, with the same name that was given to
                // BeforeCall, even when retries happened or the call threw.
                this.AfterCall("ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier");
            }
        }
        
        /// <summary>
        /// Packs seven parameters, six In and one Out. domaineIdEtalon is declared as
        /// Nullable&lt;int&gt;, so a null value reaches the wrapper as a null reference while its
        /// declared type stays recorded.
        /// </summary>
        public virtual System.Collections.Generic.List<CompteContrat> ChargerListeCompteContratComplet(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid dossierId, System.Nullable<int> domaineIdEtalon, System.Guid idEtalonEmpruntContrat, string typeDossierCode, int tailleCompte, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("ChargerListeCompteContratComplet");
            try {
                int nbTries = 0;
                for (;;) {
                    try {
                        // This is the only out parameter, and it is reset on every attempt before
                        // it is read into its wrapper.
                        businessResult = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_criteresEtendue_0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueCompteContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId_1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_domaineIdEtalon_2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineIdEtalon, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_idEtalonEmpruntContrat_3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEtalonEmpruntContrat, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_typeDossierCode_4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeDossierCode, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_tailleCompte_5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCompte, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_businessResult_6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The parameter indexes 0 to 6 follow the signature order, which is also
                        // the order CallMethod receives them in.
                        object returnObject = this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Contrat.ICompteContratService), "ChargerListeCompteContratComplet", param_criteresEtendue_0, param_dossierId_1, param_domaineIdEtalon_2, param_idEtalonEmpruntContrat_3, param_typeDossierCode_4, param_tailleCompte_5, param_businessResult_6);
                        // The business result is read back only after CallMethod returns normally;
                        // if it throws, the value stays null from the reset.
                        businessResult = ((Lanlavik.Data.BusinessResult)(param_businessResult_6.Value));
                        System.Collections.Generic.List<CompteContrat> returnValue = ((System.Collections.Generic.List<CompteContrat>)(returnObject));
                        return returnValue;
                    }
                    catch (System.Exception exception) {
                        bool tryAgain = this.OnExceptionCall(exception, nbTries);
                        if (tryAgain) {
                            nbTries = (nbTries + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeCompteContratComplet");
            }
        }
        
        /// <summary>
        /// Returns four values besides the list: three radical lists and the business result, each
        /// carried in its own Out slot.
        /// </summary>
        public virtual System.Collections.Generic.List<CompteContrat> ChargerListeCompteContratCompletAvecRetourRadicaux(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid idTiersEntreprise, System.Nullable<int> domaineIdEtalon, System.Guid idEtalon, string typeDossierCode, int tailleCompte, out System.Collections.Generic.List<RadicalContrat> listeRadicalDossier, out System.Collections.Generic.List<RadicalContratEtalon> listeRadicalEtalon, out System.Collections.Generic.List<RadicalContratStandard> listeRadicalStandard, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("ChargerListeCompteContratCompletAvecRetourRadicaux");
            try {
                int nbTries = 0;
                for (;;) {
                    try {
                        // All four out parameters are set to null before they are read into Out
                        // wrappers. This also wipes values left over from a failed attempt.
                        listeRadicalDossier = null;
                        listeRadicalEtalon = null;
                        listeRadicalStandard = null;
                        businessResult = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_criteresEtendue_0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueCompteContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_idTiersEntreprise_1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idTiersEntreprise, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_domaineIdEtalon_2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineIdEtalon, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_idEtalon_3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEtalon, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_typeDossierCode_4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeDossierCode, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_tailleCompte_5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCompte, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_listeRadicalDossier_6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRadicalDossier, typeof(System.Collections.Generic.List<RadicalContrat>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_listeRadicalEtalon_7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRadicalEtalon, typeof(System.Collections.Generic.List<RadicalContratEtalon>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_listeRadicalStandard_8 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRadicalStandard, typeof(System.Collections.Generic.List<RadicalContratStandard>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_businessResult_9 = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // Ten parameters in signature order: six In values, indexes 0 to 5,
                        // followed by four Out slots, indexes 6 to 9.
                        object returnObject = this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Contrat.ICompteContratService), "ChargerListeCompteContratCompletAvecRetourRadicaux", param_criteresEtendue_0, param_idTiersEntreprise_1, param_domaineIdEtalon_2, param_idEtalon_3, param_typeDossierCode_4, param_tailleCompte_5, param_listeRadicalDossier_6, param_listeRadicalEtalon_7, param_listeRadicalStandard_8, param_businessResult_9);
                        // Each Out value is cast back to its declared list type. A null Value
                        // gives a null list, and the four reads happen in signature order after
                        // the call.
                        listeRadicalDossier = ((System.Collections.Generic.List<RadicalContrat>)(param_listeRadicalDossier_6.Value));
                        listeRadicalEtalon = ((System.Collections.Generic.List<RadicalContratEtalon>)(param_listeRadicalEtalon_7.Value));
                        listeRadicalStandard = ((System.Collections.Generic.List<RadicalContratStandard>)(param_listeRadicalStandard_8.Value));
                        businessResult = ((Lanlavik.Data.BusinessResult)(param_businessResult_9.Value));
                        System.Collections.Generic.List<CompteContrat> returnValue = ((System.Collections.Generic.List<CompteContrat>)(returnObject));
                        return returnValue;
                    }
                    catch (System.Exception exception) {
                        bool tryAgain = this.OnExceptionCall(exception, nbTries);
                        if (tryAgain) {
                            nbTries = (nbTries + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeCompteContratCompletAvecRetourRadicaux");
            }
        }
        
        /// <summary>
        /// The simplest read: two In values, one Out business result, with the return object cast
        /// to a list of CompteContrat.
        /// </summary>
        public virtual System.Collections.Generic.List<CompteContrat> ChargerListeCompteContrat(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("ChargerListeCompteContrat");
            try {
                int nbTries = 0;
                for (;;) {
                    try {
                        businessResult = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_criteresEtendue_0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueCompteContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId_1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_businessResult_2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object returnObject = this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Contrat.ICompteContratService), "ChargerListeCompteContrat", param_criteresEtendue_0, param_dossierId_1, param_businessResult_2);
                        businessResult = ((Lanlavik.Data.BusinessResult)(param_businessResult_2.Value));
                        System.Collections.Generic.List<CompteContrat> returnValue = ((System.Collections.Generic.List<CompteContrat>)(returnObject));
                        return returnValue;
                    }
                    catch (System.Exception exception) {
                        bool tryAgain = this.OnExceptionCall(exception, nbTries);
                        if (tryAgain) {
                            nbTries = (nbTries + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeCompteContrat");
            }
        }
        
        /// <summary>
        /// Fetches one account contract by id within a dossier. The return object is cast to
        /// CompteContrat, so null passes through as null.
        /// </summary>
        public virtual CompteContrat ChargerCompteContrat(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid idCompteContrat, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("ChargerCompteContrat");
            try {
                int nbTries = 0;
                for (;;) {
                    try {
                        businessResult = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_criteresEtendue_0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueCompteContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_idCompteContrat_1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idCompteContrat, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId_2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_businessResult_3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The idCompteContrat and dossierId Guids are distinct slots 1 and 2, and
                        // the server side tells them apart only by position, so their order must
                        // stay as it is.
                        object returnObject = this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Contrat.ICompteContratService), "ChargerCompteContrat", param_criteresEtendue_0, param_idCompteContrat_1, param_dossierId_2, param_businessResult_3);
                        businessResult = ((Lanlavik.Data.BusinessResult)(param_businessResult_3.Value));
                        CompteContrat returnValue = ((CompteContrat)(returnObject));
                        return returnValue;
                    }
                    catch (System.Exception exception) {
                        bool tryAgain = this.OnExceptionCall(exception, nbTries);
                        if (tryAgain) {
                            nbTries = (nbTries + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerCompteContrat");
            }
        }
        
        /// <summary>
        /// The list of ids is wrapped as an In value with its declared List&lt;Guid&gt; type; it is
        /// never read back after the call.
        /// </summary>
        public virtual System.Collections.Generic.List<CompteContrat> ChargerListeComptesContrats(EnumCriteresEtendueCompteContrat criteresEtendue, System.Collections.Generic.List<System.Guid> listeIdComptesContrats, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("ChargerListeComptesContrats");
            try {
                int nbTries = 0;
                for (;;) {
                    try {
                        businessResult = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_criteresEtendue_0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueCompteContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_listeIdComptesContrats_1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIdComptesContrats, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId_2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_businessResult_3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object returnObject = this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Contrat.ICompteContratService), "ChargerListeComptesContrats", param_criteresEtendue_0, param_listeIdComptesContrats_1, param_dossierId_2, param_businessResult_3);
                        businessResult = ((Lanlavik.Data.BusinessResult)(param_businessResult_3.Value));
                        System.Collections.Generic.List<CompteContrat> returnValue = ((System.Collections.Generic.List<CompteContrat>)(returnObject));
                        return returnValue;
                    }
                    catch (System.Exception exception) {
                        bool tryAgain = this.OnExceptionCall(exception, nbTries);
                        if (tryAgain) {
                            nbTries = (nbTries + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeComptesContrats");
            }
        }
        
        /// <summary>
        /// The contract to save travels as an In value only, so the caller's instance is not
        /// updated from an Out slot. The saved entity is whatever CallMethod returns, cast to
        /// CompteContrat.
        /// </summary>
        public virtual CompteContrat EnregistrerCompteContrat(CompteContrat compteContrat, EnumCriteresEtendueCompteContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("EnregistrerCompteContrat");
            try {
                int nbTries = 0;
                for (;;) {
                    try {
                        businessResult = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_compteContrat_0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteContrat, typeof(CompteContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_criteresEtendue_1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueCompteContrat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_businessResult_2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object returnObject = this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Contrat.ICompteContratService), "EnregistrerCompteContrat", param_compteContrat_0, param_criteresEtendue_1, param_businessResult_2);
                        businessResult = ((Lanlavik.Data.BusinessResult)(param_businessResult_2.Value));
                        CompteContrat returnValue = ((CompteContrat)(returnObject));
                        return returnValue;
                    }
                    catch (System.Exception exception) {
                        bool tryAgain = this.OnExceptionCall(exception, nbTries);
                        if (tryAgain) {
                            nbTries = (nbTries + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerCompteContrat");
            }
        }
        
        /// <summary>
        /// A void operation still needs the Out slot to get the business result back.
        /// </summary>
        public virtual void SupprimerCompteContrat(System.Guid idCompteContrat, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult) {
            this.BeforeCall("SupprimerCompteContrat");
            try {
                int nbTries = 0;
                for (;;) {
                    try {
                        businessResult = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_idCompteContrat_0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idCompteContrat, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId_1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param_businessResult_2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // CallMethod's return object is ignored here, since the method has no
                        // return value.
                        this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Contrat.ICompteContratService), "SupprimerCompteContrat", param_idCompteContrat_0, param_dossierId_1, param_businessResult_2);
                        // The business result is the only data this method gets back from the
                        // call.
                        businessResult = ((Lanlavik.Data.BusinessResult)(param_businessResult_2.Value));
                        return;
                    }
                    catch (System.Exception exception) {
                        bool tryAgain = this.OnExceptionCall(exception, nbTries);
                        if (tryAgain) {
                            nbTries = (nbTries + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerCompteContrat");
            }
        }
    }
}
