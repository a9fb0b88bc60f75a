#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Contrat.Lookups;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats
{
    public class FiltresConsultationContratView : EntityViewBase<FiltresConsultationContrat>
    {
        #region PropertyDescriptors

        public static readonly EntityInstanceProperty<FiltresConsultationContrat, FiltresConsultationContratView> FiltresConsultationContratViewInstance = new EntityInstanceProperty<FiltresConsultationContrat, FiltresConsultationContratView>();
        public static readonly EntityValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, bool> AssurancesPrestationsAnnexeProperty = new EntityValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, bool>("AssurancesPrestationsAnnexe");
        public static readonly EntityValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, string> CompteDebutProperty = new EntityValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, string>("CompteDebut");
        public static readonly EntityValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, string> CompteFinProperty = new EntityValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, string>("CompteFin");
        public static readonly EntityValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, bool> ComptesFournisseursProperty = new EntityValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, bool>("ComptesFournisseurs");
        public static readonly EntityValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, DateTime> DateDebutProperty = new EntityValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, DateTime>("DateDebut");
        public static readonly EntityValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, DateTime> DateFinProperty = new EntityValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, DateTime>("DateFin");
        public static readonly EntityValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, EnumEtatContrat> EtatContratProperty = new EntityValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, EnumEtatContrat>("EtatContrat");
        public static readonly EntityValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, bool> SimulationProperty = new EntityValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, bool>("Simulation");
        public static readonly EntityListPrimitiveProperty<FiltresConsultationContrat, FiltresConsultationContratView, EnumTypeBienContrat> TypesDeBienDesContratsProperty = new EntityListPrimitiveProperty<FiltresConsultationContrat, FiltresConsultationContratView, EnumTypeBienContrat>("TypesDeBienDesContrats");
        public static readonly ViewValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, bool> IsCompteFinRecopieF7PossibleProperty = new ViewValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, bool>("IsCompteFinRecopieF7Possible");
        public static readonly ViewValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, bool> IsErrorProperty = new ViewValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, bool>("IsError");
        public static readonly ViewValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, bool> FilterExpandedProperty = new ViewValueProperty<FiltresConsultationContrat, FiltresConsultationContratView, bool>("FilterExpanded", false);

        #endregion

        #region EntityProperties

        /// <summary>
        /// Filtre sur les assurances et prestations annexes
        /// </summary>
        public bool AssurancesPrestationsAnnexe
        {
            get { return GetValue(AssurancesPrestationsAnnexeProperty); }
            set { SetValue(AssurancesPrestationsAnnexeProperty, value); }
        }

        /// <summary>
        /// Compte de début
        /// </summary>
        public string CompteDebut
        {
            get { return GetValue(CompteDebutProperty); }
            set { SetValue(CompteDebutProperty, value); }
        }

        /// <summary>
        /// Compte de fin
        /// </summary>
        public string CompteFin
        {
            get { return GetValue(CompteFinProperty); }
            set { SetValue(CompteFinProperty, value); }
        }

        /// <summary>
        /// Filtre sur les comptes fournisseurs
        /// </summary>
        public bool ComptesFournisseurs
        {
            get { return GetValue(ComptesFournisseursProperty); }
            set { SetValue(ComptesFournisseursProperty, value); }
        }

        /// <summary>
        /// Date de début de la période
        /// </summary>
        public DateTime DateDebut
        {
            get { return GetValue(DateDebutProperty); }
            set { SetValue(DateDebutProperty, value); }
        }

        /// <summary>
        /// Date de fin de la période
        /// </summary>
        public DateTime DateFin
        {
            get { return GetValue(DateFinProperty); }
            set { SetValue(DateFinProperty, value); }
        }

        /// <summary>
        /// Etat des contrats
        /// </summary>
        public EnumEtatContrat EtatContrat
        {
            get { return GetValue(EtatContratProperty); }
            set { SetValue(EtatContratProperty, value); }
        }

        /// <summary>
        /// Filtre simulation
        /// </summary>
        public bool Simulation
        {
            get { return GetValue(SimulationProperty); }
            set { SetValue(SimulationProperty, value); }
        }

        /// <summary>
        /// Types de bien des contrats sélectionnés
        /// </summary>
        public IList<EnumTypeBienContrat> TypesDeBienDesContrats
        {
            get { return GetValue<IList<EnumTypeBienContrat>>(TypesDeBienDesContratsProperty); }
            set { SetValue<IList<EnumTypeBienContrat>>(TypesDeBienDesContratsProperty, value); }
        }

        #endregion

        #region Constructeur



        public FiltresConsultationContratView()
        {
            // The Changed handlers are attached from the instance constructor to the static
            // property descriptors.
            PropertiesChanged();
        }
        static FiltresConsultationContratView()
        {
            // MaxLength is set once, at type initialisation, from the account number size of the
            // current file context. Both account fields share the same limit.
            CompteDebutProperty.MaxLength = (int)ContextDossierCourantHelper.Instance.TailleNumeroCompte;
            CompteFinProperty.MaxLength = (int)ContextDossierCourantHelper.Instance.TailleNumeroCompte;
            // The lookup handlers are attached in the static constructor, so they are registered
            // once for the type, not once per view.
            CompteContratSaisieLibreLookupModule.LookupEvents[CompteDebutProperty].Initialize += LookupEvents_CompteDebutProperty_Initialize;
            CompteContratSaisieLibreLookupModule.LookupEvents[CompteFinProperty].Initialize += LookupEvents_CompteFinProperty_Initialize;
            // The Changing validations are static and registered once. Each handler reaches its
            // view through e.EntityView.
            PropertiesChanging();
        }
        #endregion


        #region Methode

        /// <summary>
        /// Vérifier si on peut recopier le compte de début dans le compte de fin
        /// </summary>
        /// <returns></returns>
        public bool VerifierPossibleRecopieCompteFin()
        {
            // Copying into the end account needs both the view flag and a non-empty start account.
            return IsCompteFinRecopieF7Possible && !string.IsNullOrEmpty(CompteDebut);
        }
       
        /// <summary>
        /// Recopier le compte de début dans le compte de fin
        /// Tout en vérifiant s'il s'agit d'un compte alphnumerique (une erreur est produit dans ce cas)  
        /// </summary>
        public void LancerRecopieCompteFin()
        {
            // The copy is wrapped in BeginEdit/EndEdit, so it is applied as one edit of the view.
            BeginEdit();
            CompteFin = CompteDebut;
            EndEdit();
        }

        /// <summary>
        /// Met à jour l’entête des filtres.
        /// </summary>
        private string CalculerEnteteFiltre()
        {
            string filtres = string.Empty;
            string formatChaine = string.Empty;
            string valeur = string.Empty;
            // Three spaces separate the parts of the one-line summary. Every part except the
            // period is prefixed with this separator.
            string texteNonActif = "   ";


            //Période Le {0} au {1}
            formatChaine = ConsultationContratsModule.GetResource("FiltrePeriodeDuAu");
            // The period always comes first and is always present. Both dates use the current
            // culture's short date format.
            filtres += String.Format(CultureInfo.CurrentCulture, formatChaine, DateDebut.ToShortDateString(), DateFin.ToShortDateString());

            //Compte
            if (!String.Equals(CompteDebut, string.Empty, StringComparison.OrdinalIgnoreCase) && !String.Equals(CompteFin, string.Empty, StringComparison.OrdinalIgnoreCase))
            {
                formatChaine = ConsultationContratsModule.GetResource("FiltreCompteDuAu");
                filtres += texteNonActif + String.Format(CultureInfo.CurrentCulture, formatChaine, CompteDebut, CompteFin);
            }
            else if (!String.Equals(CompteDebut, string.Empty, StringComparison.OrdinalIgnoreCase))
            {
                formatChaine = ConsultationContratsModule.GetResource("FiltreCompteDebut");
                filtres += texteNonActif + String.Format(CultureInfo.CurrentCulture, formatChaine, CompteDebut);
            }
            else if (!String.Equals(CompteFin, string.Empty, StringComparison.OrdinalIgnoreCase))
            {
                formatChaine = ConsultationContratsModule.GetResource("FiltreCompteFin");
                filtres += texteNonActif + String.Format(CultureInfo.CurrentCulture, formatChaine, CompteFin);
            }

            //TypeBienContrat
            if (ManagerPreferenceContrat.Instance.EntitePreference.GestionTypeBien == true)
            {
                int nombreSelectionne = TypesDeBienDesContrats.Count;
                string valeurFiltreTypeBien = string.Empty;

                // "All" is shown when the count of selected items equals the number of values in
                // EnumTypeBienContrat. For example, with 4 enum values, 4 selected shows the "all"
                // text, 1 shows its own name, and 3 shows the count "3". Duplicate items in the
                // list would inflate the count.
                if (nombreSelectionne == Enum.GetValues(typeof(EnumTypeBienContrat)).Length)
                {
                    valeurFiltreTypeBien = ConsultationContratsModule.GetResource("FiltreTypeBienTous");
                }
                else if (nombreSelectionne == 0)
                {
                    valeurFiltreTypeBien = ConsultationContratsModule.GetResource("FiltreTypeBienAucun");
                }
                else if (nombreSelectionne == 1)
                {
                    valeurFiltreTypeBien = string.Format(CultureInfo.CurrentCulture,
                                                         ConsultationContratsModule.GetResource("FiltreTypeBien"),
                                                         TypesDeBienDesContrats[0].GetResourceString());
                }
                else
                {
                    valeurFiltreTypeBien = string.Format(CultureInfo.CurrentCulture,
                                                         ConsultationContratsModule.GetResource("FiltreTypeBienNombreSelection"),
                                                         nombreSelectionne.ToString(CultureInfo.CurrentCulture));
                }

                filtres += texteNonActif + valeurFiltreTypeBien;
            }

            //ETAT CONTRAT
            formatChaine = ConsultationContratsModule.GetResource("FiltreEtatContrat");
            // The resource key is built from the enum member's name. Renaming an EnumEtatContrat
            // member changes the key that is looked up.
            valeur = ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.Enumerations." + EtatContrat.ToString());
            filtres += texteNonActif + String.Format(CultureInfo.CurrentCulture, formatChaine, valeur);

            //SIMULATION OR REEL
            formatChaine = ConsultationContratsModule.GetResource("FiltreSimulation");
            // Simulation, supplier accounts and insurances are listed only when ticked. Unticked
            // options add nothing, not even the separator.
            filtres += Simulation ? texteNonActif + formatChaine : String.Empty;

            //COMPTES FOURNISSEURS
            formatChaine = ConsultationContratsModule.GetResource("FiltreComptesFournisseurs");
            filtres += ComptesFournisseurs ? texteNonActif + formatChaine : String.Empty;

            //ASSURANCES
            formatChaine = ConsultationContratsModule.GetResource("FiltreAssurancesPrestationsAnnexe");
            filtres += AssurancesPrestationsAnnexe ? texteNonActif + formatChaine : String.Empty;
            return filtres;
        }

        #endregion

        #region Event


        #region Filre Change
        /// <summary>
        /// Événement lève lors du changement de filtres
        /// </summary>
        public event EventHandler<EventArgs> OnFiltresChanged;
        #endregion


        #endregion

        #region PropertieEvent

        void DoFiltresChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any violation or warning sets IsError and returns before OnFiltresChanged is raised.
            // Listeners are notified only when the whole filter is valid.
            if (this.HasViolation() || this.HasViolation(BusinessViolationLevel.Warning))
            {
                IsError = true;
                return;
            }
            else
            {
                // Reset IsError on a valid change. TitreZone and BlocageFiltres depend on IsError,
                // so they switch back from their error state.
                IsError = false;

            }

            // This copies nothing before the null check. The handlers receive the original sender
            // and a PropertyChangedEventArgs that carries the changed property name.
            if (OnFiltresChanged != null)
                OnFiltresChanged(sender, e);
        }

        #endregion





        #region Verification

        /// <summary>
        /// Verifier s'il s'agit d'une propriété lier à la date
        /// </summary>
        public static bool VerifierPropertyDate(PropertyChangedEventArgs propertyChangedEventArgs)
        {
            bool retour = false;
            // A null argument returns false. Only the DateDebut and DateFin property names count
            // as date properties.
            if (propertyChangedEventArgs != null)
                retour = propertyChangedEventArgs.PropertyName.Equals(DateDebutProperty.Name) || propertyChangedEventArgs.PropertyName.Equals(DateFinProperty.Name);
            return retour;
        }

        #endregion

        #region ViewProperties

        /// <summary>
        /// Gets or sets l'indicateur pour savoir si on peut recoper le contenu de la zone de compte de début en zone compte de fin
        /// </summary>
        public bool IsCompteFinRecopieF7Possible
        {
            get { return GetValue(IsCompteFinRecopieF7PossibleProperty); }
            set { SetValue(IsCompteFinRecopieF7PossibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets Indique la présence d'un filtre en erreur.
        /// </summary>
        public bool IsError
        {
            get { return GetValue(IsErrorProperty); }
            set { SetValue(IsErrorProperty, value); }
        }

        /// <summary>
        /// Contient le libellé à afficher dans l'entête de zone des filtres ou le session "Filtres en erreur"
        /// </summary>
        [DependOn("FilterExpanded")]
        [DependOn("IsError")]
        [DependOn("DateDebut")]
        [DependOn("DateFin")]
        public string TitreZone
        {
            // The priority order is: the error label, then the plain "Filtres" title when
            // expanded, then the computed summary when collapsed and valid.
            get
            {
                //-si zone de filtres en erreur
                //Afficher le libelle en rouge
                if (IsError)
                    return ConsultationContratsModule.GetResource("FiltresEnErreur");

                //-si les filtres sont développés alors on affiche le titre 'Filtres'
                if (FilterExpanded)
                    return ConsultationContratsModule.GetResource("Filtres");


                // The summary is built only for the collapsed, error-free header.
                return CalculerEnteteFiltre();
            }
        }

        /// <summary>
        /// équivaut à la propriété Expanded des filtres
        /// </summary>
        public bool FilterExpanded
        {
            get { return GetValue(FilterExpandedProperty); }
            set { SetValue(FilterExpandedProperty, value); }
        }

        /// <summary>
        /// Permet de masquer/d'afficher le contrôle de saisie simulation
        /// </summary>
        [DependOn("Simulation")]
        public Visibility VisibiliteSimulation
        {
            // Each visibility is computed from the negated flag, so BoolToVisibility receives true
            // when the option is unticked.
            get { return BoolToVisibility(!Simulation); }
        }

        /// <summary>
        /// Permet de masquer/d'afficher le contrôle de saisie compte banque
        /// </summary>
        [DependOn("AssurancesPrestationsAnnexe")]
        public Visibility VisibiliteCompteBanque
        {
            get { return BoolToVisibility(!AssurancesPrestationsAnnexe); }
        }

        /// <summary>
        /// Visibilité compte fournisseur
        /// </summary>
        [DependOn("ComptesFournisseurs")]
        public Visibility VisibiliteCompteFournisseur
        {
            get { return BoolToVisibility(!ComptesFournisseurs); }
        }

        /// <summary>
        /// Type de droit simulation si date fin postérieure à la date de fin du dernier exercice.
        /// </summary>
        [DependOn("DateFin")]
        [DependOn("Simulation")]
        public RightType RightTypeSimulationDateFin
        {
            get
            {
                RightType typeDroit = RightType.Update;
                // The last fiscal year is loaded each time this getter is read. If the result
                // fails CheckBusinessResult, access stays allowed.
                BusinessResult<Exercice> result = Module.ExerciceProvider.ChargerDernierExercice(EntreeComptaUIContext.DefaultContext.DossierId);
                if (CheckBusinessResult(result))
                {
                    // If no last fiscal year is returned, DateTime.MinValue is used. Then any real
                    // end date compares greater, and ticking Simulation forbids access. For
                    // example, a last year ending 31/12 and DateFin 15/01 of the next year, with
                    // Simulation ticked, gives AccessForbidden. With DateFin on or before 31/12 it
                    // gives AccessAllowed.
                    if (DateFin.CompareTo(result.Value != null ? result.Value.DtFin : DateTime.MinValue) > 0
                     && Simulation)
                    {
                        typeDroit = RightType.Hidden;
                    }
                }
                return typeDroit;
            }
        }

   
        /// <summary>
        /// ToolTip zone simulation
        /// </summary>
        [DependOn("RightTypeSimulationDateFin")]
        public string ToolTipSimulation
        {
            get
            {
                string toolTipRetour = ConsultationContratsModule.GetResource("ToolTipCaseAChocherSimulation");
                // The last fiscal year is loaded again here, both for the date shown in the
                // tooltip and to gate the extra line on a successful load.
                BusinessResult<Exercice> result = Module.ExerciceProvider.ChargerDernierExercice(EntreeComptaUIContext.DefaultContext.DossierId);
                if (CheckBusinessResult(result))
                {
                    // The extra line is added only when RightTypeSimulationDateFin forbids access.
                    // It gives the last fiscal year's end date, or MinValue's date when no year is
                    // returned.
                    if (RightTypeSimulationDateFin == RightType.Hidden)
                    {

                        toolTipRetour += Environment.NewLine;
                        toolTipRetour += ApplicationResources.Instance.GetString("ComptaGenerale.Common.ConsultationModule.ToolTipSimulationDateFinLibre",
                                                                                    (result.Value != null ? result.Value.DtFin : DateTime.MinValue).ToShortDateString());
                    }
                }
                return toolTipRetour;
            }
        }



        /// <summary>
        /// Chargement des propriétés
        /// </summary>
        private void PropertiesChanged()
        {
            // Every filter change that can affect the result goes through DoFiltresChanged. Asset
            // types use ItemsChanged, because the list changes by items.
            DateDebutProperty.Changed += FiltreProperty_Changed;
            DateFinProperty.Changed += FiltreProperty_Changed;
            CompteDebutProperty.Changed += FiltreProperty_Changed;
            CompteFinProperty.Changed += FiltreProperty_Changed;
            SimulationProperty.Changed += FiltreProperty_Changed;
            TypesDeBienDesContratsProperty.ItemsChanged += FiltreProperty_ItemsChanged;
            EtatContratProperty.Changed += FiltreProperty_Changed;



            // The supplier-account and insurance options do not raise OnFiltresChanged. They only
            // ask the module to refresh the annex-services synthesis tab.
            ComptesFournisseursProperty.Changed += ListePrestationsAnnexesFiltreProperty_Changed;
            AssurancesPrestationsAnnexeProperty.Changed += ListePrestationsAnnexesFiltreProperty_Changed;
        }

        private static void PropertiesChanging()
        {
            DateDebutProperty.Changing += DateDebutProperty_Changing;
            DateFinProperty.Changing += DateFinProperty_Changing;
            CompteDebutProperty.Changing += CompteDebutProperty_Changing;
            CompteFinProperty.Changing += CompteFinProperty_Changing;
            TypesDeBienDesContratsProperty.ItemsChanging += TypesDeBienDesContratsProperty_ItemsChanging;
            SimulationProperty.Changing += SimulationProperty_Changing;

        }
        [DependOn("IsError")]
        public RightType BlocageFiltres
        {
            get
            {
                // Any filter error blocks the filter controls through this right.
                if (IsError)
                    return RightType.Hidden;
                return RightType.Update;
            }
        }

        #endregion

        #region Module


        /// <summary>
        /// Module qui porte cette vue.
        /// </summary>
        public ConsultationContratsModule Module
        {
            // This is null if the base module is not a ConsultationContratsModule. Module is used
            // by the date/simulation checks and by the synthesis refresh.
            get { return base.Module as ConsultationContratsModule; }
        }
        #endregion
        #region Event

        private void FiltreProperty_Changed<T>(object sender, UpdatablePropertyChangedEventArgs<FiltresConsultationContrat, FiltresConsultationContratView, T> e)
        {

            DoFiltresChanged(sender, new PropertyChangedEventArgs(e.Property.Name));
        }

        private void FiltreProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<EnumTypeBienContrat> e)
        {
            DoFiltresChanged(sender, new PropertyChangedEventArgs(TypesDeBienDesContratsProperty.Name));
        }

        private void ListePrestationsAnnexesFiltreProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltresConsultationContrat, FiltresConsultationContratView, bool> e)
        {
            Module.ActualiserPrestationsAnnexeOngletSynthese();
        }

        #endregion
        #region Handle Lookups CompteBanque

        static void LookupEvents_CompteDebutProperty_Initialize(object sender, InitializeLookupModuleEventArgs<CompteContratLookupParams> e)
        {
            // Convention d'utilisation du lookups général : Lancer le lookups sans contraintes, 
            // a la sortie du lookup, si on a cliqué sur "nouveau" pour créer le compte, on vérifie s'il s'agit d'un compte numérique ou alphanumérique.


            // Init parameters d'envoi du lookup de compte (les propriétés proviennent du parrent au moment de l'appel du lookup au niveaux de l'html de la vue) 
            e.Params.AccepterCompteInexistant = true; // true pour permettre de cliquer sur 'nouveau' pour créer le compte banque qui n'est utile que pour le contrat 
            // The end-account lookup uses the same parameters, so both bounds accept an account
            // that does not exist yet.
            e.Params.AutoCompleterSaisieEnSortie = true;// Complete automatiquement la zone de saisie du lookup en sortie (c'est dans le lookup qu'est fixée la valeur que prend la zone de saisie par défaut) 
            // On ne touche pas a PreCompleterSaisieSurImpossibleSaisieExacte, pour compléter automatiquement avec le résultat de la recherche si l'utilisateur a uniquement tapé une partie du numéro de compte dans la zone de saisie.
            // PreCompleterSaisieSurImpossibleSaisieExacte est chargee de préfiltrer le lookup dans le cas ou l’utilisateur ne saisit que les premiers caractères d’un F7. Il sélectionne la première valeur trouvée correspondant aux caractères renseignés. Si plusieurs résultats correspondent, il ouvre la lookup pour permettre à l’utilisateur de choisir la valeur voulue.

        }
        static void LookupEvents_CompteFinProperty_Initialize(object sender, InitializeLookupModuleEventArgs<CompteContratLookupParams> e)
        {

            // Convention d'utilisation du lookups général : Lancer le lookups sans contraintes, 
            // a la sortie du lookup, si on a cliqué sur "nouveau" pour créer le compte, on vérifie s'il s'agit d'un compte numérique ou alphanumérique.



            // Init parameters d'envoi du lookup de compte (les propriétés proviennent du parrent au moment de l'appel du lookup au niveaux de l'html de la vue) 
            e.Params.AccepterCompteInexistant = true; // true pour permettre de cliquer sur 'nouveau' pour créer le compte banque qui n'est utile que pour le contrat 
            e.Params.AutoCompleterSaisieEnSortie = true;// Complete automatiquement la zone de saisie du lookup en sortie (c'est dans le lookup qu'est fixée la valeur que prend la zone de saisie par défaut) 
            // On ne touche pas a PreCompleterSaisieSurImpossibleSaisieExacte, pour compléter automatiquement avec le résultat de la recherche si l'utilisateur a uniquement tapé une partie du numéro de compte dans la zone de saisie.
            // PreCompleterSaisieSurImpossibleSaisieExacte est chargee de préfiltrer le lookup dans le cas ou l’utilisateur ne saisit que les premiers caractères d’un F7. Il sélectionne la première valeur trouvée correspondant aux caractères renseignés. Si plusieurs résultats correspondent, il ouvre la lookup pour permettre à l’utilisateur de choisir la valeur voulue.
        }
        #endregion
        #region Verification et Rules Visuelles

        /// <summary>
        /// vérifier la date début.
        /// </summary>
        private static void DateDebutProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<FiltresConsultationContrat, FiltresConsultationContratView, DateTime> e)
        {
            DateFinProperty.ClearViolations(e.EntityView);
            // Before checking the new start date, clear any violations left on DateFin. A
            // start/end cross-check error is then reported only on the field being edited, under
            // that field's name. It is not duplicated on the other date.
            e.BusinessResult.MergeViolations(ConsultationModuleRulesVisuel.VerifierDateDebut(e.ProposedValue, e.EntityView.DateFin), e.EntityView, e.Property.Name);
        }

        /// <summary>
        ///   Vérifier la date de fin saisie par l'utilisateur
        /// </summary>
        private static void DateFinProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<FiltresConsultationContrat, FiltresConsultationContratView, DateTime> e)
        {
            BusinessResult validateCrossProperties = new BusinessResult();
            // Clear violations on both DateDebut and Simulation before rechecking. The end date
            // takes part in two cross-checks: against the start date, and against simulation for
            // the last fiscal year.
            DateDebutProperty.ClearViolations(e.EntityView);
            // Both checks go into one local result. They are merged into e.BusinessResult
            // together, under the DateFin property name, so every end-date error appears on the
            // end-date field.
            validateCrossProperties.Merge(ConsultationModuleRulesVisuel.VerifierDateFin(e.EntityView.DateDebut, e.ProposedValue));
            SimulationProperty.ClearViolations(e.EntityView);
            // This uses the proposed end date with the current Simulation value.
            // SimulationProperty_Changing runs the same check the other way round, with the
            // current DateFin and the proposed Simulation value.
            validateCrossProperties.Merge(ConsultationModuleRulesVisuel.VerifierCoherenceDateFinLibre(EntreeComptaUIContext.DefaultContext.DossierId, e.ProposedValue, e.EntityView.Module, e.EntityView.Simulation));
            e.BusinessResult.MergeViolations(validateCrossProperties, e.EntityView, e.Property.Name);
        }

        /// <summary>
        /// Vérifier le compte début saisie par l'utilisateur
        /// </summary>
        private static void CompteDebutProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<FiltresConsultationContrat, FiltresConsultationContratView, string> e)
        {
            // Clear CompteFin's violations first. A range error between the two accounts is then
            // reported only on the account being edited.
            CompteFinProperty.ClearViolations(e.EntityView);

            // An empty or null start account is accepted with no check. This leaves the lower
            // bound of the range open.
            if (!String.IsNullOrEmpty(e.ProposedValue))
            {
                // The numeric check runs before the range check. When it fails, the early return
                // skips VerifierCompteDebut, so only the alphanumeric error is raised.
                if (!CompteRules.EstCompteNumerique(e.ProposedValue))
                {
                    e.BusinessResult.Violations.Add(BusinessErrorKindsCompta.CptGeneral.CompteAlphaInterditEnCreation, BusinessViolationLevel.Error, CptGeneralErrorsCode.CompteAlphaInterditEnCreation);
                    return;
                }
                e.BusinessResult.MergeViolations(ConsultationModuleRulesVisuel.VerifierCompteDebut(e.ProposedValue, e.EntityView.CompteFin), e.EntityView, e.Property.Name);
            }
        }

        /// <summary>
        /// Vérifier le compte fin saisie par l'utilisateur
        /// </summary>
        private static void CompteFinProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<FiltresConsultationContrat, FiltresConsultationContratView, string> e)
        {
            // This mirrors CompteDebutProperty_Changing. Clearing CompteDebut's violations keeps a
            // range error only on the end account.
            CompteDebutProperty.ClearViolations(e.EntityView);

            // An empty or null end account is accepted with no check. This leaves the upper bound
            // of the range open.
            if (!String.IsNullOrEmpty(e.ProposedValue))
            {
                if (!CompteRules.EstCompteNumerique(e.ProposedValue))
                {
                    e.BusinessResult.Violations.Add(BusinessErrorKindsCompta.CptGeneral.CompteAlphaInterditEnCreation, BusinessViolationLevel.Error, CptGeneralErrorsCode.CompteAlphaInterditEnCreation);
                    return;
                }
                // The range check gets the current start account and the proposed end account, in
                // that order.
                e.BusinessResult.MergeViolations(ConsultationModuleRulesVisuel.VerifierCompteFin(e.EntityView.CompteDebut, e.ProposedValue), e.EntityView, e.Property.Name);
            }
        }

        /// <summary>
        /// Vérification type bien contrat sélectionné
        /// </summary>
        private static void TypesDeBienDesContratsProperty_ItemsChanging(object sender, PrimitiveItemsChangingEventArgs<EnumTypeBienContrat> e)
        {
            // An empty selection is cancelled rather than applied, and the user is warned. The
            // list keeps its previous items.
            if (e.ProposedItems.Count == 0)
            {
                e.CancelItems = true;
                DialogBox.Warning(ConsultationContratsModule.GetResource("SelectionnerAuMoinsUnElement"));
            }
        }

        /// <summary>
        ///  Vérification simulation vs date fin
        /// </summary>
        private static void SimulationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<FiltresConsultationContrat, FiltresConsultationContratView, bool> e)
        {
            // Clear DateFin's violations, because the simulation/end-date conflict is now reported
            // on Simulation. Without this, a stale error could stay on DateFin after the user
            // unticks Simulation.
            DateFinProperty.ClearViolations(e.EntityView);
            e.BusinessResult.MergeViolations(ConsultationModuleRulesVisuel.VerifierCoherenceDateFinLibre(EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.DateFin, e.EntityView.Module, e.ProposedValue), e.EntityView, e.Property.Name);
        }

        #endregion


    }
}
