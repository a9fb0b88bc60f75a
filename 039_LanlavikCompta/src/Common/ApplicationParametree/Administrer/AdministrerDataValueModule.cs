/*
 * Drives a dialog that builds a binding path (BalisePath) or a list name (NomListe) for a PAML tag
 * value, from the business class tree or from lists of classes and n-uples. Initialiser must run
 * first: it loads the class tree or the lists, stores the parameters in the static _parametres
 * field, and then picks the component type from the source attribute. That type decides which
 * panels are shown and how ObtenirElementsScalaires and ObtenirElementsUnitaires fill the relation
 * and data lists. The static command handlers then read the chosen item, the component type, the
 * module type and the parent path to write the result into the current item.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Diagnostics;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.ServiceModel;
using System;
using System.Globalization;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module permettant la gestion de la valeur
    /// de l'administration des informations des composants
    /// </summary>
    public class AdministrerDataValueModule : UIItemModule<UIPamlBaliseValue, UIPamlBaliseValueView>
    {
        #region Constantes

        /// <summary>
        /// Suffix added to a generated path when the source attribute is OverrideValue, which sets
        /// _estAvecSuffixeForceComputedField. It takes priority over the computed suffix in
        /// InsererRelationCommandProperty_Execute.
        /// </summary>
        private const string Cst_SuffixeComputedFieldForce = "$Force";
        /// <summary>
        /// Suffix added by InsererRelationCommandProperty_Execute when the setting type is
        /// ComputedFieldInputSettingElement and the Force suffix does not apply.
        /// </summary>
        private const string Cst_SuffixeComputedFieldValeurCalcule = "$Calcule";

        #endregion

        #region Champs privés

        /// <summary>
        /// Id de la classe maître affichée
        /// </summary>
        private Guid _classeMaitrePresenteeId;

        /// <summary>
        /// Type du module de la fenêtre
        /// </summary>
        private EnumTypeModuleEcranTravail _typeModule;

        /// <summary>
        /// Chemin du composant parent
        /// </summary>
        private string _cheminComposantParent;

        /// <summary>
        /// Type du composant sélectionné pour chemin
        /// </summary>
        private EnumTypeComposantPaml? _typeComposant;

        /// <summary>
        /// Informations de la classe maître et son arborescence
        /// </summary>
        private ArborescenceClasseMetier _arborescenceClasseMetier;

        /// <summary>
        /// Indique s'il faut ajouter le suffixe Force à la fin de la valeur calculée si c'est un Champ calculé
        /// </summary>
        private bool _estAvecSuffixeForceComputedField;

        /// <summary>
        /// Paramètres de l'administration des informations pour ClasseMetier
        /// </summary>
        private static ParamAdministrerDataValueForm _parametres;

        /// <summary>
        /// Conteneur des données fichiers suite aux surcharges pour test d'intégration avec le UIFormProxy
        /// </summary>
        private bool _testUiFormProxy;

        /// <summary>
        /// Liste des classes métier temporaires
        /// </summary>
        private readonly List<ArborescenceRelationClasseMetier> _listeTemporaireRelationClasseMetier = new List<ArborescenceRelationClasseMetier>();

        /// <summary>
        /// Object provider
        /// </summary>
        private static readonly IObjectProvider _objectProvider = new ObjectContext();
        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur statique
        /// </summary>
        static AdministrerDataValueModule()
        {
            // Runs once per type, so one handler validates every UIPamlBaliseValueView instance.
            // The handler finds its module through e.EntityView.Module.
            UIPamlBaliseValueView.UIPamlBaliseValueViewInstance.Validating += PamlBaliseValueViewInstance_Validating;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public AdministrerDataValueModule()
        {
            // Subscribes once per constructed module, so every class lookup opened for
            // ClasseMetierId gets the perimeter filter set in ClasseMetierLookupModule_Initialize.
            ClasseMetierLookupModule.LookupEvents[DonneeDefinitionView.ClasseMetierIdProperty].Initialize += ClasseMetierLookupModule_Initialize;
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Set to false for the Grille and ListeChoixMultiples component types in
        /// ChargerInformationPourComposant.
        /// </summary>
        public static readonly ViewValueProperty<AdministrerDataValueModule, bool> EstDonneeVisibleProperty = new ViewValueProperty<AdministrerDataValueModule, bool>(nameof(EstDonneeVisible), true);

        /// <summary>
        /// Indique si on affiche le panneau des informations des donnees definition de classe
        /// <br/><i>Valeur par défaut : </i>true
        /// </summary>
        public bool EstDonneeVisible
        {
            get { return (bool)GetValue(EstDonneeVisibleProperty); }
            set { SetValue(EstDonneeVisibleProperty, value); }
        }

        /// <summary>
        /// Set to false for the Unitaire and ListeChoixMultiples component types.
        /// </summary>
        public static readonly ViewValueProperty<AdministrerDataValueModule, bool> EstRelationVisibleProperty = new ViewValueProperty<AdministrerDataValueModule, bool>(nameof(EstRelationVisible), true);

        /// <summary>
        /// Indique si on affiche le panneau des informations de relations
        /// <br/><i>Valeur par défaut : </i>true
        /// </summary>
        public bool EstRelationVisible
        {
            get { return (bool)GetValue(EstRelationVisibleProperty); }
            set { SetValue(EstRelationVisibleProperty, value); }
        }

        /// <summary>
        /// Set to true only for the ListeChoixMultiples type when EstListeClasse is not true. It
        /// also drives VisibiliteChampValue, which controls whether Id is mandatory.
        /// </summary>
        public static readonly ViewValueProperty<AdministrerDataValueModule, bool> EstNupleVisibleProperty = new ViewValueProperty<AdministrerDataValueModule, bool>(nameof(EstNupleVisible), false);

        /// <summary>
        /// Indique si on affiche le panneau de choix de n-uple
        /// <br/><i>Valeur par défaut : </i>false
        /// </summary>
        public bool EstNupleVisible
        {
            get { return (bool)GetValue(EstNupleVisibleProperty); }
            set { SetValue(EstNupleVisibleProperty, value); }
        }

        /// <summary>
        /// Set to true only for the ListeChoixMultiples type when EstListeClasse is true.
        /// </summary>
        public static readonly ViewValueProperty<AdministrerDataValueModule, bool> EstClasseVisibleProperty = new ViewValueProperty<AdministrerDataValueModule, bool>(nameof(EstClasseVisible), false);

        /// <summary>
        /// Indique si on affiche le panneau de choix de classe
        /// <br/><i>Valeur par défaut : </i>false
        /// </summary>
        public bool EstClasseVisible
        {
            get { return (bool)GetValue(EstClasseVisibleProperty); }
            set { SetValue(EstClasseVisibleProperty, value); }
        }

        /// <summary>
        /// Becomes true only when the component name resolved by TrouverNomComposant is DataGrid or
        /// Path.
        /// </summary>
        public static readonly ViewValueProperty<AdministrerDataValueModule, bool> EstChoixClasseMaitreAutoriseProperty = new ViewValueProperty<AdministrerDataValueModule, bool>(nameof(EstChoixClasseMaitreAutorise), false);

        /// <summary>
        /// Indique si on peut changer la classe métier maître
        /// <br/><i>Valeur par défaut : </i>false
        /// </summary>
        public bool EstChoixClasseMaitreAutorise
        {
            get { return (bool)GetValue(EstChoixClasseMaitreAutoriseProperty); }
            set { SetValue(EstChoixClasseMaitreAutoriseProperty, value); }
        }

        /// <summary>
        /// TestUiFormProxy
        /// </summary>
        public bool TestUiFormProxy
        {
            // When true, Initialiser accepts null parameters and builds an empty
            // ParamAdministrerDataValueForm instead of throwing.
            get { return _testUiFormProxy; }
            set { _testUiFormProxy = value; }
        }

        /// <summary>
        /// La balise est-elle en visible
        /// </summary>
        [DependOn(nameof(EstNupleVisible))]
        [DependOn(nameof(EstClasseVisible))]
        public bool VisibiliteChampValue
        {
            // Exact complement of VisibiliteChampListe. The Validating handler reads this to
            // decide whether Id must be filled.
            get { return !this.EstNupleVisible && !this.EstClasseVisible; }
        }

        /// <summary>
        /// La balise est-elle en visible
        /// </summary>
        [DependOn(nameof(EstNupleVisible))]
        [DependOn(nameof(EstClasseVisible))]
        public bool VisibiliteChampListe
        {
            // True when either list panel is shown, so the list-based fields replace the free
            // value field.
            get { return this.EstNupleVisible || this.EstClasseVisible; }
        }

        #endregion

        #region Commandes

        public static readonly ViewCommandProperty<AdministrerDataValueModule> InsererDonneeDefinitionCommandProperty = new ViewCommandProperty<AdministrerDataValueModule>(nameof(InsererDonneeDefinitionCommand), InsererDonneeDefinitionCommandProperty_Execute);

        /// <summary>
        /// Permet d'insérer une donnée définition UI
        /// <br/><i>Raccourci : </i>Aucun
        /// </summary>
        public ViewCommand InsererDonneeDefinitionCommand
        {
            get { return (ViewCommand)GetValue(InsererDonneeDefinitionCommandProperty); }
        }
        private static void InsererDonneeDefinitionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerDataValueModule> e)
        {
            // Only puts the current item into edit state. It writes no path.
            e.EntityView.CurrentItem.CheckEditState();
        }

        public static readonly ViewCommandProperty<AdministrerDataValueModule> InsererRelationCommandProperty = new ViewCommandProperty<AdministrerDataValueModule>(nameof(InsererRelationCommand), InsererRelationCommandProperty_Execute, InsererRelationCommandProperty_CanExecute);

        /// <summary>
        /// Permet d'insérer une relation UI
        /// <br/><i>Raccourci : </i>Aucun
        /// </summary>
        [DependOn(nameof(CurrentItem) + "." + nameof(CurrentItem.ListeDonneeDefinitionDeClasse) + "." + nameof(CurrentItem.ListeDonneeDefinitionDeClasse.Count))]
        [DependOn(nameof(CurrentItem) + "." + nameof(CurrentItem.ListeDonneeDefinitionDeClasse) + "." + nameof(CurrentItem.ListeDonneeDefinitionDeClasse.CurrentPosition))]
        [DependOn(nameof(CurrentItem) + "." + nameof(CurrentItem.ListeRelation) + "." + nameof(CurrentItem.ListeRelation.Count))]
        [DependOn(nameof(CurrentItem) + "." + nameof(CurrentItem.ListeRelation) + "." + nameof(CurrentItem.ListeRelation.CurrentPosition))]
        public ViewCommand InsererRelationCommand
        {
            get { return (ViewCommand)GetValue(InsererRelationCommandProperty); }
        }
        /// <summary>
        /// The DependOn attributes on the command re-evaluate this whenever the count or the
        /// selected position of either list changes. The command is enabled only when a component
        /// type was resolved and a row is selected in the data list or in the relation list. That
        /// also guarantees the non-null cast of _typeComposant in the Execute handler.
        /// </summary>
        private static void InsererRelationCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<AdministrerDataValueModule> e)
        {
            e.CanExecute = e.EntityView._typeComposant != null && 
                           e.EntityView.CurrentItem != null &&
                            (e.EntityView.CurrentItem.ListeDonneeDefinitionDeClasse != null &&
                             e.EntityView.CurrentItem.ListeDonneeDefinitionDeClasse.CurrentItem != null ||
                             e.EntityView.CurrentItem.ListeRelation != null &&
                             e.EntityView.CurrentItem.ListeRelation.CurrentItem != null);
        }
        private static void InsererRelationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerDataValueModule> e)
        {
            string suffixeValeurCalculee;
            // For an address setting, a relation that is not single-valued gets ".CurrentItem"
            // appended, so the path targets the current element of the collection. When the
            // parameter is not a UIRelationLienComposantView, the null cardinality falls back to
            // the enum's default value before EstUnitaire tests it.
            if (_parametres.TypeSetting == typeof(AddressInputSettingElement) && !EnumCardinaliteHelper.EstUnitaire(((e.Parameter as UIRelationLienComposantView)?.Cardinalite).GetValueOrDefault()))
            {
                suffixeValeurCalculee = "." + nameof(CurrentItem);
            }
            else
            {
                // Force wins over Calcule. For example, an OverrideValue attribute yields "$Force"
                // whatever the setting type. A ComputedFieldInputSettingElement setting without it
                // yields "$Calcule". Any other case adds nothing.
                suffixeValeurCalculee = e.EntityView._estAvecSuffixeForceComputedField ? Cst_SuffixeComputedFieldForce :
                    _parametres.TypeSetting == typeof(ComputedFieldInputSettingElement) ?  Cst_SuffixeComputedFieldValeurCalcule : string.Empty;
            }

            // Edit state is entered before BalisePath is written, so the assignment is tracked as
            // a modification of the current item.
            e.EntityView.CurrentItem.CheckEditState();

            // The path is built from the selected row (data definition or relation) together with
            // the component type, the screen module type and the parent component path captured in
            // Initialiser. The suffix is appended at the end.
            e.EntityView.CurrentItem.BalisePath = UIDataValueRules.ObtenirChemin(e.Parameter, (EnumTypeComposantPaml)e.EntityView._typeComposant, e.EntityView._typeModule, e.EntityView._cheminComposantParent) + suffixeValeurCalculee;
        }

        public static readonly ViewCommandProperty<AdministrerDataValueModule> LierClasseMaitreCommandProperty = new ViewCommandProperty<AdministrerDataValueModule>(nameof(LierClasseMaitreCommand), LierClasseMaitreCommandProperty_Execute);

        /// <summary>
        /// Permet de lier au classe métier
        /// <br/><i>Raccourci : </i>Aucun
        /// </summary>
        public ViewCommand LierClasseMaitreCommand
        {
            get { return (ViewCommand)GetValue(LierClasseMaitreCommandProperty); }
        }
        private static void LierClasseMaitreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerDataValueModule> e)
        {
            e.EntityView.CurrentItem.CheckEditState();
            
            // Same path construction as relation insertion, but the only possible suffix here is
            // "$Force". The computed and ".CurrentItem" suffixes never apply.
            e.EntityView.CurrentItem.BalisePath = UIDataValueRules.ObtenirChemin(e.Parameter, (EnumTypeComposantPaml)e.EntityView._typeComposant, e.EntityView._typeModule, e.EntityView._cheminComposantParent) 
                                                  + (e.EntityView._estAvecSuffixeForceComputedField ? Cst_SuffixeComputedFieldForce : string.Empty);
            
        }

        public static readonly ViewCommandProperty<AdministrerDataValueModule> InsererNomListeCommandProperty = new ViewCommandProperty<AdministrerDataValueModule>(nameof(InsererNomListeCommand), InsererNomListeCommandProperty_Execute, InsererNomListeCommandProperty_CanExecute);

        /// <summary>
        /// Permet de lier au liste à choix multiples
        /// <br/><i>Raccourci : </i>Aucun
        /// </summary>
        public ViewCommand InsererNomListeCommand
        {
            get { return (ViewCommand)GetValue(InsererNomListeCommandProperty); }
        }
        private static void InsererNomListeCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<AdministrerDataValueModule> e)
        {
            // Enabled as soon as there is a current item. The Execute handler decides from
            // EstListeClasse whether the parameter is a class or an n-uple.
            e.CanExecute = e.EntityView.CurrentItem != null;
        }
        private static void InsererNomListeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerDataValueModule> e)
        {
            // Becomes the Handled flag. It is true only when NomListe was actually assigned.
            var idEvenementSurcharge = false;
            
            // When EstListeClasse has no value, nothing is written and the command is reported as
            // not handled.
            if (_parametres.InformationsPourCheminComposant.EstListeClasse.HasValue)
            {
                if (_parametres.InformationsPourCheminComposant.EstListeClasse.Value)
                {
                    var classeMetierView = e.Parameter as ClasseMetierView;

                    e.EntityView.CurrentItem.CheckEditState();

                    // The class's perimeter is looked up to build the list name prefix. If the
                    // lookup fails, CheckBusinessResult returns false, NomListe is left unchanged
                    // and Handled stays false.
                    var perimetre = UIVuePerimetreRules.ObtenirPerimetre(classeMetierView.PerimetreId, _objectProvider);
                    if (e.EntityView.CheckBusinessResult(perimetre))
                    {
                        // Builds "<perimeter prefix>-<class label>" with invariant culture. For
                        // example, a prefix "P" and a label "Client" give "P-Client".
                        e.EntityView.CurrentItem.NomListe = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", VuePerimetresRules.ObtenirPrefixePerimetre(perimetre.Value), classeMetierView.Libelle);
                        idEvenementSurcharge = true;
                    }
                }
                else
                {
                    e.EntityView.CurrentItem.CheckEditState();

                    // In the n-uple case the list name is the selected n-uple's label as is, with
                    // no perimeter prefix.
                    e.EntityView.CurrentItem.NomListe = ((NupleView)e.Parameter).Libelle;
                    idEvenementSurcharge = true;
                }
            }
            e.Handled = idEvenementSurcharge;
        }

        #endregion

        #region Méthodes partagées

        /// <summary>
        /// Initialise en lançant les méthodes du manager
        /// </summary>
        /// <param name="parametres">Paramètres d'administration des informations de la classe métier</param>
        public void Initialiser(ParamAdministrerDataValueForm parametres)
        {
            // Null parameters are tolerated only in UIFormProxy test mode. Otherwise the dialog
            // cannot run and an ArgumentNullException is thrown.
            if (parametres == null)
            {
                if (this.TestUiFormProxy)
                {
                    parametres = new ParamAdministrerDataValueForm
                    {
                        InformationsPourCheminComposant = new UIPamlBaliseValue()
                    };
                }
                else
                {
                    throw new ArgumentNullException("parametres", "Le paramètre de la fenêtre d'administration des écrans paramétrés ne doit pas être nul.");
                }
            }

            // Stays null in the list branch, where no class tree is loaded.
            BusinessResult<ArborescenceClasseMetier> arborescenceClasseMetier = null;

            // With a master class, the dialog works on that class's tree of data and relations.
            // Without one, it falls back to a flat list of classes or n-uples.
            if (parametres.InformationsPourCheminComposant?.ClasseMaitrePresenteeId != null)
            {
                // The incoming UIPamlBaliseValue itself becomes the edited entity, so the lists
                // created just below are the ones the view binds to and the walks fill.
                this.CurrentEntity = parametres.InformationsPourCheminComposant;

                // Afficher directement de la liste sur la vue
                if (parametres.InformationsPourCheminComposant.ListeDonneeDefinitionDeClasse == null)
                {
                    parametres.InformationsPourCheminComposant.ListeDonneeDefinitionDeClasse = new List<UIDonneeDefinitionLienComposant>();
                }

                // Afficher directement de la liste sur la vue
                if (parametres.InformationsPourCheminComposant.ListeRelation == null)
                {
                    parametres.InformationsPourCheminComposant.ListeRelation = new List<UIRelationLienComposant>();
                }

                // The cast cannot fail here because the enclosing test proved
                // ClasseMaitrePresenteeId is not null.
                this._classeMaitrePresenteeId = (Guid)parametres.InformationsPourCheminComposant.ClasseMaitrePresenteeId;
                this._typeModule = parametres.InformationsPourCheminComposant.TypeModule;
                this._cheminComposantParent = parametres.InformationsPourCheminComposant.CheminComposantParent;

                var managerArborescence = this.InstanceFor<ArborescenceClasseMetierDataProvider>(ArborescenceClasseMetierDataProvider.DataProviderDescription);
                // Loads the master class tree used later by ObtenirElementsUnitaires and
                // ObtenirElementsScalaires.
                arborescenceClasseMetier = managerArborescence.ObtenirArborescenceClasseMetier((Guid)parametres.InformationsPourCheminComposant?.ClasseMaitrePresenteeId);

                // If loading the tree fails, _arborescenceClasseMetier stays null. The walks then
                // propose no relation and no data.
                if (this.CheckBusinessResult(arborescenceClasseMetier))
                {
                    this._arborescenceClasseMetier = arborescenceClasseMetier.Value;
                }
            }
            else
            {
                // With no EstListeClasse value, no list is loaded and the entity is shown as
                // received.
                if (parametres.InformationsPourCheminComposant != null && parametres.InformationsPourCheminComposant.EstListeClasse.HasValue)
                {
                    if (parametres.InformationsPourCheminComposant.EstListeClasse.Value)
                    {
                        // Loads business classes limited to the perimeters the UI context
                        // authorizes and to its active perimeter. The list is kept only if the
                        // call succeeds.
                        var listeSelonLieuCollecte = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeClasseMetier(Lanlavik.Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, Lanlavik.Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                        if (CheckBusinessResult(listeSelonLieuCollecte))
                        {
                            parametres.InformationsPourCheminComposant.ListeClasseMetier = listeSelonLieuCollecte.Value;
                        }
                    }
                    else
                    {
                        // Same filtering as the class list, but loads n-uples for the n-uple
                        // panel.
                        var listeSelonLieuCollecte = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeNuple(Lanlavik.Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, Lanlavik.Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                        if (CheckBusinessResult(listeSelonLieuCollecte))
                        {
                            parametres.InformationsPourCheminComposant.ListeNuple = listeSelonLieuCollecte.Value;
                        }
                    }
                }
                this.CurrentEntity = parametres.InformationsPourCheminComposant;
            }

            // Must be stored before ObtenirElementsProposables, because TrouverNomComposant,
            // EstScalaire and the walks all read the static _parametres. Being static, it is
            // shared by every instance of the module.
            _parametres = parametres;

            // Désactiver le panneau du radio boutton selon le choix de l'utilisateur
            ObtenirElementsProposables();

            // Trier la liste des donnees definition de classe
            if (this.CurrentItem.ListeDonneeDefinitionDeClasse != null)
            {
                // Sorting is added after ObtenirElementsProposables has filled the lists, so the
                // data definitions appear by ascending business code.
                this.CurrentItem.ListeDonneeDefinitionDeClasse.SortDescriptions.Add(
                        new System.ComponentModel.SortDescription("DonneeDefinitionDeClasse.CodeMetier",
                           System.ComponentModel.ListSortDirection.Ascending));
            }

            // Trier la liste des relations
            if (this.CurrentItem.ListeRelation != null)
            {
                // Relations gathered across the whole tree walk are shown sorted by label.
                this.CurrentItem.ListeRelation.SortDescriptions.Add(
                        new System.ComponentModel.SortDescription(UIRelationLienComposantView.LibelleProperty.Name,
                           System.ComponentModel.ListSortDirection.Ascending));
            }

            // trier la liste des n-uples
            if (this.CurrentItem.ListeNuple != null)
            {
                this.CurrentItem.ListeNuple.SortDescriptions.Add(new System.ComponentModel.SortDescription(NupleView.LibelleProperty.Name, System.ComponentModel.ListSortDirection.Ascending));
            }

            // trier la liste des Classe Métiers
            if (this.CurrentItem.ListeClasseMetier != null)
            {
                this.CurrentItem.ListeClasseMetier.SortDescriptions.Add(new System.ComponentModel.SortDescription(ClasseMetierView.LibelleProperty.Name, System.ComponentModel.ListSortDirection.Ascending));
            }
        }

        /// <summary>
        /// Trouver le nom du composant marqué avec le paramètre de l'attribut de la fenêtre de l'administration des composants
        /// </summary>
        /// <returns>Non du composant</returns>
        private static string TrouverNomComposant()
        {
            // Without a source attribute, the dialog targets a multiple-choice list setting, which
            // maps to ListeChoixMultiples.
            if (_parametres.AttributDuComposantSource != null)
            {
                // Normally the component is identified by the attribute's parent element. A parent
                // of "?", or an attribute named Accessibility or ToolTip, makes the attribute name
                // the key instead. For example, ToolTip on Input gives "ToolTip", and
                // OverrideValue under "?" gives "OverrideValue".
                if (!_parametres.AttributDuComposantSource.ParentElementName.Equals("?")
                    && !_parametres.AttributDuComposantSource.Name.Equals("Accessibility")
                    && !_parametres.AttributDuComposantSource.Name.Equals("ToolTip"))
                {
                    return _parametres.AttributDuComposantSource.ParentElementName;
                }

                return _parametres.AttributDuComposantSource.Name;
            }
            return "ListBaseInputSettingType";
        }

        /// <summary>
        /// Obtenir la liste des éléments proposables
        /// </summary>
        private void ObtenirElementsProposables()
        {
            // Any name not listed leaves _typeComposant as it was. On a fresh module that is null,
            // which sends ChargerInformationPourComposant into its branch that loads both
            // relations and data.
            switch (TrouverNomComposant())
            {
                case "Navigator":
                    _typeComposant = EnumTypeComposantPaml.Grille;
                    break;
                case "DataGrid":
                case "Path":
                    _typeComposant = EnumTypeComposantPaml.Grille;
                    EstChoixClasseMaitreAutorise = true;
                    break;
                case "Input":
                case "InputColumn":
                    // Input fields bound to list, dynamic list or address settings pick relations
                    // like a grid. Other Input fields pick single data values.
                    _typeComposant = EstScalaire() ? EnumTypeComposantPaml.Grille : EnumTypeComposantPaml.Unitaire;
                    break;
                case "Accessibility":
                case "ToolTip":
                case "FormuleExtraction":
                    _typeComposant = EnumTypeComposantPaml.Unitaire;
                    break;
                case "OverrideValue":
                    _typeComposant = EnumTypeComposantPaml.Unitaire;
                    // Only OverrideValue turns on the "$Force" suffix used by the path commands.
                    _estAvecSuffixeForceComputedField = true;
                    break;
                case "ListBaseInputSettingType":
                    _typeComposant = EnumTypeComposantPaml.ListeChoixMultiples;
                    break;
            }

            // Runs after the type is fixed, so panel visibility and list contents follow the
            // resolved component.
            ChargerInformationPourComposant(_typeComposant);
        }

        /// <summary>
        /// Indique si le type de paramétrage porte sur une liste ou une adresse
        /// </summary>
        /// <returns>Vrai si le type de paramétrage est scalaire</returns>
        private static bool EstScalaire()
        {
            // True for the four setting types that bind to a collection or an address rather than
            // a single value. This decides both the Input component type and whether class
            // relations are walked.
            return _parametres.TypeSetting == typeof(DynamicEntityListMultiInputSettingElement)
                   || _parametres.TypeSetting == typeof(ListSingleInputSettingElement)
                   || _parametres.TypeSetting == typeof(ListMultiInputSettingElement)
                   || _parametres.TypeSetting == typeof(AddressInputSettingElement);
        }

        /// <summary>
        /// Chargé les informations qui peut sélectionner l'utilisateur pour les composants de type grille ou simple élément unitaire
        /// </summary>
        /// <param name="composant">Type du composant séléctionné</param>
        private void ChargerInformationPourComposant(EnumTypeComposantPaml? composant)
        {
            if (composant != null)
            {
                switch (composant)
                {
                    case EnumTypeComposantPaml.Unitaire:
                        // Collects the data reachable as single values from the master tree for
                        // this component type.
                        var lstFinaleDonneeDefinitionDeClasse = UIDataValueRules.ObtenirElementsUnitaires(this._arborescenceClasseMetier, composant);
                        this.EstRelationVisible = false;
                        // When a computed field type is given, only computed data are kept. If the
                        // EstForcable flag is set, the data must also be forcable. The EstDate
                        // flag then keeps only Date and DateTime data, and its absence keeps only
                        // non-date data. For example, with EstForcable|EstDate, a computed
                        // forcable DateTime is kept, a computed non-forcable Date is rejected and
                        // a non-computed Date is rejected.
                        if (_parametres.TypeComputedtField != null)
                        {
                            this.CurrentEntity.ListeDonneeDefinitionDeClasse.AddRange(lstFinaleDonneeDefinitionDeClasse.Where(d =>
                            {
                                if (d.DonneeDefinitionDeClasse.EstCalculee &&
                                    (_parametres.TypeComputedtField.Value.HasFlag(EnumComputedField.EstForcable)
                                        ? d.DonneeDefinitionDeClasse.EstForcable
                                        : true))
                                {
                                    if (_parametres.TypeComputedtField.Value.HasFlag(EnumComputedField.EstDate))
                                    {
                                        return d.DonneeDefinitionDeClasse.TypeDonnee == EnumTypeDonnee.Date ||
                                               d.DonneeDefinitionDeClasse.TypeDonnee == EnumTypeDonnee.DateTime;
                                    }

                                    return d.DonneeDefinitionDeClasse.TypeDonnee != EnumTypeDonnee.Date &&
                                           d.DonneeDefinitionDeClasse.TypeDonnee != EnumTypeDonnee.DateTime;
                                }

                                return false;
                            }));
                        }
                        else
                        {
                            this.CurrentEntity.ListeDonneeDefinitionDeClasse.AddRange(lstFinaleDonneeDefinitionDeClasse);
                        }
                        break;
                    case EnumTypeComposantPaml.Grille:
                        // Grids bind to relations, so the data panel is hidden and only the
                        // relation walk fills the view.
                        this.EstDonneeVisible = false;

                        ObtenirElementsScalaires(this._arborescenceClasseMetier);
                        break;
                    case EnumTypeComposantPaml.ListeChoixMultiples:
                        // Multiple-choice lists choose a class or an n-uple name, so both tree
                        // panels are hidden.
                        this.EstDonneeVisible = false;
                        this.EstRelationVisible = false;
                        
                        // Afficher la liste Classe
                        if (_parametres.InformationsPourCheminComposant != null
                            && _parametres.InformationsPourCheminComposant.EstListeClasse.HasValue
                            && _parametres.InformationsPourCheminComposant.EstListeClasse.Value)
                        {
                            EstClasseVisible = true;
                        }
                        // Afficher la liste n-uple
                        else
                        {
                            EstNupleVisible = true;
                        }
                        break;
                }
            }
            else
            {
                // With no resolved component type, the walk fills relations and then the master
                // class's own data are added.
                ObtenirElementsScalaires(this._arborescenceClasseMetier);

                // Empties the path stack left by the recursive walk before the data are added.
                this._listeTemporaireRelationClasseMetier.Clear();

                // Ajouter les DonnéesDefinitionsDeClasse directement de la classe maître
                this.CurrentEntity.ListeDonneeDefinitionDeClasse.AddRange(
                            UIDataValueRules.ObtenirElementsUnitaires(_arborescenceClasseMetier,
                                composant));
            }
        }

        /// <summary>
        /// Méthode permettant remplir l'objet de retour depuis l'arborescence de classe métier
        /// </summary>
        /// <param name="arborescenceClasseMetier">Arborescence de classe métier</param>
        /// <param name="listeLienParent">Liste des liens des parents</param>
        private void ObtenirElementsScalaires(ArborescenceClasseMetier arborescenceClasseMetier, List<ArborescenceRelationClasseMetier> listeLienParent = null)
        {
            // N-uple relations are offered only for single or multiple list settings, and only
            // when the tree has an n-uple relation list. Each n-uple is fetched to get its label.
            // A failed fetch or a null value skips that relation.
            if (arborescenceClasseMetier?.ListeArborescenceRelationNuple != null)
            {
                if (_parametres.TypeSetting == typeof(ListSingleInputSettingElement)
                    || _parametres.TypeSetting == typeof(ListMultiInputSettingElement))
                {
                    foreach (var arborescenceRelationNuple in arborescenceClasseMetier.ListeArborescenceRelationNuple)
                    {
                        var managerNuple = this.InstanceFor<NupleDataProvider>(NupleDataProvider.DataProviderDescription);
                        var nupleBR = managerNuple.ObtenirNuple(arborescenceRelationNuple.ArborescenceNuple.NupleId);

                        if (this.CheckBusinessResult(nupleBR))
                        {
                            if (nupleBR.Value != null)
                            {
                                var relationLienComposant = new UIRelationLienComposant
                                {
                                    Libelle = arborescenceRelationNuple.NomRelationNuple,
                                    TypeRelation = EnumTypeRelation.RelationnuplaireEntiteOuClasse,
                                    ClasseMetierParentId = arborescenceClasseMetier.ClasseMetierId,
                                    ClasseOuNupleEnfantId = arborescenceRelationNuple.ArborescenceNuple.NupleId,
                                    ClasseOuNupleEnfantLibelle = nupleBR.Value.Libelle
                                };

                                // The parent path is copied into a new list at this moment. Later
                                // pushes and pops on the shared stack therefore do not change this
                                // relation's path.
                                if (listeLienParent != null && listeLienParent.Count > 0)
                                {
                                    relationLienComposant.ListeRelationClasseMetier = new List<ArborescenceRelationClasseMetier>();
                                    relationLienComposant.ListeRelationClasseMetier.AddRange(listeLienParent);
                                }

                                this.CurrentEntity.ListeRelation.Add(relationLienComposant);
                            }
                        }
                    }
                }
            }

            if (arborescenceClasseMetier?.ListeArborescenceRelationClasseMetier != null)
            {
                // Class relations are walked for scalar settings, for attributes whose parent is
                // DataGrid, or when the entity explicitly allows class relations. EstScalaire is
                // tested first and short-circuits the other two.
                if (EstScalaire()
                    || string.Equals(_parametres.AttributDuComposantSource.ParentElementName, "DataGrid")
                    || _parametres.InformationsPourCheminComposant.EstRelationClasseAutorise == true)
                {
                    var managerClasse = this.InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription);
                    
                    foreach (var arborescenceRelationClasseMetier in arborescenceClasseMetier.ListeArborescenceRelationClasseMetier)
                    {
                        // Each child class is fetched for its label. A failed or null result skips
                        // the relation and its whole subtree.
                        var classeMetierBR = managerClasse.ObtenirClasseMetier(arborescenceRelationClasseMetier.ArborescenceClasseMetier.ClasseMetierId, null);

                        if (this.CheckBusinessResult(classeMetierBR))
                        {
                            if (classeMetierBR.Value != null)
                            {
                                var relationLienComposant = new UIRelationLienComposant
                                {
                                    Libelle = arborescenceRelationClasseMetier.NomRelationClasseMetierVersionne,
                                    TypeRelation = EnumTypeRelation.Classique,
                                    Cardinalite = arborescenceRelationClasseMetier.CardinaliteUtilise,
                                    ClasseMetierParentId = arborescenceClasseMetier.ClasseMetierId,
                                    ClasseOuNupleEnfantId = arborescenceRelationClasseMetier.ArborescenceClasseMetier.ClasseMetierId,
                                    ClasseOuNupleEnfantLibelle = classeMetierBR.Value.Libelle
                                };

                                // At the top level listeLienParent is null, so relations of the
                                // master class carry no parent path. Deeper relations carry a copy
                                // of the path from the master class down to their parent.
                                if (listeLienParent != null && listeLienParent.Count > 0)
                                {
                                    relationLienComposant.ListeRelationClasseMetier = new List<ArborescenceRelationClasseMetier>();
                                    relationLienComposant.ListeRelationClasseMetier.AddRange(listeLienParent);
                                }

                                // Single list settings do not offer class relations themselves,
                                // but their subtree is still walked so that n-uple relations
                                // further down are found.
                                if (_parametres.TypeSetting != typeof(ListSingleInputSettingElement))
                                {
                                    this.CurrentEntity.ListeRelation.Add(relationLienComposant);
                                }

                                // Pushes this relation onto the shared stack before recursing, so
                                // children record it as part of their parent path. For example, in
                                // master A → B → C, relation B→C gets the path [A→B].
                                this._listeTemporaireRelationClasseMetier.Add(arborescenceRelationClasseMetier);

                                this.ObtenirElementsScalaires(
                                    arborescenceRelationClasseMetier.ArborescenceClasseMetier,
                                    this._listeTemporaireRelationClasseMetier);

                                // Pops the relation after its subtree is done, when it is still
                                // the last entry, so siblings see only their own ancestors in the
                                // path.
                                if (object.Equals(
                                    arborescenceRelationClasseMetier,
                                    this._listeTemporaireRelationClasseMetier[this._listeTemporaireRelationClasseMetier.Count - 1]))
                                {
                                    this._listeTemporaireRelationClasseMetier.Remove(arborescenceRelationClasseMetier);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Events

        private void ClasseMetierLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupClasseMetier> e)
        {
            // Restricts the class lookup to the perimeters the UI context authorizes.
            e.Params.ListePerimetreId = Lanlavik.Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise;
            // Excludes classes whose mapping type is ARecuperer from the lookup results.
            e.Params.ListeTypeClasseMappeeAIgnorer = new List<EnumTypeClasseMappage>() { EnumTypeClasseMappage.ARecuperer };
        }


        /// <summary>
        /// Static handler shared by all instances. It casts the view's Module to this type to read
        /// the visibility state of the module that owns the view.
        /// </summary>
        private static void PamlBaliseValueViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<UIPamlBaliseValue, UIPamlBaliseValueView> e)
        {
            var pamlView = e.EntityView;
            // Valider que le champ est obligatoire
            if (((AdministrerDataValueModule)e.EntityView.Module).VisibiliteChampValue)
            {
                // Id is mandatory only while the free value field is shown. With the class or
                // n-uple list visible, an empty Id is accepted.
                if (String.IsNullOrWhiteSpace(e.EntityView.Id))
                {
                    // The error is attached to the Id property through the expression, so the view
                    // can flag that field with the common mandatory-data message.
                    e.BusinessResult.AddError<string>(() => pamlView.Id,
                        BusinessErrorKindsApplicationParametree.DonneeObligatoire,
                        BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                }
            }
        }
        #endregion
    }
}
