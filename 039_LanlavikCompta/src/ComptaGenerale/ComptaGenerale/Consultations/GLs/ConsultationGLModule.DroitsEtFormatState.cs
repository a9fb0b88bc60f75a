/*
 * Drives the general-ledger consultation screen. It exposes column and document-association rights
 * as values that are recomputed when the properties they depend on change. When a context arrives
 * from elsewhere, it asks the user whether to save the current pointage before switching account.
 * It writes the GL-specific filter choices into a view dictionary and reads them back with
 * defaults. For layouts, it moves a legacy comment layout under the GL footer layout and writes
 * that back to the stored view. It records how the four currency columns were shown, forces hidden
 * columns visible outside a standard (étalon) dossier, and restores the recorded visibility of the
 * currency columns before the layout is saved.
 */
#region Using Directives

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using Application = Lanlavik.Progiciel.Windows.Application;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIRules;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Rights;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Common.Tools;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.ServiceModel;
using System.Linq;
using Lanlavik.Data.FormatState;

#endregion Using Directives


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Module de la vue user control ECRAN CONSULTATION GL
    /// </summary>
    public partial class ConsultationGLModule : ConsultationGLModuleBase, IConsultationMvtUIIntegration
    {
        #region Properties

        #region Droits

        #region Droit sur la colonne Lettrage
        public override RightType DroitColonneCodeLettrage
        {
            // Read through the dependency property so that bindings and DependOn-based
            // recomputation see changes; the same pattern is used by each right below.
            get { return GetValue<RightType>(DroitColonneCodeLettrageProperty); }
            set { SetValue(DroitColonneCodeLettrageProperty, value); }
        }
        #endregion

        #region Droit colonne Indicateur Pointage
        public override RightType DroitColonneIndicateurPointage
        {
            get { return GetValue<RightType>(DroitColonneIndicateurPointageProperty); }
            set { SetValue(DroitColonneIndicateurPointageProperty, value); }
        }
        #endregion

        #region Droit colonne Date Pointage
        public override RightType DroitColonneDatePointage
        {
            get { return GetValue<RightType>(DroitColonneDatePointageProperty); }
            set { SetValue(DroitColonneDatePointageProperty, value); }
        }
        #endregion
        #region Droit colonne Indicateur Lettrage
        public override RightType DroitColonneIndicateurLettrage
        {
            get { return GetValue<RightType>(DroitColonneIndicateurLettrageProperty); }
            set { SetValue(DroitColonneIndicateurLettrageProperty, value); }
        }
        #endregion

        #region Document

        /// <summary>
        /// Sets IconeDocAssocie from the account's document flag. The "IconeAssociation" resource
        /// is looked up once and kept in _iconeDocAssocieSav; if that lookup yields nothing or a
        /// non-ImageSource, the cache stays null and the lookup is repeated on the next call.
        /// </summary>
        private void AfficherIconeDocumentCptExoAssocie(bool possedeDocument)
        {
            if (_iconeDocAssocieSav == null)
            {
                _iconeDocAssocieSav = Application.Current.Resources["IconeAssociation"] as ImageSource;
            }

            //On est dans le cas EF-AH, donc il ne faut pas avoir l'icone sinon, on pense pouvoir accéder au doc autrement que la modal
            if (ApplicationHelper.EstModeFAH && ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.AccesseurISAstral)
            {
                // In FAH mode with the ISAstral accessor the icon is always hidden, whatever
                // possedeDocument says, matching DroitAssociationDoc returning None in the same
                // mode.
                IconeDocAssocie = null;
            }
            else
            {
                IconeDocAssocie = possedeDocument ? _iconeDocAssocieSav : null;
            }
        }

        /// <summary>
        /// Recomputed when CompteId changes. The first matching case wins: FAH with the ISAstral
        /// accessor gives None, an empty account id gives ReadOnly, and any other case gives
        /// Update.
        /// </summary>
        [DependOn(nameof(CompteId))]
        public RightType DroitAssociationDoc
        {
            get
            {
                //On est dans le cas EF-AH, donc il ne faut pas avoir le bouton association document sinon, on pense pouvoir accéder au doc autrement que la modal
                if (ApplicationHelper.EstModeFAH && ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.AccesseurISAstral)
                {
                    return (RightType.None);
                }
                else if (GuidHelper.IsNullOrEmpty(CompteId))//cas ou on fait un join entre le compte et le cpt_exercice
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        #endregion Document

        #endregion Droits

        #endregion Properties

        #region Méthodes privées

        /// <summary>
        /// Builds a new Rapprochement for the current view. EstRapprochementTVA is set only when
        /// the TVA check succeeds; on failure it keeps the default of a new instance.
        /// </summary>
        private Rapprochement DonnerRapprochementVidePourViewEnCours()
        {
            Rapprochement rapprochement = new Rapprochement();
            BusinessResult<bool> estCompteTVA = EstCompteTVA();
            if (CheckBusinessResult(estCompteTVA))
            {
                rapprochement.EstRapprochementTVA = estCompteTVA.Value;
            }

            return rapprochement;
        }

        /// <summary>
        /// Tells whether the current account lies in the interval of accounts allowed for TVA code
        /// parameters. With no account, it returns a new result whose Value is the bool default,
        /// false.
        /// </summary>
        private BusinessResult<bool> EstCompteTVA()
        {
            BusinessResult<bool> estCompteTVA = new BusinessResult<bool>();
            if (Compte != null)
            {
                BusinessResult<IntervalleCompte> intervalle = ChargerIntervalle(DossierId, IntervalleRules.CodeInterv_23_CptesAutorisesParamCodesTVA);
                // Merging copies the interval load's messages into this result, so a failed load
                // is seen by the caller's CheckBusinessResult.
                estCompteTVA.Merge(intervalle);
                estCompteTVA.Value = IntervalleRules.EstDansIntervalle(Compte, intervalle.Value);
            }

            return estCompteTVA;
        }



        #endregion Méthodes privées

        #region IMvtModule methods

        protected override void FaireApresInitialiserContexte()
        {
            // The base initialisation runs first so that Filtres exists before the help video
            // descriptor is attached to it.
            base.FaireApresInitialiserContexte();

            Filtres.VideoManager = new Video()
            {
                NomFichier = "VAF_TORTALIA_COMPTAGENE_CONSULT_GL_01.htm",
                InfoBulle = ConsultationGLUIRules.ObtenirResource("InfoBulleVideo")
            };
        }

        #region EstAppelDepuisExterieur
        /// <summary>
        /// Indique si le module écoute l'appel depuis l'extérieur (cad le nouveau contexte envoyé de l'extérieur).
        /// </summary>
        public bool EstAppelDepuisExterieur
        {
            // Set to true in InitialiserContexteValorise before the base applies an external
            // context, on both the No and Yes answers.
            get { return _estAppelDepuisExterieur; }
            set { _estAppelDepuisExterieur = value; }
        }
        #endregion EstAppelDepuisExterieur

        /// <summary>
        /// Applies a context sent from outside. When an account is already shown, the account
        /// requested by number is compared with it. If it differs, or the parameter carries an
        /// empty account, the user is asked about the pending pointage before switching. If the
        /// same account is requested, the screen is left as it is. If the load check fails or no
        /// account is shown, the context is applied directly.
        /// </summary>
        protected override void InitialiserContexteValorise(ContexteInformationGL contexte)
        {
            BusinessResult<Compte> compteCtx = new BusinessResult<Compte>();
            if (contexte.Parametre != null && !string.IsNullOrEmpty(contexte.Parametre.Compte))
            {
                // Loads the requested account by its number for the current exercice. Without a
                // parameter or account number, compteCtx stays an empty result.
                compteCtx = CompteDataProvider.ChargerCompteParNumero(DossierId, IdentifiantExerciceP.Value, contexte.Parametre.Compte);
            }

            if (CheckBusinessResult(compteCtx) && Compte != null)
            {
                if ((compteCtx.Value != null && !GuidHelper.IsEqual(compteCtx.Value.Id, Compte.Id)) ||
                    (contexte.Parametre != null && string.IsNullOrEmpty(contexte.Parametre.Compte)))
                {
                    MessageBoxResult result = ProposerEnregistrementPointage();
                    switch (result)
                    {
                        case MessageBoxResult.Cancel:
                            // Cancel keeps the current account and context, and only flags that
                            // the pointage selection must be reloaded.
                            PointageUIManager.DoitRechargerSelectionPointage = true;
                            break;
                        case MessageBoxResult.No:
                            EstAppelDepuisExterieur = true;
                            base.InitialiserContexteValorise(contexte);
                            break;
                        case MessageBoxResult.Yes:
                            EstAppelDepuisExterieur = true;
                            bool resultatPointage;
                            // On Yes, the new context is applied only if the pointage was saved.
                            // If the save fails, the panels below are still collapsed.
                            if (CheckBusinessResult(EnregistrerPointage(out resultatPointage)))
                            {
                                base.InitialiserContexteValorise(contexte);
                            }
                            break;
                        default:
                            break;
                    }

                    // Any answer other than Cancel hides the pointage panel and ribbon, because a
                    // new context (or a failed save) leaves the previous pointage session behind.
                    if (result != MessageBoxResult.Cancel)
                    {
                        VisibilitePanelPointage = Visibility.Collapsed;
                        VisibiliteRubanPointage = Visibility.Collapsed;
                    }
                }
            }
            else
                base.InitialiserContexteValorise(contexte);
        }


        /// <summary>
        /// Restores the GL filter choices from the saved view dictionary, after the common filters
        /// are filled by the base. It reads the same six keys that
        /// CompleterDonneesFiltreASauvegarder writes. A missing key falls back to the default given
        /// here: Aucun for the enums, Tout for the lettrage and pointage selections, and true for
        /// reprise du solde antérieur.
        /// </summary>
        protected override void CompleterFiltreConsultationDefaut(FiltreConsultationMvt filtres, Dictionary<string, string> dictionnaireDonneesVue)
        {
            base.CompleterFiltreConsultationDefaut(filtres, dictionnaireDonneesVue);
            filtres.Fonctionnalite = ConsultationMvtFonctionnalite.Consultation;
            // Enums are stored by numeric value, so reading uses ValeurFiltreEnumNumericValue with
            // the enum type taken from the default argument.
            filtres.FiltresGrandLivre.CompteLettrable = VueHelper.ValeurFiltreEnumNumericValue(Constantes.CstVueFiltreGL.ZoneSvgCompteLettrable, dictionnaireDonneesVue, EtatCompteLettrable.Aucun);
            filtres.FiltresGrandLivre.FiltreCompteSolde = VueHelper.ValeurFiltreEnumNumericValue(Constantes.CstVueFiltreGL.ZoneSvgFiltreCompteSolde, dictionnaireDonneesVue, EtatCompteSolde.Aucun);
            filtres.FiltresGrandLivre.RepriseSoldeAnterieur = VueHelper.ValeurFiltre(Constantes.CstVueFiltreGL.ZoneSvgRepriseSoldeAnterieur, dictionnaireDonneesVue, true);
            filtres.FiltresGrandLivre.SituationCompteVisa = VueHelper.ValeurFiltreEnumNumericValue(Constantes.CstVueFiltreGL.ZoneSvgSituationCompteVisa, dictionnaireDonneesVue, EtatCompteVisa.Aucun);

            // The lettrage and pointage selections live on the module rather than on the filter
            // object, yet they are saved and restored with the same view data.
            SelectionEtatLettrage = VueHelper.ValeurFiltreEnumNumericValue(Constantes.CstVueFiltreGL.ZoneSvgSelectionEtatLettrage, dictionnaireDonneesVue, EtatLettrage.Tout);
            SelectionEtatPointage = VueHelper.ValeurFiltreEnumNumericValue(Constantes.CstVueFiltreGL.ZoneSvgSelectionEtatPointage, dictionnaireDonneesVue, EtatPointage.Tout);
        }

        /// <summary>
        /// Réccupère le libellé du premier entête.
        /// </summary>
        /// <returns>Une chaîne de caractère.</returns>
        protected override string ObtenirLblEnteteFiltrePrincipal(FiltreConsultationMvt filtre)
        {
            // Builds the header from the "ConsultationDuAu" resource, with the start and end dates
            // as short dates in the current culture.
            return String.Format(CultureInfo.CurrentCulture,
                                 ConsultationGLUIRules.ObtenirResource("ConsultationDuAu"),
                                 filtre.DateDebut.ToShortDateString(),
                                 filtre.DateFin.ToShortDateString());
        }

        protected override void InitialiserFiltresVisuels()
        {
            // The manual lettrage visual is reset before the base resets the visual filters, and
            // the lettrage lines are cleared after it; the order is kept as written.
            ReinitialiserVisuelLettrageManuel();
            base.InitialiserFiltresVisuels();
            RemiseAZeroLignesLettrage();
        }

        protected override void ReinitialiserFiltre()
        {
            base.ReinitialiserFiltre();
            // Raised without a null check, so a handler must be attached before any filter reset;
            // the view uses it to move focus to the apply-filter button.
            DonnerFocusSurBtAppliquerFiltre(this, new EventArgs());
        }

        public override void InitialiserFiltreLookupCompte(FiltreVisuelCompte filtre, FiltreDonneesCompte filtreDonnees)
        {
            base.InitialiserFiltreLookupCompte(filtre, filtreDonnees);
        }

        public event EventHandler<EventArgs> DonnerFocusSurBtAppliquerFiltre;

        /// <summary>
        /// Writes the GL filter choices into the view dictionary after the base entries, enums as
        /// numeric values. Dictionary.Add throws if a key is already present, so the base must not
        /// write any of these six keys.
        /// </summary>
        protected override void CompleterDonneesFiltreASauvegarder(Dictionary<string, string> dictionnaireDonnees)
        {
            base.CompleterDonneesFiltreASauvegarder(dictionnaireDonnees);
            dictionnaireDonnees.Add(Constantes.CstVueFiltreGL.ZoneSvgFiltreCompteSolde, VueHelper.Serialiser(Filtres.FiltresGrandLivre.FiltreCompteSolde.GetNumericValue()));
            dictionnaireDonnees.Add(Constantes.CstVueFiltreGL.ZoneSvgCompteLettrable, VueHelper.Serialiser(Filtres.FiltresGrandLivre.CompteLettrable.GetNumericValue()));
            dictionnaireDonnees.Add(Constantes.CstVueFiltreGL.ZoneSvgSituationCompteVisa, VueHelper.Serialiser(Filtres.FiltresGrandLivre.SituationCompteVisa.GetNumericValue()));
            dictionnaireDonnees.Add(Constantes.CstVueFiltreGL.ZoneSvgSelectionEtatLettrage, VueHelper.Serialiser(SelectionEtatLettrage.GetNumericValue()));
            dictionnaireDonnees.Add(Constantes.CstVueFiltreGL.ZoneSvgSelectionEtatPointage, VueHelper.Serialiser(SelectionEtatPointage.GetNumericValue()));
            dictionnaireDonnees.Add(Constantes.CstVueFiltreGL.ZoneSvgRepriseSoldeAnterieur, VueHelper.Serialiser(Filtres.FiltresGrandLivre.RepriseSoldeAnterieur));

        }
        /// <summary>
        /// Decides which indicator columns are present for the consultation up to the given end
        /// date, and refreshes the visa flag.
        /// </summary>
        protected override void MiseAJourParamAffichage(DateTime datefinConsultation)
        {
            base.MiseAJourParamAffichage(datefinConsultation);
            // The lettrage indicator starts as PossedeLettrage OR consultation-only. For example,
            // PossedeLettrage false with EstConsultationSeule true gives true, and then a
            // non-lettrable account turns it back to false below.
            CurrentEntity.ParamAffichage.EstPresentIndicateurLettrage = PossedeLettrage || EstConsultationSeule;
            if (Compte != null)
            {
                CurrentEntity.ParamAffichage.EstPresentIndicateurLettrage = CurrentEntity.ParamAffichage.EstPresentIndicateurLettrage && Compte.CompteInfosExerciceCompl.EstLettrable;
                // Pointage and currency presence depend only on the account: the currency column
                // is present when the account has a non-blank DeviseId.
                CurrentEntity.ParamAffichage.EstPresentIndicateurPointage = Compte.CompteInfosExerciceCompl.EstPointable;
                CurrentEntity.ParamAffichage.EstPresentDevise = !String.IsNullOrWhiteSpace(Compte.CompteInfosCompl.DeviseId);
            }
            else if (CurrentEntity != null && CurrentEntity.ParamAffichage != null)
            {
                // With no account, only the currency flag is reset. The lettrage flag keeps its
                // first value and the pointage flag is left unchanged.
                CurrentEntity.ParamAffichage.EstPresentDevise = false;
            }

            // Looks up the period whose end date equals the filter end date. A null end date
            // becomes DateTime.MinValue through GetValueOrDefault.
            BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Periode> periode = PeriodeDataProvider.ChargerPeriodeParDtFin(DossierId, Filtres.DateFin.GetValueOrDefault());

            if (CheckBusinessResult(periode) && periode.Value != null)
            {
                // Updated only when a period is found, so otherwise PossedeVisaIsarevise keeps its
                // previous value.
                PossedeVisaIsarevise = Lanlavik.Compta.ComptaGenerale.Periodes.PeriodeRules.EstPeriodeVise(periode.Value);
            }


        }

        protected override string ObtenirCodeFenetre()
        {
            // Window code under which this screen's stored views are identified.
            return Transverses.Vues.Constantes.CstVueCodeFenetre.ConsultationGL;
        }

        protected override void FaireAvantConstruireMainFormatState(MainFormatState formatState)
        {
            // A null format state is skipped, so the migration below runs only on an existing
            // layout.
            if (formatState != null)
            {
                MajFormatStateGL(formatState);
            }
        }

        protected override void CompleterMainFormatState(MainFormatState mainFormatState)
        {
            // EstPresentDevise is taken from the visual settings (null counts as false) before the
            // column visibility is recorded. Both feed the DependOn-based currency column rights
            // below.
            base.CompleterMainFormatState(mainFormatState);

            EstPresentDevise = ParametrageVisuel.EstPresentDevise.GetValueOrDefault();

            SauvegarderVisibiliteOrigineColonne(mainFormatState);

        }

        /// <summary>
        /// Migrates a layout that still has the comment control at top level. If the GL footer
        /// layout is absent, a footer container is created, the comment layout is renamed and
        /// nested inside it, and the container is added. If the footer already exists, the
        /// top-level comment layout is just dropped. Either way the stored view is then rewritten
        /// so the migration is not repeated on the next load.
        /// </summary>
        private void MajFormatStateGL(MainFormatState mainFormatState)
        {
            bool fsPourCommentaireImporte;
            ContentControlFormatState commentaireFS = VerifierControleCommADeplacer(mainFormatState, out fsPourCommentaireImporte);
            //Problème du à la mis en place du Pied GL qui ne contenait pas de format state correspondant
            if (commentaireFS != null)
            {
                if (!fsPourCommentaireImporte)
                {
                    ContentControlFormatState fsPiedGL = new ContentControlFormatState
                    {
                        Name = _piedGLPageControl,
                        ChildrenFormatState = new List<FormatStateElementBase>()
                    };

                    commentaireFS.Name = "xCommentaireControl";
                    fsPiedGL.ChildrenFormatState.Add(commentaireFS);
                    mainFormatState.FormatStates.Add(fsPiedGL);
                }

                // Removing from the top-level list does not affect the nested copy just added to
                // the footer container, so the comment layout survives only under the footer.
                mainFormatState.FormatStates.Remove(commentaireFS);
                // The UI form is refreshed from the reshaped layout before it is written back.
                VueModule.ActualiserUIFormMetier(UIFormMetier);

                BusinessResult<Vue> vue = ServiceProviderHelper<IVueService>.Instance.ChargerVue(CodeFenetre, UIContextBase<EntreeComptaUIContext>.GetContext(this).CodeCollaborateur, DossierId);
                if (CheckBusinessResult(vue) && vue.Value != null)
                {
                    MainFormatState mainFormatStateSauvegarde = null;

                    // The view's Valeur holds a serialised dictionary; the layout is one entry in
                    // it, under the key given by LireCstDictionnaireVisuel.
                    Dictionary<string, string> dicoVisuel = VueHelper.Deserialiser<Dictionary<string, string>>(vue.Value.Valeur);

                    if (!dicoVisuel.IsNullOrEmpty())
                    {
                        string fsserialise;
                        if (dicoVisuel.TryGetValue(VueHelper.LireCstDictionnaireVisuel(), out fsserialise))
                            mainFormatStateSauvegarde = VueHelper.Deserialiser<MainFormatState>(fsserialise);
                    }


                    // The stored entry is overwritten only when the view already held a layout.
                    // The migrated current layout replaces it, then the dictionary and view are
                    // serialised and saved.
                    if (mainFormatStateSauvegarde != null)
                    {
                        mainFormatStateSauvegarde = mainFormatState;
                        dicoVisuel[VueHelper.LireCstDictionnaireVisuel()] = VueHelper.Serialiser(mainFormatStateSauvegarde);
                        vue.Value.Valeur = VueHelper.Serialiser(dicoVisuel);
                        CheckBusinessResult(ServiceProviderHelper<IVueService>.Instance.MettreAJourValeurVue(vue.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Rechercher dans le formatState la liste des contrôles à déplacer.
        /// </summary>
        private static ContentControlFormatState VerifierControleCommADeplacer(MainFormatState formatState, out bool estNouveauFSPresent)
        {
            // Scans only ContentControlFormatState entries at the top level. If several share a
            // name, the last comment layout found is returned, and the out flag is true when any
            // entry carries the footer name.
            ContentControlFormatState fsCommentaire = null;
            estNouveauFSPresent = false;
            string nomFsCommentaire = NomFormatStateCommmentaire;

            foreach (var fs in formatState.FormatStates.Where(fs => fs is ContentControlFormatState))
            {
                if (string.Equals(fs.Name, nomFsCommentaire)) fsCommentaire = (ContentControlFormatState)fs;
                else if (string.Equals(fs.Name, _piedGLPageControl)) estNouveauFSPresent = true;
            }

            return fsCommentaire;
        }

        #endregion IMvtModule methods

        #region presence colonne devise dans les format states
        /// <summary>
        /// Whether the current account has a currency, set from the visual settings when the layout
        /// is completed; each currency column right depends on it.
        /// </summary>
        public bool EstPresentDevise
        {
            get { return GetValue<bool>(EstPresentDeviseProperty); }
            set { SetValue<bool>(EstPresentDeviseProperty, value); }
        }

        /// <summary>
        /// Records, for the four currency columns, whether the loaded layout showed them, in the
        /// EstColonne...VisibleDsFS properties. For a dossier that is not étalon, every listed
        /// column that was hidden is then made visible, not only the currency ones. If the dossier
        /// cannot be loaded, it is treated as not étalon.
        /// </summary>
        public void SauvegarderVisibiliteOrigineColonne(MainFormatState mainFormatState)
        {
            #region savoir si le dossier est un étalon
            bool estEtalon = false;
            BusinessResult<Dossier> dossier = DossierDataProvider.ChargerDossierCourant(UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId);
            if (CheckBusinessResult(dossier)
                && dossier.Value != null)
            {
                estEtalon = dossier.Value.EstEtalon;
            }
            #endregion savoir si le dossier est un étalon

            List<ExtendedDataGridColumnFormatState> columnsFormatState = DonnerListeFormatStateColonneAvecBinding(mainFormatState);
            if (!columnsFormatState.IsNullOrEmpty())
            {

                foreach (var item in columnsFormatState)
                {

                    if (string.Equals(item.Name, "xColonneCodeDevise"))
                    {
                        EstColonneCodeDeviseVisibleDsFS = item.IsVisible;
                    }
                    else if (string.Equals(item.Name, "xColonneTauxChange"))
                    {
                        EstColonneTauxChangeVisibleDsFS = item.IsVisible;
                    }
                    else if (string.Equals(item.Name, "xColonneMontantDebitDevise"))
                    {
                        EstColonneMontantDebitDeviseVisibleDsFS = item.IsVisible;
                    }
                    else if (string.Equals(item.Name, "xColonneMontantCreditDevise"))
                    {
                        EstColonneMontantCreditDeviseVisibleDsFS = item.IsVisible;
                    }
                    // This runs after the name checks, so a currency column's original visibility
                    // is recorded before it may be forced to true.
                    if (!estEtalon && item.IsVisible == false)
                    {
                        item.IsVisible = true;
                    }
                }
            }
        }

        public bool EstColonneCodeDeviseVisibleDsFS
        {
            get { return GetValue<bool>(EstColonneCodeDeviseVisibleDsFSProperty); }
            set { SetValue<bool>(EstColonneCodeDeviseVisibleDsFSProperty, value); }
        }

        /// <summary>
        /// A currency column is shown read-only when either the saved layout had it visible or the
        /// account has a currency; otherwise it is removed with None. The same rule applies to each
        /// of the four currency columns.
        /// </summary>
        [DependOn(nameof(EstPresentDevise))]
        [DependOn(nameof(EstColonneCodeDeviseVisibleDsFS))]
        public override RightType DroitColonneCodeDevise
        {
            get
            {
                // Example: an account without DeviseId and a code-devise column hidden in the
                // saved layout gives false OR false, so None.
                if (EstColonneCodeDeviseVisibleDsFS || EstPresentDevise)
                {
                    return RightType.ReadOnly;
                }
                return RightType.None;
            }
        }

        public bool EstColonneTauxChangeVisibleDsFS
        {
            get { return GetValue<bool>(EstColonneTauxChangeVisibleDsFSProperty); }
            set { SetValue<bool>(EstColonneTauxChangeVisibleDsFSProperty, value); }
        }

        [DependOn(nameof(EstPresentDevise))]
        [DependOn(nameof(EstColonneTauxChangeVisibleDsFS))]
        public override RightType DroitColonneTauxChange
        {
            get
            {
                if (EstColonneTauxChangeVisibleDsFS || EstPresentDevise)
                {
                    return RightType.ReadOnly;
                }
                return RightType.None;
            }
        }

        public bool EstColonneMontantDebitDeviseVisibleDsFS
        {
            get { return GetValue<bool>(EstColonneMontantDebitDeviseVisibleDsFSProperty); }
            set { SetValue<bool>(EstColonneMontantDebitDeviseVisibleDsFSProperty, value); }
        }

        [DependOn(nameof(EstPresentDevise))]
        [DependOn(nameof(EstColonneMontantDebitDeviseVisibleDsFS))]
        public override RightType DroitColonneMontantDebitDevise
        {
            get
            {
                if (EstColonneMontantDebitDeviseVisibleDsFS || EstPresentDevise)
                {
                    return RightType.ReadOnly;
                }
                return RightType.None;
            }
        }

        public bool EstColonneMontantCreditDeviseVisibleDsFS
        {
            get { return GetValue<bool>(EstColonneMontantCreditDeviseVisibleDsFSProperty); }
            set { SetValue<bool>(EstColonneMontantCreditDeviseVisibleDsFSProperty, value); }
        }

        [DependOn(nameof(EstPresentDevise))]
        [DependOn(nameof(EstColonneMontantCreditDeviseVisibleDsFS))]
        public override RightType DroitColonneMontantCreditDevise
        {
            get
            {
                if (EstColonneMontantCreditDeviseVisibleDsFS || EstPresentDevise)
                {
                    return RightType.ReadOnly;
                }
                return RightType.None;
            }
        }

        /// <summary>
        /// The currency columns are restored to their recorded visibility before the base builds
        /// the layout to save, so visibility forced at load time is not persisted.
        /// </summary>
        protected override MainFormatState ConstruireFormatStateAvantSauvegarde(MainFormatState mfCourant)
        {
            ModifierFormatStateAvantSauvegarde(mfCourant);
            return base.ConstruireFormatStateAvantSauvegarde(mfCourant);
        }

        /// <summary>
        /// Puts back the visibility recorded by SauvegarderVisibiliteOrigineColonne. Example:
        /// xColonneTauxChange was hidden in the stored layout, so at load
        /// EstColonneTauxChangeVisibleDsFS becomes false and the column is forced visible. Here it
        /// is set back to false before saving. Only the four currency columns are reset; other
        /// columns keep what mfCourant holds.
        /// </summary>
        private void ModifierFormatStateAvantSauvegarde(MainFormatState mfCourant)
        {
            List<ExtendedDataGridColumnFormatState> columnsFormatState = DonnerListeFormatStateColonneAvecBinding(mfCourant);

            if (!columnsFormatState.IsNullOrEmpty())
            {
                foreach (var item in columnsFormatState)
                {
                    if (string.Equals(item.Name, "xColonneCodeDevise"))
                    {
                        item.IsVisible = EstColonneCodeDeviseVisibleDsFS;
                    }
                    else if (string.Equals(item.Name, "xColonneTauxChange"))
                    {
                        item.IsVisible = EstColonneTauxChangeVisibleDsFS;
                    }
                    else if (string.Equals(item.Name, "xColonneMontantDebitDevise"))
                    {
                        item.IsVisible = EstColonneMontantDebitDeviseVisibleDsFS;
                    }
                    else if (string.Equals(item.Name, "xColonneMontantCreditDevise"))
                    {
                        item.IsVisible = EstColonneMontantCreditDeviseVisibleDsFS;
                    }
                }
            }
        }

        #endregion presence colonne devise dans les format states
    }
}
