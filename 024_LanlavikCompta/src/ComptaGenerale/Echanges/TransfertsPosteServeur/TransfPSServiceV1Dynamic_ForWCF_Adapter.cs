/*
 * Exposes the ITransfPSServiceV1 operations by forwarding each one, with its arguments unchanged,
 * to the InnerInterface supplied by ServiceProxyBase. Every method runs the same sequence:
 * BeforeCall with the operation name, then a loop that calls the inner operation, then AfterCall
 * in a finally block. When the inner call throws, OnExceptionCall receives the exception and the
 * zero-based attempt count. If it returns true, the call is repeated with the count raised by one;
 * if it returns false, the original exception is rethrown. AfterCall therefore runs once per
 * public call, after the last attempt, whether that attempt returned or threw.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Data;
using System.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.ServiceModel;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// WCF Proxy
    /// NE PAS MODIFIER CE FICHIER GENERE AUTOMATIQUEMENT
    /// </summary>
    public class TransfPSServiceV1Dynamic_ForWCF_Adapter : ServiceProxyBase<ITransfPSServiceV1Dynamic_ForWCF>, ITransfPSServiceV1
    {
        #region proxy
        /// <summary>
        /// All four arguments go unchanged to the ServiceProxyBase constructor, and this class
        /// holds no state of its own.
        /// </summary>
        public TransfPSServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
       : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }
        #endregion

        #region ITransfPSService Members
        public virtual SimpleBusinessResultV2<ServeurTransfertV1> FournirCaracteristiquesServeurCentral(ExternalContextV1 contextV1)
        {
            // Each method passes its own name as a string to BeforeCall and AfterCall, so both
            // hooks see the same text for a given operation.
            BeforeCall("FournirCaracteristiquesServeurCentral");
            // The do/while(true) ends only through the return or the rethrow, so the number of
            // attempts is bounded only by OnExceptionCall returning false. For example, a first
            // failure is reported with __i = 0; if that is retried and also fails, it is reported
            // with __i = 1. The bare throw keeps the original stack trace.
            try { int __i = 0; do { try { return InnerInterface.FournirCaracteristiquesServeurCentral(contextV1); } catch (Exception __e) { if (OnExceptionCall(__e, __i)) { __i++;}else{ throw; } } } while(true); } finally { AfterCall("FournirCaracteristiquesServeurCentral"); } 
        }
        public virtual SimpleBusinessResultV2<ServeurTransfertV1> FournirCaracteristiquesServeur(ExternalContextV1 contextV1, FournirCaracteristiquesServeurParamV1 param)
        {
            BeforeCall("FournirCaracteristiquesServeur");
            try { int __i = 0; do { try { return InnerInterface.FournirCaracteristiquesServeur(contextV1, param); } catch (Exception __e) { if (OnExceptionCall(__e, __i)) { __i++;}else{ throw; } } } while(true); } finally { AfterCall("FournirCaracteristiquesServeur"); } 
        }
        public virtual SimpleBusinessResultV2<ServeurTransfertV1> ChargerParametrageServeurTransfert(ExternalContextV1 contextV1, string nomServeur)
        {
            BeforeCall("ChargerParametrageServeurTransfert");
            try { int __i = 0; do { try { return InnerInterface.ChargerParametrageServeurTransfert(contextV1, nomServeur); } catch (Exception __e) { if (OnExceptionCall(__e, __i)) { __i++;}else{ throw; } } } while(true); } finally { AfterCall("ChargerParametrageServeurTransfert"); } 
        }
        /// <summary>
        /// The dictionary in the result comes straight from the inner call; it is not copied or
        /// checked here.
        /// </summary>
        public virtual SimpleBusinessResultV2<Dictionary<string, CaracteristiquesServeurV1>> FournirServeursAffectationDossiers(ExternalContextV1 contextV1, FournirServeursAffectationDossiersParamV1 param)
        {
            BeforeCall("FournirServeursAffectationDossiers");
            try { int __i = 0; do { try { return InnerInterface.FournirServeursAffectationDossiers(contextV1, param); } catch (Exception __e) { if (OnExceptionCall(__e, __i)) { __i++;}else{ throw; } } } while(true); } finally { AfterCall("FournirServeursAffectationDossiers"); } 
        }
        public virtual SimpleBusinessResultV2<List<HistoMiseAJourV1>> ChargerListeHistoriqueMiseAJour(ExternalContextV1 contextV1, string idMiseAJour)
        {
            BeforeCall("ChargerListeHistoriqueMiseAJour");
            try { int __i = 0; do { try { return InnerInterface.ChargerListeHistoriqueMiseAJour(contextV1, idMiseAJour); } catch (Exception __e) { if (OnExceptionCall(__e, __i)) { __i++;}else{ throw; } } } while(true); } finally { AfterCall("ChargerListeHistoriqueMiseAJour"); } 
        }
        /// <summary>
        /// typePoste is an out parameter, so the caller gets whatever the attempt that returned
        /// successfully assigned to it.
        /// </summary>
        public virtual SimpleBusinessResultV2<string> ObtientNomEtTypePosteCourant(ExternalContextV1 contextV1, out int typePoste)
        {
            BeforeCall("ObtientNomEtTypePosteCourant");
            // If a failed attempt assigned typePoste before throwing, a retry assigns it again, so
            // the value from the earlier attempt does not survive a successful call.
            try { int __i = 0; do { try { return InnerInterface.ObtientNomEtTypePosteCourant(contextV1, out typePoste); } catch (Exception __e) { if (OnExceptionCall(__e, __i)) { __i++;}else{ throw; } } } while(true); } finally { AfterCall("ObtientNomEtTypePosteCourant"); } 
        }

        /// <summary>
        /// parametre is handed to every attempt as the same object; this method makes no copy
        /// between retries.
        /// </summary>
        public virtual SimpleBusinessResultV2<List<MiseAJourV1>> FournirListeMisesAJour(ExternalContextV1 contextV1, ListeMiseAJourParamV1 parametre)
        {
            BeforeCall("FournirListeMisesAJour");
            try { int __i = 0; do { try { return InnerInterface.FournirListeMisesAJour(contextV1, parametre); } catch (Exception __e) { if (OnExceptionCall(__e, __i)) { __i++;}else{ throw; } } } while(true); } finally { AfterCall("FournirListeMisesAJour"); } 
        }
        public virtual SimpleBusinessResultV2 VerifierExistenceServeurParametre(ExternalContextV1 contextV1, string nomServeur)
        {
            BeforeCall("VerifierExistenceServeurParametre");
            try { int __i = 0; do { try { return InnerInterface.VerifierExistenceServeurParametre(contextV1, nomServeur); } catch (Exception __e) { if (OnExceptionCall(__e, __i)) { __i++;}else{ throw; } } } while(true); } finally { AfterCall("VerifierExistenceServeurParametre"); } 
        }
        /// <summary>
        /// The same miseAJour instance is passed again on each retry.
        /// </summary>
        public virtual SimpleBusinessResultV2 FinReceptionMiseAJour(ExternalContextV1 contextV1, MiseAJourV1 miseAJour)
        {
            BeforeCall("FinReceptionMiseAJour");
            try { int __i = 0; do { try { return InnerInterface.FinReceptionMiseAJour(contextV1, miseAJour); } catch (Exception __e) { if (OnExceptionCall(__e, __i)) { __i++;}else{ throw; } } } while(true); } finally { AfterCall("FinReceptionMiseAJour"); } 
        }
        /// <summary>
        /// A failure is retried or rethrown exactly as in the other operations, with no special
        /// case for history updates.
        /// </summary>
        public virtual SimpleBusinessResultV2 MajHistoriqueMiseAJour(ExternalContextV1 contextV1, HistoMiseAJourV1 histoMiseAJour)
        {
            BeforeCall("MajHistoriqueMiseAJour");
            try { int __i = 0; do { try { return InnerInterface.MajHistoriqueMiseAJour(contextV1, histoMiseAJour); } catch (Exception __e) { if (OnExceptionCall(__e, __i)) { __i++;}else{ throw; } } } while(true); } finally { AfterCall("MajHistoriqueMiseAJour"); } 
        }
        public virtual SimpleBusinessResultV2 ModifierListeMiseAJour(ExternalContextV1 contextV1, List<MiseAJourV1> listeMisesAJour)
        {
            BeforeCall("ModifierListeMiseAJour");
            // listeMisesAJour is not copied or checked for null or emptiness here, and the same
            // list reaches every attempt.
            try { int __i = 0; do { try { return InnerInterface.ModifierListeMiseAJour(contextV1, listeMisesAJour); } catch (Exception __e) { if (OnExceptionCall(__e, __i)) { __i++;}else{ throw; } } } while(true); } finally { AfterCall("ModifierListeMiseAJour"); } 
        }
        #endregion
    }
}
