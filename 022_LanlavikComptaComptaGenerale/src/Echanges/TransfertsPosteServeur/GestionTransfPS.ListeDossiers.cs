/*
 * Builds the lists of accounting folders that a station-to-server transfer may handle.
 * ListeDossiers checks the transfer preferences and gets the enterprises visible to the
 * collaborator through ObtenirEntreprises, then filters them by version. It then walks the local
 * folders and keeps those whose state, test flag, origin server and pending work requests match
 * the requested folder types, recording folders with pending work in
 * parametreAction.DossiersATransferer. ObtenirListeDossiersWT asks the web transfer service for
 * folders waiting for a recipient and hands them, with the local folder list, to
 * CreationListeDossierDiponibleParWT, which keeps one entry per folder. Each method returns a
 * BusinessResult that gathers the messages of the calls it makes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.WebTransfert;
using Lanlavik.Compta.External.Echanges.TransfertsPosteServeur.WebTransfert;
using Lanlavik.Compta.External.WebTransfertService;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Diagnostics;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.Progiciel;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Production;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur;
using Lanlavik.ServiceModel;
using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Me gestion de transfert du Poste au serveur.
    /// </summary>
    public partial class GestionTransfPS : GestionTransfertBase
    {
        #region Méthodes

        /// <summary>
        /// Returns the folders to show for a transfer, with an empty list rather than null when
        /// nothing qualifies. As a side effect, parametreAction.DossiersATransferer is cleared and
        /// refilled with the codes of kept folders that have a matching pending work request.
        /// Errors can be added while folders are still returned, so callers must check IsSuccess as
        /// well as the list.
        /// </summary>
        private BusinessResult<List<Dossier>> ListeDossiers(TransfPSParametreEnvoi parametreAction)
        {
            BusinessResult<List<Dossier>> brResult = new BusinessResult<List<Dossier>>();
            brResult.Value = new List<Dossier>();
            // InitPrefTransfPS loads PrefTransfPS, and its messages are merged first so that a
            // failure stops the listing at the IsSuccess test below. When PrefTransfPS stays null,
            // the authorisation check is skipped entirely.
            brResult.Merge(InitPrefTransfPS());
            if (PrefTransfPS != null)
            {
                //Vérification du TypePoste
                if (PrefTransfPS.TypePoste.Value == TypePoste.Poste)
                {
                    // Only an explicit false on a station blocks sending. A null
                    // EnvoiDossiersAutorises, or a server station, lets the listing go on.
                    if (PrefTransfPS.EnvoiDossiersAutorises.HasValue)
                    {
                        if (!PrefTransfPS.EnvoiDossiersAutorises.Value)
                        {
                            // This error makes brResult unsuccessful, so the method returns the
                            // empty list without calling any service.
                            brResult.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAutorisationEnvoiDossier,
                                       "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurAutorisationEnvoiDossier");
                        }
                    }
                }
            }
            if (brResult.IsSuccess)
            {
                //Récupération des entreprises via le contrôleur GI
                BusinessResult<List<ClientChoixEntrepriseV1>> brEntreprises = ObtenirEntreprises(parametreAction);
                // Enterprise errors are merged but do not stop the next two steps. They do make
                // brResult unsuccessful, which skips the whole folder loop at the check below.
                brResult.Merge(brEntreprises);
                // // Application du filtre d'écriture si T_SAGE
                BusinessResult<List<ClientChoixEntrepriseV1>> brEntreprisesFiltres = ServiceProviderHelper<ITransfPSService>.Instance.
                    FiltrerListeDossierParVersion(brEntreprises.Value);
                // The version filter runs on whatever list ObtenirEntreprises returned, even after
                // a failure. Its result is the list that folder codes are matched against below.
                brResult.Merge(brEntreprisesFiltres);

                //On récupère tous les dossiers de la gestion comptable
                BusinessResult<List<Dossier>> brDossiers = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ListerDossiers();
                brResult.Merge(brDossiers);
                // Folders are processed only if every step so far succeeded and the local list is
                // not empty; otherwise the result keeps its empty list.
                if (brResult.IsSuccess && brDossiers.Value != null && brDossiers.Value.Count > 0)
                {
                    // Keeps an enterprise folder only if its enterprise data is loaded, COMPTA is
                    // among its application codes and its code is found, ignoring case, among the
                    // filtered enterprises. Etalon folders are kept with no further test. For
                    // example, a folder coded abc matches an enterprise coded ABC.
                    brDossiers.Value = brDossiers.Value.Where(dossier =>
                                                              ((dossier.EstEntreprise && dossier.DossierEntreprise != null && dossier.DossierEntreprise.ListeCodeApplication.Contains(RadicalApplication.COMPTA.ToString()) && dossier.EstEntreprise && brEntreprisesFiltres.Value.Count(itemEntr => itemEntr.Code.Equals(dossier.Code, StringComparison.InvariantCultureIgnoreCase)) > 0) || dossier.EstEtalon)
                    ).ToList();

                    #region Recupération des demandes travaux en cours par dossier

                    // Maps folder codes to their pending work-request flags. It stays null if no
                    // folder survives the filter above, and in that case the loop does not run.
                    BusinessResult<Dictionary<string, InformationDemandesTravaux>> brInformationDemandesTravaux = null;
                    if (brDossiers.Value.Count > 0)
                    {
                        // One call loads the pending work requests for all remaining codes at
                        // once, rather than one call per folder.
                        brInformationDemandesTravaux = ServiceProviderHelper<IProductionService>.Instance.ChargerDemandesTravauxEnCoursPourDossiers(
                            brDossiers.Value.ConvertAll(unDossier => unDossier.Code));

                        // Only a failed load is merged. The loop still runs, and any folder whose
                        // code is missing from the map is treated as having no pending request.
                        if (!brInformationDemandesTravaux.IsSuccess)
                        {
                            brResult.Merge(brInformationDemandesTravaux);
                        }
                    }

                    #endregion

                    // These flags and the billing flag below are declared outside the loop and
                    // rewritten for each folder. The three work-request flags are set on every
                    // pass, but the billing flag changes only when its lookup succeeds, so a
                    // failed lookup keeps the previous folder's value.
                    bool demandeTravauxProductionEnCours = false;
                    bool demandeTravauxBureauEnCours = false;
                    bool demandeTravauxAtelierEnCours = false;

                    // True when this process runs as the server; only then is the origin-server
                    // check below applied.
                    bool estUnDossierCabinet = PrefTransfPS.TypePoste.Value == TypePoste.Server; // Renseigne par défaut pour le serveur.
                    bool estUnDossierDEntrepriseFacturantes = false;

                    //On ne garde que les dossiers qui correspondent aux paramètres de recherches
                    parametreAction.DossiersATransferer.Clear();
                    // Each folder goes through these steps in order: work-request lookup, billing
                    // lookup, state and type filter, test filter, origin-server check, then
                    // work-request match. A continue drops the folder from both the returned list
                    // and DossiersATransferer.
                    foreach (Dossier unDossier in brDossiers.Value)
                    {
                        // Only the origin-server check can turn this false; a folder that reaches
                        // the end with it still true is returned.
                        bool estVersionAutorisee = true;
                        bool contientUneDemandeTravailsNonTermines = false;
                        if (unDossier != null)
                        {
                            // Files with no entry in the work-request map have no pending
                            // request, so their flags are cleared.
                            if (brInformationDemandesTravaux != null && brInformationDemandesTravaux.Value != null && brInformationDemandesTravaux.Value.ContainsKey(unDossier.Code))
                            {
                                demandeTravauxProductionEnCours = brInformationDemandesTravaux.Value[unDossier.Code].DemandesTravauxPoste;
                                demandeTravauxBureauEnCours = brInformationDemandesTravaux.Value[unDossier.Code].DemandesTravauxBureau;
                                demandeTravauxAtelierEnCours = brInformationDemandesTravaux.Value[unDossier.Code].DemandesTravauxAtelier;
                            }
                            else
                            {
                                demandeTravauxProductionEnCours = false;
                                demandeTravauxBureauEnCours = false;
                                demandeTravauxAtelierEnCours = false;
                            }

                            // Looked up by Id, not by Code. A billing enterprise is never flagged
                            // for pending work below, but it can still be returned.
                            BusinessResult<bool> brDossierFacturant = ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IDossierService>.Instance.EstEntrepriseFacturante(unDossier.Id);
                            if(brDossierFacturant.IsSuccess)
                            {
                                estUnDossierDEntrepriseFacturantes = brDossierFacturant.Value;
                            }

                            //On récupère les informations diffusion du dossier
                            BusinessResult<InformationDossierBase> brDossierInfosBase = null;
                            // Enterprise folders are filtered by their loaded transfer state. A
                            // non-enterprise folder goes on only if it is etalon and both the
                            // Poste and Etalon bits are requested; anything else is skipped.
                            if (unDossier.EstEntreprise)
                            {
                                // The flag is passed as false here and in
                                // CreationListeDossierDiponibleParWT. A failed load is merged and
                                // the folder skipped. A null value or missing enterprise data adds
                                // an error naming the folder code and skips the folder as well.
                                brDossierInfosBase = ServiceProviderHelper<ITransfPSService>.Instance.ChargerInformationDossierBase(unDossier.Code, false);
                                brResult.Merge(brDossierInfosBase);
                                if (!brDossierInfosBase.IsSuccess) continue;
                                if (unDossier.DossierEntreprise == null || brDossierInfosBase.Value == null)
                                {
                                    brResult.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionInformationDossier,
                                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosDossier", unDossier.Code);
                                    continue;
                                }

                                // The transfer state decides which bit of
                                // DossiersVises.TypeDossier must be set: Poste for a station
                                // folder, Serveur for a server folder. Any other state drops the
                                // folder. For example, with TypeDossier = Poste only, a
                                // DossierServeur folder is skipped.
                                switch (brDossierInfosBase.Value.EtatDossier)
                                {
                                    case TypeDossierTransfert.DossierPoste:
                                        if ((parametreAction.DossiersVises.TypeDossier & TypeDossierSauvegarde.Poste) == TypeDossierSauvegarde.Poste) { }
                                        else continue;
                                        break;

                                    case TypeDossierTransfert.DossierServeur:
                                        if ((parametreAction.DossiersVises.TypeDossier & TypeDossierSauvegarde.Serveur) == TypeDossierSauvegarde.Serveur) { }
                                        else continue;
                                        break;

                                    default:
                                        continue;
                                }
                            }
                            else if (unDossier.EstEtalon && (parametreAction.DossiersVises.TypeDossier & TypeDossierSauvegarde.Poste) == TypeDossierSauvegarde.Poste && (parametreAction.DossiersVises.TypeDossier & TypeDossierSauvegarde.Etalon) == TypeDossierSauvegarde.Etalon) { }
                            else continue;

                            // On test si le dossier est un dossier de test
                            if (unDossier.EstEntreprise)
                            {
                                // For an enterprise with a test flag, a test folder needs the Test
                                // bit, and a non-test folder is dropped only when TypeDossier is
                                // exactly Test. So Poste|Test keeps both kinds, while an
                                // enterprise with no flag is dropped whenever the Test bit is set.
                                if (unDossier.DossierEntreprise.EstDossierDeTest != null)
                                {
                                    if (unDossier.DossierEntreprise.EstDossierDeTest.Value &&
                                        (parametreAction.DossiersVises.TypeDossier & TypeDossierSauvegarde.Test) !=
                                        TypeDossierSauvegarde.Test)
                                    {
                                        continue;
                                    }
                                    if (!unDossier.DossierEntreprise.EstDossierDeTest.Value &&
                                        parametreAction.DossiersVises.TypeDossier == TypeDossierSauvegarde.Test)
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    // Aucun indicateur de test n'est renseigné
                                    // On skip le dossier si l'on demande TypeDossierSauvegarde.Test
                                    if ((parametreAction.DossiersVises.TypeDossier & TypeDossierSauvegarde.Test) == TypeDossierSauvegarde.Test)
                                    {
                                        continue; // On skip le dossier
                                    }
                                }
                            }
                            else
                            {
                                // Un dossier ETALON n'a pas de flage de test donc on vérifie si le flag variable TypeDossierSauvegarde.Test est positioné
                                // C'est le cas on skip le dossier
                                if ((parametreAction.DossiersVises.TypeDossier & TypeDossierSauvegarde.Test) == TypeDossierSauvegarde.Test)
                                {
                                    continue;
                                }
                            }

                            // Si le transfert est lancer depuis le serveur et que le serveur central et renseigner et que le dossier est une entreprise et que le dossier et au serveur
                            // Alors on regarde  d'on ce dossier est originaire et si ce n'est pas le cas on skip le dossier
                            if (estUnDossierCabinet
                                && ServeurDataProvider.ServicesCentral != null
                                && unDossier.EstEntreprise && brDossierInfosBase.Value.EtatDossier == TypeDossierTransfert.DossierServeur)
                            {
                                // Asks the central services for the folder's transfer location.
                                // The folder is kept only if the answer names this server
                                // (PrefTransfPS.NomPoste) or names no transfer server at all.
                                BusinessResult<CaracteristiquesServeur> brServeur = ServeurDataProvider.ServicesCentral
                                                  .FournirEmplacementDossier(unDossier.Code, TypeEmplacement.Transfert);
                                //Si la récupération du serveur échoue
                                if (!brServeur.IsSuccess)
                                {
                                    // This failure is not added to brResult. When there is a
                                    // folder code and a known station type, the first violation is
                                    // written as an error processing report under a fresh Guid;
                                    // otherwise it is traced. A failure with no violations simply
                                    // drops the folder.
                                    if (brServeur.Violations.Count > 0)
                                    {
                                        if ((!string.IsNullOrEmpty(unDossier.Code)) &&
                                            PrefTransfPS.TypePoste.HasValue)
                                        {
                                            Guid idRapport = Guid.NewGuid();
                                            CreerRapportTraitement(idRapport, ProcedureTransfert.TransfertPS, EtatTraitement.EnErreur,
                                                PrefTransfPS.TypePoste, unDossier.Code, Environment.MachineName,
                                                brServeur.Violations[0].Message);
                                        }
                                        else
                                        {
                                            Trace.WriteLine(brServeur.Violations[0].ToString());
                                        }
                                    }
                                    estVersionAutorisee = false;
                                }
                                else if (brServeur.Value == null)
                                {
                                    // A successful answer with no value is reported as an error in
                                    // brResult, unlike the failure case above, and the folder is
                                    // dropped.
                                    brResult.AddError(
                                        COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServeurAffectation,
                                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServeurAffectation",
                                        unDossier.Code);
                                    estVersionAutorisee = false;
                                }
                                else if (brServeur.Value.ServeurTransfert != null && (!brServeur.Value.ServeurTransfert.NomServeur.Equals(PrefTransfPS.NomPoste)))
                                {
                                    // The name comparison uses string.Equals, so it is ordinal and
                                    // case-sensitive. A folder assigned to another server is
                                    // dropped without any message.
                                    estVersionAutorisee = false;
                                }
                            }

                            // The work-request filter starts from the user preferences in
                            // PrefTransfPS.DossiersAvecDmdTrv, with one flag per work type present
                            // in the list. All three flags stay false if the list is null.
                            bool demandeTravauxProductionDansFiltre = false;
                            bool demandeTravauxBureauDansFiltre = false;
                            bool demandeTravauxAtelierDansFiltre = false;
                            // Recuperation des informations sur la demande travaux dans les paramètres utilisateurs
                            if (PrefTransfPS.DossiersAvecDmdTrv != null)
                            {
                                demandeTravauxProductionDansFiltre = PrefTransfPS.DossiersAvecDmdTrv.Any(element => element == TypeTravaux.Production);
                                demandeTravauxBureauDansFiltre = PrefTransfPS.DossiersAvecDmdTrv.Any(element => element == TypeTravaux.Bureau);
                                demandeTravauxAtelierDansFiltre = PrefTransfPS.DossiersAvecDmdTrv.Any(element => element == TypeTravaux.Atelier);
                            }

                            // Surcharge des paramètres uilisateurs si l'application lance un contrôle par demande travaux depuis transfert
                            if (parametreAction.DossiersVises.DossiersDemandePoste != null)
                            {
                                demandeTravauxProductionDansFiltre = parametreAction.DossiersVises.DossiersDemandePoste.Value;
                            }

                            if (parametreAction.DossiersVises.DossiersDemandeBureau != null)
                            {
                                demandeTravauxBureauDansFiltre = parametreAction.DossiersVises.DossiersDemandeBureau.Value;
                            }

                            if (parametreAction.DossiersVises.DossiersDemandeAtelier != null)
                            {
                                demandeTravauxAtelierDansFiltre = parametreAction.DossiersVises.DossiersDemandeAtelier.Value;
                            }

                            // A folder is flagged when at least one work type is both selected and
                            // pending. Etalon folders and billing enterprises are never flagged.
                            if ((demandeTravauxProductionDansFiltre && demandeTravauxProductionEnCours) ||
                                (demandeTravauxBureauDansFiltre && demandeTravauxBureauEnCours) ||
                                (demandeTravauxAtelierDansFiltre && demandeTravauxAtelierEnCours))
                            {
                                if (!unDossier.EstEtalon && !estUnDossierDEntrepriseFacturantes)
                                {
                                    contientUneDemandeTravailsNonTermines = true;
                                }
                            }


                            // DossiersATransferer receives only codes, and only for flagged
                            // folders that are also being returned.
                            if (estVersionAutorisee)
                            {
                                brResult.Value.Add(unDossier);
                                if (contientUneDemandeTravailsNonTermines) parametreAction.DossiersATransferer.Add(unDossier.Code);
                            }
                        }
                    }
                }
            }
            // After an early failure this is the empty list, together with the errors that caused
            // it.
            return brResult;
        }

        /// <summary>
        /// Méthode qui permet d'obtenir la liste des entreprises transferts ou des entreprises sans transfert
        /// </summary>
        /// <param name="parametreAction"> Objet contenant les informations du service appelant</param>
        /// <returns>Résultat contenant la liste des entreprises transferts ou des entreprises sans transfert</returns>
        private BusinessResult<List<ClientChoixEntrepriseV1>> ObtenirEntreprises(TransfPSParametreAction parametreAction)
        {
            // Starts empty so the caller always gets a non-null list, even when every read fails.
            BusinessResult<List<ClientChoixEntrepriseV1>> brEntreprises = new BusinessResult<List<ClientChoixEntrepriseV1>>();
            brEntreprises.Value = new List<ClientChoixEntrepriseV1>();
            IChoixEntrepriseServiceV1 controleurChoixEntreprise = ServiceProvider.Instance.GetService<IChoixEntrepriseServiceV1>();

            // The read is limited to enterprises transferable between station and server, unless
            // the Etalon bit is requested, which lifts that limit. The collaborator code is read
            // from the _parametreAction field, not from the parameter.
            ClientTransfertFiltreV1 clientTransfertFiltre = new ClientTransfertFiltreV1
            {
                CollaborateurEntreeCode = _parametreAction.CodeCollaborateur,
                Visibilite = ChoixEntrepriseVisibleV1.VisiblePDA,
                UniquementEntreprisesTransferablePosteServeur = (parametreAction.DossiersVises.TypeDossier & TypeDossierSauvegarde.Etalon) == TypeDossierSauvegarde.Etalon ? false : true
            };

            // This first read fetches the transfer clients for the collaborator. A failed result
            // is not merged into brEntreprises; instead, the code falls back to reading all
            // enterprises block by block.
            SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> sbrClients = controleurChoixEntreprise.LireClientsTransferts(ExternalServicesHelper.ExternalContextV1, clientTransfertFiltre);
            //Pour chaque liste d'erreur, on devrait avoir des violations

            //Cela peut être dû au fait que le service n'est pas connecté, on teste
            if (!sbrClients.IsSuccess)
            {
                // Resolves the collaborator's identifier. If that fails or gives no id, the filter
                // uses Guid.Empty for CollaborateurEntree.
                BusinessResult<IdentifiantsUtilisateurAuthentifie> brIdentifiantsUtilisateurAuthentifie = ServiceProviderHelper<IUtilisateursService>.Instance.ChargerIdentifiantsUtilisateurAuthentifie(_parametreAction.CodeCollaborateur);
                ClientChoixEntrepriseFiltreV1 filtres;
                //Ce dernier est rajouté automatiquement la première fois que l'on utilise le filtre
                filtres = new ClientChoixEntrepriseFiltreV1
                {
                    CollaborateurEntree = brIdentifiantsUtilisateurAuthentifie != null && brIdentifiantsUtilisateurAuthentifie.IsSuccess
                    && brIdentifiantsUtilisateurAuthentifie.Value != null && !brIdentifiantsUtilisateurAuthentifie.Value.IdCollaborateur.IsNullOrEmpty() ? brIdentifiantsUtilisateurAuthentifie.Value.IdCollaborateur.Value : Guid.Empty,
                    Visibilite = ChoixEntrepriseVisibleV1.VisiblePDA,
                    SocietesAExclure = true,
                    ResponsableId = default(Guid?),
                    //Uniquement lors de l'installation d'un PDA
                    VoirTousDossiersPresents = true,
                    UniquementEntreprisesTransferablePosteServeur = (parametreAction.DossiersVises.TypeDossier & TypeDossierSauvegarde.Etalon) == TypeDossierSauvegarde.Etalon ? false : true
                };

                if (controleurChoixEntreprise != null)
                {
                    // Paging works as follows: the first call passes a null block id, and each
                    // call returns the next id through the out parameter. The loop ends at the
                    // first failed call or when no next id comes back, and blocks read before a
                    // failure are kept.
                    Guid? identifiantDuBlock = default(Guid?);
                    SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> sbrAllEntreprise;
                    do
                    {
                        sbrAllEntreprise = controleurChoixEntreprise.LireClientsChoixEntrepriseParBloc(ExternalServicesHelper.ExternalContextV1, filtres,
                                                                                                     identifiantDuBlock, out identifiantDuBlock);
                        // Each block's messages are merged under the
                        // ErreurRecuperationEntrepriseGI kind, so a single failed block makes the
                        // whole result unsuccessful.
                        brEntreprises.Merge(sbrAllEntreprise.CreateFrom(BusinessErrorKindsCompta.Entreprise.ErreurRecuperationEntrepriseGI));

                        if (sbrAllEntreprise.IsSuccess && sbrAllEntreprise.Value != null && sbrAllEntreprise.Value.Count > 0)
                        {
                            //Ajout des entreprises récupérées dans la liste des entreprises
                            brEntreprises.Value.AddRange(sbrAllEntreprise.Value);
                        }

                        // On boucle tant qu'il y a des entreprises et que sbrEntreprise n indique rien d'anormal
                    } while (sbrAllEntreprise.IsSuccess && identifiantDuBlock.HasValue);
                }
            }
            else if (sbrClients.Value != null && sbrClients.Value.Count > 0)
            {
                //Ajout des entreprises récupérées dans la liste des entreprises
                brEntreprises.Value.AddRange(sbrClients.Value);

            }
            // Holds either the transfer-client list or the concatenated blocks, never both.
            return brEntreprises;
        }

        /// <summary>
        /// Méthode permettant d'obtenir la liste des dossiers pour un collaborateur donné
        /// </summary>
        /// <param name="nomDestinataire">Nom du destinataire pour lequel rechercher les dossiers</param>
        private BusinessResult<Dictionary<Dossier, TWaitingReceptionInfos>> ObtenirListeDossiersWT(string nomDestinataire)
        {
            // Maps local folders to the waiting-reception information from the web transfer. An
            // empty or null recipient name returns an empty, successful result without calling any
            // service.
            BusinessResult<Dictionary<Dossier, TWaitingReceptionInfos>> brResult = new BusinessResult<Dictionary<Dossier, TWaitingReceptionInfos>>();
            brResult.Value = new Dictionary<Dossier, TWaitingReceptionInfos>();
            if (string.IsNullOrEmpty(nomDestinataire))
            {
                return brResult;
            }

            //Récupération de l'accesseur
            BusinessResult<WebTransfertAccesseur> brAccesseur = WebTransfertHelper.GetAccesseur();
            brResult.Merge(brAccesseur);
            // Without an accessor nothing can be requested, so the result returns with the
            // accessor's errors.
            if (!brResult.IsSuccess)
            {
                return brResult;
            }

            //Acceder au web transfert pour obtenir les dossiers en attentes
            FiltreListeDossierAttenteReception filtre = new FiltreListeDossierAttenteReception
                                                            {
                                                                Destinataire = nomDestinataire,
                                                                AfficherTousLesDossiers = false,
                                                                Site = string.Empty
                                                            };
            // Requests only folders addressed to this recipient (AfficherTousLesDossiers = false),
            // with an empty site.
            SimpleBusinessResultV2<TWaitingReceptionInfos[]> sbrListeDossierAttenteReception =
                brAccesseur.Value.GetListeDossierEnAttenteReception(filtre);

            // Failures of the web transfer call are merged under the ErreurWebTransfert error
            // kind.
            brResult.Merge(sbrListeDossierAttenteReception, COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert);

            //Si l'accès est OK
            if (sbrListeDossierAttenteReception.IsSuccess)
            {
                //Obtention de la liste des dossiers existants dans l'appel
                BusinessResult<List<Dossier>> brListeDossiersConnus = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ListerDossiers();

                brResult.Merge(brListeDossiersConnus);
                // The local folder list is needed to match web transfer entries to folders; if it
                // cannot be read, the result has no entries.
                if (brListeDossiersConnus.IsSuccess)
                {
                    // Constitution de la liste des dossiers correspondants à des dossiers disponibles
                    BusinessResult<Dictionary<Dossier, TWaitingReceptionInfos>> brDossiers = CreationListeDossierDiponibleParWT(sbrListeDossierAttenteReception.Value, brListeDossiersConnus.Value);
                    brResult.Merge(brDossiers);
                    if (brDossiers.Value != null && brDossiers.Value.Count > 0)
                    {
                        // Entries are copied into brResult's own dictionary rather than replacing
                        // it.
                        brResult.Value.AddRange(brDossiers.Value);
                    }
                }
            }
            return brResult;
        }

        /// <summary>
        /// Méthode chargée de créer la liste des dossiers disponibles à partir de la liste de dossiers récupérés sur le web.transfert
        /// </summary>
        /// <param name="infosDossiers">Liste des informations dossiers contenus dans le web transfert</param>
        /// <param name="listeDossiersConnus">Liste des dossiers connus dans la gestion comptable</param>
        /// <returns>Résultat d'action contenant le dictionnaire de dossier demandé</returns>
        private static BusinessResult<Dictionary<Dossier, TWaitingReceptionInfos>> CreationListeDossierDiponibleParWT(TWaitingReceptionInfos[] infosDossiers, List<Dossier> listeDossiersConnus)
        {
            // Builds one entry per folder from the waiting-reception items. Items whose code
            // matches no local folder are added under a new Dossier holding only that code.
            // Matched folders go through the state checks and the duplicate resolution below.
            BusinessResult<Dictionary<Dossier, TWaitingReceptionInfos>> brResult = new BusinessResult<Dictionary<Dossier, TWaitingReceptionInfos>>();
            brResult.Value = new Dictionary<Dossier, TWaitingReceptionInfos>();

            foreach (TWaitingReceptionInfos dossier in infosDossiers)
            {
                //Obtention du dossier correspondant
                Dossier unDossier = null;
                try
                {
                    if (listeDossiersConnus != null && listeDossiersConnus.Count > 0)
                    {
                        // Equals on the code makes this match exact and case-sensitive, unlike the
                        // case-insensitive match in ListeDossiers. First throws
                        // InvalidOperationException when nothing matches, and the catch below
                        // treats that as no match. A null or empty local list also leaves
                        // unDossier null.
                        unDossier = listeDossiersConnus.First(dossierConnu => dossierConnu.Code.Equals(dossier.Dossier));
                    }
                }
                catch (ArgumentNullException)
                {
                    // Signifie que le dossier ne passe pas le critère !
                    unDossier = null;
                }
                catch (InvalidOperationException)
                {
                    // Signifie que le dossier ne passe pas le critère !
                    unDossier = null;
                }
                if (unDossier != null)
                {
                    //Conversion du type de dossier
                    BusinessResult<TypeDossierTransfert> brTypeDossier = WebTransfertRules.ConvertionDeEtatEnvoiReception(dossier.EtatEnvoi);
                    // If the item's send state cannot be converted to a transfer type, its errors
                    // are merged and the item is dropped.
                    brResult.Merge(brTypeDossier);
                    if (brTypeDossier.IsSuccess)
                    {
                        //Lecture dans le poste de l'information dossier complete poste Entreprise
                        BusinessResult<InformationDossierBase> brInformationDossierBase = ServiceProviderHelper<ITransfPSService>.Instance.ChargerInformationDossierBase(unDossier.Code, false);
                        brResult.Merge(brInformationDossierBase);
                        // A null value adds an error, and a local station-state folder adds a
                        // warning; in both cases the item is not added. A failed load only merges
                        // its errors, and the item then still goes on to the add-or-replace steps
                        // below.
                        if (brInformationDossierBase.IsSuccess && brInformationDossierBase.Value == null)
                        {
                            brResult.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionInformationDossier,
                                                "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosDossier", unDossier.Code);
                        }
                        else if (brInformationDossierBase.IsSuccess && brInformationDossierBase.Value != null
                                 && (brInformationDossierBase.Value.EtatDossier == TypeDossierTransfert.DossierPoste))
                        {
                            brResult.AddWarning(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionInformationDossier,
                                                "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurDossierWebtransfertEtPosteSontOriginaux", unDossier.Code);
                        }

                        // On test si le dossier est déja dans la liste débit
                        //   si c'est le cas on test si le dossier à moins de jour que celui
                        //      venant du web-transfert depuis le dernier envois
                        //        si c'est ce cas je le remplace sinon rien
                        //   sinon on le met dans la liste des dossiers
                        else if (brResult.Value.ContainsKey(unDossier))
                        {
                            // Duplicates are resolved as follows. With equal types, the stored
                            // item is replaced when DateHelper.ComparesDates(stored date, new
                            // date) is negative. With different types, a new station-state item
                            // replaces a stored item of another type; otherwise the stored item
                            // stays.
                            BusinessResult<TypeDossierTransfert> brTypeDossierDictionnaire = WebTransfertRules.ConvertionDeEtatEnvoiReception(brResult.Value[unDossier].EtatEnvoi);
                            if (brTypeDossierDictionnaire.Value == brTypeDossier.Value)
                            {
                                if (DateHelper.ComparesDates(brResult.Value[unDossier].DateEnvoi, dossier.DateEnvoi) < 0)
                                {
                                    brResult.Value[unDossier] = dossier;
                                }
                            }
                            else if (brTypeDossierDictionnaire.Value != TypeDossierTransfert.DossierPoste && brTypeDossier.Value == TypeDossierTransfert.DossierPoste)
                            {
                                // Sinon on prend le dossier le plus bas existant si le dossier a la liste a les informations du poste
                                brResult.Value[unDossier] = dossier;
                            }

                        }
                        else
                        {
                            // This is the first item seen for this folder.
                            brResult.Value.Add(unDossier, dossier);
                        }
                    }
                }
                else
                {
                    //Sinon on fait l'ajout dans la liste que l'on instantie
                    brResult.Value.Add(new Dossier { Code = dossier.Dossier }, dossier);
                }
            }
            // Errors and warnings merged above do not remove entries already added, so callers
            // receive both the entries and the messages.
            return brResult;
        }

        #endregion
    }
}
