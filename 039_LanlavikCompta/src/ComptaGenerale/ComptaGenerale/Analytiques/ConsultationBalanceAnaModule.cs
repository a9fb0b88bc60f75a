using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAna;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using TypeSolde = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeSolde;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Data.Totalization;
using Lanlavik.Reporting.Rendering;
using Lanlavik.Reporting.Windows;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Module de la balance analytique.
    /// </summary>
    public class ConsultationBalanceAnaModule : COItemAvecFiltreModule<ConsultationBalanceAnaUI, ConsultationBalanceAnaUIView, FiltreBalanceAnaUI, FiltreBalanceAnaUIView, ContexteBalanceAna, UIItemModuleManager>,
        ILigneBalanceAnaUIIntegration
    {
        /// <summary>
        /// Dictionnaire des axes pour chaque exercice, le id de l'exercice est la clef
        /// </summary>
        private Dictionary<Guid, IEnumerable<Axe>> _dicAxesParExercice;

        /// <summary>
        /// Dictionnaire contenant toutes les axes de la période du dossier, la clé est le code de l'axe, la valeur est le Id de l'exercice auquel il appartient
        /// </summary>
        private Dictionary<string, Guid> _dicoAxesOrdonnesToutExercice;
        /// <summary>
        /// Visibilité des lignes d’écritures analytiques.
        /// </summary>
        private Visibility? _visibiliteEcrituresAnalytiquesInclues;

        /// <summary>
        /// Paramètre des codes activités analytique du dossier.
        /// </summary>
        private CO_PrefAnalytique _preferencesAnalytiques;

        /// <summary>
        /// Propriété contenant la quantité à afficher en entête 1.
        /// </summary>
        /// <returns>
        /// Quantité analytique.
        /// </returns>
        private Quantite _quantiteAnalytique1;

        /// <summary>
        /// Propriété contenant la quantité à afficher en entête 2.
        /// </summary>
        /// <returns>
        /// Quantité analytique.
        /// </returns>
        private Quantite _quantiteAnalytique2;

        /// <summary>
        /// Constructeur du module.
        /// </summary>
        public ConsultationBalanceAnaModule()
        {
            // The last applied filter is tracked, and the quantity, date and header properties
            // read it.
            EstGestionDernierFiltreApplique = true;

            // Listes déroulantes des comptes et des quantités
            CompteIntervalleLookupModule.LookupEvents[FiltreBalanceAnaView.CompteDebutProperty].Initialize += FiltreLookupCompte_Initialize;
            CompteIntervalleLookupModule.LookupEvents[FiltreBalanceAnaView.CompteFinProperty].Initialize += FiltreLookupCompte_Initialize;
            QuantiteLookupModuleParCode.LookupEvents[FiltreBalanceAnaUIView.Quantite1Property].Initialize += FiltreLookupQuantite_Initialize;
            QuantiteLookupModuleParCode.LookupEvents[FiltreBalanceAnaUIView.Quantite2Property].Initialize += FiltreLookupQuantite_Initialize;

            // Modification des valeurs du filtre
            FiltreBalanceAnaUIView.Quantite1Property.Changed += base.ValeurFiltreProperty_Changed;
            FiltreBalanceAnaUIView.Quantite2Property.Changed += base.ValeurFiltreProperty_Changed;
            FiltreBalanceAnaUIView.EstRegroupementParActiviteProperty.Changed += base.ValeurFiltreProperty_Changed;
            FiltreBalanceAnaView.CompteDebutProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreBalanceAnaView.CompteFinProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreBalanceAnaView.DateDebutProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreBalanceAnaView.DateFinProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreBalanceAnaView.EstActiviteNonAffecteProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreBalanceAnaView.SituationHarmoIdProperty.Changed += ValeurFiltreProperty_Changed;
            // Editing the activity merge code marks the filter as modified, like the other filter
            // fields.
            CodeActiviteView.CodeFusionProperty.Changed += CodeFusionProperty_Changed;

            // Filtres secondaires
            TypeAffectationProperty.Changed += TypeAffectationProperty_Changed;
            // The secondary filters refilter the loaded rows. They do not reload the data, except
            // for the entry type.
            TypeActiviteProperty.Changed += TypeActiviteProperty_Changed;
            TypeSoldeProperty.Changed += TypeSoldeProperty_Changed;
            TypeEcritureProperty.Changed += TypeEcritureProperty_Changed;

            // Liste des lignes de balance
            ConsultationBalanceAnaUIView.ListeLigneBalanceAnaProperty.PreviewFilter += ListeLigneBalanceAnaProperty_PreviewFilter;
            // The list is hooked once it is created, to keep its current item and totals in line
            // after each filtering.
            ConsultationBalanceAnaUIView.ListeLigneBalanceAnaProperty.Created += ListeLigneBalanceAnaProperty_Created;
        }

        /// <summary>
        /// Initialisation du module.
        /// </summary>
        public override void OnInitialized()
        {
            if (EntreeComptaUIContext.GetContext(this).EstUtilisateurExterne)
            {
                // External users see the collaborative work period wording.
                TranslateFor(PeriodeTravailDataProvider.Description, PeriodeTravailCollaboratifDataProvider.Description);
            }

            base.OnInitialized();

            // An empty list lets the views bind before the first load.
            ConsultationBalanceAnaUI consultation = new ConsultationBalanceAnaUI() { ListeLigneBalanceAna = new List<LigneBalanceAnaUI>() };
            CurrentEntity = consultation;
        }

        #region DataProviders

        /// <summary>
        /// Fournisseur de données des dossiers.
        /// </summary>
        protected DossierDataProvider DossierDataProvider
        {
            get { return InstanceFor<DossierDataProvider>(DossierDataProvider.Description); }
        }

        /// <summary>
        /// Fournisseur de données des exercices.
        /// </summary>
        protected ExerciceDataProvider ExerciceDataProvider
        {
            get { return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }

        /// <summary>
        /// Fournisseur de données des intervalles.
        /// </summary>
        protected IntervallesDataProvider IntervallesDataProvider
        {
            get { return InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description); }
        }

        /// <summary>
        /// Fournisseur de données des comptes.
        /// </summary>
        protected Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider CompteDataProvider
        {
            get { return InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider.Description); }
        }

        /// <summary>
        /// Fournisseur de données des périodes.
        /// </summary>
        protected PeriodeDataProvider PeriodeDataProvider
        {
            get { return InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description); }
        }

        /// <summary>
        /// Fournisseur de données des périodes de travail.
        /// </summary>
        protected PeriodeTravailDataProvider PeriodeTravailDataProvider
        {
            get { return InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description); }
        }

        /// <summary>
        /// Fournisseur de données des quantités.
        /// </summary>
        protected QuantiteDataProvider QuantiteDataProvider
        {
            get { return InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description); }
        }

        /// <summary>
        /// Fournisseur de données des unités.
        /// </summary>
        protected UniteDataProvider UniteDataProvider
        {
            get { return InstanceFor<UniteDataProvider>(UniteDataProvider.DataProviderDescription); }
        }

        #endregion

        /// <summary>
        /// Identifiant du dossier courant.
        /// </summary>
        public Guid DossierId
        {
            get { return EntreeComptaUIContext.GetContext(this).DossierId; }
        }

        /// <summary>
        /// Propriété contenant la quantité à afficher en entête 1.
        /// </summary>
        /// <returns>
        /// Quantité analytique à afficher.
        /// </returns>
        private Quantite QuantiteAnalytique1
        {
            get
            {
                // The cached quantity is reused while its code still matches the quantity 1 code
                // of the applied filter. A change of code reloads it.
                if (_quantiteAnalytique1 == null || !string.Equals(_quantiteAnalytique1.Code, DernierFiltreApplique.Quantite1))
                {
                    // A quantity is loaded only when a code is chosen and the fiscal year is
                    // known. Otherwise the cache is reset and the default decimal count is used.
                    if (DernierFiltreApplique != null && DernierFiltreApplique.Quantite1 != null && IdentifiantExerciceP.HasValue)
                    {
                        BusinessResult<Quantite> brQte = QuantiteDataProvider.ChargerQuantiteParCode(InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, IdentifiantExerciceP.GetValueOrDefault(), DernierFiltreApplique.Quantite1);
                        if (CheckBusinessResult(brQte))
                        {
                            _quantiteAnalytique1 = brQte.Value;
                            if (_quantiteAnalytique1 != null && _quantiteAnalytique1.Format != null)
                            {
                                // The display format takes the decimal count derived from the
                                // quantity's format. When none can be derived, it falls back to
                                // the default quantity decimal count.
                                int? nbDecimale = ConsultationBalanceAnaUIRules.DonnerNombreDecimaleFormatQuantite(_quantiteAnalytique1.Format);
                                if (nbDecimale.HasValue)
                                {
                                    FormatAnaQuantite1 = FormatsHelper.ObtenirFormatTextMontantPositif(nbDecimale.Value);
                                }
                                else
                                {
                                    FormatAnaQuantite1 = FormatsHelper.ObtenirFormatTextMontantPositif(DecimalExtensions.NBDECIMALESDEFAUTQUANTITE);
                                }
                            }
                            else
                            {
                                FormatAnaQuantite1 = FormatsHelper.ObtenirFormatTextMontantPositif(DecimalExtensions.NBDECIMALESDEFAUTQUANTITE);
                            }
                        }
                        else
                        {
                            // On a load failure the previous cached quantity is kept, but the
                            // format returns to the default decimal count.
                            FormatAnaQuantite1 = FormatsHelper.ObtenirFormatTextMontantPositif(DecimalExtensions.NBDECIMALESDEFAUTQUANTITE);
                        }
                    }
                    else
                    {
                        _quantiteAnalytique1 = null;
                        FormatAnaQuantite1 = FormatsHelper.ObtenirFormatTextMontantPositif(DecimalExtensions.NBDECIMALESDEFAUTQUANTITE);
                    }
                }
                return _quantiteAnalytique1;
            }
        }

        /// <summary>
        /// Propriété contenant le format de la quantité 1.
        /// </summary>
        /// <returns>
        /// Format de la quantité 1.
        /// </returns>
        public string FormatAnaQuantite1 { get; set; }

        /// <summary>
        /// Propriété contenant la quantité à afficher en entête 2.
        /// </summary>
        /// <returns>
        /// Quantité analytique à afficher.
        /// </returns>
        private Quantite QuantiteAnalytique2
        {
            get
            {
                // Same caching rule as quantity 1, keyed on the quantity 2 code of the applied
                // filter.
                if (_quantiteAnalytique2 == null || !string.Equals(_quantiteAnalytique2.Code, DernierFiltreApplique.Quantite2))
                {
                    if (DernierFiltreApplique != null && DernierFiltreApplique.Quantite2 != null && IdentifiantExerciceP.HasValue)
                    {
                        BusinessResult<Quantite> brQte = QuantiteDataProvider.ChargerQuantiteParCode(InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, IdentifiantExerciceP.GetValueOrDefault(), DernierFiltreApplique.Quantite2);
                        if (CheckBusinessResult(brQte))
                        {
                            _quantiteAnalytique2 = brQte.Value;
                            if (_quantiteAnalytique2 != null && _quantiteAnalytique2.Format != null)
                            {
                                // The decimal count comes from the quantity's own format, with the
                                // default count used as fallback.
                                int? nbDecimale = ConsultationBalanceAnaUIRules.DonnerNombreDecimaleFormatQuantite(_quantiteAnalytique2.Format);
                                if (nbDecimale.HasValue)
                                {
                                    FormatAnaQuantite2 = FormatsHelper.ObtenirFormatTextMontantPositif(nbDecimale.Value);
                                }
                                else
                                {
                                    FormatAnaQuantite2 = FormatsHelper.ObtenirFormatTextMontantPositif(DecimalExtensions.NBDECIMALESDEFAUTQUANTITE);
                                }
                            }
                            else
                            {
                                FormatAnaQuantite2 = FormatsHelper.ObtenirFormatTextMontantPositif(DecimalExtensions.NBDECIMALESDEFAUTQUANTITE);
                            }
                        }
                    }
                    else
                    {
                        _quantiteAnalytique2 = null;
                        FormatAnaQuantite2 = FormatsHelper.ObtenirFormatTextMontantPositif(DecimalExtensions.NBDECIMALESDEFAUTQUANTITE);
                    }
                }
                return _quantiteAnalytique2;
            }
        }

        /// <summary>
        /// Propriété contenant le format de la quantité 2.
        /// </summary>
        /// <returns>
        /// Format de la quantité 2.
        /// </returns>
        public string FormatAnaQuantite2 { get; set; }

        /// <summary>
        /// Format PU analytique quantite.
        /// </summary>
        private string _formatPUAnaQuantite;

        /// <summary>
        /// Format du prix unitaire de l'entête 1.
        /// </summary>
        /// <value>
        /// Format numérique du solde.
        /// </value>
        public string FormatPUAnaQuantite
        {
            get
            {
                // The unit price format is computed once per module, from the general preference
                // for unit price decimals.
                if (_formatPUAnaQuantite.IsNullOrEmpty())
                {
                    // On charge le paramètre du nb de décimale pour le format du prix unitaire
                    BusinessResult<CO_PrefGenerale> brPrefGrHab = InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(DossierId);
                    if (brPrefGrHab.IsSuccess && brPrefGrHab.Value != null)
                    {
                        if (brPrefGrHab.Value.NbDecAffPrixUnitaire.HasValue)
                        {
                            _formatPUAnaQuantite = FormatsHelper.ObtenirFormatTextMontantPositif(brPrefGrHab.Value.NbDecAffPrixUnitaire.Value);
                        }
                        else
                        {
                            // When the preference has no decimal count, 3 decimals are used.
                            _formatPUAnaQuantite = FormatsHelper.ObtenirFormatTextMontantPositif(3);
                        }
                    }
                    else
                    {
                        // The same 3-decimal fallback is used when the preferences cannot be
                        // loaded.
                        _formatPUAnaQuantite = FormatsHelper.ObtenirFormatTextMontantPositif(3);
                    }
                }
                return _formatPUAnaQuantite;
            }
        }

        /// <summary>
        /// Prix unitaire du total droit 1.
        /// </summary>
        /// <value>
        /// Décimal.
        /// </value>
        public decimal? PUQuantite1Total
        {
            get { return GetValue(PUQuantite1TotalProperty); }
            set { SetValue(PUQuantite1TotalProperty, value); }
        }

        /// <summary>
        /// Prix unitaire du total droit 2.
        /// </summary>
        /// <value>
        /// Décimal.
        /// </value>
        public decimal? PUQuantite2Total
        {
            get { return GetValue(PUQuantite2TotalProperty); }
            set { SetValue(PUQuantite2TotalProperty, value); }
        }

        /// <summary>
        /// Propriété contenant le  libellé des analytique quantite 1 .
        /// </summary>
        /// <value>Libellé du  compte.</value>
        public string LibelleAnaQuantite1
        {
            get
            {
                if (QuantiteAnalytique1 != null)
                {
                    // The column header shows the unit code on a second line when the quantity has
                    // one.
                    return QuantiteAnalytique1.UniteCode.IsNullOrEmpty() ? QuantiteAnalytique1.Libelle : QuantiteAnalytique1.Libelle + "\n" + QuantiteAnalytique1.UniteCode;
                }

                return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaForm.ColonneCumulAnaQuantite1");
            }
        }

        /// <summary>
        /// Propriété contenant le  libellé de la colonne prix unitaire pour l'analytique quantite 1 .
        /// </summary>
        /// <value>Libellé du  compte.</value>
        public string LibelleColonnePUAnaQte1
        {
            get
            {
                if (QuantiteAnalytique1 != null)
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaForm.ColonnePrixMoyenAnaQuantite1", QuantiteAnalytique1.Libelle);
                }
                else
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaForm.ColonnePrixMoyenAnaQuantite1", "ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaForm.UniteAnalytique");
                }
            }
        }

        /// <summary>
        /// Propriété contenant l'info bulle du  libellé de la colonne prix unitaire pour l'analytique quantite 1 .
        /// </summary>
        /// <value>Libellé du  compte.</value>
        public string LibelleInfoBulleColonnePUAnaQte1
        {
            get
            {
                if (QuantiteAnalytique1 != null)
                {
                    // The tooltip names the unit when there is one and uses the generic text
                    // otherwise.
                    return QuantiteAnalytique1.UniteCode.IsNullOrEmpty() ? ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaForm.ColonnePrixMoyenAnaQuantiteToolTipDefaut") : ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaForm.ColonnePrixMoyenAnaQuantite1ToolTip", QuantiteAnalytique1.UniteCode);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Propriété contenant le  libellé des analytique quantite 2 .
        /// </summary>
        /// <value>Libellé du  compte.</value>
        public string LibelleAnaQuantite2
        {
            get
            {
                if (QuantiteAnalytique2 != null)
                {
                    return QuantiteAnalytique2.UniteCode.IsNullOrEmpty() ? QuantiteAnalytique2.Libelle : QuantiteAnalytique2.Libelle + "\n" + QuantiteAnalytique2.UniteCode;
                }

                return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaForm.ColonneCumulAnaQuantite1");
            }
        }

        /// <summary>
        /// Propriété contenant le  libellé de la colonne prix unitaire pour l'analytique quantite 2 .
        /// </summary>
        /// <value>Libellé du  compte.</value>
        public string LibelleColonnePUAnaQte2
        {
            get
            {
                if (QuantiteAnalytique2 != null)
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaForm.ColonnePrixMoyenAnaQuantite2", QuantiteAnalytique2.Libelle);
                }
                else
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaForm.ColonnePrixMoyenAnaQuantite2", "ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaForm.UniteAnalytique");
                }
            }
        }

        /// <summary>
        /// Propriété contenant l'info bulle du  libellé de la colonne prix unitaire pour l'analytique quantite 2 .
        /// </summary>
        /// <value>Libellé du  compte.</value>
        public string LibelleInfoBulleColonnePUAnaQte2
        {
            get
            {
                if (QuantiteAnalytique2 != null)
                {
                    return QuantiteAnalytique2.UniteCode.IsNullOrEmpty() ? ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaForm.ColonnePrixMoyenAnaQuantiteToolTipDefaut") : ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaForm.ColonnePrixMoyenAnaQuantite2ToolTip", QuantiteAnalytique2.UniteCode);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Propriété déterminant si des écritures de virement de solde de compte contiennent une date non comprise dans l'exercice sélectionné.
        /// </summary>
        /// <value>
        ///   <c>true</c> si  des écritures du virement de solde de compte contiennent une date non comprise dans l'exercice sélectionné; sinon, <c>false</c>.
        /// </value>
        public bool EstVrmtMvtLettreAvecDatesIncorrectes { get; set; }

        /// <summary>
        /// Virement comptes mouvements
        /// </summary>
        public ViewCommand VirementCptACptCommand
        {
            get { return GetValue(VirementCptACptCommandProperty); }
        }

        /// <summary>
        /// Execution de l'ouverture du virement de mouvements comptes à comptes.
        /// </summary>
        /// <param name="sender">Evenement.</param>
        /// <param name="e">Event arg.</param>
        private static void VirementCptACptCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceAnaModule> e)
        {
            // Needs at least one selected line. A transfer works from a single account, so a
            // multiple selection only shows a warning.
            if (!EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItem.ListeLigneBalanceAna) && e.EntityView.CurrentItem.ListeLigneBalanceAna.SelectedItems.Count > 0)
            {
                if (e.EntityView.CurrentItem.ListeLigneBalanceAna.SelectedItems.Count > 1)
                {
                    DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirmtMvtSurCptErrors.PlusieursCptBal"), MessageBoxButton.OK);
                }
                else
                {
                    BusinessResult<VirmtMvtSurCptContexte> brContexte = e.EntityView.ObtenirContexteVmrtCpt();
                    if (e.EntityView.CheckBusinessResult(brContexte))
                    {
                        if (brContexte != null && brContexte.Value != null)
                        {
                            // Notifications are processed again only when the dialog is confirmed,
                            // so a cancel leaves the data as it is.
                            DialogResult resultat = VirementMvtsFormProxy.Instance.OuvrirModale(brContexte.Value);
                            if (resultat.Equals(DialogResult.OK))
                            {
                                e.EntityView.TraiterMessagesRecus();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ouvrir GL
        /// </summary>
        public ViewCommand OuvrirGLCommand
        {
            get { return GetValue(OuvrirGLCommandProperty); }
        }

        /// <summary>
        /// Execution de l'ouverture du grand livre de mouvements.
        /// </summary>
        /// <param name="sender">Evenement.</param>
        /// <param name="e">Events arg.</param>
        private static void OuvrirGLCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceAnaModule> e)
        {
            ConsultationGLFormProxy.Instance.Show(e.EntityView.ObtenirContexteOuvrirGL());
        }

        /// <summary>
        /// Ouvrir autre GL
        /// </summary>
        public ViewCommand OuvrirAutreGLCommand
        {
            get { return GetValue(OuvrirAutreGLCommandProperty); }
        }

        /// <summary>
        /// Execution de l'ouverture du grand livre de mouvements.
        /// </summary>
        /// <param name="sender">Evenement.</param>
        /// <param name="e">Events arg.</param>
        private static void OuvrirAutreGLCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceAnaModule> e)
        {
            // A new proxy instance opens an additional ledger window, whereas OuvrirGLCommand
            // reuses the shared one.
            new ConsultationGLFormProxy().Show(e.EntityView.ObtenirContexteOuvrirGL());
        }

        /// <summary>
        /// Ouvrir GL Analytique
        /// </summary>
        public ViewCommand OuvrirGLAnaCommand
        {
            get { return GetValue(OuvrirGLAnaCommandProperty); }
        }

        /// <summary>
        /// Execution de l'ouverture du grand livre analytique.
        /// </summary>
        /// <param name="sender">Evenement.</param>
        /// <param name="e">Events arg.</param>
        private static void OuvrirGLAnaCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceAnaModule> e)
        {
            ConsultationGLAnalytiqueFormProxy.Instance.Show(e.EntityView.ObtenirContexteOuvrirGLAnalytique());
        }

        /// <summary>
        /// Ouvrir la consultation de la balance
        /// </summary>
        public ViewCommand OuvrirConsultationBalCommand
        {
            get { return GetValue(OuvrirConsultationBalCommandProperty); }
        }

        /// <summary>
        /// Execution de l'ouverture de la consultation de la balance générale.
        /// </summary>
        /// <param name="sender">Evenement.</param>
        /// <param name="e">Events arg.</param>
        private static void OuvrirConsultationBalCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceAnaModule> e)
        {
            ConsultationBalanceFormProxy.Instance.Show(e.EntityView.ObtenirContexteOuvrirConsultationBalanceGenerale());
        }

        #region Visibilité


        /// <summary>
        /// Propriété définissant la visibilité totale si et seulement s'il y a une sélection.
        /// </summary>
        /// <value>The visibilité ligne total.</value>
        /// <returns>La visibilité.</returns>
        [DependOn("CurrentItem.ListeLigneBalanceAna.SelectionState")]
        public Visibility VisibiliteLigneTotalSelection
        {
            get
            {
                // The selection total is shown only for a multiple selection. VisibiliteLigneTotal
                // is its exact opposite, so exactly one total row is visible at a time.
                if (CurrentItem.ListeLigneBalanceAna.SelectionState != ListSelectionState.Multiple)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Propriété définissant la visibilité du total si et seulement s'il n'y a pas de sélection.
        /// </summary>
        /// <value>The visibilité ligne total.</value>
        /// <returns>La visibilité.</returns>
        [DependOn("CurrentItem.ListeLigneBalanceAna.SelectionState")]
        public Visibility VisibiliteLigneTotal
        {
            get
            {
                if (CurrentItem.ListeLigneBalanceAna.SelectionState == ListSelectionState.Multiple)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Propriété permettant d'activer la visibilité des  Ecritures analytiques inclues.
        /// </summary>
        /// <returns>
        /// La visibilité.
        /// </returns>
        public Visibility VisibiliteEcrituresAnalytiquesInclues
        {
            get
            {
                // Computed once: after that, the visibility of included analytic entries does not
                // follow later journal changes.
                if (!_visibiliteEcrituresAnalytiquesInclues.HasValue)
                {
                    // Cas du dossier étalon
                    if (InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon)
                    {
                        // A reference folder always shows the option.
                        _visibiliteEcrituresAnalytiquesInclues = Visibility.Visible;
                        return _visibiliteEcrituresAnalytiquesInclues.Value;
                    }

                    // Otherwise the option is shown only when the folder has at least one
                    // statistical-class journal.
                    BusinessResult<bool> brExisteJnlStat = ServiceProviderHelper<IJournalService>.Instance.ExisteClasseEcriJnl(EntreeComptaUIContext.GetContext(this).DossierId,
                        ClasseEcriture.Statistique);
                    if(CheckBusinessResult(brExisteJnlStat) && brExisteJnlStat.Value)
                    {
                        _visibiliteEcrituresAnalytiquesInclues = Visibility.Visible;
                    }
                    else
                    {
                        _visibiliteEcrituresAnalytiquesInclues = Visibility.Collapsed;
                    }
                }

                return _visibiliteEcrituresAnalytiquesInclues.Value;
            }
        }

        /// <summary>
        /// Propriété d'indication de visibilité des quantités.
        /// </summary>
        public RightType VisibiliteQuantite
        {
            get
            {
                // Quantities are allowed by default. They are hidden only when the general
                // preference explicitly disables quantity management.
                BusinessResult<Dossier> brDossier = DossierDataProvider.ChargerDossierCourant(DossierId);
                if (CheckBusinessResult(brDossier) && brDossier.Value != null)
                {
                    // Cas du dossier étalon
                    if (brDossier.Value.EstEtalon)
                    {
                        // A reference folder always allows quantities.
                        return RightType.Update;
                    }

                    BusinessResult<CO_PrefGenerale> brPrefGeneraleGrHab = InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(EntreeComptaUIContext.GetContext(this).DossierId);
                    if (CheckBusinessResult(brPrefGeneraleGrHab) && brPrefGeneraleGrHab.Value != null)
                    {
                        if (brPrefGeneraleGrHab.Value.GestQte.HasValue)
                        {
                            if (brPrefGeneraleGrHab.Value.GestQte.Value)
                            {
                                return RightType.Update;
                            }
                            return RightType.Hidden;
                        }
                    }
                }
                // Reached when loading fails or the preference is not set. Quantities then stay
                // visible.
                return RightType.Update;
            }
        }

        /// <summary>
        ///  Propriété de visibilité de la quantité1.
        /// </summary>
        /// <value>la visibilité analytique quantite 1</value>
        public RightType VisibiliteAnaQuantite1
        {
            get { return GetValue(VisibiliteAnaQuantite1Property); }
            set { SetValue(VisibiliteAnaQuantite1Property, value); }
        }

        /// <summary>
        ///  Propriété de visibilité de la quantité2.
        /// </summary>
        /// <value>la visibilité analytique quantite 2</value>
        public RightType VisibiliteAnaQuantite2
        {
            get { return GetValue(VisibiliteAnaQuantite2Property); }
            set { SetValue(VisibiliteAnaQuantite2Property, value); }
        }

        /// <summary>
        /// Propriété d'indication de visibilité des Gestion.
        /// </summary>
        public RightType VisibiliteGestion
        {
            get
            {
                BusinessResult<Dossier> brDossier = DossierDataProvider.ChargerDossierCourant(DossierId);
                if (CheckBusinessResult(brDossier) && brDossier.Value != null)
                {
                    // Cas du dossier étalon
                    if (brDossier.Value.EstEtalon)
                    {
                        return RightType.Update;
                    }

                    // Management columns are allowed only when the fiscal year has a
                    // management-class journal, or when the folder is a reference folder.
                    BusinessResult<IEnumerable<Journal>> brdata = InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ChargerListeJournal(brDossier.Value.DomaineId, DossierId, IdentifiantExerciceP.Value);
                    if (CheckBusinessResult(brdata) && brdata.Value != null)
                    {
                        if (brdata.Value.Where(journal => (journal.ClasseEcriture == ClasseEcriture.Gestion)).Any())
                        {
                            return RightType.Update;
                        }
                    }
                }
                // Any load failure hides the management columns.
                return RightType.Hidden;
            }
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Méthode qui Initialise les Listes déroulantes des quantités.
        /// </summary>
        /// <param name="sender">Evenement.</param>
        /// <param name="e">e.</param>
        private void FiltreLookupQuantite_Initialize(object sender, InitializeLookupModuleEventArgs<QuantiteLookupParams> e)
        {
            e.Params.DossierId = DossierId;
            // Guid.Empty is passed when no fiscal year matches the end date of the filter.
            e.Params.ExerciceId = IdentifiantExerciceP.HasValue ? IdentifiantExerciceP.Value : Guid.Empty;
            e.Params.ActiverGestionEtalon = false;

            //LookUp en lecture seule
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.AutoriseCreationAutomatique = false;
        }

        /// <summary>
        /// Méthode qui Initialise les Listes déroulantes des comptes.
        /// </summary>
        /// <param name="sender">Evenement.</param>
        /// <param name="e">e.</param>
        private void FiltreLookupCompte_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.Filtres.FiltreCompte.DossierId = DossierId;
            e.Params.Filtres.FiltreCompte.ExerciceId = IdentifiantExerciceP.HasValue ? IdentifiantExerciceP.Value : Guid.Empty;
            e.Params.ActiverGestionEtalon = false;
            // Account lookups accept typed codes that do not exist, but an account is required.
            // They are restricted to the interval of accounts that accept analytic entries.
            e.Params.AutoriseSaisieInexistant = true;

            // Compte obligatoire dans les filtres
            e.Params.EstCompteObligatoire = true;
            e.Params.Filtres.ListeIntervalleComptes = new List<short>() { IntervalleRules.CodeInterv_11_CptesAcceptantAnalytique };
        }

        /// <summary>
        /// RG – Initialiser le contexte.
        /// </summary>
        /// <param name="contexte"></param>
        public override void InitialiserContexte(ContexteBalanceAna contexte)
        {
            // On applique le filtre de balance analytique.
            AppliquerFiltre();
        }

        /// <summary>
        /// Créer le filtre vue entity.
        /// Retourn l'entity.
        /// </summary>
        /// <returns>
        /// Entity.
        /// </returns>
        protected override FiltreBalanceAnaUI CreerFiltreEntity()
        {
            // Chargement de l'interval de compte de type 11
            BusinessResult<IntervalleCompte> brIntervalleType11 = IntervallesDataProvider.CodeVersIntervalle(DossierId, IntervalleRules.CodeInterv_11_CptesAcceptantAnalytique);
            List<IntervalleDetail> listeIntervalle = ObtenirListeIntervalle();

            if (CheckBusinessResult(brIntervalleType11) && brIntervalleType11.Value != null)
            {
                // The interval of accounts that accept analytic entries replaces the list loaded
                // just above, when that interval can be loaded.
                listeIntervalle = brIntervalleType11.Value.ListeIntervalle;
            }

            // Initialisation des dates de début et de fin
            DateTime dateDebut = default(DateTime);
            DateTime dateFin = default(DateTime);
            bool existeDatesSurPeriodeSituation = false;
            Guid? situationHarmoIdConsult = Guid.Empty;
            Guid? situationIdConsult = null;

            // On charge la liste des périodes de travail
            BusinessResult<List<PeriodeTravail>> brListePeriodeTravail = PeriodeTravailDataProvider.ChargerListePeriodeTravail(DossierId);
            if (CheckBusinessResult(brListePeriodeTravail) && brListePeriodeTravail.Value != null)
            {
                // On récupère la périodeTravail de consultation
                PeriodeTravail periode = brListePeriodeTravail.Value.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.P);
                // Si la consultation est ouverte sur une période
                if (periode != null)
                {
                    // On charge la péride de travail
                    Periode periodeObj = null;
                    Exercice exercice = null;
                    if (periode.PeriodeId.HasValue)
                    {
                        BusinessResult<Periode> brPeriode = PeriodeDataProvider.ChargerPeriodeParId(DossierId, periode.PeriodeId.Value);
                        if (CheckBusinessResult(brPeriode) && brPeriode.Value != null)
                        {
                            periodeObj = brPeriode.Value;
                            //On charge l'exercice  de la période de travail
                            BusinessResult<Exercice> brExercice = ExerciceDataProvider.ChargerExercice(DossierId, periodeObj.ExerciceId);
                            if (CheckBusinessResult(brExercice) && brExercice.Value != null)
                            {
                                exercice = brExercice.Value;
                            }
                        }
                    }
                    // The dates and situation ids are passed by reference and filled only when the
                    // period provides them.
                    existeDatesSurPeriodeSituation = FiltreBalanceAnaUIRules.ExistentDatesSurPeriodeP(periode, periodeObj, exercice, ref dateDebut, ref dateFin, ref situationHarmoIdConsult,
                                                                                                            ref situationIdConsult);
                }
            }
            // Without dates from a work period, the filter covers the whole default fiscal year of
            // the folder.
            if (!existeDatesSurPeriodeSituation)
            {
                // On charge l'exercice par défaut.
                BusinessResult<Exercice> brExerciceSelectionnee = ExerciceDataProvider.ChargerExercice(DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut);
                if (CheckBusinessResult(brExerciceSelectionnee) && brExerciceSelectionnee.Value != null)
                {
                    dateDebut = brExerciceSelectionnee.Value.DtDeb;
                    dateFin = brExerciceSelectionnee.Value.DtFin;
                }
            }

            // Instruction du filtre par défaut.
            FiltreBalanceAnaUI filtre = FiltreBalanceAnaUIRules.InitialiserFiltreParDefaut(DossierId, listeIntervalle, dateDebut, dateFin, situationHarmoIdConsult, situationIdConsult);


            // These secondary filter defaults are set before the saved view values, so a saved
            // view overrides them.
            TypeActivite = TypeActivite.AvecSans;
            TypeAffectation = TypeAffectation.Affectées;
            TypeEcriture = ModeFiscalGestion.Fiscal;
            TypeSolde = TypeSolde.TousPosition;

            // On récupère les infos dans le service de gestion de vue (favoris / dernière fenêtre).
            Dictionary<string, string> dicValeursFiltres = VueModule.DonnerFiltreParDefaut();

            // Saved view values, from favorites or the last window, override the defaults,
            // including the secondary filters and the inclusion of analytic entries.
            if (!dicValeursFiltres.IsNullOrEmpty())
            {
                // On charge le filtre depuis le service de gestion de vue.
                FiltreBalanceAnaUIRules.InitialiserFiltreDepuisVue(dicValeursFiltres, filtre, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                // Filtres supplémentaires
                TypeActivite = VueHelper.ValeurFiltreEnumNumericValue(FiltreBalanceAnaUIRules.ZoneSvgTypeAct, dicValeursFiltres, TypeActivite);
                TypeAffectation = VueHelper.ValeurFiltreEnumNumericValue(FiltreBalanceAnaUIRules.ZoneSvgTypeAff, dicValeursFiltres, TypeAffectation);
                TypeEcriture = VueHelper.ValeurFiltreEnumNumericValue(FiltreBalanceAnaUIRules.ZoneSvgTypEcr, dicValeursFiltres, TypeEcriture);
                TypeSolde = VueHelper.ValeurFiltreEnumNumericValue(FiltreBalanceAnaUIRules.ZoneSvgTypSolde, dicValeursFiltres, TypeSolde);
                EstEcrituresAnalytiquesInclues = VueHelper.ValeurFiltre(FiltreBalanceAnaUIRules.ZoneSvgEcrAna, dicValeursFiltres, EstEcrituresAnalytiquesInclues);
            }
            return filtre;
        }

        /// <summary>
        /// RG – Appliquer le filtre.
        /// </summary>
        protected override void AppliquerFiltre()
        {
            if (Filtres != null)
            {
                if (!Filtres.IsEditing)
                {
                    // Outside editing, the filter is applied only after validation succeeds.
                    if (CheckBusinessResult(Filtres.Valider()))
                    {
                        base.AppliquerFiltre();
                    }
                }
                else
                {
                    // Si on a cliqué sur le bouton "Actualiser"
                    if (Filtres.FiltreBalanceAna.EstActiviteNonAffecte == false && CodeActiviteRules.IsNullOrEmpty(Filtres.FiltreBalanceAna.Activite))
                    {
                        // on valorise complétement le masque par 1
                        Filtres.FiltreBalanceAna.Activite.CodeFusion = MasqueActiviteRules.MASQUE1.ToString();
                    }
                    // On appele directement la méthode parente sans valider car les informations entrée sont contenue
                    // dans l'entity temporaire du filtre (UpdatingEntity)
                    base.AppliquerFiltre();
                }
            }
        }

        /// <summary>
        /// Obtiens le code écran sur lequel se base les paramètres/favoris des ousource
        /// </summary>
        /// <returns>Code écran</returns>
        protected override string ObtenirCodeFenetre()
        {
            return CstVueCodeFenetre.BalanceAnalytique;
        }

        /// <summary>
        /// Construit l'état de format principal de la vue après chargement,
        /// avec le regroupement par activité selon le dernier filtre appliqué.
        /// </summary>
        /// <param name="sender">L'objet envoyant l'évènement.</param>
        /// <param name="e">Les données de l'évènement.</param>
        protected override void VueModuleConstruireMainFormatState(object sender, MainFormatStateApresChargementEventArgs e)
        {
            base.VueModuleConstruireMainFormatState(sender, e);

            if (e.FormatState == null)
            {
                // When the view has no saved format yet, the default format state is used so the
                // grouping rule below still applies.
                e.FormatState = ConsultationBalanceAnaUIRules.DonnerFormatStateParDefaut();
            }

            // Regroupement par activité dans l'état sauvegardé.
            var mainFormatState = VueHelper.ExtraireElement(e.FormatState, "xConsultationBalanceAnaDataGrid") as ExtendedDataGridFormatState;

            if (mainFormatState != null && DernierFiltreApplique != null)
            {
                // Grouping by activity is added only when the saved state has no groups and the
                // filter asks for it. It is cleared when the filter no longer groups. Any other
                // existing grouping is left as saved.
                if (mainFormatState.GroupDescriptions.IsNullOrEmpty() && DernierFiltreApplique.EstRegroupementParActivite)
                {
                    if (mainFormatState.GroupDescriptions == null)
                    {
                        mainFormatState.GroupDescriptions = new List<string>();
                    }

                    mainFormatState.GroupDescriptions.Add("CodeActiviteRegroupement");
                }
                else if (!mainFormatState.GroupDescriptions.IsNullOrEmpty() && !DernierFiltreApplique.EstRegroupementParActivite)
                {
                    mainFormatState.GroupDescriptions.Clear();
                }
            }
        }

        /// <summary>
        /// Construire les données du filtre.
        /// </summary>
        /// <param name="sender">Déclencheur.</param>
        /// <param name="e">Evenements.</param>
        protected override void VueModuleConstruireDonneesFiltre(object sender, ConstruireDonneesFiltreEventArgs e)
        {
            // The secondary filters are stored alongside the main filter so a saved view can
            // restore them.
            e.DictionnaireDonnees = FiltreBalanceAnaUIRules.ConstruireDonneesFiltreVueModule(Filtres.UpdatingEntity, EstEcrituresAnalytiquesInclues, TypeEcriture, TypeSolde,
                                                                                                                      TypeAffectation, TypeActivite);
        }

        /// <summary>
        /// Charger les filtres de vue.
        /// </summary>
        /// <param name="sender">Déclencheur.</param>
        /// <param name="e">Evenements.</param>
        protected override void VueModuleChargerFiltreVue(object sender, ConstruireDonneesFiltreEventArgs e)
        {
            // On crée le filtre.
            Filtres.SetValues(CreerFiltreEntity(), true);
            // On raz le code fusion (ie auto réaligne suite au chargement du masque par défaut).
            Filtres.FiltreBalanceAna.Activite.ReinitialiserCodeFusion();
            // On réapplique le filtre et on raffraichit à partir du cache de données.
            AppliquerFiltre();
        }

        /// <summary>
        /// Méthode permettant de faire des traitements après réinitialisation de la vue.
        /// </summary>
        /// <param name="sender">Evenement.</param>
        /// <param name="e">Event arg.</param>
        protected override void VueModuleFaireApresReinitialiserVue(object sender, EventArgs e)
        {
            base.VueModuleFaireApresReinitialiserVue(sender, e);

            // On crée le filtre.
            Filtres.SetValues(CreerFiltreEntity(), true);
            // On raz le code fusion (ie auto réaligne suite au chargement du masque par défaut).
            Filtres.FiltreBalanceAna.Activite.ReinitialiserCodeFusion();
            // On réapplique le filtre et on raffraichit à partir du cache de données.
            AppliquerFiltre();
        }

        #region TraitementMessage

        /// <summary>
        /// Types des message à écouter par le module
        /// </summary>
        protected override TypeMessageNotification TypesMessageAEcouter
        {
            get
            {
                // Flag combination: the module listens to predecessor selection and to movement
                // transfers.
                return TypeMessageNotification.Analytique
                     | TypeMessageNotification.Ecriture;
            }
        }

        /// <summary>
        /// TraiterMessagesRecus.
        /// </summary>
        protected override void TraiterMessagesRecusInterne(TraiterMessagesNotificationRecusEventArgs e)
        {
            base.TraiterMessagesRecusInterne(e);
        }
        #endregion TraitementMessage

        #endregion

        #region Chargement
        /// <summary>
        /// Charger les données du module.
        /// </summary>
        protected override void ChargerDonneesInterne()
        {
            Wait.ShowWaitStatus();
            BusinessResult brResultat = new BusinessResult();
            List<LigneCalculAnalytique> listeLigneCalculAnalytique = new List<LigneCalculAnalytique>();

            // A deep copy is sent so that the entry classes added below never leak into the filter
            // entity being edited on screen.
            FiltreBalanceAna filtre = CloneableManager.DeepCopy(Filtres.FiltreBalanceAna.UpdatingEntity);
            // si c'est un mode analytique on prend seulement les écritures analytique, autrement on prend les écritures fiscal / gestion
            filtre.FiltreClasseEcriture = new List<ClasseEcriture> { ClasseEcriture.Analytique, (TypeEcriture == ModeFiscalGestion.Fiscal ? ClasseEcriture.Fiscale : ClasseEcriture.Gestion) };
            // si on inclus les ecritures analytiques on les ajoutes
            if (EstEcrituresAnalytiquesInclues)
            {
                // Statistical entries are only added on request. This is the same flag that
                // controls the "analytic entries included" option.
                filtre.FiltreClasseEcriture.Add(ClasseEcriture.Statistique);
            }

            ICalculAnalytiqueStreamingService service = ServiceProviderHelper<ICalculAnalytiqueStreamingService>.Instance;
            try
            {
                // The result owns a stream and is disposed by the using block. The stream is read
                // only when the service result succeeded, so a failed call leaves the list empty.
                using (ConsultationBalanceAnaResultat resultat = service.ChargerBalanceAnalytiquePourConsultation(filtre))
                {
                    brResultat.Merge(resultat.Br);
                    if (brResultat.IsSuccess)
                    {
                        // The payload is a DataContract-serialized List of LigneCalculAnalytique.
                        // It must be read before the result is disposed.
                        listeLigneCalculAnalytique = (List<LigneCalculAnalytique>)(new DataContractSerializer(typeof(List<LigneCalculAnalytique>))).ReadObject(resultat.Stream);
                    }
                }
            }
            finally
            {
                // The streaming channel is released in finally, so a serialization or service
                // exception still frees it.
                ServiceStreamingHelper.LibererServiceStreaming(service);
            }

            if (brResultat.IsSuccess)
            {
                // The axis map is rebuilt on each load because it depends on the date range of the
                // current filter, which may span several fiscal years.
                _dicoAxesOrdonnesToutExercice = ChargerListeAxeIdOrdonne();
                // Purge de la liste des lignes balance analytique
                CurrentEntity.ListeLigneBalanceAna.Clear();

                // Création des ligneBalanceAnaUI à partir de la liste des lignes balancesAnalytique
                BusinessResult<ConsultationBalanceAnaUI> brCreationConsultationBalance = ConsultationBalanceAnaUITransformation.CreerConsultationBalanceAnaUI(listeLigneCalculAnalytique, this, Filtres.UpdatingEntity);

                brResultat.Merge(brCreationConsultationBalance);
                // On ajoute cette liste de ligne balance ana à la liste des lignes balance ana de ConsultationBalanceAna
                if (brResultat.IsSuccess && brCreationConsultationBalance.Value != null)
                {
                    // DeferRefresh groups the add and the total setup into a single view refresh
                    // instead of one refresh per line.
                    using (DeferRefresh())
                    {
                        CurrentEntity.ListeLigneBalanceAna.AddRange(brCreationConsultationBalance.Value.ListeLigneBalanceAna);
                        InitialiserTotaux();
                    }
                    // Runs after the deferred refresh has ended, so the first row is the first row
                    // of the filtered and sorted view.
                    CurrentItem.ListeLigneBalanceAna.MoveCurrentToFirst();
                }
            }

            if (!CheckBusinessResult(brResultat))
            {
                // Any failure, whether from the service or from the transformation, clears the
                // entity instead of showing partial data.
                CurrentEntity = null;
            }
        }

        /// <summary>
        /// Faire apres charger données.
        /// </summary>
        protected override void FaireApresChargerDonnees()
        {
            base.FaireApresChargerDonnees();

            // Définir le libellé du filtre fermé.
            DefinirLibelleEnteteFiltresFermes();
            // On ferme les filtres.
            EstFiltresOuvert = false;

            // Quantity columns are shown only when the matching quantity code was resolved for the
            // applied filter.
            VisibiliteAnaQuantite1 = DonnerVisibiliteQuantiteAna1();
            VisibiliteAnaQuantite2 = DonnerVisibiliteQuantiteAna2();

            // Groups are rebuilt from scratch after every load so that they follow the latest
            // applied filter.
            CurrentItem.ListeLigneBalanceAna.GroupDescriptions.Clear();
            if (DernierFiltreApplique.EstRegroupementParActivite)
            {
                CurrentItem.ListeLigneBalanceAna.GroupDescriptions.Add(new ExtendedPropertyGroupDescription("CodeActiviteRegroupement"));

                if (CurrentItem.ListeLigneBalanceAna.HasDataTotal)
                {
                    // The total tree is keyed on the same property as the grouping, so subtotals
                    // appear per activity.
                    CurrentItem.ListeLigneBalanceAna.DataTotal.InitTree("CodeActiviteRegroupement");
                }
            }
        }
        #endregion

        #region Eventhandler

        /// <summary>
        /// Méthode permettant d'actualiser les données de la vue.
        /// Surcharge qui permet de repositionner la sélection après actualisation.
        /// </summary>
        protected override void Actualiser()
        {
            // The current line is captured before the base refresh replaces the rows, because
            // afterwards it no longer belongs to the list.
            LigneBalanceAnaUIView ancienneLigneSelectionnee = null;
            if (CurrentItem != null && CurrentItem.ListeLigneBalanceAna != null && CurrentItem.ListeLigneBalanceAna.CurrentItem != null)
            {
                ancienneLigneSelectionnee = CurrentItem.ListeLigneBalanceAna.CurrentItem;
            }

            base.Actualiser();

            RepositionnerApresActualisation(ancienneLigneSelectionnee);
        }

        /// <summary>
        /// Préviens l'application que les valeurs du filtre ont changé.
        /// </summary>
        /// <param name="sender">Expéditeur.</param>
        /// <param name="e">Informations.</param>
        private void ValeurFiltreProperty_Changed<T>(object sender, UpdatablePropertyChangedEventArgs<FiltreBalanceAna, FiltreBalanceAnaView, T> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        /// <summary>
        /// Preview Filter.
        /// </summary>
        /// <param name="sender">Evenement.</param>
        /// <param name="args">Event arg.</param>
        private void ListeLigneBalanceAnaProperty_PreviewFilter(object sender, PreviewFilterEventArgs<LigneBalanceAnaUIView> args)
        {
            // sélection du type d'activite et type de solde
            if (FiltreTypeAffectation(args) && FiltreTypeActivite(args) && FiltreTypeSolde(args))
            {
                args.Accept = true;
            }
            else
            {
                args.Accept = false;
            }
        }

        /// <summary>
        /// Evénement lors de la création d'une liste.
        /// </summary>
        /// <param name="sender">Les données de l'événement.</param>
        /// <param name="e">L'objet envoyant l'événement.</param>
        private void ListeLigneBalanceAnaProperty_Created(object sender, ListPropertyEventArgs<LigneBalanceAnaUIView> e)
        {
            e.ListView.FilteredCollectionChanged += ListView_FilteredCollectionChanged;
        }

        /// <summary>
        /// Quand la collection filtrée a changé.
        /// </summary>
        /// <param name="sender">L'objet envoyant l'évènement.</param>
        /// <param name="e">Les données de l'évènement.</param>
        private void ListView_FilteredCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            var list = sender as ListView<LigneBalanceAnaUIView>;
            // After filtering, the current item can drop out of the view. The first visible row is
            // selected again so that commands always have a line.
            if (list != null && list.Count > 0 && list.CurrentItem == null)
            {
                list.MoveCurrentToFirst();
            }

            // Actualise le total
            if (list != null && list.HasDataTotal)
            {
                // Totals are recomputed on the filtered rows, so the totals follow the secondary
                // filters.
                list.InitTotals();
            }
        }

        /// <summary>
        /// Préviens l'application que le code fusion a changé.
        /// </summary>
        /// <param name="sender">Expéditeur.</param>
        /// <param name="e">Informations.</param>
        private void CodeFusionProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CodeActivite, CodeActiviteView, string> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        /// <summary>
        /// Préviens que le type de solde à changé.
        /// </summary>
        /// <param name="sender">Les données de l'événement.</param>
        /// <param name="e">L'objet envoyant l'événement.</param>
        private void TypeSoldeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationBalanceAnaUI>, ConsultationBalanceAnaModule, TypeSolde> e)
        {
            RaffraichirFiltresSecondaires();
        }

        /// <summary>
        /// Préviens que le type d'activité à changé.
        /// </summary>
        /// <param name="sender">Les données de l'événement.</param>
        /// <param name="e">L'objet envoyant l'événement.</param>
        private void TypeActiviteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationBalanceAnaUI>, ConsultationBalanceAnaModule, TypeActivite> e)
        {
            RaffraichirFiltresSecondaires();
        }

        /// <summary>
        /// Préviens que le type d'affectation à changé.
        /// </summary>
        /// <param name="sender">Les données de l'événement.</param>
        /// <param name="e">L'objet envoyant l'événement.</param>
        private void TypeAffectationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationBalanceAnaUI>, ConsultationBalanceAnaModule, TypeAffectation> e)
        {
            RaffraichirFiltresSecondaires();
        }

        /// <summary>
        /// Préviens que le type d'écriture à changé.
        /// </summary>
        /// <param name="sender">Les données de l'événement.</param>
        /// <param name="e">L'objet envoyant l'événement.</param>
        private void TypeEcritureProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationBalanceAnaUI>, ConsultationBalanceAnaModule, ModeFiscalGestion> e)
        {
            // The entry type changes which classes the service is asked for, so a full refresh is
            // needed where the other switches only refilter.
            Actualiser();
        }

        /// <summary>
        /// Défini le libellé du filtre fermé.
        /// </summary>
        private void DefinirLibelleEnteteFiltresFermes()
        {
            // Falls back to the entity being edited when no filter has been applied yet.
            LibelleEnteteFiltresFermes = FiltreBalanceAnaUIRules.ObtenirLibelleEnteteFiltresFermes(DernierFiltreApplique ?? Filtres.Entity);
        }

        #endregion

        /// <summary>
        /// Raffraichit les filtres secondaires
        /// </summary>
        private void RaffraichirFiltresSecondaires()
        {
            if (CurrentItem != null)
            {
                Wait.ShowWaitStatus();
                // Setting Filtered to false and then back to true makes the list run PreviewFilter
                // again over every line, so the secondary filters are reapplied on the rows
                // already loaded without calling the service.
                CurrentItem.ListeLigneBalanceAna.Filtered = false;
                CurrentItem.ListeLigneBalanceAna.Filtered = true;
            }
        }

        /// <summary>
        /// Méthode appelée au previewfilter de la liste des ligne de balance analytique pour faire la sélection sur le TypeAffectation.
        /// </summary>
        /// <param name="e">Arg events</param>
        /// <returns>Sélectionné ou pas.</returns>
        private bool FiltreTypeAffectation(PreviewFilterEventArgs<LigneBalanceAnaUIView> e)
        {
            if (TypeAffectation != TypeAffectation.Toutes)
            {
                // Assigned lines are kept for Affectées and unassigned ones for NonAffectees. The
                // nullable value is read directly, so every line must carry this flag.
                return e.EntityView.EstAffectationDirecte.Value && TypeAffectation == TypeAffectation.Affectées
                    || (!e.EntityView.EstAffectationDirecte.Value && TypeAffectation == TypeAffectation.NonAffectees);
            }

            return true;
        }

        /// <summary>
        /// Méthode appelée au previewfilter de la liste des ligne de balance analytique pour faire la sélection sur le TypeActivite.
        /// </summary>
        /// <param name="e">Arg events</param>
        /// <returns>Sélectionné ou pas.</returns>
        private bool FiltreTypeActivite(PreviewFilterEventArgs<LigneBalanceAnaUIView> e)
        {
            if (TypeActivite != TypeActivite.AvecSans)
            {
                // Structure lines match AvecAct and the other lines match SansAct. AvecSans skips
                // this test.
                return e.EntityView.EstStructure.Value && TypeActivite == TypeActivite.AvecAct
                    || (!e.EntityView.EstStructure.Value && TypeActivite == TypeActivite.SansAct);
            }

            return true;
        }

        /// <summary>
        /// Méthode appelée au previewfilter de la liste des lignes de balance analytique pour faire la sélection sur le TypeSolde.
        /// </summary>
        /// <param name="e">Arg events</param>
        /// <returns>Sélectionné ou pas.</returns>
        private bool FiltreTypeSolde(PreviewFilterEventArgs<LigneBalanceAnaUIView> e)
        {
            if (TypeSolde != TypeSolde.TousPosition)
            {
                // A balance above zero counts as debit and a balance below zero as credit. A zero
                // balance is kept only when Tous is chosen.
                if (e.EntityView.CumulSolde > 0 && TypeSolde == TypeSolde.Debiteur)
                {
                    return true;
                }

                if (e.EntityView.CumulSolde < 0 && TypeSolde == TypeSolde.Crediteur)
                {
                    return true;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Méthode sert à calculer les totaux de la liste des écritures.
        /// </summary>
        private void InitialiserTotaux()
        {
            if (CurrentItem != null)
            {
                // The sum definitions are added only once. Reloading reuses the totalizer that is
                // already initialized, so the sums and the handler are not registered twice.
                if (!CurrentItem.ListeLigneBalanceAna.HasDataTotal || !CurrentItem.ListeLigneBalanceAna.DataTotal.IsInitialized)
                {
                    //Création de la configuration pour le totalisateur clone de liste écriture.
                    CurrentItem.ListeLigneBalanceAna.DataTotal.AddSum("TotalMvtsDebit", LigneBalanceAnaUIView.CumulMontantDebitProperty.Name);
                    CurrentItem.ListeLigneBalanceAna.DataTotal.AddSum("TotalMvtsCredit", LigneBalanceAnaUIView.CumulMontantCreditProperty.Name);
                    CurrentItem.ListeLigneBalanceAna.DataTotal.AddSum("TotalSoldeDebit", LigneBalanceAnaUIView.CumulSoldeDebitProperty.Name);
                    CurrentItem.ListeLigneBalanceAna.DataTotal.AddSum("TotalSoldeCredit", LigneBalanceAnaUIView.CumulSoldeCreditProperty.Name);
                    CurrentItem.ListeLigneBalanceAna.DataTotal.AddSum("TotalSolde", LigneBalanceAnaUIView.CumulSoldeProperty.Name);
                    CurrentItem.ListeLigneBalanceAna.DataTotal.AddSum("TotalQuantite1", LigneBalanceAnaUIView.CumulQuantite1Property.Name);
                    CurrentItem.ListeLigneBalanceAna.DataTotal.AddSum("TotalQuantite2", LigneBalanceAnaUIView.CumulQuantite2Property.Name);
                    CurrentItem.ListeLigneBalanceAna.DataTotal.AddSum("TotalSoldeFiscal", LigneBalanceAnaUIView.CumulSoldeFiscalProperty.Name);
                    CurrentItem.ListeLigneBalanceAna.DataTotal.AddSum("TotalSoldeGestion", LigneBalanceAnaUIView.CumulSoldeGestionProperty.Name);
                    CurrentItem.ListeLigneBalanceAna.DataTotal.AddSum("TotalEcartFiscalGestion", LigneBalanceAnaUIView.EcartFiscalGestionProperty.Name);
                    // The selection totalizer is created from the sums declared just above, so it
                    // must come after every AddSum.
                    CurrentItem.ListeLigneBalanceAna.InitDataTotalSelectedItems();

                    // Calcul des prix unitaires de la sélection uniquement si les quantités sont visibles
                    if (VisibiliteQuantite != RightType.Hidden)
                    {
                        // The handler is hooked only once and only when quantities may be shown.
                        // Otherwise PUQuantite1Total and PUQuantite2Total keep their previous
                        // value.
                        CurrentItem.ListeLigneBalanceAna.DataTotalSelectedItems.TotalChanged += DataTotalSelectedItems_TotalChanged;
                    }

                    if (CurrentItem.ListeLigneBalanceAna.HasDataTotal)
                    {
                        CurrentItem.ListeLigneBalanceAna.InitTotals();
                    }
                }
            }
        }

        /// <summary>
        /// Méthode pour calculer le PU Quantite 1 et Quantite 2 totales de la selection
        /// </summary>
        /// <param name="sender">L'objet envoyant l'événement.</param>
        /// <param name="e">Les données de l'événement.</param>
        private void DataTotalSelectedItems_TotalChanged(object sender, TotalChangedEventArgs e)
        {
            decimal? TotalQuantite1 = CurrentItem.ListeLigneBalanceAna.DataTotalSelectedItems.GetTotal("TotalQuantite1");
            decimal? TotalQuantite2 = CurrentItem.ListeLigneBalanceAna.DataTotalSelectedItems.GetTotal("TotalQuantite2");


            // Average unit price of the selection is the summed balance divided by the summed
            // quantity 1. For example, a total balance of 1500.00 over a total quantity of 300
            // gives 5.00. A null or zero quantity total yields null rather than dividing, so the
            // column stays empty instead of throwing on zero.
            PUQuantite1Total = TotalQuantite1.HasValue && TotalQuantite1 != 0 ? ((CurrentItem.ListeLigneBalanceAna.DataTotalSelectedItems.GetTotal("TotalSolde")) / (CurrentItem.ListeLigneBalanceAna.DataTotalSelectedItems.GetTotal("TotalQuantite1"))) : (decimal?)null;
            // Same rule for quantity 2. Both prices share the one "TotalSolde" sum, so they always
            // divide the same balance by different quantities. For example, 1500.00 over 120 gives
            // 12.50.
            PUQuantite2Total = TotalQuantite2.HasValue && TotalQuantite2 != 0 ? ((CurrentItem.ListeLigneBalanceAna.DataTotalSelectedItems.GetTotal("TotalSolde")) / (CurrentItem.ListeLigneBalanceAna.DataTotalSelectedItems.GetTotal("TotalQuantite2"))) : (decimal?)null;
        }

        /// <summary>
        /// Méthode afin de conserver la sélection à l'actualisation ou le tri de la liste des comptes de balance
        /// </summary>
        /// <param name="ancienneLigneSelectionnee">Ancien compte sélectionné dans la liste des comptes de balance.</param>
        private void RepositionnerApresActualisation(LigneBalanceAnaUIView ancienneLigneSelectionnee)
        {
            // The index is skipped when nothing was selected or when the reload left no lines. In
            // those cases the base refresh decides the position.
            if (ancienneLigneSelectionnee != null && CurrentItem != null && CurrentItem.ListeLigneBalanceAna != null && CurrentItem.ListeLigneBalanceAna.Count > 0)
            {
                LigneBalanceAnaUIView ligneAvant = null;
                LigneBalanceAnaUIView ligneCourante = null;
                bool trouve = false;
                // Walks the filtered view in display order. The search depends on that order being
                // sorted by account number, because it stops at the first account that compares
                // greater or equal.
                for (int i = 0; i < CurrentItem.ListeLigneBalanceAna.FilteredCount; i++)
                {
                    ligneCourante = CurrentItem.ListeLigneBalanceAna.GetItemView(i);

                    // la ligne courante correspond : on est sur le bon compte / act.
                    if (ligneCourante.Compte.CompteInfosBase.Compte == ancienneLigneSelectionnee.Compte.CompteInfosBase.Compte)
                    {
                        trouve = true;
                        // Remembers the first line of the matching account. If no line with the
                        // same activity is found, the selection falls back to this line.
                        ligneAvant = ligneCourante;

                        // cas ou il y a une affectation sans activité
                        if (ligneCourante.Activite == null && ancienneLigneSelectionnee.Activite == null)
                        {
                            // Both lines have no activity, which identifies the exact row that was
                            // selected before the refresh.
                            break;
                        }
                        // cas ou il y a une activité sur les lignes
                        if (ligneCourante.Activite != null && ancienneLigneSelectionnee.Activite != null && CodeActiviteRules.AreEquals(ligneCourante.Activite.CodeActivite, ancienneLigneSelectionnee.Activite.CodeActivite))
                        {
                            break;
                        }
                    }
                    // on positionne la sélection sur le premier compte qui suit l'ancien compte dans la liste triée
                    else if (String.CompareOrdinal(ligneCourante.Compte.CompteInfosBase.Compte, ancienneLigneSelectionnee.Compte.CompteInfosBase.Compte) >= 0)
                    {
                        // on a déjà trouvé la ligne qui nous intérresse, plus besoin d'aller plus loin.
                        if (trouve)
                        {
                            // The old account was already seen on earlier lines. Leaving here
                            // keeps the selection on its first line rather than moving to the next
                            // account.
                            break;
                        }

                        // sinon on prépare la sélection sur cette ligne, au cas ou on ne trouverait plus la ligne.
                        ligneAvant = ligneCourante;
                        break;
                    }
                }
                // MoveCurrentTo returns false when the line is not in the view. Either case falls
                // back to the first row, so a non-empty list always has a current item.
                if (ligneAvant == null || !CurrentItem.ListeLigneBalanceAna.MoveCurrentTo(ligneAvant))
                {
                    CurrentItem.ListeLigneBalanceAna.MoveCurrentToFirst();
                }
            }
        }

        /// <summary>
        /// Visibilité si des quantités sont disponibles pour affichage dans l'entête 1.
        /// </summary>
        /// <returns>
        /// La visibilité.
        /// </returns>
        private RightType DonnerVisibiliteQuantiteAna1()
        {
            return QuantiteAnalytique1 == null ? RightType.Hidden : RightType.Update;
        }

        /// <summary>
        /// Visibilité si des quantités sont disponibles pour affichage dans l'entête 2.
        /// </summary>
        /// <returns>
        /// La visibilité.
        /// </returns>
        private RightType DonnerVisibiliteQuantiteAna2()
        {
            return QuantiteAnalytique2 == null ? RightType.Hidden : RightType.Update;
        }

        /// <summary>
        /// Charger la liste des Axes
        /// </summary>
        /// <param name="exerciceId"></param>
        /// <returns></returns>
        private IEnumerable<Axe> DonnerListeAxe(Guid exerciceId)
        {
            if (_dicAxesParExercice == null)
            {
                _dicAxesParExercice = new Dictionary<Guid, IEnumerable<Axe>>();
            }
            //Charger l'axe par défaut du dossier
            IEnumerable<Axe> listeAxe = new List<Axe>();
            // Axes are cached per fiscal year, so reloads and the default-axis lookup do not query
            // again.
            if (_dicAxesParExercice.ContainsKey(exerciceId))
            {
                listeAxe = _dicAxesParExercice[exerciceId];
            }
            else
            {
                BusinessResult<IEnumerable<Axe>> brChargementAxe = InstanceFor<AxeDataProvider>(AxeDataProvider.Description).ChargerListeAxe(null, DossierId, exerciceId);
                if (CheckBusinessResult(brChargementAxe))
                {
                    // Only successful loads are cached. A failed load returns an empty list and is
                    // tried again on the next call.
                    _dicAxesParExercice.Add(exerciceId, brChargementAxe.Value);
                    listeAxe = brChargementAxe.Value;
                    // On envoie le chargement des activités en async
                    InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).ChargerListeActiviteAsync(null, DossierId, exerciceId);

                }
            }
            return listeAxe;
        }

        /// <summary>
        /// Charge dans le dctionnaire Toutes les axes de la période du dossier, classées par ordre d'exercice descendant
        /// </summary>
        /// <returns>Retourne la liste des codes code axe associés à leur exercice ayant servit à la saisie, (prépare l'affichage dans la combo des activité analytique)</returns>
        private Dictionary<string, Guid> ChargerListeAxeIdOrdonne()
        {
            Dictionary<string, Guid> dicoAxeOrdonnges = new Dictionary<string, Guid>();

            // Fiscal years are ordered by end date, most recent first. This way, when several
            // years define the same axis code, the most recent year wins.
            var listeExercice = ChargerListeExerciceSelection().OrderByDescending(exo => exo.DtFin).ToList();
            List<Axe> listeTotaleAxe = new List<Axe>();

            foreach (var exercice in listeExercice)
            {
                var listeAxeExo = DonnerListeAxe(exercice.Id);
                // Ajout de l'axe si son code n'existe pas déjà dans la liste
                foreach (var axe in listeAxeExo)
                {
                    // Keeps only the first occurrence of each axis code, which is the one from the
                    // most recent fiscal year.
                    if (listeTotaleAxe.FirstOrDefault(a => string.Equals(a.Code, axe.Code)) == null)
                    {
                        listeTotaleAxe.Add(axe);
                    }
                }
            }
            // Ajout dans le dictionnaire de la liste ordonnée par le code Axe
            foreach (var axe in listeTotaleAxe.OrderBy(a => a.Code).ToList())
            {
                // The map goes from axis code to fiscal year id, inserted in code order. Codes are
                // unique because of the test above, so Add cannot throw on a duplicate.
                dicoAxeOrdonnges.Add(axe.Code, axe.ExerciceId);
            }

            return dicoAxeOrdonnges;
        }

        /// <summary>
        /// Charge la liste des exercices
        /// </summary>
        /// <returns>Liste des exercices</returns>
        public List<Exercice> ChargerListeExerciceSelection()
        {
            List<Exercice> listeExercice = new List<Exercice>();
            //On charge la liste des exercices
            BusinessResult brResultat = new BusinessResult();

            //Chargement de l'exercice de la date de début de la balance
            BusinessResult<Exercice> brExoDebut = ExerciceDataProvider.ChargerExerciceParDate(DossierId, Filtres.UpdatingEntity.FiltreBalanceAna.DateDebut);
            brResultat.Merge(brExoDebut);
            if (brResultat.IsSuccess && brExoDebut.Value != null)
            {
                //Chargement de l'exercice de la date de fin de la balance
                BusinessResult<Exercice> brExoFin = ExerciceDataProvider.ChargerExerciceParDate(DossierId, Filtres.UpdatingEntity.FiltreBalanceAna.DateFin);
                brResultat.Merge(brExoFin);
                if (brResultat.IsSuccess && brExoFin.Value != null)
                {
                    listeExercice.Add(brExoDebut.Value);
                    // When start and end fall in the same fiscal year, the list holds that single
                    // year.
                    if (!GuidHelper.IsEqual(brExoDebut.Value.Id, brExoFin.Value.Id))
                    {
                        bool chargeExoTermine = false;
                        Guid idExoEnCours = brExoDebut.Value.Id;
                        while (!chargeExoTermine)
                        {
                            // Walks from year to year after the start year. The loop ends when it
                            // reaches the end year, or when it finds no next year or an error.
                            BusinessResult<Exercice> exoSuivant = ExerciceDataProvider.ObtenirExerciceSuivant(new FiltreExercice() { DossierId = DossierId }, idExoEnCours);
                            brResultat.Merge(exoSuivant);
                            if (!brResultat.IsSuccess || exoSuivant.Value == null)
                            {
                                break;
                            }
                            if (GuidHelper.IsEqual(exoSuivant.Value.Id, brExoFin.Value.Id))
                            {
                                chargeExoTermine = true;
                            }
                            else
                            {
                                listeExercice.Add(exoSuivant.Value);
                                idExoEnCours = exoSuivant.Value.Id;
                            }
                        }
                        // The end year is added last, so the list runs from the start year to the
                        // end year in order.
                        listeExercice.Add(brExoFin.Value);
                    }
                }
            }
            // Errors are reported once at the end. The years gathered up to that point are still
            // returned.
            CheckBusinessResult(brResultat);
            return listeExercice;
        }

        /// <summary>
        /// Charger la liste des intervalles
        /// </summary>
        /// <returns></returns>
        public List<IntervalleDetail> ObtenirListeIntervalle()
        {
            // Chargement de l'interval de compte de type 11
            BusinessResult<IntervalleCompte> brIntervalleType11 = IntervallesDataProvider.CodeVersIntervalle(DossierId, IntervalleRules.CodeInterv_11_CptesAcceptantAnalytique);
            if (CheckBusinessResult(brIntervalleType11) && brIntervalleType11.Value != null)
            {
                return brIntervalleType11.Value.ListeIntervalle;
            }

            return null;
        }

        #region Filtres

        /// <summary>
        /// Obtenir les données pour l'ouverture du GL.
        /// </summary>
        /// <returns>Contexte.</returns>
        protected ContexteInformationGL ObtenirContexteOuvrirGL()
        {
            return ObtenirContexteOuvrirGLAnalytique();
        }

        /// <summary>
        /// Obtenir les données pour l'ouverture du GL.
        /// </summary>
        /// <returns>Contexte.</returns>
        protected ContexteInformationGL ObtenirContexteOuvrirGLAnalytique()
        {
            String compte = string.Empty;
            CodeActivite glAnaActivite = null;
            bool secSansActivite = false;
            if (CurrentItem.ListeLigneBalanceAna != null && !CurrentItem.ListeLigneBalanceAna.IsEmpty())
            {
                // Assumes the list has a current item whenever it is not empty, which the
                // FilteredCollectionChanged handler maintains.
                compte = CurrentItem.ListeLigneBalanceAna.CurrentItem.Compte.CompteInfosBase.Compte;
                if (CurrentItem.ListeLigneBalanceAna.CurrentItem.Activite != null && CurrentItem.ListeLigneBalanceAna.CurrentItem.Activite.CodeActivite != null)
                {
                    // The activity is passed to the ledger only for a directly assigned line. A
                    // line without activity opens the ledger on unassigned entries.
                    if (CurrentItem.ListeLigneBalanceAna.CurrentItem.EstAffectationDirecte == true)
                    {
                        glAnaActivite = CodeActiviteRules.Dupliquer(CurrentItem.ListeLigneBalanceAna.CurrentItem.Activite.CodeActivite);
                    }
                }
                else
                {
                    secSansActivite = true;
                }
            }

            Guid? situtationIdOuverture = null;
            if (DernierFiltreApplique != null)
            {
                // The harmonized situation takes precedence over the plain situation id when it is
                // set.
                situtationIdOuverture = RenvoyerSituationId(DernierFiltreApplique.FiltreBalanceAna.SituationHarmoId,
                                                                                    DernierFiltreApplique.FiltreBalanceAna.SituationId);
            }
            else
            {
                situtationIdOuverture = RenvoyerSituationId(Filtres.FiltreBalanceAna.SituationHarmoId,
                                                                                    Filtres.FiltreBalanceAna.SituationId);
            }

            // On construit le contexte passé à l'Info GL
            return new ContexteInformationGL(new ContexteConsultationGL()
            {
                Compte = compte,
                GLAnaActivite = glAnaActivite,
                GLAnaFiltreAffectations = (secSansActivite ? EtatAffectationAnalytique.NonAffecte : EtatAffectationAnalytique.AffectationDirecte),
                DateDebutConsultation = DernierFiltreApplique != null ? (DateTime?)DernierFiltreApplique.FiltreBalanceAna.DateDebut : Filtres.FiltreBalanceAna.DateDebut,
                DateFinConsultation = DernierFiltreApplique != null ? (DateTime?)DernierFiltreApplique.FiltreBalanceAna.DateFin : Filtres.FiltreBalanceAna.DateFin,
                ModeFiscalGestion = TypeEcriture,
                EstCalculExtraComptable = EstEcrituresAnalytiquesInclues,
                PeriodeSituationId = situtationIdOuverture,
                EstDepuisApplicationExterne = false,
                ListeIntervalleDetail = ObtenirListeIntervalle()
            });
        }

        /// <summary>
        /// Méthode qui retourne la bonne situation id parmis la situationHarmoId et LeID.
        /// </summary>
        /// <param name="situationHarmoId">Situatio  harmo id.</param>
        /// <param name="situationId">Situatio  id.</param>
        /// <returns>La bonne situation id.</returns>
        private static Guid? RenvoyerSituationId(Guid? situationHarmoId, Guid? situationId)
        {
            // A harmonized situation that is null or empty falls back to the plain situation id.
            if (!GuidHelper.IsNullOrEmpty(situationHarmoId))
            {
                return situationHarmoId;
            }
            else
            {
                return situationId;
            }
        }

        /// <summary>
        /// Obtenir les données pour l'ouverture du virement de mouvements de compte à compte.
        /// </summary>
        /// <returns>Contexte.</returns>
        protected BusinessResult<VirmtMvtSurCptContexte> ObtenirContexteVmrtCpt()
        {
            BusinessResult<VirmtMvtSurCptContexte> brResultat = new BusinessResult<VirmtMvtSurCptContexte>();
            // The context starts with no key, no movements and a zero amount. The helper called
            // below fills it from the balance dates.
            VirmtMvtSurCptContexte contexte = new VirmtMvtSurCptContexte() { Key = Guid.Empty, NbMvtsCpt = 0, SommeMontantAVirer = 0.0M };
            contexte.CompteOrigineId = CurrentItem.ListeLigneBalanceAna.CurrentItem.CompteId;
            contexte.ExerciceId = IdentifiantExerciceP;

            contexte.PeriodeSituationId = Filtres.FiltreBalanceAna.SituationHarmoId;
            contexte.EstExtraComptable = EstEcrituresAnalytiquesInclues;
            contexte.FiltreBalClasseJournal = TypeEcriture;
            contexte.ObjectProvider = this;
            // On récupère les dates du filtre de balance analytique
            DateTime dateDebut = DernierFiltreApplique != null ? DernierFiltreApplique.FiltreBalanceAna.DateDebut : Filtres.FiltreBalanceAna.DateDebut.GetValueOrDefault();
            DateTime dateFin = DernierFiltreApplique != null ? DernierFiltreApplique.FiltreBalanceAna.DateFin : Filtres.FiltreBalanceAna.DateFin.GetValueOrDefault();
            DateTime dateDebutExoOuvert = default(DateTime);
            if (IdentifiantExerciceP.HasValue)
            {
                // On récupère l'exercice sélectionné
                BusinessResult<Exercice> brExo = ExerciceDataProvider.ChargerExercice(DossierId, IdentifiantExerciceP.GetValueOrDefault());
                brResultat.Merge(brExo);
                if (brResultat.IsSuccess && brExo.Value != null)
                {
                    dateDebutExoOuvert = brExo.Value.DtFin;
                }
            }
            brResultat.Merge(VirementCompteHelper.InitialiserContexteVrmtDepuisBalance(contexte, DossierId, dateDebutExoOuvert, dateDebut, dateFin));

            // The context is returned even when a merged result failed. The caller checks the
            // result before using the value.
            brResultat.Value = contexte;
            return brResultat;
        }

        /// <summary>
        /// Obtenir les données pour l'ouverture de la consultation de la balance générale.
        /// </summary>
        /// <returns>Contexte.</returns>
        protected ContexteInformationBal ObtenirContexteOuvrirConsultationBalanceGenerale()
        {
            // On construit le contexte passé à la balance.
            ContexteInformationBal contexte = new ContexteInformationBal(new ContexteConsultationBal());
            //On rajoute les champs manquants
            contexte.Parametre.DateDebutConsultation = DernierFiltreApplique != null ? (DateTime?)DernierFiltreApplique.FiltreBalanceAna.DateDebut : Filtres.FiltreBalanceAna.DateDebut;
            contexte.Parametre.DateFinConsultation = DernierFiltreApplique != null ? (DateTime?)DernierFiltreApplique.FiltreBalanceAna.DateFin : Filtres.FiltreBalanceAna.DateFin;
            contexte.Parametre.EstInclusExtraComptable = EstEcrituresAnalytiquesInclues;
            contexte.Parametre.PeriodeSituationId = DernierFiltreApplique != null ? DernierFiltreApplique.FiltreBalanceAna.SituationHarmoId : Filtres.FiltreBalanceAna.SituationHarmoId;
            contexte.Parametre.TypeFenetreBal = TypeFenetreBal.BalanceComptes;
            contexte.Parametre.ModeFiscalGestion = TypeEcriture;
            // The selected account is passed only when the list has lines.
            if (!EnumerableHelper.IsNullOrEmpty(CurrentItem.ListeLigneBalanceAna))
            {
                contexte.Parametre.CompteIdSelectionne = CurrentItem.ListeLigneBalanceAna.CurrentItem.CompteId;
            }
            return contexte;
        }

        /// <summary>
        /// Chargement d'une quantité
        /// </summary>
        /// <returns></returns>
        public BusinessResult<Quantite> ChargerQuantite(Guid dossierId, Guid exerciceId, string code)
        {
            return InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description).ChargerQuantiteParCode(dossierId, exerciceId, code);
        }

        /// <summary>
        /// Accesseur Axe pour la vue.
        /// </summary>
        /// <value>
        /// Liste des axes pour la vue.
        /// </value>
        public Dictionary<string, Guid> ListeAxeExoOrdonnePourConsultation
        {
            get
            {
                return _dicoAxesOrdonnesToutExercice;
            }
        }
        /// <summary>
        /// Chargement d'une activités
        /// </summary>
        /// <returns></returns>
        public BusinessResult<Activite> ChargerActivite(Guid dossierId, Guid exerciceId, Guid activiteId)
        {
            return InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).ChargerActiviteParId(dossierId, exerciceId, activiteId);
        }

        /// <summary>
        /// Chargement d'un axe
        /// </summary>
        /// <returns></returns>
        public BusinessResult<Axe> ChargerAxe(Guid dossierId, Guid exerciceId, string codeAxe)
        {
            return InstanceFor<AxeDataProvider>(AxeDataProvider.Description).ChargerAxe(dossierId, exerciceId, codeAxe);
        }

        /// <summary>
        /// Proporiété d'affichage des commentaires
        /// </summary>
        public bool EstAffichageCommentaires
        {
            get { return GetValue(EstAffichageCommentairesProperty); }
            set { SetValue(EstAffichageCommentairesProperty, value); }
        }

        /// <summary>
        /// Type d'activité.
        /// </summary>
        public TypeActivite TypeActivite
        {
            get { return GetValue(TypeActiviteProperty); }
            set { SetValue(TypeActiviteProperty, value); }
        }

        /// <summary>
        /// Type d'affectatoin du filtre.
        /// </summary>
        public TypeAffectation TypeAffectation
        {
            get { return GetValue(TypeAffectationProperty); }
            set { SetValue(TypeAffectationProperty, value); }
        }

        /// <summary>
        /// Type écriture du filtre.
        /// </summary>
        public ModeFiscalGestion TypeEcriture
        {
            get { return GetValue(TypeEcritureProperty); }
            set { SetValue(TypeEcritureProperty, value); }
        }

        /// <summary>
        /// Type de solde filtre.
        /// </summary>
        public TypeSolde TypeSolde
        {
            get { return GetValue(TypeSoldeProperty); }
            set { SetValue(TypeSoldeProperty, value); }
        }

        #endregion Filtres

        #region Proprietés

        /// <summary>
        /// Gère un dossier gérant les décomposés.
        /// </summary>
        public bool GererDecoupe
        {
            get
            {
                if (PreferencesAnalytiques != null)
                {
                    // When the preference is missing, the module is treated as not handling
                    // splits.
                    return PreferencesAnalytiques.GereDecoupe.GetValueOrDefault(false);
                }
                return false;
            }
        }

        /// <summary>
        /// Récupère la date de fin de période pour l'afficher dans le header.
        /// </summary>
        /// <value>Date de fin.</value>
        [DependOn("DernierFiltreApplique.FiltreBalanceAna.DateFin")]
        public string DateFinPeriodeP
        {
            get
            {
                if (DernierFiltreApplique != null)
                {
                    // Short date in the current culture, taken from the applied filter when there
                    // is one.
                    return DernierFiltreApplique.FiltreBalanceAna.DateFin.ToShortDateString();
                }
                else
                {
                    return Filtres.Entity.FiltreBalanceAna.DateFin.ToShortDateString();
                }
            }
        }

        /// <summary>
        /// Propriété contenant la préférence d'analytique du dossier.
        /// </summary>
        private CO_PrefAnalytique PreferencesAnalytiques
        {
            get
            {
                // The analytic preferences are loaded once. After a failed load, the next access
                // tries again.
                if (_preferencesAnalytiques == null)
                {
                    BusinessResult<CO_PrefAnalytique> brDataSyntheseDossier = InstanceFor<AnalytiquePrefDataProvider>(AnalytiquePrefDataProvider.Description).ChargerSynthese(DossierId);
                    if (CheckBusinessResult(brDataSyntheseDossier))
                    {
                        _preferencesAnalytiques = brDataSyntheseDossier.Value;
                    }
                }
                return _preferencesAnalytiques;
            }
        }

        /// <summary>
        /// Donne le filtre axe par défaut.
        /// </summary>
        /// <returns>Retour l'id du filtre axe par défaut.</returns>
        [DependOn("Filtres.FiltreBalanceAna.DateFin")]
        public Guid FiltreAxeParDefautId
        {
            get
            {
                // Reads IdentifiantExerciceP.Value, so this requires the filter end date to fall
                // in a known fiscal year.
                var listeAxe = DonnerListeAxe(IdentifiantExerciceP.Value);
                {
                    if (listeAxe != null && listeAxe.Any())
                    {
                        // The default axis is the first one in the order returned by the data
                        // provider.
                        return listeAxe.First().Id;
                    }
                }
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Identifiant de l'exercice sélectionné.
        /// </summary>
        public Guid? IdentifiantExerciceP
        {
            get
            {
                DateTime dateDeFinAEvaluer;
                // Until a filter has been applied, the fiscal year is taken from the end date of
                // the filter being edited. Afterwards it comes from the applied filter.
                if (DernierFiltreApplique == null)
                {
                    dateDeFinAEvaluer = Filtres.FiltreBalanceAna.DateFin.Value;
                }
                else
                {
                    dateDeFinAEvaluer = DernierFiltreApplique.FiltreBalanceAna.DateFin;
                }

                // Not cached: each read queries the fiscal year by date again.
                BusinessResult<Exercice> brExerciceSelectionne = ExerciceDataProvider.ChargerExerciceParDate(DossierId, dateDeFinAEvaluer);
                if (CheckBusinessResult(brExerciceSelectionne) && brExerciceSelectionne.Value != null)
                {
                    return brExerciceSelectionne.Value.Id;
                }

                return null;
            }
        }

        /// <summary>
        /// Libellé de l'entête des filtres fermés.
        /// </summary>
        /// <value>
        /// Le libellé.
        /// </value>
        public string LibelleEnteteFiltresFermes
        {
            get { return GetValue(LibelleEnteteFiltresFermesProperty); }
            set { SetValue(LibelleEnteteFiltresFermesProperty, value); }
        }

        /// <summary>
        /// Indique si les filtres sont visibles dans l'écran.
        /// </summary>
        /// <value>
        /// Le statut d'ouverture ou de fermeture des filtres.
        /// </value>
        public bool EstFiltresOuvert
        {
            get { return GetValue(EstFiltresOuvertProperty); }
            set { SetValue(EstFiltresOuvertProperty, value); }
        }

        /// <summary>
        /// BandeauInformationContenu.
        /// </summary>
        /// <returns>Bandeau information contenu.</returns>
        [DependOn("BandeauInformationDisplayMode")]
        public string BandeauInformationContenu
        {
            get
            {
                switch (BandeauInformationDisplayMode)
                {
                    case DataInformationBlockDisplayMode.ObsoleteData:
                        {
                            // Message : "Les données sont obsolètes. Utilisez le bouton (Actualiser) pour afficher les données à jour"
                            return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Messages.LibelleNotificationDonneesObsoletes");
                        }
                    case DataInformationBlockDisplayMode.Information:
                        {
                            // Modification de filtres : message : "Attention, vous avez modifié les filtres, veuillez réappliquer"
                            return ApplicationResources.Instance.GetString("ComptaGenerale.Common.Messages.LibelleNotificationFiltreEnModification");
                        }
                    case DataInformationBlockDisplayMode.None:
                        {
                            return string.Empty;
                        }
                    default:
                        {
                            return string.Empty;
                        }
                }
            }
        }

        /// <summary>
        /// Propriété d'indication d'ecritures analytiques inclues.
        /// </summary>
        public bool EstEcrituresAnalytiquesInclues
        {
            get { return GetValue(EstEcrituresAnalytiquesIncluesProperty); }
            set { SetValue(EstEcrituresAnalytiquesIncluesProperty, value); }
        }

        #endregion Proprietés

        #region Impression

        /// <summary>
        /// EvenementsImprimer
        /// </summary>
        public event EventHandler<ImprimerGridEventArgs> ImprimerEvent;

        /// <summary>
        /// Propriété de la commande Imprimer.
        /// Particularité, en DelegateCommand, il est nécessaire pour notre tableau 
        /// de pouvoir appliquer des gestes d'entrées, afin de pouvoir paramétriser 
        /// les raccourcis claviers définit dans le fichier KeyBindings.xml.
        /// </summary>
        public DelegateCommand ImprimerCommand
        {
            get
            {
                if (_imprimerCommand == null)
                {
                    _imprimerCommand = new DelegateCommand("ImprimerCommand", typeof(ConsultationBalanceModule), ImprimerCommand_Execute);
                }
                return _imprimerCommand;
            }
        }

        /// <summary>
        /// _imprimerCommand
        /// </summary>
        private DelegateCommand _imprimerCommand;

        /// <summary>
        /// Méthode pour exécuter la commande d'impression
        /// </summary>
        /// <param name="parameter">parameter</param>
        private void ImprimerCommand_Execute(object parameter)
        {
            // Printing needs a view to supply the grid through the event. With no handler or no
            // grid, nothing happens.
            if (ImprimerEvent != null) // si un handle a été défini
            {
                // on instancie un arg event de ImprimerGridEventArgs
                ImprimerGridEventArgs e = new ImprimerGridEventArgs();

                // on déclenche l'évenement
                ImprimerEvent(this, e);

                // si le grid est définit dans l'arg event
                if (e.DataGrid != null)
                {
                    // on appelle la méthode interne D'impression avec le grid
                    ImprimerDataGrid(e.DataGrid);
                }
            }
        }

        /// <summary>
        /// Méthode qui imprime le grid tout en respectant le format envoyé par l'utilisateur
        /// </summary>
        /// <param name="dataDrid">dataDrid</param>
        public void ImprimerDataGrid(ExtendedDataGrid dataDrid)
        {
            BusinessResult<PrinterSettings> brPrinter = ImprimanteHelper.ObtenirImprimanteCompta();
            if (CheckBusinessResult(brPrinter))
            {
                ExtendedDataGridReportManager edgPrintManager = new ExtendedDataGridReportManager(dataDrid);

                edgPrintManager.RenderSettings.PrinterSettings = brPrinter.Value;
                // The report is forced to landscape on the accounting printer, and the dialog
                // still lets the user choose to print or export.
                edgPrintManager.RenderSettings.PrinterSettings.PrintTicket.PageOrientation = System.Printing.PageOrientation.Landscape;
                edgPrintManager.RenderSettings.PrinterSettingsSelection = PrinterSettingsSelection.Custom;
                edgPrintManager.ShowDialog(); // teste si l'utilisateur veut imprimer ou exporter
            }
        }
        #endregion

        #region Propriétés de vue

        /// <summary>
        /// Propriété de visibilité de la quantité 1.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationBalanceAnaModule, RightType> VisibiliteAnaQuantite1Property = new ViewValueProperty<ConsultationBalanceAnaModule, RightType>("VisibiliteAnaQuantite1");

        /// <summary>
        /// Propriété de visibilité de la quantité 2.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationBalanceAnaModule, RightType> VisibiliteAnaQuantite2Property = new ViewValueProperty<ConsultationBalanceAnaModule, RightType>("VisibiliteAnaQuantite2");

        /// <summary>
        /// Propriété du libellé de l'entête des filtres fermés.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationBalanceAnaModule, string> LibelleEnteteFiltresFermesProperty = new ViewValueProperty<ConsultationBalanceAnaModule, string>("LibelleEnteteFiltresFermes");

        /// <summary>
        /// Propriété d'ouverture des filtres.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationBalanceAnaModule, bool> EstFiltresOuvertProperty = new ViewValueProperty<ConsultationBalanceAnaModule, bool>("EstFiltresOuvert", false);

        /// <summary>
        /// Propriété d'inclusion des écritures analytiques.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationBalanceAnaModule, bool> EstEcrituresAnalytiquesIncluesProperty = new ViewValueProperty<ConsultationBalanceAnaModule, bool>("EstEcrituresAnalytiquesInclues");

        /// <summary>
        /// Propriété d'affichage des commentaires.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationBalanceAnaModule, bool> EstAffichageCommentairesProperty = new ViewValueProperty<ConsultationBalanceAnaModule, bool>("EstAffichageCommentaires");

        /// <summary>
        /// Propriété du type d'activité.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationBalanceAnaModule, TypeActivite> TypeActiviteProperty = new ViewValueProperty<ConsultationBalanceAnaModule, TypeActivite>("TypeActivite", TypeActivite.AvecSans);

        /// <summary>
        /// Propriété du type d'affectation.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationBalanceAnaModule, TypeAffectation> TypeAffectationProperty = new ViewValueProperty<ConsultationBalanceAnaModule, TypeAffectation>("TypeAffectation", TypeAffectation.Affectées);

        /// <summary>
        /// Propriété du type d'écriture.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationBalanceAnaModule, ModeFiscalGestion> TypeEcritureProperty = new ViewValueProperty<ConsultationBalanceAnaModule, ModeFiscalGestion>("TypeEcriture", ModeFiscalGestion.Fiscal);

        /// <summary>
        /// Propriété du type de solde.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationBalanceAnaModule, TypeSolde> TypeSoldeProperty = new ViewValueProperty<ConsultationBalanceAnaModule, TypeSolde>("TypeSolde", TypeSolde.TousPosition);

        /// <summary>
        /// Propriété du prix unitaire total de la quantité 1.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationBalanceAnaModule, decimal?> PUQuantite1TotalProperty = new ViewValueProperty<ConsultationBalanceAnaModule, decimal?>("PUQuantite1Total");

        /// <summary>
        /// Propriété du prix unitaire total de la quantité 2.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationBalanceAnaModule, decimal?> PUQuantite2TotalProperty = new ViewValueProperty<ConsultationBalanceAnaModule, decimal?>("PUQuantite2Total");

        /// <summary>
        /// Commande du virement de mouvements de compte à compte.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationBalanceAnaModule> VirementCptACptCommandProperty = new ViewCommandProperty<ConsultationBalanceAnaModule>("VirementCptACptCommand", VirementCptACptCommandProperty_Execute);

        /// <summary>
        /// Commande d'ouverture du GL.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationBalanceAnaModule> OuvrirGLCommandProperty = new ViewCommandProperty<ConsultationBalanceAnaModule>("OuvrirGLCommand", OuvrirGLCommandProperty_Execute);

        /// <summary>
        /// Commande d'ouverture d'un autre GL.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationBalanceAnaModule> OuvrirAutreGLCommandProperty = new ViewCommandProperty<ConsultationBalanceAnaModule>("OuvrirAutreGLCommand", OuvrirAutreGLCommandProperty_Execute);

        /// <summary>
        /// Commande d'ouverture du GL analytique (F8).
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationBalanceAnaModule> OuvrirGLAnaCommandProperty = new ViewCommandProperty<ConsultationBalanceAnaModule>("OuvrirGLAnaCommand", OuvrirGLAnaCommandProperty_Execute, new ExtendedKeyGesture(Key.F8));

        /// <summary>
        /// Commande d'ouverture de la consultation de la balance.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationBalanceAnaModule> OuvrirConsultationBalCommandProperty = new ViewCommandProperty<ConsultationBalanceAnaModule>("OuvrirConsultationBalCommand", OuvrirConsultationBalCommandProperty_Execute);

        #endregion
    }
}
