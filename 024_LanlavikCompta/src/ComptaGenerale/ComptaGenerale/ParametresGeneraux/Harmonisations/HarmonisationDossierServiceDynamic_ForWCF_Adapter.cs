using System;

using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    /// <summary>
    /// [WCF] Adaptateur pour le service <see cref="IHarmonisationDossierService"/>.
    /// </summary>
    /// <remarks>
    /// Cette classe étend Lanlavik.ServiceModel.Runtime.Proxies.ProxyBase,
    /// qui fournit la plupart de la plomberie nécessaire à l'invocation du service hébergé par 
    /// le <em>Lanlavik.ServiceModel.Runtime.ServiceProviderHost</em> dans le garage. 
    /// <para>
    /// Il existe 2 classes de ce type mais ce n'est pas une erreur. Par contre, il ne faut pas les instancier
    /// toutes les 2.
    /// </para>
    /// <para>
    /// La première, comme c'est le cas ici, s'utilise directement lorsque l'on connait exactement le service que l'on souhaite invoquer.
    /// </para>
    /// <para>
    /// La deuxième, qui est dans le fichier IHarmonisationDossierService_Proxy.cs, ne sert quasiment jamais. On l'utilise lorsque l'on veut
    /// accéder dynamiquement à un service c'est à dire sans connaitre son type exact à l'avance. Par exemple, si vous devez acceder à 
    /// tous les services hébergés par le serviceProvider pour charger un plan de contôle, ce type est utile. La copie des journaux en ligne
    /// utilise également ce type de proxy.
    /// </para>
    /// <para>
    /// La transmission ou l'échange de l'une ou l'autre de ces classes entre un processus et un autre est impossible à cause de l'utilisation
    /// des generic dans la partie compatible .Net 2.0.
    /// </para>
    /// </remarks>
    public class HarmonisationDossierServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IHarmonisationDossierServiceDynamic_ForWCF>, IHarmonisationDossierService, IServiceBase
    {
        /// <summary>
        /// Initialise une instance de HarmonisationDossierServiceDynamic_ForWCF_Adapter.
        /// </summary>
        /// <param name="endpointConfigurationName">[String] Nom de la configuration du point de terminaison.</param>
        /// <param name="wcfFileConfig">[String] Fichier de configuration WCF.</param>
        /// <param name="context">[ClientContextBase] Contexte client.</param>
        /// <param name="serviceProvider">[ServiceProvider] Fournisseur de services.</param>
        public HarmonisationDossierServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region [Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService Implementation]

        /// <summary>
        /// [IHarmonisationDossierService] Permet de vérifier si un scénario choisi correspond à un dossier.
        /// </summary>
        /// <param name="dossierId">[Guid] Identifiant du dossier.</param>
        /// <param name="scenarioDomaineId">[Int32] Identifiant du domaine du scénario.</param>
        /// <param name="scenarioDossierId">[Guid] Identifiant du dossier du scénario.</param>
        /// <param name="scenarioPerimetreId">[Guid] Identifiant du périmètre du scénario.</param>
        /// <param name="scenarioCode">[String] Code du scénario.</param>
        /// <returns>[BusinessResult(Boolean)]</returns>
        public virtual BusinessResult<bool> EstScenarioJoueSurDossier(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode)
        {
            // BeforeCall precedes the try, so if it throws, the exception goes straight to the
            // caller and AfterCall is skipped. Once BeforeCall has returned, AfterCall runs
            // exactly once for this call, after the last attempt, whatever the outcome.
            this.BeforeCall("EstScenarioJoueSurDossier");
            // A new counter is created for each call, so one call's failures never reduce
            // another's attempts. OnExceptionCall gets the value before the increment: 0, then 1,
            // then 2 for the first three failures.
            int attempCounter = 0;
            // The loop ends only by returning or by rethrowing, and the number of attempts is set
            // entirely by OnExceptionCall. A bare throw keeps the original exception type and
            // stack trace.
            try
            {   while (true)
                    try
                    {   return this.InnerInterface.EstScenarioJoueSurDossier(dossierId, scenarioDomaineId, scenarioDossierId, scenarioPerimetreId, scenarioCode);
                    }
                    catch (Exception exc)
                    {   if ( this.OnExceptionCall(exc, attempCounter++) ) continue; else throw;
                    }
            }
            finally
            {   this.AfterCall("EstScenarioJoueSurDossier");
            }
        }

        /// <summary>
        /// [IHarmonisationDossierService] Permet de préparer le parametrage de l'harmonisation sur le dossier en cours.
        /// </summary>
        /// <param name="dossierId">[Guid] Identifiant du dossier.</param>
        /// <param name="verifierEcrituresValidees">[Boolean] Indique si l'on doit vérifier qu'il n'existe pas d'écritures validées dans les exercices ouverts.</param>
        /// <param name="verifierVisas">[Boolean] Indique si l'on doit vérifier qu'il n'existe pas d'écritures visées dans les exercices ouverts.</param>
        /// <returns>[BusinessResult]</returns>
        public virtual BusinessResult PreparerHarmonisationDossier(System.Guid dossierId, bool verifierEcrituresValidees, bool verifierVisas)
        {
            // The same literal is passed to the AfterCall below, so the two hooks name the same
            // operation. Keep them in step if the method is renamed.
            this.BeforeCall("PreparerHarmonisationDossier");
            int attempCounter = 0;
            // Each attempt passes the same two flags, so a retried preparation applies the same
            // checks on validated entries and visas as the first attempt.
            try
            {   while (true)
                    try
                    {   return this.InnerInterface.PreparerHarmonisationDossier(dossierId, verifierEcrituresValidees, verifierVisas);
                    }
                    catch (Exception exc)
                    {   if ( this.OnExceptionCall(exc, attempCounter++) ) continue; else throw;
                    }
            }
            finally
            {   this.AfterCall("PreparerHarmonisationDossier");
            }
        }

        /// <summary>
        /// [IHarmonisationDossierService] Permet de préparer la liste des taux de TVA à demander au GC pour l'harmonisation du dossier.
        /// </summary>
        /// <param name="dossierId">[Guid] Identifiant du dossier.</param>
        /// <param name="listeCorrespondanceTva">[Liste(CorrespondanceTVA)] Liste des correspondances TVA du dossier.</param>
        /// <returns>[BusinessResult(Liste(CodeValeurTauxTVA))]</returns>
        public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.CodeValeurTauxTVA>> PreparerDemandeAutorisationGC(System.Guid dossierId, System.Collections.Generic.List<CorrespondanceTVA> listeCorrespondanceTva)
        {
            // The same listeCorrespondanceTva instance is sent again on every attempt. Nothing is
            // rebuilt between attempts.
            this.BeforeCall("PreparerDemandeAutorisationGC");
            int attempCounter = 0;
            // A BusinessResult carrying a business error is returned as is. Only thrown exceptions
            // reach OnExceptionCall and can trigger another attempt.
            try
            {   while (true)
                    try
                    {   return this.InnerInterface.PreparerDemandeAutorisationGC(dossierId, listeCorrespondanceTva);
                    }
                    catch (Exception exc)
                    {   if ( this.OnExceptionCall(exc, attempCounter++) ) continue; else throw;
                    }
            }
            finally
            {   this.AfterCall("PreparerDemandeAutorisationGC");
            }
        }

        /// <summary>
        /// [IHarmonisationDossierService] Permet de préparer le parametrage de l'harmonisation des comptes du GC sur le dossier en cours.
        /// </summary>
        /// <param name="dossierId">[Guid] Identifiant du dossier.</param>
        /// <param name="listeComptesGc">[Liste(String)] Liste des comptes GC demandés.</param>
        /// <returns>[BusinessResult]</returns>
        public virtual BusinessResult PreparerHarmonisationComptesGC(System.Guid dossierId, System.Collections.Generic.List<string> listeComptesGc)
        {
            // listeComptesGc is forwarded unchanged on every attempt. An empty or null list is
            // passed through without any check here.
            this.BeforeCall("PreparerHarmonisationComptesGC");
            int attempCounter = 0;
            // Only the final attempt's result or exception reaches the caller. Earlier failures
            // are handed to OnExceptionCall and dropped when it allows another attempt.
            try
            {   while (true)
                    try
                    {   return this.InnerInterface.PreparerHarmonisationComptesGC(dossierId, listeComptesGc);
                    }
                    catch (Exception exc)
                    {   if ( this.OnExceptionCall(exc, attempCounter++) ) continue; else throw;
                    }
            }
            finally
            {   this.AfterCall("PreparerHarmonisationComptesGC");
            }
        }

        /// <summary>
        /// Harmoniser les activités
        /// </summary>
        /// <param name="dossierId">[Guid] Identifiant du dossier.</param>
        /// <param name="scenarioDomaineId">[Int32] Identifiant du domaine du scénario.</param>
        /// <param name="scenarioDossierId">[Guid] Identifiant du dossier du scénario.</param>
        /// <param name="scenarioPerimetreId">[Guid] Identifiant du périmètre du scénario.</param>
        /// <param name="scenarioCode">[String] Code du scénario.</param>
        /// <param name="rapportTraitementId">[Guid] Identifiant du rapport de traitement.</param>
        /// <returns>[BusinessResult(ResultatHarmonisation(CorrespondanceActivites))]</returns>
        public virtual BusinessResult<ResultatHarmonisation<CorrespondanceActivites>> HarmoniserActivites(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId)
        {
            // HarmoniserActivites, HarmoniserQuantites, HarmoniserComptes, HarmoniserJournaux and
            // HarmoniserTVA take the same six arguments. Each is still a separate remote call with
            // its own BeforeCall/AfterCall pair and its own attempt counter, so running several
            // means several round trips.
            this.BeforeCall("HarmoniserActivites");
            int attempCounter = 0;
            // Every attempt reuses rapportTraitementId, so all attempts of this call refer to one
            // processing report.
            try
            {   while (true)
                    try
                    {   return this.InnerInterface.HarmoniserActivites(dossierId, scenarioDomaineId, scenarioDossierId, scenarioPerimetreId, scenarioCode, rapportTraitementId);
                    }
                    catch (Exception exc)
                    {   if ( this.OnExceptionCall(exc, attempCounter++) ) continue; else throw;
                    }
            }
            finally
            {   this.AfterCall("HarmoniserActivites");
            }
        }

        /// <summary>
        /// Harmoniser les quantités
        /// </summary>
        /// <param name="dossierId">[Guid] Identifiant du dossier.</param>
        /// <param name="scenarioDomaineId">[Int32] Identifiant du domaine du scénario.</param>
        /// <param name="scenarioDossierId">[Guid] Identifiant du dossier du scénario.</param>
        /// <param name="scenarioPerimetreId">[Guid] Identifiant du périmètre du scénario.</param>
        /// <param name="scenarioCode">[String] Code du scénario.</param>
        /// <param name="rapportTraitementId">[Guid] Identifiant du rapport de traitement.</param>
        /// <returns>[BusinessResult(ResultatHarmonisation(CorrespondanceQuantites))]</returns>
        public virtual BusinessResult<ResultatHarmonisation<CorrespondanceQuantites>> HarmoniserQuantites(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId)
        {
            // scenarioCode is passed unchanged. Null or empty values are not checked here and
            // reach the service as they are.
            this.BeforeCall("HarmoniserQuantites");
            int attempCounter = 0;
            // The result type ResultatHarmonisation<CorrespondanceQuantites> is fixed by the
            // interface, and no conversion happens in this adapter.
            try
            {   while (true)
                    try
                    {   return this.InnerInterface.HarmoniserQuantites(dossierId, scenarioDomaineId, scenarioDossierId, scenarioPerimetreId, scenarioCode, rapportTraitementId);
                    }
                    catch (Exception exc)
                    {   if ( this.OnExceptionCall(exc, attempCounter++) ) continue; else throw;
                    }
            }
            finally
            {   this.AfterCall("HarmoniserQuantites");
            }
        }

        /// <summary>
        /// Harmoniser les comptes
        /// </summary>
        /// <param name="dossierId">[Guid] Identifiant du dossier.</param>
        /// <param name="scenarioDomaineId">[Int32] Identifiant du domaine du scénario.</param>
        /// <param name="scenarioDossierId">[Guid] Identifiant du dossier du scénario.</param>
        /// <param name="scenarioPerimetreId">[Guid] Identifiant du périmètre du scénario.</param>
        /// <param name="scenarioCode">[String] Code du scénario.</param>
        /// <param name="rapportTraitementId">[Guid] Identifiant du rapport de traitement.</param>
        /// <returns>[BusinessResult(ResultatHarmonisation(CorrespondanceComptes))]</returns>
        public virtual BusinessResult<ResultatHarmonisation<CorrespondanceComptes>> HarmoniserComptes(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId)
        {
            // The result items are CorrespondanceComptes, the same item type that
            // HarmoniserComptesBalanceSituation accepts in listeCorrespondanceNonTraitee.
            this.BeforeCall("HarmoniserComptes");
            int attempCounter = 0;
            // The six arguments follow the declared signature: dossierId, then the four scenario
            // fields, then rapportTraitementId.
            try
            {   while (true)
                    try
                    {   return this.InnerInterface.HarmoniserComptes(dossierId, scenarioDomaineId, scenarioDossierId, scenarioPerimetreId, scenarioCode, rapportTraitementId);
                    }
                    catch (Exception exc)
                    {   if ( this.OnExceptionCall(exc, attempCounter++) ) continue; else throw;
                    }
            }
            finally
            {   this.AfterCall("HarmoniserComptes");
            }
        }

        /// <summary>
        /// Harmoniser les journaux
        /// </summary>
        /// <param name="dossierId">[Guid] Identifiant du dossier.</param>
        /// <param name="scenarioDomaineId">[Int32] Identifiant du domaine du scénario.</param>
        /// <param name="scenarioDossierId">[Guid] Identifiant du dossier du scénario.</param>
        /// <param name="scenarioPerimetreId">[Guid] Identifiant du périmètre du scénario.</param>
        /// <param name="scenarioCode">[String] Code du scénario.</param>
        /// <param name="rapportTraitementId">[Guid] Identifiant du rapport de traitement.</param>
        /// <returns>[BusinessResult(ResultatHarmonisation(CorrespondanceJournaux))]</returns>
        public virtual BusinessResult<ResultatHarmonisation<CorrespondanceJournaux>> HarmoniserJournaux(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId)
        {
            // The five Harmoniser methods return their correspondences wrapped in
            // ResultatHarmonisation. The two balance-de-situation methods return a BusinessResult
            // with no data.
            this.BeforeCall("HarmoniserJournaux");
            int attempCounter = 0;
            // Journal harmonisation is a single remote call here. Any sequencing with the other
            // Harmoniser methods is left to the caller.
            try
            {   while (true)
                    try
                    {   return this.InnerInterface.HarmoniserJournaux(dossierId, scenarioDomaineId, scenarioDossierId, scenarioPerimetreId, scenarioCode, rapportTraitementId);
                    }
                    catch (Exception exc)
                    {   if ( this.OnExceptionCall(exc, attempCounter++) ) continue; else throw;
                    }
            }
            finally
            {   this.AfterCall("HarmoniserJournaux");
            }
        }

        /// <summary>
        /// Harmoniser les TVA
        /// </summary>
        /// <param name="dossierId">[Guid] Identifiant du dossier.</param>
        /// <param name="scenarioDomaineId">[Int32] Identifiant du domaine du scénario.</param>
        /// <param name="scenarioDossierId">[Guid] Identifiant du dossier du scénario.</param>
        /// <param name="scenarioPerimetreId">[Guid] Identifiant du périmètre du scénario.</param>
        /// <param name="scenarioCode">[String] Code du scénario.</param>
        /// <param name="rapportTraitementId">[Guid] Identifiant du rapport de traitement.</param>
        /// <returns>[BusinessResult(ResultatHarmonisation(CorrespondanceTVA))]</returns>
        public virtual BusinessResult<ResultatHarmonisation<CorrespondanceTVA>> HarmoniserTVA(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId)
        {
            // HarmoniserTVA returns CorrespondanceTVA items, the same item type that
            // PreparerDemandeAutorisationGC takes in listeCorrespondanceTva.
            this.BeforeCall("HarmoniserTVA");
            int attempCounter = 0;
            // A failed attempt is retried with the same arguments and report id. Nothing here
            // rolls back what a previous attempt did.
            try
            {   while (true)
                    try
                    {   return this.InnerInterface.HarmoniserTVA(dossierId, scenarioDomaineId, scenarioDossierId, scenarioPerimetreId, scenarioCode, rapportTraitementId);
                    }
                    catch (Exception exc)
                    {   if ( this.OnExceptionCall(exc, attempCounter++) ) continue; else throw;
                    }
            }
            finally
            {   this.AfterCall("HarmoniserTVA");
            }
        }

        /// <summary>
        /// Harmonisation des comptes de la balance de situation
        /// </summary>
        /// <param name="dossierId">Dossier cible</param>
        /// <param name="scenarioDomaineId">[Int32] Identifiant du domaine du scénario.</param>
        /// <param name="scenarioDossierId">[Guid] Identifiant du dossier du scénario.</param>
        /// <param name="scenarioPerimetreId">[Guid] Identifiant du périmètre du scénario.</param>
        /// <param name="scenarioCode">[String] Code du scénario.</param>
        /// <param name="rapportTraitementId">Id rapport de traitement pour l'exercice cible</param>
        /// <param name="listeCorrespondanceNonTraitee">comptes non traites lors de la premiere harmonisation</param>
        /// <returns>[BusinessResult]</returns>
        public virtual BusinessResult HarmoniserComptesBalanceSituation(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId, System.Collections.Generic.List<CorrespondanceComptes> listeCorrespondanceNonTraitee)
        {
            // This method takes seven arguments: the six shared by the Harmoniser methods plus
            // listeCorrespondanceNonTraitee. It returns a BusinessResult with no data, unlike
            // HarmoniserComptes.
            this.BeforeCall("HarmoniserComptesBalanceSituation");
            int attempCounter = 0;
            // The whole listeCorrespondanceNonTraitee is resent on each attempt, together with the
            // same rapportTraitementId.
            try
            {   while (true)
                    try
                    {   return this.InnerInterface.HarmoniserComptesBalanceSituation(dossierId, scenarioDomaineId, scenarioDossierId, scenarioPerimetreId, scenarioCode, rapportTraitementId, listeCorrespondanceNonTraitee);
                    }
                    catch (Exception exc)
                    {   if ( this.OnExceptionCall(exc, attempCounter++) ) continue; else throw;
                    }
            }
            finally
            {   this.AfterCall("HarmoniserComptesBalanceSituation");
            }
        }

        /// <summary>
        /// Harmonisation des activités avec balance de situation
        /// </summary>
        /// <param name="dossierId">Dossier cible</param>
        /// <param name="scenarioDomaineId">[Int32] Identifiant du domaine du scénario.</param>
        /// <param name="scenarioDossierId">[Guid] Identifiant du dossier du scénario.</param>
        /// <param name="scenarioPerimetreId">[Guid] Identifiant du périmètre du scénario.</param>
        /// <param name="scenarioCode">[String] Code du scénario.</param>
        /// <param name="rapportTraitementId">Id rapport de traitement pour l'exercice cible</param>
        /// <param name="listeCorrespondanceNonTraitee">activites non traites lors de la premiere harmonisation</param>
        /// <returns>[BusinessResult]</returns>
        public virtual BusinessResult HarmoniserActivitesBalanceSituation(System.Guid dossierId, int scenarioDomaineId, System.Guid scenarioDossierId, System.Guid scenarioPerimetreId, string scenarioCode, System.Guid rapportTraitementId, System.Collections.Generic.List<CorrespondanceActivites> listeCorrespondanceNonTraitee)
        {
            // This is the counterpart of HarmoniserComptesBalanceSituation for activities.
            // listeCorrespondanceNonTraitee holds CorrespondanceActivites, the item type returned
            // by HarmoniserActivites.
            this.BeforeCall("HarmoniserActivitesBalanceSituation");
            int attempCounter = 0;
            // As everywhere in this class, a failure either restarts the whole call with identical
            // arguments or surfaces the original exception, after AfterCall has run in the
            // finally.
            try
            {   while (true)
                    try
                    {   return this.InnerInterface.HarmoniserActivitesBalanceSituation(dossierId, scenarioDomaineId, scenarioDossierId, scenarioPerimetreId, scenarioCode, rapportTraitementId, listeCorrespondanceNonTraitee);
                    }
                    catch (Exception exc)
                    {   if ( this.OnExceptionCall(exc, attempCounter++) ) continue; else throw;
                    }
            }
            finally
            {   this.AfterCall("HarmoniserActivitesBalanceSituation");
            }
        }

        #endregion

    }
}
