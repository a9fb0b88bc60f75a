using System;
using System.ServiceModel;
using System.Windows;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Administrations;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations;
using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using System.Collections.Generic;
using ContexteTraitementESDossier = Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ContexteTraitementESDossier;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    /// Implémentation de l'interface <see cref="IManagerTraitementESDossier" />.
    /// </summary>
    public class ManagerTraitementESDossierComptaGene : IManagerTraitementESDossier
    {
        /// <summary>
        /// Le dossier ne doit pas être bloqué.
        /// </summary>
        private static BusinessResult VerifierDossierEntrepriseBloque(Guid entrepriseId, TypeEntreeDossier typeEntreeDossier)
        {
            // #35685 :
            BusinessResult res = new BusinessResult();

            // Opening from the list or from PNLS skips the blocked-entreprise check; every other
            // entry type reads the entreprise through the service.
            if (typeEntreeDossier != TypeEntreeDossier.Liste && typeEntreeDossier != TypeEntreeDossier.Pnls)
            {
                BusinessResult<Entreprise> resLireEntreprise = ServiceProviderHelper<CFGIP.General.Tiers.IEntrepriseService>.Instance.LireEntreprise(entrepriseId);

                res.Merge(resLireEntreprise);
                // Any missing level (entreprise, description, accounting info) is treated as not
                // blocked.
                if (res.IsSuccess && resLireEntreprise.Value != null && resLireEntreprise.Value.Description != null && resLireEntreprise.Value.Description.InformationsComptables != null)
                {
                    if (resLireEntreprise.Value.Description.InformationsComptables.EstBlocageAccesDossier != null)
                    {
                        // A null flag and false both let entry go ahead; only an explicit true
                        // blocks.
                        if (resLireEntreprise.Value.Description.InformationsComptables.EstBlocageAccesDossier == true)
                        {
                            //#35685 :Cette entreprise est actuellement bloquée par votre Cabinet. Merci de lui parler pour en connaître la raison.
                            res.AddError(BusinessErrorKindsCompta.Common.DossierNonSelectionnable, "ComptaGenerale.Transverses.Erreurs.ErreurDossierBloque");
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Le dossier ne doit pas avoir un état bloquant pour Cynebex pour l'entreprise.
        /// </summary>
        protected virtual BusinessResult VerifierEtatDossierBloquant(TypeDossierTransfert typeDossierTransfert,
            TypeEntreeDossier typeEntreeDossier)
        {
            // #35219 : Si le dossier est le dossier Copie et que l'entrée dans le dossier n'est pas depuis la liste ou depuis PNLS, alors on ne peut pas entrer dans le dossier
            BusinessResult res = new BusinessResult();

            // Same exemption as the blocked-entreprise check: list and PNLS entries are never
            // stopped here.
            if (typeEntreeDossier != TypeEntreeDossier.Liste && typeEntreeDossier != TypeEntreeDossier.Pnls)
            {
                if (typeDossierTransfert == TypeDossierTransfert.Copie)
                {
                    // Read by a fixed parameter code, without the current file's context, since
                    // the value is shared by all files.
                    BusinessResult<CParac> resNoIndClient = ServiceProviderHelper<ICParacService>.Instance.ChargerEnregistrementCparacParCode("NOINDOSSIERCOPIE");

                    // Récupération se fait SANS le contexte dossier courant (car on entre dans le dossier et, en plus la valeur est commune à tous le dossiers)
                    res.Merge(resNoIndClient);
                    if (res.IsSuccess && resNoIndClient.Value != null)
                    {
                        if (resNoIndClient.Value.Vn1 != null)
                        {
                            // Only Vn1 equal to 1 blocks the copy file; a missing record, a null
                            // Vn1 or any other number allows entry.
                            if (resNoIndClient.Value.Vn1.Value == 1)
                                res.AddError(BusinessErrorKindsCompta.Common.DossierNonSelectionnable, "ComptaGenerale.Transverses.Erreurs.ErreurDossierCopie");
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Traitements à exécuter avant l'entrée dans un dossier.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="typeEntreeDossier">Le type d'entrée dans le dossier.</param>
        /// <returns>Résultat métier.</returns>
        public BusinessResult ExecuterAvantEntreeDossier(Guid dossierId, TypeEntreeDossier typeEntreeDossier)
        {
            BusinessResult res = new BusinessResult();
            // The collaborator code comes from the shared UI context, so it reflects whoever is
            // set there when this runs.
            ContexteTraitementESDossier contexte = new ContexteTraitementESDossier { DossierId = dossierId, CodeCollaborateur = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur };

            // The server-side step runs first; a failure there prevents the statement import
            // below.
            res.Merge(ServiceProviderHelper<ITraitementESDossierService>.Instance.ExecuterAvantEntreeDossier(contexte));

            // #38267 : Faire l'importation des fichiers RNB COLIS lors de l'entrée dans dossier depuis les 3 espaces de travail : Collaborateur, Patron, Salarié
            // #35219 : Faire l'importation des fichiers RNB COLIS lors de l'entrée dans dossier depuis Compta Lanlavik
            if (res.IsSuccess && typeEntreeDossier != TypeEntreeDossier.Liste && typeEntreeDossier != TypeEntreeDossier.Pnls)
            {
                // Statement files are imported only for entry types other than list and PNLS, and
                // only after the server step succeeded.
                res.Merge(ReleveBancaireTamponUIManager.ImportReleveEntreeDossier(dossierId));
            }

            return res;
        }

        /// <summary>
        /// Traitement à exécuter après l'entrée dans un dossier.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="typeEntreeDossier">Le type d'entrée dans le dossier.</param>
        /// <returns>Résultat métier.</returns>
        public BusinessResult ExecuterApresEntreeDossier(Guid dossierId, TypeEntreeDossier typeEntreeDossier, Guid entrepriseId)
        {
            BusinessResult res = new BusinessResult();

            // Application elreNex
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.ElreNex)
            {
                // TEC_5897
                Compta.Common.Administrations.HistoriqueConnexion connexion = new Compta.Common.Administrations.HistoriqueConnexion()
                {
                    Id = Guid.NewGuid(),
                    DomaineId = ClientContext.Current.DomainId,
                    CodeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier,
                    DtConnexion = DateTime.Now,
                    NomUtilisateur = ClientContext.Current.AuthenticatedUser.LastName,
                    PrenomUtilisateur = ClientContext.Current.AuthenticatedUser.FirstName,
                    ModuleCollaboratif = EnumHelper.GetNumericValue(TypeModuleCollaboratif.Mobile),
                };
                // Conversion de la date de connexion en UTC
                connexion.DtConnexion = TimeZoneInfo.ConvertTimeToUtc(connexion.DtConnexion.Value);

                // The connection log goes through a one-way service, so no result is merged; the
                // method then returns before any compta or GI step.
                ServiceProviderHelper<Lanlavik.Compta.Common.Administrations.IHistoriqueConnexionOneWayService>.Instance
                    .AjouterHistoriqueConnexion(connexion);

                return res;
            }
            else // Application compta ou gi
            {
                // CorrectionDephasageBalance defaults to false when the balance setting is unset.
                ContexteTraitementESDossier contexte =
                    new ContexteTraitementESDossier
                    {
                        DossierId = dossierId,
                        CodeCollaborateur = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur,
                        CorrectionDephasageBalance =
                            ParametresBalance.Default.EntreeDossier.CorrectionDephasageBalance ?? false
                    };

                res.Merge(ServiceProviderHelper<ITraitementESDossierService>.Instance
                    .ExecuterApresEntreeDossier(contexte));

                // Harmonisation, automatic refresh and partner imports run only for entry from the
                // menu, and only if the server step succeeded.
                if (res.IsSuccess && typeEntreeDossier == TypeEntreeDossier.Menu)
                {
                    #region Transfert des paramètres généraux depuis le dossier de base

                    BusinessResult<bool> resHarmonie =
                        HarmonisationDossierManager.Instance.ExecuterAutoEntreeAppli(dossierId, false, entrepriseId);
                    res.Merge(resHarmonie);
                    // Read even when harmonisation failed, in which case Value may be the default
                    // false.
                    bool altTablesCache = resHarmonie.Value;

                    if (res.IsSuccess)
                    {
                        // The refresh is skipped if harmonisation failed, so the cache flag then
                        // relies on harmonisation alone.
                        BusinessResult<bool> resExecAct = ScenarioActualisationExecutionManager
                            .ActualiserAutomatiquement(dossierId); //#20686

                        res.Merge(resExecAct);

                        // Tables au cache modifiées ?
                        if (!altTablesCache)
                            altTablesCache = resExecAct.Value;
                    }

                    // Tables modifiées ?
                    if (altTablesCache)
                    {
                        // Either step may have changed cached tables; the cache is cleared once
                        // and then preloaded again.
                        CacheHelper.ClearAllCache();

                        // #TEC5230
                        PrechargeurCaches.Instance.Lancer(new ObjectContext(), true);
                    }

                    #endregion

                    #region Récupération des échanges provenant d'un prestataire

                    // Si l'utilisateur n'est pas dans le cas de la sauvegarde version prestataire
                    if (EchangeManagerBase.EstVersionPrestataire == false)
                    {
                        // Si la somme des Codes et Masques est vide <> CseErr2661
                        List<FichierEchangesPrest> lstFichierEchangesPrest =
                            ReceptionEchangePrestRules.AlimenterListeFichierAReceptionner(
                                null, ApplicationHelper.CheminRepertoireMaj, string.Empty, CstEchangePrest.MasqueWWDZ,
                                UIContextBase<EntreeComptaUIContext>.DefaultContext
                                    .CodeDossier);
                        // Partner files are processed one at a time; a failing file does not stop
                        // the others, and every result is merged.
                        if (!EnumerableHelper.IsNullOrEmpty(lstFichierEchangesPrest))
                        {
                            foreach (FichierEchangesPrest fichierEchangesPrest in lstFichierEchangesPrest)
                            {
                                // Action principale
                                res.Merge(EchangeWWZManager.IntegrationFichierWWDZ(Guid.NewGuid(),
                                    fichierEchangesPrest.CheminFichier));
                            }
                        }
                    }

                    #endregion
                }
            }

            return res;
        }

        /// <summary>
        /// Traitement à exécuter à la fermeture du dossier.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="typeEntreeDossier">Le type d'entrée dans le dossier.</param>
        public void ExecuterFermetureDossier(Guid dossierId, TypeEntreeDossier typeEntreeDossier)
        {
            // Si l'entrée dans le dossier n'est pas précédée d'un pilotage
            if (typeEntreeDossier == TypeEntreeDossier.Menu)
            {
                // Collaborative sending, GI launch and mobile-app publishing run only when the
                // file was opened from the menu.
                EchangesCollaboratifUIManager.EnvoyerDonneesDepuisComptaSurCollaboratifSortieDossier(dossierId);

                // Lancement gest comm, Exe commun et WebStart GI
                ExecuteGI();

                // #33735 : Publication de la connaissance, paramétrage dossier/alimentation dossier, du paramétrage étalon vers l'ElreNex.
                PublicationVersElreNexEnTacheDeFondSortieDossier();
            }

            // On met à jour les infos de l'exercice, PPROX 42456 Marqueur
            ServiceProviderHelper<IExerciceOneWayService>.Instance.MettreAJourNbEcriMvtExerciceGI(dossierId);
        }

        /// <summary>
        /// Execute GI
        /// </summary>
        private void ExecuteGI()
        {
            // #18888 : mémoriser le pilotage d'ouverture de la charge lors de la sortie du GI depuis la compta
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Comptabilite &&
                UIContextBase<EntreeComptaUIContext>.DefaultContext.CollaGereOuvertureChargeSortieDossierCo)
            {
                // The GI prompt appears only when a connection time is recorded in the context.
                if (UIContextBase<EntreeComptaUIContext>.DefaultContext.DateHeureConnexion != null)
                {
                    // GI opens only on an explicit Yes; any other answer closes without launching
                    // it.
                    if (DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.ManagerTraitementESDossierComptaGene.ChoixSaisieTempsGI"), MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        PilotageCalreLixHelper.LancementCalreLix(OptionCalreLix.SaisieCharges, UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier);
                }
            }
        }

        /// <summary>
        /// Traitement à exécuter lors de la remise à zéro du filtre global des dossiers.
        /// </summary>
        public void ExecuterRemiseAZeroFiltreDossier()
        {
            // Only the saved filter is cleared here; nothing else is reset.
            ChoixEntrepriseHelper.EffaceSauvegardeFiltre();
        }

        #region Contrôle afin d'entrer dans le dossier

        /// <summary>
        /// Permet de savoir si l'utilisateur peut entrer dans le dossier
        /// </summary>
        /// <param name="entrepriseId">Entreprise id.</param>
        /// <param name="typeDossierTransfert">Le type de dossier pour entrer.</param>
        /// <param name="typeEntreeDossier">Le type d'entrée dans le dossier.</param>
        /// <returns>Résultat métier.</returns>
        public BusinessResult EstEntreeDossierAutorisee(Guid entrepriseId, TypeDossierTransfert typeDossierTransfert, TypeEntreeDossier typeEntreeDossier)
        {
            BusinessResult res = new BusinessResult();

            // Checks run only in Compta and ElreNex modes; any other mode always allows entry.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Comptabilite || ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.ElreNex) // #38072 : contrôles uniquement si pas ouverture par BellatroPad
            {
                res.Merge(VerifierDossierEntrepriseBloque(entrepriseId, typeEntreeDossier));
                // The copy-file check is reached only if the entreprise is not blocked, so a
                // single error is reported.
                if (res.IsSuccess)
                {
                    res.Merge(VerifierEtatDossierBloquant(typeDossierTransfert, typeEntreeDossier));
                }
            }

            return res;
        }
        #endregion

        /// <summary>
        /// Publication connaissance, paramétrage dossier/alimentation dossier et étalon vers ElreNex en sortie de dossier.
        /// </summary>
        internal static void PublicationVersElreNexEnTacheDeFondSortieDossier(ModeFonctionnementApplication modeFonctionnement, bool estEtalon, IElreNexManagerClient elreNexManagerClient)
        {
            // Publishing happens only in GI mode; in every other mode this does nothing.
            if (modeFonctionnement == ModeFonctionnementApplication.GI)
            {
                // #36788 : Publication du paramétrage étalon.
                if (estEtalon && ManagerDroitsCompta.Droit(Compta.Common.IdentifiantsFonctionnalites.Composites.ElreNexPublicationParametrageEtalon))
                {
                    // An étalon publishes only its étalon settings, never the file settings or
                    // knowledge.
                    elreNexManagerClient.EnvoyerParametrageVersElreNexEnTacheDeFond(Compta.ComptaGenerale.Echanges.MideVo.ElreNex.TypePublicationParametrageElreNex.Etalon);
                }

                // #33735 : Publication du paramétrage dossier/alimentation dossier.
                // #36788 : Publication de la connaissance.
                if (!estEtalon && ManagerDroitsCompta.Droit(Compta.Common.IdentifiantsFonctionnalites.Composites.ElreNexPublicationParametrageDossier))
                {
                    // A regular file publishes its settings and then its knowledge history, and
                    // only with the file-publishing right.
                    elreNexManagerClient.EnvoyerParametrageVersElreNexEnTacheDeFond(Compta.ComptaGenerale.Echanges.MideVo
                        .ElreNex.TypePublicationParametrageElreNex.Dossier);
                    elreNexManagerClient.PublierConnaissanceHistoriqueVersElreNexDossierCourant();
                }
            }
        }
                
        /// <summary>
        /// Builds the client and reads the étalon flag from the current file context, then hands
        /// off to the testable overload.
        /// </summary>
        private void PublicationVersElreNexEnTacheDeFondSortieDossier()
        {
            IElreNexManagerClient elreNexManagerClient = new ElreNexManagerClient();
            ContextDossierCourant contexteDossierCourant = new ObjectContext().InstanceFor<Compta.ComptaGenerale.ContextDossierCourant>(Compta.ComptaGenerale.ContextDossierCourant.Description);
            PublicationVersElreNexEnTacheDeFondSortieDossier(ApplicationHelper.ModeFonctionnement, contexteDossierCourant.EstDossierEtalon, elreNexManagerClient);
        }
    }
}
