/*
 * Validates and saves one account entered in the chart-of-accounts settings screen, and reacts
 * when its account type is changed. When an account is loaded, five extra-accounting slots on the
 * UI entity are filled from the account's ListeDonneeExtraCompta and created empty where missing.
 * On save, these slots are written back into that list, the analytic assignments are rebuilt from
 * the UI, and the account is sent to ICompteService. Only if that call and the fixed-asset
 * referential call succeed do the follow-up steps run: associated third parties, cache refresh, a
 * dashboard notification and bank processing. The bank processing is driven by three state flags
 * that are cleared once handled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon;
using Lanlavik.Compta.ComptaGenerale.Immobilisations.SaisieImmobilisationWeb;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    public partial class SaisieParametragePCModule : UIItemModule<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, UIItemModuleManagerPC>, INotificationModule
    {
        /// <summary>
        /// Sets LibelleRightType from the exercise and the current label. If the item, its entry or
        /// its account is null, nothing is evaluated and the previous LibelleRightType is kept.
        /// </summary>
        private void EvaluerDroitCompte()
        {
            if (CurrentItem != null && CurrentItem.SaisieCompte != null && CurrentItem.SaisieCompte.Compte != null)
            {
                LibelleRightType = CompteRules.EvaluerDroitLibelleCompte(Exercice, CurrentItem.SaisieCompte.Compte.CompteInfosExercice.Libelle);
            }
        }

        /// <summary>
        /// Crée l'analytique pour la saisie d'un compte.
        /// </summary>
        /// <param name="saisieUI">Le UIEntity saisie.</param>
        /// <param name="compte">l'entité compte pour laquelle on veut créer l'analytique.</param>
        private void CreerAnalytique(SaisieParametragePCCompteUI saisieUI, Compte compte)
        {
            // Starts from an empty assignment list, so the transformation below builds the
            // analytic UI with no existing assignments.
            compte.ListeParamSaisieAffectation = new List<ParamSaisieAffectation>();
            CompleterSaisieAnalytique(saisieUI, compte);
        }

        /// <summary>
        /// Crée ou complète l'analytique pour la saisie d'un compte.
        /// </summary>
        /// <param name="saisieUI">Le UIEntity saisie.</param>
        /// <param name="compte">l'entité compte pour laquelle on veut créer l'analytique.</param>
        private void CompleterSaisieAnalytique(SaisieParametragePCCompteUI saisieUI, Compte compte)
        {
            // The first argument is null, and the query is scoped to the dossier and the current
            // exercise. When CheckBusinessResult reports failure, ParamSaisieAffectationUI is left
            // as it was.
            BusinessResult<IEnumerable<Axe>> res = InstanceFor<AxeDataProvider>().ChargerListeAxe(null, DossierId, this.Exercice.Id);
            if (CheckBusinessResult(res))
            {
                //Création de l'analytique à afficher dans pour l'UIItem
                saisieUI.ParamSaisieAffectationUI = ParamSaisieAffectationUITransformation.Transformer(compte.DossierId, compte.ExerciceId, compte.Id, compte.ListeParamSaisieAffectation, res.Value);
            }
        }
        /// <summary>
        /// Slots are first filled from the account's existing entries. Blank entries are then
        /// created only for slots still null, so a fresh Guid is generated only for types the list
        /// lacks. A slot that already held a value and has no match in the list keeps that value.
        /// </summary>
        private static void DefinirEntitesExtraComptableUI(SaisieParametragePCCompteUI compteUI)
        {
            CreerEntitesExtraComptableDepuisExistantes(compteUI);
            CreerEntitesExtraComptableInexistantes(compteUI);
        }

        /// <summary>
        /// Each null slot gets a new Guid and its own type. Quantite1 maps to AccQuantite3 and
        /// Quantite2 to AccQuantite4, the same pairing used when reading existing entries.
        /// </summary>
        private static void CreerEntitesExtraComptableInexistantes(SaisieParametragePCCompteUI compteUI)
        {
            if (compteUI.Numero == null)
            {
                compteUI.Numero = new CompteDonneeExtraCompta { Id = Guid.NewGuid(), TypeAutreDonneeCpt = TypeAutreDonneeCpt.Numero };
            }
            if (compteUI.Date1 == null)
            {
                compteUI.Date1 = new CompteDonneeExtraCompta { Id = Guid.NewGuid(), TypeAutreDonneeCpt = TypeAutreDonneeCpt.Date1 };
            }
            if (compteUI.Date2 == null)
            {
                compteUI.Date2 = new CompteDonneeExtraCompta { Id = Guid.NewGuid(), TypeAutreDonneeCpt = TypeAutreDonneeCpt.Date2 };
            }
            if (compteUI.Quantite1 == null)
            {
                compteUI.Quantite1 = new CompteDonneeExtraCompta { Id = Guid.NewGuid(), TypeAutreDonneeCpt = TypeAutreDonneeCpt.AccQuantite3 };
            }
            if (compteUI.Quantite2 == null)
            {
                compteUI.Quantite2 = new CompteDonneeExtraCompta { Id = Guid.NewGuid(), TypeAutreDonneeCpt = TypeAutreDonneeCpt.AccQuantite4 };
            }
        }

        /// <summary>
        /// The UI slots hold DeepCopy results, not the list entries themselves. The list is
        /// rewritten only on save, through DefinirEntitesExtraComptableDepuisUI. Types other than
        /// these five are ignored. If the list holds two entries of one type, the later one wins.
        /// </summary>
        private static void CreerEntitesExtraComptableDepuisExistantes(SaisieParametragePCCompteUI compteUI)
        {
            foreach (CompteDonneeExtraCompta donneeExtraCompta in compteUI.SaisieCompte.Compte.ListeDonneeExtraCompta)
            {
                switch (donneeExtraCompta.TypeAutreDonneeCpt)
                {
                    case TypeAutreDonneeCpt.Numero:
                        compteUI.Numero = donneeExtraCompta.DeepCopy();
                        break;
                    case TypeAutreDonneeCpt.Date1:
                        compteUI.Date1 = donneeExtraCompta.DeepCopy();
                        break;
                    case TypeAutreDonneeCpt.Date2:
                        compteUI.Date2 = donneeExtraCompta.DeepCopy();
                        break;
                    case TypeAutreDonneeCpt.AccQuantite3:
                        compteUI.Quantite1 = donneeExtraCompta.DeepCopy();
                        break;
                    case TypeAutreDonneeCpt.AccQuantite4:
                        compteUI.Quantite2 = donneeExtraCompta.DeepCopy();
                        break;
                }
            }
        }

        /// <summary>
        /// Results are merged into a fresh BusinessResult. A role other than the four handled ones
        /// makes no service call and returns that empty result.
        /// </summary>
        private BusinessResult EnregistrerAssociationTiersCompte(Guid tiersId, EnumRoleTiers roleTiers)
        {
            BusinessResult resultToReturn = new BusinessResult();
            // The association is keyed by the account number string of the current item, not by
            // the account id.
            var numeroCompte = CurrentItem.SaisieCompte.Compte.CompteInfosBase.Compte;
            switch (roleTiers)
            {
                case EnumRoleTiers.Client:
                    resultToReturn.Merge(ServiceProviderHelper<IClientService>.Instance.AjouterClientCompte(tiersId, numeroCompte));
                    break;
                case EnumRoleTiers.Fournisseur:
                    resultToReturn.Merge(ServiceProviderHelper<IFournisseurService>.Instance.AjouterFournisseurCompte(tiersId, numeroCompte));
                    break;
                case EnumRoleTiers.Cooperateur:
                    resultToReturn.Merge(ServiceProviderHelper<ICooperateurService>.Instance.AjouterCooperateurCompte(tiersId, numeroCompte));
                    break;
                case EnumRoleTiers.Salarie:
                    resultToReturn.Merge(ServiceProviderHelper<ISalarieService>.Instance.AjouterSalarieCompte(tiersId, numeroCompte));
                    break;
            }

            return resultToReturn;

        }

        /// <summary>
        /// Validation des données de l'entité
        /// </summary>
        private void SaisieParametragePCCompteUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView> e)
        {
            Compte compte = e.EntityView.UpdatingEntity.SaisieCompte.Compte;
            // The last argument is true when CompteId is null or empty, which is how the rules
            // tell a new account from one being edited. Number and third-party radical sizes come
            // from the current dossier context.
            BusinessResult result = CompteRules.ValiderNouvelleSaisieCompte(compte, DossierId, this.Exercice.Id, compte.CompteInfosBase.Compte, this.FournisseurDonneesParametresGeneraux, InstanceFor<ContextDossierCourant>().TailleNumeroCompte, InstanceFor<ContextDossierCourant>().TailleRadicalTiers, CompteId.IsNullOrEmpty());

            e.BusinessResult.Merge(result);

            if (compte.CompteInfosExerciceCompl != null)
            {
                // The cycle interval check runs only when a cycle id is set and
                // ExisteProgTrvAssocie is true.
                if (!compte.CompteInfosExerciceCompl.IdFonctionnelCycle.IsNullOrEmpty() && ExisteProgTrvAssocie)
                {                   
                    BusinessResult<bool> possedeIntervalleCompte = ServiceProviderHelper<IRevisionService>.Instance.PossedeIntervalleCompte(
                        DossierId, 
                        PeriodeExerciceParDefaut.Id, 
                        e.EntityView.UpdatingEntity.SaisieCompte.Compte.CompteInfosExerciceCompl.IdFonctionnelCycle.Value);
                    e.BusinessResult.Merge(possedeIntervalleCompte);

                    // e.BusinessResult already holds the rule validation above, so any earlier
                    // error suppresses this interval error. The service must also have answered
                    // successfully with false.
                    if (e.BusinessResult.IsSuccess && !possedeIntervalleCompte.Value)
                    {
                        e.BusinessResult.AddError(() => compte.CompteInfosExerciceCompl.IdFonctionnelCycle,
                            BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                            ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.IntervalleCycleObligatoire"));
                    }
                }
            }
        }

        /// <summary>
        /// Enregistrement des données saisies
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Runs first, so the five UI slots are in ListeDonneeExtraCompta before the entry is
            // copied and saved.
            DefinirEntitesExtraComptableDepuisUI(CurrentEntity);
            Compte compte = CurrentEntity.SaisieCompte.Compte;

            //Création de la liste d'analytique
            compte.ListeParamSaisieAffectation = ParamSaisieAffectationUITransformation.Transformer(CurrentEntity.ParamSaisieAffectationUI, compte.Id);

            if (compte != null && compte.CompteInfosCompl != null && compte.CompteInfosCompl.CompteBancaireId != null)
            {
                // RecupererCptBancaire returns null when the id is not among the company's bank
                // accounts, and also when the query fails. Either way, the link is dropped before
                // saving.
                if (RecupererCptBancaire(compte.CompteInfosCompl.CompteBancaireId.Value) == null)
                {
                    compte.CompteInfosCompl.CompteBancaireId = null;
                }
            }

            if (CurrentEntity.SaisieCompte.InfosEtalon != null)
            {
                // On trie les comptes du tableau analytique
                CompteRules.MettreAjourOrdreListeCtrlCptAnaActi(CurrentEntity.SaisieCompte.InfosEtalon.ListeCompteInfosEtalonAna);
            }
            //Sauvegarde standard
            e.Success = Exercice != null;
            // Without an exercise, the save is reported as failed and nothing is sent.
            if (e.Success)
            {
                bool exerciceOuvert = Exercice.EtatExerciceId == EtatExercice.Ouvert;

                // The copy is what gets sent, so the Clear below acts on the copy and not on
                // CurrentEntity.
                SaisieCompte saisieCompte = CurrentEntity.SaisieCompte.DeepCopy();

                // La saisie des comptes GC ne propose plus le reversement des comptes.
                if (CurrentItem.SaisieCompte.Compte.CompteInfosBase.EstCompteGC.GetValueOrDefault(false))
                {
                    saisieCompte.ListeTiersPartenaire.Clear();
                }

                BusinessResult result = ServiceProviderHelper<ICompteService>.Instance.EnregistrerSaisieCompte(
                    CompteRules.DonnerNiveauComplet(), saisieCompte, true, exerciceOuvert, Guid.Empty
                    );

                e.Success = CheckBusinessResult(result);
                if (e.Success)
                {
                    // The account is added to the fixed-asset referential only after the account
                    // save succeeded, using its number, label and exercise.
                    SaisieImmobilisationHelper helper = new SaisieImmobilisationHelper(DossierId, PreferencesGenerales);
                    e.Success = CheckBusinessResult(
                        helper.AjouterCompteReferentiel(compte.CompteInfosBase.Compte, compte.CompteInfosExercice.Libelle, Exercice.Id)
                        );
                }

                // The follow-up steps need both calls above to have succeeded. On failure the save
                // stops here and the flag-driven bank steps stay pending.
                if (e.Success)
                {
                    // Enregistrer les éventuels tiers associés au compte
                    CurrentItem.SaisieCompteTiersAssocieUI.EnregistrerListeCompteTiersAssocie();

                    // The cache is reloaded for the saved account, and also for its centralizing
                    // account when one is set.
                    MettreAJourCacheCompte(CurrentEntity.SaisieCompte.Compte.Id);
                    if (CurrentEntity.SaisieCompte.Compte.CompteInfosCompl != null && CurrentEntity.SaisieCompte.Compte.CompteInfosCompl.CompteCentralisateurId != null)
                    {
                        MettreAJourCacheCompte((Guid)CurrentEntity.SaisieCompte.Compte.CompteInfosCompl.CompteCentralisateurId);
                    }

                    // The message is queued and then sent at once.
                    NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.TableauxBordChangement);
                    NotificationManager.EnvoyerMessages();

                    TraiterInformationsBancaires();

                    // Runs last, so the label right reflects the label just saved.
                    EvaluerDroitCompte();
                }
            }
        }

        /// <summary>
        /// Each state flag is excluded once handled, so its action runs once per activation. The
        /// first two actions also need a bank account id on the saved account. The third one, the
        /// dictionary refresh for the company, does not.
        /// </summary>
        private void TraiterInformationsBancaires()
        {
            // En cas d'association d'un compte banque a un rif
            if (!CurrentEntity.SaisieCompte.Compte.CompteInfosCompl.CompteBancaireId.IsNullOrEmpty())
            {
                // Rattachement des releves validés dont AUCUNE operation n'a pu etre rattachee a une structure 
                // à ce compte.
                if (States.IsActive(_stateRattachementCompteBancaire))
                {
                    BusinessResult result = ServiceProviderHelper<IReleveBancaireService>.Instance.MettreAJourCompteReleveNonValide(
                        DossierId, 
                        (Guid)CurrentEntity.SaisieCompte.Compte.CompteInfosCompl.CompteBancaireId, 
                        CurrentEntity.SaisieCompte.Compte.Id);

                    // The flag is excluded before the result is checked, so a failed update still
                    // clears it.
                    States.Exclude(_stateRattachementCompteBancaire);
                    CheckBusinessResult(result);
                }

                // Importation des operations depuis le tampon local
                if (States.IsActive(_stateImportTamponOperation))
                {
                    this.IntegrerOperationsDepuisTamponLocal();
                    // The flag is cleared after the call whatever its outcome, since
                    // IntegrerOperationsDepuisTamponLocal returns nothing.
                    States.Exclude(_stateImportTamponOperation);
                }
            }

            if (States.IsActive(_stateCompteBancaireMisAJour))
            {
                ServiceProviderHelper<Lanlavik.Compta.Common.IEntrepriseOneWayService>.Instance.MiseAJourComptesBancairesDansDictionnaires(EntreeComptaUIContext.DefaultContext.IdEntreprise);
                States.Exclude(_stateCompteBancaireMisAJour);
            }
        }

        /// <summary>
        /// Shows a gauge wait dialog while the tampon service removes rejection reasons on
        /// operations for the linked bank account in open exercises.
        /// </summary>
        private void IntegrerOperationsDepuisTamponLocal()
        {
            BusinessResult result = new BusinessResult();

            Wait waiting = new Wait();

            LienCompteCompteBancaire infosCompteCompteBancaire = new LienCompteCompteBancaire();
            infosCompteCompteBancaire.CompteId = CurrentItem.SaisieCompte.Compte.Id;
            infosCompteCompteBancaire.CompteBancaireId = CurrentItem.SaisieCompte.Compte.CompteInfosCompl.CompteBancaireId;
            infosCompteCompteBancaire.NumeroCompte = CurrentItem.SaisieCompte.Compte.CompteInfosBase.Compte;

            try
            {
                waiting.Start(WaitDialogMode.Jauge, WaitOptions.None, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.ImportOperationsBancaires", CultureInfo.CurrentUICulture));

                // Supprimer les motifs de rejets appliqués aux anciennes opérations qui pourraient etre réintégrées après liaison du compte / compte bancaire
                result.Merge(ServiceProviderHelper<IReleveBancaireTamponService>.Instance.SupprimerMotifRejetOperationsDansExosOuverts(DossierId, CurrentItem.SaisieCompte.Compte.CompteInfosCompl.CompteBancaire));
            }
            finally
            {
                // Stopping in finally closes the dialog even if the service call throws. The
                // result is only checked once the dialog is gone.
                waiting.Stop();
            }

            CheckBusinessResult(result);
        }

        /// <summary>
        /// Loads every bank account of the current company and picks the matching id in memory.
        /// Returns null when the query fails, when its value is null, or when no id matches.
        /// </summary>
        private CompteBancaire RecupererCptBancaire(Guid cptBancaireId)
        {
            CompteBancaireFiltreQuery filtreQuery = new CompteBancaireFiltreQuery();
            filtreQuery.TiersId = EntreeComptaUIContext.DefaultContext.IdEntreprise;

            BusinessResult<IEnumerable<CompteBancaire>> result = this.InstanceFor<CompteBancaireQueryDataProvider>().GetEntities(filtreQuery);

            CompteBancaire lstCompteBancaire = null;
            if (CheckBusinessResult(result) && result.Value != null)
            {
                lstCompteBancaire = result.Value.FirstOrDefault(cptBancaire => cptBancaire.Id.IsEqual(cptBancaireId));
            }

            return lstCompteBancaire;
        }

        /// <summary>
        /// Reloads one account into every exercise the cache currently holds. Example: with three
        /// exercises of which two are cached, ChargerCompteParId is called twice at cache-content
        /// level. Each success replaces that exercise's cached copy.
        /// </summary>
        private void MettreAJourCacheCompte(Guid compteId)
        {
            var resultExercice = InstanceFor<ExerciceDataProvider>().ChargerListeExercice(DossierId);
            if (CheckBusinessResult(resultExercice) && resultExercice.Value != null)
            {
                var resultListeExercice = this.CompteDataProvider.ObtenirListeExerciceIdEnCache(DossierId, resultExercice.Value);

                if (CheckBusinessResult(resultListeExercice) && !EnumerableHelper.IsNullOrEmpty(resultListeExercice.Value))
                {
                    // A failed load for one exercise is checked and skipped. The loop still goes
                    // on to the remaining exercises.
                    foreach (Exercice exercice in resultListeExercice.Value)
                    {
                        BusinessResult<Compte> resultCompte = ServiceProviderHelper<ICompteService>.Instance.ChargerCompteParId(
                            DossierId, exercice.Id, compteId, CompteRules.DonnerNiveauContenuCache());

                        if (CheckBusinessResult(resultCompte) && resultCompte.Value != null)
                        {
                            CheckBusinessResult(CompteDataProvider.MettreAJourCacheCompte(DossierId, exercice.Id, resultCompte.Value));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each call replaces by type, so the order of these five calls does not change the final
        /// content of the list.
        /// </summary>
        private static void DefinirEntitesExtraComptableDepuisUI(SaisieParametragePCCompteUI entiteUI)
        {
            CompleterListeEntitesExtraComptable(entiteUI.Quantite1, entiteUI.SaisieCompte.Compte.ListeDonneeExtraCompta);
            CompleterListeEntitesExtraComptable(entiteUI.Quantite2, entiteUI.SaisieCompte.Compte.ListeDonneeExtraCompta);
            CompleterListeEntitesExtraComptable(entiteUI.Date1, entiteUI.SaisieCompte.Compte.ListeDonneeExtraCompta);
            CompleterListeEntitesExtraComptable(entiteUI.Date2, entiteUI.SaisieCompte.Compte.ListeDonneeExtraCompta);
            CompleterListeEntitesExtraComptable(entiteUI.Numero, entiteUI.SaisieCompte.Compte.ListeDonneeExtraCompta);
        }

        /// <summary>
        /// Removes the first entry with the same type, then appends a deep copy, so an updated
        /// entry moves to the end of the list. Example: [Numero, Date1] updated with Numero gives
        /// [Date1, Numero']. If two entries share a type, only the first is removed.
        /// </summary>
        private static void CompleterListeEntitesExtraComptable(CompteDonneeExtraCompta donnee, List<CompteDonneeExtraCompta> donnees)
        {
            int index = donnees.FindIndex(e => e.TypeAutreDonneeCpt == donnee.TypeAutreDonneeCpt);
            if (index >= 0)
            {
                donnees.RemoveAt(index);
            }
            donnees.Add(donnee.DeepCopy());
        }

        /// <summary>
        /// Si on essaye de modifier le type d'un compte de centralisateur à autre chose
        /// On vérifie si le compte a des auxilliaires
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs{CompteInfosBase, CompteInfosBaseView, TypeCompte}"/> instance containing the event data.</param>
        private void TypeCompteProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteInfosBase, CompteInfosBaseView, TypeCompte> e)
        {
            // Si le type de compte n'est plus centralisateur
            // On vérifie le fait que le compte est un centralisateur a des comptes auxiliaires
            if (e.CurrentValue == TypeCompte.Centralisateur && e.ProposedValue != TypeCompte.Centralisateur)
            {
                // Runs only when leaving Centralisateur. The query uses the module's CompteId. If
                // the service fails, its own errors are what CheckBusinessResult receives.
                BusinessResult<bool> result = FournisseurDonneesComptes.CompteCentralisateurAComptesAuxiliaires(DossierId, CompteId);
                if (result.IsSuccess && result.Value)
                {
                    // An error is added only when the service succeeded and reports auxiliary
                    // accounts.
                    result.AddError(() => CurrentItem.SaisieCompte.Compte.CompteInfosBase.TypeCompte, BusinessErrorKindsCompta.CptGeneral.ErreurControleCompte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.CptCentralisateurACptAuxi");
                }
                CheckBusinessResult(result);
            }
        }

        /// <summary>
        /// On vide le compte centralisateur id si le numero passe de centralisateur à autre chose
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs{CompteInfosBase, CompteInfosBaseView, TypeCompte}"/> instance containing the event data.</param>
        private void TypeCompteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteInfosBase, CompteInfosBaseView, TypeCompte> e)
        {
            // When CurrentValue is Centralisateur, the module edit is opened before
            // CompteCentralisateurId is cleared on the current item.
            if (e.CurrentValue == TypeCompte.Centralisateur)
            {
                BeginEdit();
                CurrentItem.SaisieCompte.Compte.CompteInfosCompl.CompteCentralisateurId = null;
            }
            // On complète les comptes non unitaires avec des 0
            if (CurrentItem.IsAdding && e.CurrentValue != TypeCompte.Unitaire)
            {
                // Only new accounts whose type is not Unitaire are passed through
                // MettreAJourLongueurCompte, with '0' as the fill character and the dossier's
                // account number size.
                var comptePadding = CompteRules.MettreAJourLongueurCompte(e.EntityView.Compte, '0', InstanceFor<ContextDossierCourant>().TailleNumeroCompte);
                if (e.EntityView.IsEditing)
                {
                    e.EntityView.BeginEdit();
                }

                e.EntityView.Compte = comptePadding;
            }
        }
    }
}
