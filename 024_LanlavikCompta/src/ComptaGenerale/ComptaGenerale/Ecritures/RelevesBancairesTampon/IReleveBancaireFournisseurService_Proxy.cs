/*
 * Client-side proxy for the bank statement supplier service: every public method wraps its
 * arguments in SingleChannelCallParameter objects, each tagged with its declared type, and sends
 * them with the operation name to the inherited CallMethod, then casts the returned object to the
 * interface's result type. Each call is bracketed by BeforeCall and AfterCall under the same name,
 * and AfterCall sits in a finally. A failed attempt is passed to OnExceptionCall with an attempt
 * counter that starts at 0. A true answer repeats the call and a false answer rethrows. The class
 * keeps no state of its own and enforces no order between its methods, so any sequence of report
 * initialisation, processing and closing is left to the caller and the service.
 */
using System;
using System.Collections.Generic;

using System.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Framework;

using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>Interface des services de relevés bancaires tampon</summary>
    public class IReleveBancaireFournisseurService_Proxy : SingleChannelProxyBase, IReleveBancaireFournisseurService, IServiceBase
    {
        /// <summary>
        /// Passes the caller, service provider and client context straight to
        /// SingleChannelProxyBase. The proxy declares no fields, so all channel and context state
        /// used later by CallMethod, BeforeCall, AfterCall and OnExceptionCall belongs to the base
        /// class.
        /// </summary>
        public IReleveBancaireFournisseurService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }
    
        /// <summary>
        ///     Charge la liste des fichiers disponibles sur le site de l'établissement bancaire.
        ///     Le chargement se fait en réalisant une connexion en ligne avec le site de l'établissement 
        ///     bancaire
        /// </summary>
        /// <param name="param">Paramètres de chargement</param>
        /// <returns>la liste des chemins de fichier de relevé disponibles</returns>
        public virtual BusinessResult<String[]> ChargerListeFichierReleveBancaireFrsEnLigne(ParamChargementReleveBancaireFrs param)
        {
            // BeforeCall runs once per public call, before the first attempt, and is not repeated
            // on retries. Its name string must match the one given to AfterCall in the finally
            // below so that both bracket the same operation.
            this.BeforeCall("ChargerListeFichierReleveBancaireFrsEnLigne");
            // The outer try exists only for its finally. Whether the inner loop returns a result
            // or rethrows, AfterCall still runs exactly once.
            try
            {
                // Attempt counter handed to OnExceptionCall: 0 on the first failure, 1 on the
                // second, and so on. It is declared outside the loop so its value survives each
                // retry.
                int tryCount = 0;
                // This loop has no bound of its own. It ends only by a successful return or by a
                // rethrow, so the number of attempts depends entirely on what OnExceptionCall
                // answers.
                while (true)
                {
                    try
                    {
                        // Each argument is wrapped with its declared type given explicitly, so the
                        // callee knows the type even when the value is null. The wrapper is
                        // rebuilt on every attempt, but it wraps the same param object each time.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(param, typeof(ParamChargementReleveBancaireFrs), SingleChannelCallParameterModifier.None);
                        // The operation name is a plain string that nothing checks at compile
                        // time. Renaming the interface member without updating this string and the
                        // BeforeCall and AfterCall strings would leave the proxy naming an
                        // operation that no longer exists. CallMethod returns an object that is
                        // cast here, so a wrong runtime type throws InvalidCastException inside
                        // this try and goes through OnExceptionCall like any other failure.
                        return (BusinessResult<String[]>)this.CallMethod(typeof(IReleveBancaireFournisseurService), "ChargerListeFichierReleveBancaireFrsEnLigne", new SingleChannelCallParameter[] { p0 });
                    }
                    catch (Exception e)
                    {
                        // Worked trace: the first attempt throws and OnExceptionCall(e, 0) returns
                        // true, so tryCount becomes 1 and the call is rebuilt and repeated. If
                        // that attempt also throws and OnExceptionCall(e, 1) returns false, the
                        // exception is rethrown and the finally calls AfterCall.
                        if (this.OnExceptionCall(e, tryCount)) 
                        {
                            // Incremented only after a failure that OnExceptionCall accepted for
                            // retry, so a call that succeeds first time leaves it at 0.
                            tryCount++;
                            // Jumps back to the top of the while loop, so the parameter wrappers
                            // and the array are built again before the next CallMethod.
                            continue;
                        }
                        // A bare throw rethrows the original exception with its stack trace
                        // intact, so the caller sees the failure of the last attempt and not a new
                        // exception.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs after a success, after the final rethrow and after a failed cast alike,
                // once per public call no matter how many attempts were made.
                this.AfterCall("ChargerListeFichierReleveBancaireFrsEnLigne");
            }
        }

        /// <summary>
        ///     Charge les relevés bancaires depuis un fournisseur en ligne et les enregistre dans la table 
        ///     des relevés tampon.
        /// </summary>
        /// <param name="param">Paramètres de chargement</param>
        public virtual BusinessResult<ResultatChargementRelevesBancaires> ChargerListeFichiersReleveBancaireDepuisFrsEnLigne(ParamChargementReleveBancaireFrs param)
        {
            // Same bracketing as the previous method but under this operation's own name. The name
            // appears three times in this method and all three must stay identical.
            this.BeforeCall("ChargerListeFichiersReleveBancaireDepuisFrsEnLigne");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // Takes the same ParamChargementReleveBancaireFrs type as the file-list
                        // call, so one parameter object can be handed to both operations. It is
                        // wrapped unchanged, with no check for null.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(param, typeof(ParamChargementReleveBancaireFrs), SingleChannelCallParameterModifier.None);
                        // Here the returned object is cast to
                        // BusinessResult<ResultatChargementRelevesBancaires> rather than to the
                        // string-array result of the file-list call.
                        return (BusinessResult<ResultatChargementRelevesBancaires>)this.CallMethod(typeof(IReleveBancaireFournisseurService), "ChargerListeFichiersReleveBancaireDepuisFrsEnLigne", new SingleChannelCallParameter[] { p0 });
                    }
                    catch (Exception e)
                    {
                        // The counter passed here belongs to this method call and starts again
                        // from 0. Retry history is not shared between methods or between
                        // successive public calls.
                        if (this.OnExceptionCall(e, tryCount)) 
                        {
                            tryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeFichiersReleveBancaireDepuisFrsEnLigne");
            }
        }

        /// <summary>
        ///     Associe les relevés bancaires non intégrés aux dossiers concernés et ce, pour toute la cabinet.
        ///     Met à jours le rapport de traitement d'association
        /// </summary>
        /// <param name="dossierId">rensigné si on est en bclt au back office</param>
        /// <param name="traitementId">Id du traitement dans lequel on sauvegarde le résultat du traitement</param>
        /// <param name="provenanceReleveBancaire">Type de provenance des relevés à traiter</param>
        public virtual BusinessResult AssocierRelevesAuxDossiersEtMAJRapport(Guid? dossierId, Guid traitementId, ProvenanceReleveBancaire? provenanceReleveBancaire)
        {
            this.BeforeCall("AssocierRelevesAuxDossiersEtMAJRapport");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // dossierId is nullable and is wrapped as typeof(Guid?), so a null value
                        // still reaches CallMethod together with its declared type.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(dossierId, typeof(Guid?), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(traitementId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // provenanceReleveBancaire is also nullable. Null or any value of the enum
                        // is forwarded as it is, with no check on this side.
                        SingleChannelCallParameter p2 = new SingleChannelCallParameter(provenanceReleveBancaire, typeof(ProvenanceReleveBancaire?), SingleChannelCallParameterModifier.None);
                        // The array keeps the signature order dossierId, traitementId,
                        // provenanceReleveBancaire as p0, p1, p2. Adding or reordering a parameter
                        // in the interface means changing both the wrappers and this array.
                        return (BusinessResult)this.CallMethod(typeof(IReleveBancaireFournisseurService), "AssocierRelevesAuxDossiersEtMAJRapport", new SingleChannelCallParameter[] { p0, p1, p2 });
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, tryCount)) 
                        {
                            tryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Receives the same string as the BeforeCall at the top of this method. Keeping
                // the two equal is what lets the base class pair them.
                this.AfterCall("AssocierRelevesAuxDossiersEtMAJRapport");
            }
        }

        /// <summary>
        ///     Affecte les état des relevés tampon chargés et associés aux dossiers
        ///     pour terminer le traitement de chargement des relevés tampon
        /// </summary>
        /// <param name="traitementId">Id du traitement</param>
        /// <returns>Code d'erreurs/alerte</returns>
        public virtual BusinessResult AffecterEtatOperationReleveBancaireTampon(Guid traitementId)
        {
            this.BeforeCall("AffecterEtatOperationReleveBancaireTampon");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // Takes a single non-nullable Guid, so the caller must always supply a
                        // traitement id. Nothing here compares it with any other value.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(traitementId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // Cast to the non-generic BusinessResult, so the caller gets back only
                        // what that type carries and no typed value.
                        return (BusinessResult)this.CallMethod(typeof(IReleveBancaireFournisseurService), "AffecterEtatOperationReleveBancaireTampon", new SingleChannelCallParameter[] { p0 });
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, tryCount)) 
                        {
                            tryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AffecterEtatOperationReleveBancaireTampon");
            }
        }
        
        /// <summary>
        ///     Traitement des rectificatifs sur le bclt pour un dossier collaboratif
        /// </summary>
        public virtual BusinessResult<TreatmentState> TraiterRelevePourDossierCollaboratif(Guid traitementId, bool estModeTraceDebugSynchroActif)
        {
            this.BeforeCall("TraiterRelevePourDossierCollaboratif");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(traitementId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // The bool flag is wrapped as typeof(bool) and travels unchanged with
                        // every attempt, so a retry repeats the call in the same trace mode.
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(estModeTraceDebugSynchroActif, typeof(bool), SingleChannelCallParameterModifier.None);
                        // Cast to BusinessResult<TreatmentState>, the same result type as the two
                        // CloturerRapportTraitement methods further down.
                        return (BusinessResult<TreatmentState>)this.CallMethod(typeof(IReleveBancaireFournisseurService), "TraiterRelevePourDossierCollaboratif", new SingleChannelCallParameter[] { p0, p1 });
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, tryCount)) 
                        {
                            tryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("TraiterRelevePourDossierCollaboratif");
            }
        }

        /// <summary>
        ///     Charger en premier les relevés tampon à intégrer
        ///     Ensuite les intégrer dans leur dossier
        ///     Ce service est à ne pas confondre à l'option Opérations bancaires/Relevés tampon/Rappatrier les informations disponibles qui fait par invocation
        ///     du service web des bancaires.
        /// </summary>
        /// <param name="traitementId">Id du traitement</param>
        /// <param name="codeCollaborateur">Code du collaborateur qui effectue l'action</param>
        /// <param name="listeReleveId">Liste des relevés tampons a traiter</param>
        /// <returns>Le résultat du processus.</returns>
        public virtual BusinessResult ChargerEtTraiterIntegrationReleveTamponVersDossier(Guid traitementId, String codeCollaborateur, List<Guid> listeReleveId)
        {
            this.BeforeCall("ChargerEtTraiterIntegrationReleveTamponVersDossier");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // The traitement id comes first, matching the signature order
                        // traitementId, codeCollaborateur, listeReleveId.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(traitementId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // codeCollaborateur is forwarded as given. A null or empty string is not
                        // rejected on this side.
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(codeCollaborateur, typeof(String), SingleChannelCallParameterModifier.None);
                        // The list object itself is wrapped and no copy is made here, so every
                        // attempt wraps the same List<Guid> instance the caller passed. An empty
                        // or null list is forwarded without any check.
                        SingleChannelCallParameter p2 = new SingleChannelCallParameter(listeReleveId, typeof(List<Guid>), SingleChannelCallParameterModifier.None);
                        // Returns a plain BusinessResult. The ids in the list are not echoed back,
                        // so the caller learns the outcome only through that result.
                        return (BusinessResult)this.CallMethod(typeof(IReleveBancaireFournisseurService), "ChargerEtTraiterIntegrationReleveTamponVersDossier", new SingleChannelCallParameter[] { p0, p1, p2 });
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, tryCount)) 
                        {
                            tryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerEtTraiterIntegrationReleveTamponVersDossier");
            }
        }

        /// <summary>
        ///     Traitement des rectificatifs sur le bclt pour plusieurs clients d'une equipe 
        /// </summary>
        /// <param name="repertoirePublication">variable d'accès aux resultats du processus</param>
        /// <param name="codeCollaborateur">variable d'accès aux resultats du processus</param>
        /// <returns>Le résultat du processus.</returns>
        public virtual BusinessResult<RapportTraitementInfosBase> TraiterRelevePourClientEquipe(String repertoirePublication, String codeCollaborateur)
        {
            this.BeforeCall("TraiterRelevePourClientEquipe");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // repertoirePublication and codeCollaborateur are both strings and are
                        // forwarded as given, with null or empty values allowed through.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(repertoirePublication, typeof(String), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(codeCollaborateur, typeof(String), SingleChannelCallParameterModifier.None);
                        // Both p0 and p1 are declared as typeof(String), so swapping them in the
                        // array would not be caught by any type check here. Only their position
                        // tells the operation which string is which.
                        return (BusinessResult<RapportTraitementInfosBase>)this.CallMethod(typeof(IReleveBancaireFournisseurService), "TraiterRelevePourClientEquipe", new SingleChannelCallParameter[] { p0, p1 });
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, tryCount)) 
                        {
                            tryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("TraiterRelevePourClientEquipe");
            }
        }

        /// <summary>
        ///     Initialise un objet pour l'enregistrement du rapport de progession du processus
        /// </summary>
        /// <param name="traitementId">variable d'accès aux resultats du processus</param>
        /// <param name="typeFournisseur">type du fournisseur de relevé</param>
        /// <param name="cheminFichier">variable d'accès aux resultats du processus</param>
        /// <param name="codeCollaborateur">variable d'accès aux resultats du processus</param>
        /// <returns>Le résultat du processus.</returns>
        public virtual BusinessResult InitialiserRapportTraitement(Guid traitementId, TypeFournisseurReleveBancaire typeFournisseur, String cheminFichier, String codeCollaborateur)
        {
            this.BeforeCall("InitialiserRapportTraitement");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // First of four wrappers, p0 to p3, that follow the signature order
                        // traitementId, typeFournisseur, cheminFichier, codeCollaborateur.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(traitementId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // The enum is wrapped with its own type. Any numeric value the enum
                        // variable holds, whether it is a defined member or not, is forwarded
                        // unchanged.
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(typeFournisseur, typeof(TypeFournisseurReleveBancaire), SingleChannelCallParameterModifier.None);
                        // cheminFichier is a plain string. This proxy does not check whether the
                        // path exists or is well formed before sending it.
                        SingleChannelCallParameter p2 = new SingleChannelCallParameter(cheminFichier, typeof(String), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p3 = new SingleChannelCallParameter(codeCollaborateur, typeof(String), SingleChannelCallParameterModifier.None);
                        // Cast to the non-generic BusinessResult. The report is only set up by the
                        // service; no report object comes back through this result.
                        return (BusinessResult)this.CallMethod(typeof(IReleveBancaireFournisseurService), "InitialiserRapportTraitement", new SingleChannelCallParameter[] { p0, p1, p2, p3 });
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, tryCount)) 
                        {
                            tryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("InitialiserRapportTraitement");
            }
        }

        /// <summary>
        ///     Initialise un objet pour l'enregistrement du rapport de progession du processus de traitement pour les traitements de relance
        /// </summary>
        /// <param name="traitementId">variable d'accès aux resultats du processus</param>
        /// <param name="codeCollaborateur">variable d'accès aux resultats du processus</param>
        /// <returns>Le résultat du processus.</returns>
        public virtual BusinessResult InitialiserRapportTraitementTraitementRelance(Guid traitementId, String codeCollaborateur)
        {
            this.BeforeCall("InitialiserRapportTraitementTraitementRelance");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // Takes only the traitement id and the collaborator code; unlike
                        // InitialiserRapportTraitement it has no supplier type or file path.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(traitementId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(codeCollaborateur, typeof(String), SingleChannelCallParameterModifier.None);
                        // Returns the plain BusinessResult. Unlike
                        // InitialiserRapportTraitementIntegrationDossier, it gives the caller no
                        // TreatmentReport.
                        return (BusinessResult)this.CallMethod(typeof(IReleveBancaireFournisseurService), "InitialiserRapportTraitementTraitementRelance", new SingleChannelCallParameter[] { p0, p1 });
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, tryCount)) 
                        {
                            tryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("InitialiserRapportTraitementTraitementRelance");
            }
        }

        /// <summary>
        ///     Initialise un objet pour l'enregistrement du rapport de progession du processus d'intégration vers dossier
        /// </summary>
        /// <param name="titre">variable d'accès aux resultats du processus</param>/// <param name="codeCollaborateur">variable d'accès aux resultats du processus</param>
        /// <returns>Le résultat du processus.</returns>
        public virtual BusinessResult<TreatmentReport> InitialiserRapportTraitementIntegrationDossier(String titre, String codeCollaborateur)
        {
            this.BeforeCall("InitialiserRapportTraitementIntegrationDossier");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // The title is a free string wrapped as typeof(String). No length or
                        // content check is made before it is sent.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(titre, typeof(String), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(codeCollaborateur, typeof(String), SingleChannelCallParameterModifier.None);
                        // Returns BusinessResult<TreatmentReport>. Its report type is the one
                        // EnregistrerRapport takes, so a caller can pass the report from this
                        // result on to EnregistrerRapport.
                        return (BusinessResult<TreatmentReport>)this.CallMethod(typeof(IReleveBancaireFournisseurService), "InitialiserRapportTraitementIntegrationDossier", new SingleChannelCallParameter[] { p0, p1 });
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, tryCount)) 
                        {
                            tryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("InitialiserRapportTraitementIntegrationDossier");
            }
        }


        /// <summary>
        ///     Enregistre le rapport de traitement dans le dossier PUBLIC/TRAITEMENTS
        /// </summary>
        public virtual BusinessResult EnregistrerRapport(TreatmentReport rapportTraitement)
        {
            this.BeforeCall("EnregistrerRapport");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // The TreatmentReport is wrapped by reference, so every retry sends the
                        // same report object. A null report is forwarded without check.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(rapportTraitement, typeof(TreatmentReport), SingleChannelCallParameterModifier.None);
                        // Cast to the non-generic BusinessResult. Nothing on this side confirms
                        // that the report was saved beyond what that result carries.
                        return (BusinessResult)this.CallMethod(typeof(IReleveBancaireFournisseurService), "EnregistrerRapport", new SingleChannelCallParameter[] { p0 });
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, tryCount)) 
                        {
                            tryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerRapport");
            }
        }

        /// <summary>
        ///     Créer le rapport des relevés non intégrés
        /// </summary>
        /// <param name="codeCollaborateur">Code du collaborateur qui effectue l'action</param>
        /// <param name="listeReleveTamponId">ID des relevés non intégrés</param>
        /// <returns>Code d'erreurs/alerte</returns>
        public virtual BusinessResult<System.Nullable<Guid>> CreerRapportTraitementRelevesNonIntegres(String codeCollaborateur, List<Guid> listeReleveTamponId)
        {
            this.BeforeCall("CreerRapportTraitementRelevesNonIntegres");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(codeCollaborateur, typeof(String), SingleChannelCallParameterModifier.None);
                        // The list of buffer statement ids is wrapped as the caller's own
                        // instance, with no copy or emptiness check made here.
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(listeReleveTamponId, typeof(List<Guid>), SingleChannelCallParameterModifier.None);
                        // The result type is BusinessResult<Guid?>, so the returned id can be
                        // absent. A caller must handle null before passing it to the methods here
                        // that take a non-nullable Guid traitement id.
                        return (BusinessResult<System.Nullable<Guid>>)this.CallMethod(typeof(IReleveBancaireFournisseurService), "CreerRapportTraitementRelevesNonIntegres", new SingleChannelCallParameter[] { p0, p1 });
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, tryCount)) 
                        {
                            tryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerRapportTraitementRelevesNonIntegres");
            }
        }

        /// <summary>
        /// Créer et sauvegarde le rapport de traitement dans le dossier PUBLIC/TRAITEMENTS
        /// </summary>
        public virtual BusinessResult CreerRapportSelonBrEtEnregistrer(BusinessResult br, String codeCollaborateur, String titreRapport)
        {
            this.BeforeCall("CreerRapportSelonBrEtEnregistrer");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // An existing BusinessResult is itself sent as an argument. It is declared
                        // as the base BusinessResult type even when the runtime object is a
                        // generic BusinessResult<T>.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(codeCollaborateur, typeof(String), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p2 = new SingleChannelCallParameter(titreRapport, typeof(String), SingleChannelCallParameterModifier.None);
                        // Three wrappers in signature order br, codeCollaborateur, titreRapport.
                        // Both strings are forwarded as they are.
                        return (BusinessResult)this.CallMethod(typeof(IReleveBancaireFournisseurService), "CreerRapportSelonBrEtEnregistrer", new SingleChannelCallParameter[] { p0, p1, p2 });
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, tryCount)) 
                        {
                            tryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerRapportSelonBrEtEnregistrer");
            }
        }

        /// <summary>
        ///     Clôture le rapport de traitement en lisant les comptes rendu pour déduire
        ///     comment laisser l'état du processus
        /// </summary>
        /// <param name="traitementId">variable d'accès aux resultats du processus</param>
        /// <returns>l'état du processus.</returns>
        public virtual BusinessResult<TreatmentState> CloturerRapportTraitement(Guid traitementId)
        {
            this.BeforeCall("CloturerRapportTraitement");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // Only the traitement id is sent. The state to report is worked out by the
                        // service and returned, not chosen here.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(traitementId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // Cast to BusinessResult<TreatmentState>, so the caller gets the resulting
                        // state inside the result rather than as a bare value.
                        return (BusinessResult<TreatmentState>)this.CallMethod(typeof(IReleveBancaireFournisseurService), "CloturerRapportTraitement", new SingleChannelCallParameter[] { p0 });
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, tryCount)) 
                        {
                            tryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CloturerRapportTraitement");
            }
        }

        /// <summary>
        ///     Permet de choisir l 'état du rapport de traitement en fonction de l état des comptes rendus
        /// </summary>
        /// <param name="traitementId">variable d'accès aux resultats du processus</param>
        /// <param name="etatParDefaut">état par défaut</param>
        /// <returns>retourne l'état du processus</returns>
        public virtual BusinessResult<TreatmentState> CloturerRapportTraitementAvecEtatParDefaut(Guid traitementId, TreatmentState etatParDefaut)
        {
            this.BeforeCall("CloturerRapportTraitementAvecEtatParDefaut");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(traitementId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // etatParDefaut is wrapped with typeof(TreatmentState) and forwarded as
                        // given, with no check on its value.
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(etatParDefaut, typeof(TreatmentState), SingleChannelCallParameterModifier.None);
                        // Differs from CloturerRapportTraitement only by this extra argument. Both
                        // cast the result to BusinessResult<TreatmentState>.
                        return (BusinessResult<TreatmentState>)this.CallMethod(typeof(IReleveBancaireFournisseurService), "CloturerRapportTraitementAvecEtatParDefaut", new SingleChannelCallParameter[] { p0, p1 });
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, tryCount)) 
                        {
                            tryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CloturerRapportTraitementAvecEtatParDefaut");
            }
        }

        /// <summary>
        ///     Dans le cas ou l'un des devoir du client a une erreur fatal on doit continuer avec les suivant
        /// </summary>
        /// <param name="br">code d'erreur et alerte de lors du précédent</param>
        /// <param name="traitementId">ID du rapport de traitement à continuer (nouveau rapport)</param>
        public virtual Boolean ContinuerTraitement(BusinessResult br, Guid traitementId)
        {
            this.BeforeCall("ContinuerTraitement");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // The previous BusinessResult goes in declared as the base type, as in
                        // CreerRapportSelonBrEtEnregistrer, followed by the id of the traitement
                        // to continue.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(br, typeof(BusinessResult), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(traitementId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // Unlike every other method here, this one returns a bare Boolean. The
                        // object from CallMethod is unboxed, so a null result throws
                        // NullReferenceException and a non-Boolean one throws
                        // InvalidCastException. Both happen inside this try and are therefore
                        // offered to OnExceptionCall like a transport failure.
                        return (Boolean)this.CallMethod(typeof(IReleveBancaireFournisseurService), "ContinuerTraitement", new SingleChannelCallParameter[] { p0, p1 });
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, tryCount)) 
                        {
                            tryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // AfterCall runs even when the unboxing above fails, because it sits in the same
                // finally as every other call.
                this.AfterCall("ContinuerTraitement");
            }
        }

        /// <param name="traitementId">variable d'accès aux resultats du processus</param>
        /// <returns>Le résultat du processus.</returns>
        public virtual BusinessResult<TreatmentReport> ChargerRapportTraitement(Guid traitementId)
        {
            this.BeforeCall("ChargerRapportTraitement");
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // Reads the report back by traitement id only. No collaborator code or
                        // title is needed, unlike the initialising methods.
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(traitementId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // Returns the same BusinessResult<TreatmentReport> type that
                        // InitialiserRapportTraitementIntegrationDossier returns, so a loaded
                        // report can be handled by the same code as a newly created one.
                        return (BusinessResult<TreatmentReport>)this.CallMethod(typeof(IReleveBancaireFournisseurService), "ChargerRapportTraitement", new SingleChannelCallParameter[] { p0 });
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, tryCount)) 
                        {
                            tryCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Like every other AfterCall in this class it sits in a finally, so it runs once
                // whether the load returns a result or throws.
                this.AfterCall("ChargerRapportTraitement");
            }
        }


    }
}
