/*
 * Handles signing off (visa) of the consulted account and manual lettering and unlettering of its
 * movements in the GL consultation. ViserCompte prepares a visa from _listeVsolriTixte with
 * ValoriserCptPerioVisa. It checks the displayed balance against the balance computed by the
 * streaming service with ValiderSoldeCompte, saves the visa through the revision service, then
 * updates the in-memory list and the footer display. Footer icons are loaded by
 * InitialiserIconeVisa and chosen according to DistinguerCptDevise, which InitialiserPrefRevision
 * reads from the revision preference of the dossier. Lettrer and Delettrer collect the chosen
 * movements, check them, build a LettrageManuel and save it, restoring the grid's current row in
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Classe principale de la consultation GL.
    /// </summary>
    public partial class ConsultationGLModule : ConsultationGLModuleBase, IConsultationMvtUIIntegration
    {
        /// <summary>
        /// Action lors du clic sur le boutton viser le compte
        /// </summary>
        private void ViserCompte()
        {
            // The visa is prepared before the balance check, so this preparation runs even when
            // the save is then refused because the balances differ.
            CptPerioVisa CptVisa = ValoriserCptPerioVisa();
            // A mismatch between the displayed balance and the service balance blocks the save and
            // raises BalanceCompteARafraichir instead.
            if (ValiderSoldeCompte()) 
            {
                BusinessResult res = ServiceProviderHelper<IRevisionService>.Instance.EnregistrerCptPerioVisa(CptVisa);
                if (CheckBusinessResult(res))
                {
                    // The confirmation message is queued and then sent only after the service
                    // result has passed CheckBusinessResult.
                    NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ConfirmationSaisie);
                    NotificationManager.EnvoyerMessages();
                    // The first entry of the same visa type is replaced by the saved visa; if
                    // there is none, the saved visa is appended, so the list keeps the latest visa
                    // for this type.
                    if(_listeVsolriTixte.Find(p => p.TypeVisa.Equals(CptVisa.TypeVisa))!=null)
                    {
                        this._listeVsolriTixte.Replace(_listeVsolriTixte.Find(p => p.TypeVisa.Equals(CptVisa.TypeVisa)), CptVisa);
                    }
                    else
                    {
                        _listeVsolriTixte.Add(CptVisa);
                    }
                    // The visa display properties are recomputed from the whole updated list, not
                    // only from the saved visa.
                    ValoriserPropVisa(_listeVsolriTixte);
                }
            }
            else
            {
                // Reached only when ValiderSoldeCompte returned false.
                CheckBusinessError<ConsultationGLModule>(() => this, BusinessErrorKindsCompta.Balance.BalanceCompteARafraichir, BusinessErrorResCompta.Balance.BalanceCompteARafraichir);
            }
        }

        /// <summary>
        /// Donne le solde affiché, somme des mouvements du compte sur la période consultée
        /// </summary>
        private decimal? DonnerSoldeAffiche()
        {
            // Starts at zero rather than null, so an empty or fully filtered movement list gives a
            // balance of 0 and never null.
            decimal? soldeAffiche = new decimal(0);

            foreach (LigneConsultationMvtUIView ligne in CurrentItem.ListeMvt)
            {
                // Only Normale and RUAN entries count; every other entry class is left out of the
                // displayed balance.
                if (ligne.ClasseEcriture == ClasseEcriture.Normale || ligne.ClasseEcriture == ClasseEcriture.RUAN)
                {
                    // Both bounds are inclusive and compared on the date part only. Date.Value is
                    // read directly, so these lines are expected to carry a date.
                    if (ligne.Date.Value.IsGreaterThanOrEqualTo(DateDebutConsultation, DateComparisonType.DateOnly))
                    {
                        if (ligne.Date.Value.IsLessThanOrEqualTo(DateFinConsultation, DateComparisonType.DateOnly))
                        {
                            // Missing amounts count as zero. Example: debit 100 and credit 30 give
                            // +70, and a line with no debit and a credit of 50 gives -50, for a
                            // total of 20.
                            soldeAffiche = soldeAffiche + (ligne.MontantDebit.GetValueOrDefault(0) - ligne.MontantCredit.GetValueOrDefault(0));
                        }
                    }
                }
            }

            return soldeAffiche;
        }
        /// <summary>
        /// Valorise l'image à afficher sur l'affichage pied de la préférence
        /// </summary>
        private ImageSource ValoriserIconeVisa(EtatVisa etatVisa)
        {
            // A Devise state gets its own icon only when the preference DistinguerCptDevise is on;
            // otherwise it shows the same icon as a non-signed account.
            if(etatVisa.Equals(EtatVisa.Vise))
            {
                return _iconeVisaVise;
            }
            else if (etatVisa.Equals(EtatVisa.Devise) && DistinguerCptDevise)
            {
                return _iconeVisaDeviseAvecPref;
            }
            else
            {
                return _iconeVisaNonVise;
            }
        }
        /// <summary>
        /// Valorise l'image à afficher sur l'affichage pied de la supervision
        /// </summary>
        private ImageSource ValoriserIconeSupervisa(EtatVisa etatVisa)
        {
            // Supervision has only two looks: signed, or the shared non-signed icon for every
            // other state.
            if (etatVisa.Equals(EtatVisa.Vise))
            {
                return _iconeSupervisaVise;
            }
            else
            {
                return _iconeVisaNonVise;
            }
        }
        /// <summary>
        /// Valorise les images à afficher sur l'affichage pied
        /// </summary>
        private void InitialiserIconeVisa()
        {
            // Must run before the ValoriserIcone methods, which return these fields. A resource
            // that is not an ImageSource leaves the field null because of the "as" cast.
            this._iconeVisaVise = Lanlavik.Progiciel.Windows.Application.Current.Resources["IconeViserCompte"] as ImageSource;
            this._iconeVisaDeviseAvecPref = Lanlavik.Progiciel.Windows.Application.Current.Resources["IconeDeviser"] as ImageSource;
            this._iconeSupervisaVise = Lanlavik.Progiciel.Windows.Application.Current.Resources["IconeSuperviserCompte"] as ImageSource;
            this._iconeVisaNonVise = Lanlavik.Progiciel.Windows.Application.Current.Resources["IconeVisaNonVisé"] as ImageSource;
        }

        /// <summary>
        /// Initialise la préférence de revision
        /// </summary>
        private void InitialiserPrefRevision()
        {
            // The étalon ids returned through out are not used here; only the dossier itself is
            // needed to load the preference.
            BusinessResult<Dossier> dossierEtalonBR = ObtenirLienDossierEtalon(out Guid? idEtalon, out Guid? idStandard);
            // If the dossier cannot be loaded, DistinguerCptDevise keeps whatever value it already
            // had.
            if (CheckBusinessResult(dossierEtalonBR) && dossierEtalonBR.Value != null)
            {
                BusinessResult<CO_PrefRevision> PrefRevisionBR = ServiceProviderHelper<IPrefRevisionService>.Instance.ChargerSynthesePreferenceValeur(dossierEtalonBR.Value.Id);
                // Merging lets the following CheckBusinessResult report dossier and preference
                // errors together.
                dossierEtalonBR.Merge(PrefRevisionBR);
                if (CheckBusinessResult(dossierEtalonBR) && PrefRevisionBR.Value != null)
                {
                    // Only an explicit preference value is used; a failed load, a null preference
                    // or an unset value all fall through to false.
                    if (PrefRevisionBR.Value.DistinguerCptDevise.HasValue)
                    {
                        DistinguerCptDevise = PrefRevisionBR.Value.DistinguerCptDevise.Value;
                        return;
                    }
                }
                DistinguerCptDevise = false;
            }
        }

        /// <summary>
        /// Récupère les idEtalon et idStandard en fonction du dossierId de la consultation
        /// </summary>
        /// <remarks>Si le dossier possède un étalon non standard d'informations spécifiques : Valoriser idEtalon avec l'id de ce dossier étalon</remarks>
        /// <remarks>Si le dossier possède un étalon standard d'informations spécifiques : Valoriser idStandard avec l'id de ce dossier étalon</remarks>
        /// <returns>Le dossier de la consultation en cours</returns>
        private BusinessResult<Dossier> ObtenirLienDossierEtalon(out Guid? idEtalon, out Guid? idStandard)
        {
            // The out values start as Guid.Empty rather than null, so callers get Empty when the
            // dossier fails to load or no link is found.
            var DossierBR = DossierDataProvider.ChargerDossierCourant(this.DossierId);
            idEtalon = new Guid?(Guid.Empty);
            idStandard = new Guid?(Guid.Empty);
            if (CheckBusinessResult(DossierBR) && DossierBR.Value != null)
            {
               Dossier _Dossier = DossierBR.Value;
                //Récupérer l'id étalon
                LienDossierEtalon _LienDossierEtalonInfoSpecifique = DossierEtalonRules.DonnerPremierLienDossierEtalonNonStandardValide(_Dossier.ListeLienDossierEtalon, new RoleEtalon?(RoleEtalon.InformationsSpecifiques));
                // Both lookups use the InformationsSpecifiques role; one looks among non-standard
                // links and the other among standard links.
                LienDossierEtalon _LienDossierEtalonStandard = DossierEtalonRules.DonnerPremierLienDossierEtalonStandardValide(_Dossier.ListeLienDossierEtalon, new RoleEtalon?(RoleEtalon.InformationsSpecifiques));

                if (_LienDossierEtalonInfoSpecifique != null)
                {
                    idEtalon = _LienDossierEtalonInfoSpecifique.DossierEtalonId;
                }
                if (_LienDossierEtalonStandard != null)
                {
                    idStandard = _LienDossierEtalonStandard.DossierEtalonId;
                }

                // Si l'étalon trouvé est l'étalon standard, on ne garde pas l'id de l'étalon (idEtalon)
                if (GuidHelper.IsEqual(idStandard, idEtalon))
                {
                    // When both lookups resolve to the same dossier, idEtalon is reset to null
                    // (not Empty) and only idStandard is kept.
                    idEtalon = new Guid?();
                }
            }

            // The raw dossier result is returned so the caller can check the load and read the
            // dossier.
            return DossierBR;
        }

        /// <summary>
        /// valorise le visa CptPerioVisa du compte à enregistrer
        /// </summary>
        /// <returns>Objet CptPerioVisa valorisé</returns>
        private CptPerioVisa ValoriserCptPerioVisa()
        {
            // Stays null when the filtering rule fails or returns no list; in that case nothing is
            // created.
            CptPerioVisa visa = null;
            // The first visa kept by the filter, which depends on EstPrestataire, is the one
            // toggled; when the filter leaves an empty list, a new visa is created.
            var result = RevisionsRules.FiltrerListeVisaSelonTypeVisaAModifier(_listeVsolriTixte, EstPrestataire);
            if (result.IsSuccess && result.Value != null)
            {
                if (result.Value.HasElement())
                {
                    visa = result.Value[0];
                }
                if (visa == null)
                {
                    visa = CreerCptVisa();
                }
                else
                {
                    // The visa is toggled. NonVise or Devise becomes Vise, stamped with the
                    // current time and user, marked manual, and its removal data is cleared. An
                    // existing Vise gets its removal data filled in for the current user. Any
                    // other state is returned unchanged.
                    switch (visa.EtatVisa)
                    {
                        case EtatVisa.NonVise:
                        case EtatVisa.Devise:
                            visa.EtatVisa = EtatVisa.Vise;
                            visa.DtPoseVisa = DateTime.Now;
                            visa.UtilisateurPoseVisa = UIContextBase<EntreeComptaUIContext>.GetContext(this).CodeCollaborateur;
                            visa.OrigineVisa = OrigineVisa.Manuel;
                            visa = RevisionsRules.EffacerInfoRetraitVisa(visa).Value;
                            break;
                        case EtatVisa.Vise:
                            visa.OrigineVisa = OrigineVisa.Manuel;
                            visa = RevisionsRules.ValoriserInfoRetraitVisa(visa, UIContextBase<EntreeComptaUIContext>.GetContext(this).CodeCollaborateur).Value;
                            break;
                    }
                }
            }
            return visa;
        }
        private bool ValiderSoldeCompte()
        {
            // Defaults to valid: a null service result, a failed result or a missing SoldeP all
            // let the visa be saved.
            Boolean soldeValide = true;
            decimal? solde = DonnerSoldeAffiche();
            // The filter is rebuilt from the last applied filter and the working periods, and the
            // flag asks the service to compute the comparison balance.
            FiltresConsultationResultatGL Filtre = DonnerFiltreResultatConsultation(DernierFiltreApplique, Filtres.ListePeriodeTravail);
            Filtre.EstCalculComparaisonSolde = true;
            ConsultationMvtGLResultat conMvtGLResultat = ServiceProviderHelper<IConsultationMvtStreamingService>.Instance.ChargerConsultationResultatGL(Filtre);
            if (conMvtGLResultat != null && CheckBusinessResult(conMvtGLResultat.Br) && conMvtGLResultat.SoldeP!=null)
            {
                 // Compared as nullable decimals, so 20.00 equals 20. Example: displayed 20 and
                 // fiscal balance 25 make the account invalid.
                 if(!solde.Equals(conMvtGLResultat.SoldeP.SoldeFiscal))
                 {
                     soldeValide = false;
                 }
            }
            return soldeValide;
        }
        /// <summary>
        /// Donne l'interval de date du compte consulté
        /// </summary>
        /// <returns>Retourne l'interval entre les deux dates existantes de consultation ou Dates globales de filtre</returns>
        private IntervalDate DonnerIntervalleDateConsultationGL()
        {
            // Both dates come from the same source: the last applied filter when one exists,
            // otherwise the current filter values.
            IntervalDate interval = new IntervalDate();
            if (DernierFiltreApplique !=null)
            {
                interval.DateDebut = DernierFiltreApplique.DateDebut.Value;
                interval.DateFin = DernierFiltreApplique.DateFin.Value;
            }
            else
            {
                interval.DateDebut = Filtres.DateDebut.Value;
                interval.DateFin = Filtres.DateFin.Value;
            }

            return interval;
        }
        private void DefinirVisibiliteRubansContextuels()
        {
            // Lettering and pointage ribbons are the only contextual ribbons handled here.
            DefinirVisibilteRubansContextuelsLettrageEtPointage();
        }
        private void DefinirVisibilteRubansContextuelsLettrageEtPointage()
        {
            // si le compte est vide ou si la consultation vient d'une application externe
            if (Lanlavik.GuidHelper.IsNullOrEmpty(this.CompteId) || this.ParametrageVisuel.EstDepuisApplicationExterne == true)
            {
                // With no account or an external origin, both ribbons are hidden and no account is
                // loaded.
                this.VisibiliteRubanLettrage = System.Windows.Visibility.Collapsed;
                this.VisibiliteRubanPointage = System.Windows.Visibility.Collapsed;

                return;
            }
            // The account is loaded for the consulted exercise; IdentifiantExerciceP must have a
            // value at this point.
            BusinessResult<Compte> compte = CompteDataProvider.ChargerCompteParId(this.DossierId, this.IdentifiantExerciceP.Value, this.CompteId);

            // A failed load or a null account makes the account non-lettrable, which hides the
            // lettering ribbon.
            this.CompteLettrable = this.CheckBusinessResult(compte) && (compte.Value != null) && compte.Value.CompteInfosExerciceCompl.EstLettrable;

            System.Windows.Visibility visibiliteLettrage = (this.CompteLettrable) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

            if (visibiliteLettrage != this.VisibiliteRubanLettrage)
            {
                this.VisibiliteRubanLettrage = visibiliteLettrage;
            }

            //Pointage
            if (PointagesRules.DeterminerPointageAutorise(Compte))
            {
                // Pointage visibility is decided from the Compte property, not from the account
                // just loaded above.
                this.VisibiliteRubanPointage = System.Windows.Visibility.Visible;
            }
            else
            {
                this.VisibiliteRubanPointage = System.Windows.Visibility.Collapsed;
            }
        }

        #region Les méthodes pour lettrage

        /// <summary>
        /// Effectue le lettrage des mouvements selectionnés
        /// </summary>
        private void Lettrer(TypeEcartLettrage? typeEcart, bool? estLettragePartiel)
        {
            // Nothing is lettered unless the selection check succeeds and pending edits are saved
            // first. When SauvegardeSiModification returns false, only the selection result is
            // reported at the end.
            BusinessResult br = LettrageSiColonneLSelectionnee();
            if (br.IsSuccess && this.SauvegardeSiModification())
            {
                BusinessResult<bool> controleLettrageResult;
                // The ids ticked in the lettering manager are turned into grid views once and
                // shared by the control and the lettering.
                List<LigneConsultationMvtUIView> listeMvtViewToLettrer = this.DonnerListeMvtView(this.LettrageManuelUIManager.ListeMvtsSelectionnes);
                controleLettrageResult = ControlerLettragePossible(typeEcart, estLettragePartiel, listeMvtViewToLettrer);

                br.Merge(controleLettrageResult);

                // Computed before lettering, while the manager's selection still holds the ticked
                // lines. EffectuerLettrage clears that selection on success, so a later search
                // would no longer skip them.
                LigneConsultationMvtUIView newCurrent = ObtenirMouvementSuivantNonLettreApresLettrage();

                // Lettering needs both a successful result and an explicit true from the control.
                if (br.IsSuccess && controleLettrageResult.Value)
                {
                    try
                    {
                        br.Merge(this.EffectuerLettrage(typeEcart, estLettragePartiel, listeMvtViewToLettrer));
                    }
                    finally
                    {
                        // The finally block repositions the grid and moves the focus even if
                        // lettering throws.
                        if (newCurrent != null)
                        {
                            this.ListeLigneConsultation.MoveCurrentTo(newCurrent);
                        }
                        else
                        {
                            // With no later unlettered line, the grid moves to its last row.
                            this.ListeLigneConsultation.MoveCurrentToLast();
                        }

                        this.DemanderVisuelMettreFocusSurCelluleIndicateurLettrage();
                        this.DemanderVisuelMettreFocusSurGrilleMouvements();
                    }
                }
            }

            // All merged errors, from selection, control and lettering, are reported once here.
            this.CheckBusinessResult(br);
        }

        /// <summary>
        /// Effectue le lettrage
        /// </summary>
        private BusinessResult EffectuerLettrage(TypeEcartLettrage? typeEcart, bool? estLettragePartiel, List<LigneConsultationMvtUIView> listeMvtView)
        {
            BusinessResult br = new BusinessResult();
            LettrageManuel objetlettrageManuel = new LettrageManuel
            {
                ListeEcritureEcart = new List<Ecriture>()
            };

            // Movements already lettered are first set up for unlettering; the returned ids are
            // passed on when saving.
            BusinessResult<List<Guid>> br2 = this.ConstruireDelettrageDejaLettre(objetlettrageManuel, listeMvtView);
            br.Merge(br2);

            if (br.IsSuccess)
            {
                // A gap entry is only attempted when a gap type was requested.
                if (typeEcart.HasValue)
                {
                    BusinessResult br3 = this.SaisirEcartLettrage(objetlettrageManuel, typeEcart.Value, listeMvtView, estLettragePartiel);
                    br.Merge(br3);
                }
            }

            if (br.IsSuccess)
            {
                // With a gap type, saving goes ahead only if at least one gap entry was produced;
                // otherwise the method returns success without saving anything.
                if (!typeEcart.HasValue || !objetlettrageManuel.ListeEcritureEcart.IsNullOrEmpty())
                {
                    // ConstruireLettrage can decline, in which case nothing is saved and the
                    // selection stays.
                    if (this.ConstruireLettrage(objetlettrageManuel, estLettragePartiel))
                    {
                        BusinessResult br4 = this.EnregistrerLettrageManuel(objetlettrageManuel, br2.Value);
                        br.Merge(br4);

                        if (br.IsSuccess)
                        {
                            // The selection is cleared only after a successful save.
                            this.DeselectionnerLettrage();
                        }
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Obtient le première ligne non encore lettrée dans les mouvement triés suivant la ligne en cours
        /// </summary>
        /// <returns>La première ligne non encore lettrée suivant la ligne en cours</returns>
        private LigneConsultationMvtUIView ObtenirMouvementSuivantNonLettreApresLettrage()
        {
            // Returns null when no later row qualifies.
            LigneConsultationMvtUIView returnedValue = null;

            List<LigneConsultationMvtUIView> listeMvtView = this.DonnerListeMvtView(this.LettrageManuelUIManager.ListeMvtsSelectionnes);

            // Scans from the row after the current one to the end of the filtered rows. Example:
            // current position 3, row 4 lettered, row 5 ticked and row 6 free gives row 6.
            for (int i = this.ListeLigneConsultation.CurrentPosition + 1; i < this.ListeLigneConsultation.FilteredCount; i++)
            {
                LigneConsultationMvtUIView view = this.ListeLigneConsultation.GetItemView(i);
                if (view != null)
                {
                    // Lines already lettered and lines ticked for this lettering are both skipped.
                    if (!MouvementRules.VerifierLettrageMouvement(view.LettrageId) && !listeMvtView.Contains(view))
                    {
                        returnedValue = view;
                        break;
                    }
                }
            }

            return returnedValue;
        }
        private bool LettrerMultiSelection(bool EstLettragePartiel)
        {
            // Returns true without doing anything when at most one grid row is selected.
            bool toReturn = true;
            
            bool lettree = false;
            //Code du MultiLettrage
            if (this.ListeLigneConsultation.SelectedItems.Count > 1)
            {
                // Existing ticks in the lettering manager count as an anomaly, just like a
                // selected row that is already lettered.
                if (this.LettrageManuelUIManager.ListeMvtsSelectionnes.HasElement() == false)
                {
                    List < Guid > listIdselect = new List<Guid>();
                    foreach (LigneConsultationMvtUIView ligne in this.ListeLigneConsultation.SelectedItems)
                    {
                        // Stops at the first lettered row; the ids collected so far are dropped,
                        // because nothing is ticked.
                        if (ligne.LettrageId.HasValue)
                        {
                            lettree = true;
                            break;
                        }

                        listIdselect.Add(ligne.Id);
                    }

                    if (!lettree)
                    {
                        if (EstLettragePartiel)
                        {
                            // The partial flag is only ever set to true here, never reset.
                            this.LettrageManuelUIManager.EstCodeLettragePartiel = true;
                        }

                        // The selected rows are ticked with an empty lettering code.
                        this.CocherLigneLettrage(listIdselect, "", false);
                    }
                }
                else
                {
                    lettree = true;
                }

                if (lettree)
                {
                    // Shows the anomaly message and returns false so the caller can stop.
                    DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.AnomalieSelectionMouvements", MessageBoxButton.OK);
                    toReturn = false;
                }
            }
            return toReturn;
        }
        /// <summary>
        /// Effectue le delettrage des mouvements selectionnés
        /// </summary>
        private void Delettrer()
        {
            // The current row is remembered and restored in the finally block, whatever happens
            // during unlettering.
            LigneConsultationMvtUIView currentCons = this.ListeLigneConsultation.CurrentItem;
            try
            {
                BusinessResult<List<Guid>> br = new BusinessResult<List<Guid>>();

                LettrageManuel objetLettrage = new LettrageManuel();
                if (objetLettrage.ListeDelettrageMvtId == null)
                {
                    objetLettrage.ListeDelettrageMvtId = new List<Guid>();
                }

                Guid? idMvtCandidatLettrageSelectionne = null;
                // Ids ticked in the lettering manager take priority over the grid selection.
                if (this.LettrageManuelUIManager.ListeMvtsSelectionnes.HasElement())
                {
                    br.Merge(this.VerifierDelettrageUtilisateur(this.LettrageManuelUIManager.ListeMvtsSelectionnes));

                    if (br.IsSuccess)
                    {
                        // The first ticked id is kept to show its lettering code in the
                        // confirmation.
                        idMvtCandidatLettrageSelectionne = this.LettrageManuelUIManager.ListeMvtsSelectionnes[0];
                        BusinessResult<List<Guid>> br2 = this.ConstruireMvtDelettrage(this.LettrageManuelUIManager.ListeMvtsSelectionnes, objetLettrage);
                        br.Merge(br2);
                        // The value of the construction result is copied over; Merge here only
                        // carries the errors.
                        br.Value = br2.Value;
                    }
                }
                else if (this.ListeLigneConsultation.SelectedItems.HasElement())
                {
                    //memorise l'id du mouvement pour rafraichir la liste
                    idMvtCandidatLettrageSelectionne = this.ListeLigneConsultation.SelectedItems.First().Id;

                    // Each selected grid row is checked in turn, and the loop stops at the first
                    // row that fails.
                    List<Guid> listIdDelettrage = new List<Guid>();

                    foreach (LigneConsultationMvtUIView ligneMvtUI in this.ListeLigneConsultation.SelectedItems)
                    {
                        br.Merge(this.VerifierLigneMvtCandidatLettrage(ligneMvtUI));
                        if (!br.IsSuccess)
                        {
                            break;
                        }
                        listIdDelettrage.Add(ligneMvtUI.Id);
                    }

                    // Rows checked before a failure are still added, but the failed result
                    // prevents any save further down.
                    objetLettrage.ListeDelettrageMvtId.AddRange(listIdDelettrage);

                    br.Merge(this.VerifierDelettrageUtilisateur(listIdDelettrage));
                    if (br.IsSuccess)
                    {
                        BusinessResult<List<Guid>> br2 = this.ConstruireMvtDelettrage(listIdDelettrage, objetLettrage);
                        br.Merge(br2);
                        br.Value = br2.Value;
                    }
                }
                else
                {
                    // Nothing is selected: the empty list skips both the confirmation and the
                    // save.
                    br.Value = new List<Guid>();
                }

                //plus de code lettrage donc on demande confirmation à l'utilisateur
                if (br.IsSuccess && !GuidHelper.IsNullOrEmpty(idMvtCandidatLettrageSelectionne) && br.Value.HasElement())
                {
                    // Confirmation is asked only when there are movements to unletter. The message
                    // shows the lettering code of the remembered movement.
                    LigneConsultationMvtUIView ligneMouvementView =
                    this.CurrentItem.ListeMvt.GetViewFromEntityKey(
                    ConsultationMvtUIRules.CreerLigneConsultationMvtUIEntityKey(idMvtCandidatLettrageSelectionne.Value))
                    as LigneConsultationMvtUIView;

                    MessageBoxResult delettrageConfirmation = DialogBox.Confirm(string.Format(System.Globalization.CultureInfo.CurrentUICulture, ConsultationGLUIRules.ObtenirResource("DelettrageConfirmationFmt"), ligneMouvementView.CodeLettrage));
                    // A refusal empties both lists, so the save below is skipped.
                    if (delettrageConfirmation != MessageBoxResult.OK)
                    {
                        br.Value.Clear();
                        objetLettrage.ListeDelettrageMvtId.Clear();
                    }
                }

                // Saving happens only when the removal list on the LettrageManuel is not empty.
                if (br.IsSuccess && objetLettrage.ListeDelettrageMvtId.HasElement())
                {
                    //Prise en compte de la notion d'action utilisateur
                    objetLettrage.EstActionUtilisateurDelettrage = true;

                    // The flag is set before saving so the save is treated as a user action.
                    BusinessResult br2 = this.EnregistrerLettrageManuel(objetLettrage, br.Value);
                    br.Merge(br2);

                    //si le lettrage/delettrage s'est déroulé sans problèmes on déselectionne
                    if (br.IsSuccess)
                    {
                        this.DeselectionnerLettrage();
                    }
                }

                // Errors are reported whether or not a save took place.
                this.CheckBusinessResult(br);

            }
            finally
            {
                // Runs even on exceptions, putting the grid back on the row that was current on
                // entry.
                this.ListeLigneConsultation.MoveCurrentTo(currentCons);
            }
        }

        /// <summary>
        /// Vérifie que la lettrage peut être annulé par l'utilisateur
        /// </summary>
        /// <param name="listeMouvementSelectionne">Liste des mouvements sur lesquels le delettrage est demandé</param>
        private BusinessResult VerifierDelettrageUtilisateur(List<Guid> listeMouvementSelectionne)
        {
            // An empty list, or views that resolve to null, yield success.
            BusinessResult br = new BusinessResult();

            IEnumerable<LigneConsultationMvtUIView> listeMvtView = this.DonnerListeMvtView(listeMouvementSelectionne);

            foreach (var mvtView in listeMvtView)
            {
                // A movement fails when it has a lettering code but no LettrageId. The first such
                // movement adds the error and stops the scan.
                if (mvtView != null && GuidHelper.IsNullOrEmpty(mvtView.LettrageId) && !string.IsNullOrEmpty(mvtView.CodeLettrage))
                {
                    br.AddError(BusinessErrorKindsCompta.ConsultationMvt.LettrageImpossible,
                        ConsultationGLUIRules.ObtenirResource("DelettrageImpossibleAucuneSelection"));

                    break;
                }
            }
            return br;
        }

        #endregion

    }
}
