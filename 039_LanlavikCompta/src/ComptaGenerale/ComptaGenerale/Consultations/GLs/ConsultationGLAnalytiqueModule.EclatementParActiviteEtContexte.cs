using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Common.Tools;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{

    /// <preliminary>Aucun</preliminary>
    /// <summary>Module client de présentation de la consultation de grand livre analytique.</summary>
    public partial class ConsultationGLAnalytiqueModule : ConsultationGLModuleBase, IConsultationMvtUIIntegrationUnCompte
    {
        #region Méthodes

        /// <summary>
        /// Méthode utilisée pour regrouper/ventiler les lignes conssutation selon l'eclatement des activités choisie
        /// </summary>
        /// <param name="filtre">filtre de consultation en cours</param>
        /// <param name="brLignes">informations de consultation en cours</param>
        private void GenererPourEclaterParActivite(FiltreConsultationMvt filtre, BusinessResult<List<LigneConsultationMvtUI>> brLignes)
        {
            // Nothing is done for a failed result or an empty list, so an empty consultation never
            // calls the data providers.
            if (brLignes.IsSuccess
                && brLignes.Value != null
                && brLignes.Value.Count > 0)
            {
                // Outside grouping and splitting modes the lines are returned exactly as loaded.
                if (EstModeRegrouperParActiviteActif || EstModeVentilerParActiviteActif)
                {
                    var comptesConsultes = new Dictionary<Guid, Compte>();
                    var exercicesConsultes = new Dictionary<Guid, Exercice>();
                    //initialiser les dictionnaires rattachés à chaque ligne des consultation
                    foreach (var ligneConsultation in brLignes.Value)
                    {
                        // Each line costs an entry, an exercise and an account lookup, so the
                        // number of round trips grows with the number of lines.
                        var ecriture = InstanceFor<ConsultationMvtDataProvider>().GetEcriture(ligneConsultation.EcritureId);
                        var exercice = InstanceFor<ExerciceDataProvider>().ChargerExercice(DossierId, ecriture.ExerciceId);
                        brLignes.Merge(exercice);
                        if (brLignes.IsSuccess)
                        {
                            // Both dictionaries are keyed by line Id, so two lines with the same
                            // Id make Add throw; once brLignes has failed, later lines are still
                            // loaded but no longer recorded.
                            exercicesConsultes.Add(ligneConsultation.Id, exercice.Value);
                        }
                        var compte = InstanceFor<CompteDataProvider>().ChargerCompteParId(DossierId, ecriture.ExerciceId, ligneConsultation.CompteId);
                        brLignes.Merge(compte);
                        if (brLignes.IsSuccess)
                        {
                            // The account is loaded in the exercise of the line's entry, so the
                            // same account id can map to a different Compte for lines in different
                            // exercises.
                            comptesConsultes.Add(ligneConsultation.Id, compte.Value);
                        }
                    }
                    // Axes and activities are gathered only when every exercise and account
                    // loaded, because the split needs a complete account and exercise for each
                    // line.
                    if (brLignes.IsSuccess)
                    {
                        //récuperer l'ensemble des exercices liés à la consultation
                        var exerciceIdList = exercicesConsultes.Select(l => l.Value.Id).Distinct();
                        //initialiser la liste des axes et activités liés à l'exercice courant concerné par la consultation
                        var axes = new List<Axe>();
                        var activites = new List<IActivite>();
                        //recuperer les axes et les activites liés au dossier courant
                        foreach (var exerciceId in exerciceIdList)
                        {
                            // Axes and activities from all consulted exercises are concatenated
                            // without removing duplicates, so an axis present in several exercises
                            // appears once per exercise.
                            var axesByExercice = InstanceFor<AxeDataProvider>().ChargerListeAxe(null, DossierId, exerciceId);
                                brLignes.Merge(axesByExercice);
                                if (brLignes.IsSuccess)
                                {
                                    axes.AddRange(axesByExercice.Value);
                                    // Activities for an exercise are loaded only if that
                                    // exercise's axes loaded successfully.
                                    var activitesByExercice = InstanceFor<ActiviteDataProvider>().ChargerListeActivite(null, DossierId, exerciceId);
                                    brLignes.Merge(activitesByExercice);
                                    if (brLignes.IsSuccess)
                                    {
                                        activites.AddRange(activitesByExercice.Value);
                                    }
                                }
                            }
                        // The consultation axis is looked up only after a successful load; when no
                        // loaded axis matches FiltreAxeParDefautId the lines are left unsplit.
                        var axeConsultation = brLignes.IsSuccess ? axes.FirstOrDefault(a => GuidHelper.IsEqual(a.Id, FiltreAxeParDefautId)) : null;
                        if (brLignes.IsSuccess && axeConsultation != null)
                        {
                            if (EstModeVentilerParActiviteActif)
                            {
                                // In split mode the lines are kept as they were before splitting
                                // so they can be restored later; in group mode this field is left
                                // untouched.
                                lignesAvantEclatement = brLignes.Value;
                            }
                            var resultat = new ConsultationGLAnalytiqueUIRules(
                                (int)InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant,
                                DecimalExtensions.NBDECIMALESDEFAUTQUANTITE,
                                DecimalExtensions.NBDECIMALESDEFAUTPOURCENTAGE).EclaterParActivite(
                            comptesConsultes,
                            brLignes.Value,
                            exercicesConsultes,
                            axeConsultation,
                            filtre.FiltresGrandLivre.FiltresGLAnalytique.EstGestionStockApproActivee,
                            activites,
                            axes,
                            EstModeVentilerParActiviteActif,
                            LigneParamStocksApproGLCompte);

                            brLignes.Merge(resultat);
                            if (brLignes.IsSuccess)
                            {
                                // The result replaces the list only on success; on failure
                                // brLignes keeps the unsplit lines together with the merged
                                // errors.
                                brLignes.Value = resultat.Value;
                            }
                        }
                    }
                }
            }
        }
        /// <summary> Presente lignes UI et les retraitements de certaines zones avant affichage </summary>
        /// <param name="ligne">Ligne GL UI</param>
        /// <returns>Résultat opération</returns>
        public override BusinessResult CompleterLigneConsultationUI(LigneConsultationMvtUI ligne)
        {
            var brResult = new BusinessResult();
            // Line-specific processing runs only if the base completion succeeded.
            brResult.Merge(base.CompleterLigneConsultationUI(ligne));
            if (brResult.IsSuccess)
            {
                var ecritureGl = DataProvider.GetEcriture(ligne.EcritureId);
                // Stock closure and the stock/supply axis depend on the entry's exercise, so lines
                // from different exercises can get different editability.
                var estModuleStockClos = EstModuleStockClos(ecritureGl.ExerciceId);
                var axeStockApprosId = DonnerAxeStockApprosId(ecritureGl.ExerciceId);
                // Allocations are not editable in grouping or splitting mode, since those lines no
                // longer match the stored allocations one to one.
                var estVentilationModifiable = ConsultationGLAnalytiqueUIRules.EstVentilationModifiable(estModuleStockClos, EstModeRegrouperParActiviteActif || EstModeVentilerParActiviteActif);
                brResult.Merge(ConsultationGLAnalytiqueUIRules.CompleterLigneConsultationUI(
                    ligne,
                    SensNormalCompte,
                    ModeAffichageCourant,
                    axeId => ConsultationGLAnalytiqueUIRules.EstAffectationModifiable(ligne, axeId, ModeAffichageCourant,  DernierFiltreApplique, axeStockApprosId, estModuleStockClos),
                    estVentilationModifiable,
                    InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant,
                    this));
            }
            return brResult;
        }


        //------------------------------------------------------------------------
        // Méthodes pour l'intégration unicompte UI

        /// <summary>
        /// Retourne le niveau de contenu du compte de la consultation "unicompte" codage banalisé.
        /// </summary>
        /// <returns>Analytique.</returns>
        public override NiveauContenuCompte ObtenirNiveauContenuCompte()
        {
            return NiveauContenuCompte.ParamSaisieAffectation;
        }

        /// <summary>
        /// Intialise le filtre visuel du Lookup sur la ligne du compte.
        /// </summary>
        /// <param name="filtre">Le filtre visuel du Look up de compte.</param>
        /// <param name="filtreDonnees">Le filtre de données du Lookup de compte.</param>
        public override void InitialiserFiltreLookupCompte(FiltreVisuelCompte filtre, FiltreDonneesCompte filtreDonnees)
        {
            base.InitialiserFiltreLookupCompte(filtre, filtreDonnees);

            // The lookup is restricted to interval 11, accounts accepting analytics; any interval
            // list set by the base call is replaced.
            filtre.ListeIntervalleComptes = new List<Int16>();
            filtre.ListeIntervalleComptes.Add(IntervalleRules.CodeInterv_11_CptesAcceptantAnalytique);
        }
        //------------------------------------------------------------------------

        /// <summary>
        /// Traite ce qui doit etre fait lorsque la valeur de CompteId a été modifiée
        /// </summary>
        protected override void OnCompteIdChanged()
        {
            base.OnCompteIdChanged();
        }

        /// <summary>
        /// Méthode utilisée pour appliquer le filtre.
        /// </summary>
        protected override void AppliquerFiltre()
        {
            base.AppliquerFiltre();

            var filtre = Filtres.FiltresGrandLivre.FiltresGLAnalytique;

            // Changing the period is not allowed while stock/supply management or activity
            // grouping is active, because those results rely on the period in use; a null flag
            // counts as false.
            if (filtre.EstGestionStockApproActivee.GetValueOrDefault() || filtre.RegrouperParActivite.GetValueOrDefault())
            {
                filtre.ChangementDePeriodeRightType = RightType.None;
            }
            else
            {
                filtre.ChangementDePeriodeRightType = RightType.Update;
            }
        }
        /// <summary>
        /// Post-traitements appliqués après l'appel de InternalChargerConsultation
        /// </summary>
        protected override void FaireApresInternalChargerConsultation()
        {
            base.FaireApresInternalChargerConsultation();
        }
        /// <summary>
        /// Méthode permettant de faire les actions après la méthode InternalInitialiserContext
        /// </summary>
        protected override void FaireApresInitialiserContexte()
        {
            base.FaireApresInitialiserContexte();
            // Preference-driven rights are applied after the base context is set so they override
            // base defaults.
            TraiterPreferenceModePresentationGLAna();

            // A new Video is created after context initialisation, so any previous VideoManager is
            // replaced.
            Filtres.VideoManager = new Video();
        }

        /// <summary>
        /// Méthode pour faire les actions automatiques du filtre uniquement avant la méthode interne vers le serveur.
        /// Traitement spécifiques aux GL déjà présent et déplacés de méthode
        /// Récupérer les données UI afin de préselectionner le radio bouton correct lorsque les zones d'exercices sont précisées
        /// Si le customData est EstExerciceModifieParModuleBase = True, cela signifie que le fichier .dat est considéré
        /// comme obsolète car l'exercice est utilisé dans le module des comptabilités.
        /// Cela empeche la fonctionnalité "PreselectionBlocAxe" de s'initialiser.
        /// </summary>
        /// <returns>Si l'opération c'est bien déroulée</returns>
        protected internal override BusinessResult FaireAvantAppliquerFiltre()
        {
            BusinessResult brResult = base.FaireAvantAppliquerFiltre();

            // Récupère la liste des exercices
            BusinessResult<List<Exercice>> brExercices = ExerciceDataProvider.ChargerListeExercice(DossierId);
            brResult.Merge(brExercices);

            // Exercise-dependent settings are computed only if the base step and the exercise load
            // both succeeded.
            if (CheckBusinessResult(brResult) && brExercices.Value != null)
            {
                // CcteEstConsultationExerciceComplet a été mis ici pour respecter le on change de la propriété
                // Il sera également ajouté une autre fois dans ProcessCustomData de la consultation
                // (veiller à les garder synchronisé)
                Filtres.FiltresGrandLivre.FiltresGLAnalytique.BeginEdit();
                Filtres.FiltresGrandLivre.FiltresGLAnalytique.EstConsultationExerciceComplet =
                    ConsultationMvtUIRules.EstConsultationExerciceComplet(Filtres.UpdatingEntity, brExercices.Value);
                Filtres.FiltresGrandLivre.FiltresGLAnalytique.EndEdit();

                // Récupère la liste des périodes
                BusinessResult<List<Periode>> brPeriodes = PeriodeDataProvider.ChargerListePeriode(DossierId);
                // A failed period load is only checked here and is not merged into brResult, so
                // the method can still report success.
                if (CheckBusinessResult(brPeriodes) && brPeriodes.Value != null)
                {
                    PeriodeCompleteConsultation = ConsultationMvtUIRules.ObtenirPeriodeCompleteConsultation(Filtres.UpdatingEntity, brExercices.Value, brPeriodes.Value);
                    // The stock closure state is known only when the consultation covers one
                    // complete period.
                    if (PeriodeCompleteConsultation != null)
                    {
                        EstModuleStockPeriodeCompleteConsultationClos = EstModuleStockClos(PeriodeCompleteConsultation.ExerciceId);
                    }
                    else
                    {
                        // Null means no complete period, distinct from false, which means the
                        // stock module is open.
                        EstModuleStockPeriodeCompleteConsultationClos = null;
                    }
                }
            }

            return brResult;
        }

        /// <summary>
        /// Méthode à utiliser pour fixer les valeurs par défaut des filtres si les valeurs ne proviennent pas de customdata
        /// </summary>
        /// <param name="contexte">Contient les valeurs fournies par le contexte</param>
        protected override void InitialiserContexteValorise(ContexteInformationGL contexte)
        {
            // When the context gives no stock/supply flag, the account state filter defaults to
            // Normal; an explicit state below then overrides that default.
            if (contexte.Parametre.GLAnaEstGestionStockApproActivee != null)
            {
                Filtres.FiltresGrandLivre.FiltresGLAnalytique.SetValueWithoutEdit(FiltresConsultationMvtGLAnalytiqueView.EstGestionStockApproActiveeProperty,
                    contexte.Parametre.GLAnaEstGestionStockApproActivee.Value);
            }
            else
            {
                Filtres.FiltresGrandLivre.FiltresGLAnalytique.SetValueWithoutEdit(FiltresConsultationMvtGLAnalytiqueView.FiltreEtatCompteStockApproProperty, EtatCompteStockAppro.Normal);
            }

            if (contexte.Parametre.GLAnaFiltreEtatCompteStockAppro != null)
            {
                Filtres.FiltresGrandLivre.FiltresGLAnalytique.SetValueWithoutEdit(FiltresConsultationMvtGLAnalytiqueView.FiltreEtatCompteStockApproProperty,
                contexte.Parametre.GLAnaFiltreEtatCompteStockAppro.Value);
            }

            if (contexte.Parametre.GLAnaActivite != null)
            {
                // Start and end receive separate copies, so editing one bound does not change the
                // other or the context value.
                var glAnaActiviteDebut = CodeActiviteRules.Dupliquer(contexte.Parametre.GLAnaActivite);
                var glAnaActiviteFin = CodeActiviteRules.Dupliquer(contexte.Parametre.GLAnaActivite);
                Filtres.FiltresGrandLivre.FiltresGLAnalytique.SetValueWithoutEdit(FiltresConsultationMvtGLAnalytiqueView.FiltreCodeActiviteDebutProperty, glAnaActiviteDebut);
                Filtres.FiltresGrandLivre.FiltresGLAnalytique.SetValueWithoutEdit(FiltresConsultationMvtGLAnalytiqueView.FiltreCodeActiviteFinProperty, glAnaActiviteFin);
            }

            if (contexte.Parametre.GLAnaFiltreAffectations != null)
            {
                SelectionEtatAffectationAnalytique = contexte.Parametre.GLAnaFiltreAffectations.Value;
            }

            // This repeats the activity and allocation assignments above with the same values, so
            // the outcome is unchanged.
            if (contexte.Parametre.GLAnaActivite != null)
            {
                var glAnaActiviteDebut = CodeActiviteRules.Dupliquer(contexte.Parametre.GLAnaActivite);
                var glAnaActiviteFin = CodeActiviteRules.Dupliquer(contexte.Parametre.GLAnaActivite);
                Filtres.FiltresGrandLivre.FiltresGLAnalytique.SetValueWithoutEdit(FiltresConsultationMvtGLAnalytiqueView.FiltreCodeActiviteDebutProperty, glAnaActiviteDebut);
                Filtres.FiltresGrandLivre.FiltresGLAnalytique.SetValueWithoutEdit(FiltresConsultationMvtGLAnalytiqueView.FiltreCodeActiviteFinProperty, glAnaActiviteFin);
            }

            if (contexte.Parametre.GLAnaFiltreAffectations != null)
            {
                SelectionEtatAffectationAnalytique = contexte.Parametre.GLAnaFiltreAffectations.Value;
            }

            // The base runs last, after the analytic filters have been set without raising edits.
            base.InitialiserContexteValorise(contexte);
        }

        /// <summary>
        /// Méthode qui réinitialise le filtre spécifique à la consultation
        /// </summary>
        protected override void ReinitialiserFiltre()
        {
            base.ReinitialiserFiltre();
            TraiterPreferenceModePresentationGLAna();
        }

        /// <summary>
        /// Méthode qui complete le filtre par defaut pour afficher la ligne de redigitation des elements du filtre principal
        /// </summary>
        /// <param name="filtres">filtre en cours de completion</param>
        /// <param name="dictionnaireDonneesVue">dictionnaire qui donne les info de la ligne de redigtation filtre principal</param>
        protected override void CompleterFiltreConsultationDefaut(FiltreConsultationMvt filtres, Dictionary<string, string> dictionnaireDonneesVue)
        {
            base.CompleterFiltreConsultationDefaut(filtres, dictionnaireDonneesVue);
            filtres.Fonctionnalite = ConsultationMvtFonctionnalite.GrandLivre;

            EtatAffectationAnalytique etatAffectationAnalytique;
            bool inclusionAnalytique = false;
            // Stock/supply values come from the saved view only when the user holds the
            // stock/supply right.
            ConsultationGLAnalytiqueUIRules.ChargerValeursFiltre(filtres, dictionnaireDonneesVue, PossedeDroitStockAppro, ParamStockApproGL, out etatAffectationAnalytique, out inclusionAnalytique);
            // This stores the opposite of the current grouping flag, so the first comparison will
            // see a change in grouping state.
            EstRegroupementActivitePrecedentActif = !filtres.FiltresGrandLivre.FiltresGLAnalytique.RegrouperParActivite;
            SelectionEtatAffectationAnalytique = etatAffectationAnalytique;
            InclusionAnalytique = inclusionAnalytique;
        }

        /// <summary>
        /// Traite les preferences des droits de la consultation analytique.
        ///</summary>
        private void TraiterPreferenceModePresentationGLAna()
        {
            // Rights change only when journal management is enabled; otherwise
            // ComposantGestionRightType keeps its previous value.
            if (PreferencesGenerales.JnlGestion != null && PreferencesGenerales.JnlGestion.Value == true)
            {
                switch (PreferencesAnalytiques.ModePresentationGLAnaId)
                {
                    case ModePresentationGLAnalytique.AvecAccesCreationComptabilites:
                        ComposantGestionRightType = RightType.Update;
                        break;
                    // Journal and valise modes force the entry class and leave management
                    // read-only.
                    case ModePresentationGLAnalytique.ModeAJournal:
                        SelectionClasseEcriture = ClasseEcriture.Analytique;
                        ComposantGestionRightType = RightType.ReadOnly;
                        break;
                    case ModePresentationGLAnalytique.ModeValise:
                        SelectionClasseEcriture = ClasseEcriture.Recapitulative;
                        ComposantGestionRightType = RightType.ReadOnly;
                        break;
                    // Unknown presentation modes fall back to full access, as with creation
                    // access.
                    default:
                        ComposantGestionRightType = RightType.Update;
                        break;
                }
            }
        }

        /// <summary>
        /// Méthode qui calcul le libellé de l'en-tête pour le filtre principal.
        /// </summary>
        /// <param name="filtre">Filtre à partir duquel calculer le libellé.</param>
        /// <returns>libellé.</returns>
        protected override string ObtenirLblEnteteFiltrePrincipal(FiltreConsultationMvt filtre)
        {
            return ConsultationGLAnalytiqueUIRules.ObtenirLibelleFiltre(filtre);
        }

        #endregion
    }
}
