/*
 * Provides a WPF control for entering the name data of a company or person. It exposes names,
 * denomination, commercial name, title, legal category and denomination type as two-way dependency
 * properties, each linked to an inner field. ActualiseDroits is the central step. It computes a
 * right type for each row, either from the cached ValueSelected (set whenever TypeDeDenomination
 * changes) or from the type lookup's current key, and applies it through FunctionManager so rows
 * are shown, hidden or editable to match the type. Initialize handlers registered in the
 * constructor set the parameters of the title, type and legal category lookups. A SIREN button
 * asks for a number, queries ApiSirenReader and hands the result to subscribers of
 * RecuperationTiersParSiren.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.Lookup;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Rights;
using Lanlavik.CFGIP.General.Tiers.Lookup;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    public partial class DenominationEntrepriseControl : UIControl
    {
        /// <summary>
        /// Defaults to true. Its change handler only re-evaluates the required marker on the legal
        /// category label, using ValueSelected, so the flag has a visible effect only while the
        /// type is Societe.
        /// </summary>
        public static readonly DependencyProperty EstFormeJuridiqueObligatoireProperty =
            DependencyProperty.Register("EstFormeJuridiqueObligatoire", typeof(bool), typeof(DenominationEntrepriseControl),
                                        new FrameworkPropertyMetadata(true, OnEstFormeJuridiqueObligatoireChanged));

        /// <summary>
        /// Defaults to Update. Each change recomputes all row rights from the type lookup's key.
        /// DonneVisibiliteRecuperationInfoSiren combines it with AutoriseCreationParApiSiren and
        /// keeps the more restrictive right.
        /// </summary>
        public static readonly DependencyProperty CreationParApiSirenRightTypeProperty = 
            DependencyProperty.Register(nameof(CreationParApiSirenRightType), typeof(RightType), 
                typeof(DenominationEntrepriseControl), new FrameworkPropertyMetadata(RightType.Update, CreationParApiSirenRightTypeChanged));

        /// <summary>
        /// Two-way by default and false by default. A change recomputes the rights from
        /// ValueSelected, so the SIREN button follows the cached type.
        /// </summary>
        public static readonly DependencyProperty AutoriseCreationParApiSirenProperty =
            DependencyProperty.Register(nameof(AutoriseCreationParApiSiren), typeof(bool),
                typeof(DenominationEntrepriseControl), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, AutoriseCreationParApiSirenChanged));

        /// <summary>
        /// The constructor links Nom to both the short and the long name boxes, so whichever row is
        /// visible edits the same value.
        /// </summary>
        public static readonly DependencyProperty NomProperty =
            DependencyProperty.Register("Nom", typeof(string), typeof(DenominationEntrepriseControl),
                                        new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty PrenomProperty =
            DependencyProperty.Register("Prenom", typeof(string), typeof(DenominationEntrepriseControl),
                                        new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty DenominationProperty =
            DependencyProperty.Register("Denomination", typeof(string), typeof(DenominationEntrepriseControl),
                                        new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Defaults to Societe and is linked to the type lookup's selected key. SelectedKeyChanged
        /// caches each new value in ValueSelected and recomputes every row right from it.
        /// </summary>
        public static readonly DependencyProperty TypeDeDenominationProperty =
            DependencyProperty.Register(nameof(TypeDeDenomination), typeof(TypeDenomination), typeof(DenominationEntrepriseControl),
                                        new FrameworkPropertyMetadata(TypeDenomination.Societe, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                                                                      SelectedKeyChanged));

        /// <summary>
        /// Nullable key of the selected title, linked to the title lookup. Null means no title
        /// chosen.
        /// </summary>
        public static readonly DependencyProperty TitreProperty =
            DependencyProperty.Register("Titre", typeof(Guid?), typeof(DenominationEntrepriseControl),
                                        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty CategorieJuridiqueProperty =
            DependencyProperty.Register("CategorieJuridique", typeof(string), typeof(DenominationEntrepriseControl),
                                        new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty NomCommercialProperty =
            DependencyProperty.Register("NomCommercial", typeof(string), typeof(DenominationEntrepriseControl),
                                        new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty ToolTipTypeDenominationProperty =
            DependencyProperty.Register(nameof(ToolTipTypeDenomination), typeof(string), typeof(DenominationEntrepriseControl),
                                        new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty FormeJuridiqueDenominationProperty =
            DependencyProperty.Register(nameof(FormeJuridiqueDenomination), typeof(string), typeof(DenominationEntrepriseControl),
                                        new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Visibility of the title field; it has no change handler here.
        /// </summary>
        public static readonly DependencyProperty EstVisibleTitreProperty =
            DependencyProperty.Register(nameof(EstVisibleTitre), typeof(Visibility), typeof(DenominationEntrepriseControl),
                                        new FrameworkPropertyMetadata(Visibility.Visible));

        /// <summary>
        /// Collapsed by default. The title lookup's Initialize handler reads it to decide whether
        /// the lookup offers title entry.
        /// </summary>
        public static readonly DependencyProperty EstVisibleSaisieTitreProperty =
            DependencyProperty.Register(nameof(EstVisibleSaisieTitre), typeof(Visibility), typeof(DenominationEntrepriseControl),
                                        new FrameworkPropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Copied into the title lookup parameters each time that lookup initialises, so changing
        /// it affects only later initialisations.
        /// </summary>
        public static readonly DependencyProperty EstVisibleColonneLibelleListeProperty =
            DependencyProperty.Register(nameof(EstVisibleColonneLibelleListe), typeof(bool), typeof(DenominationEntrepriseControl),
                                        new PropertyMetadata(true));

        /// <summary>
        /// The constructor binds the type lookup's override right to this value. In billing-company
        /// entry it also drives the denomination, short name, commercial name and title fields,
        /// once the control has loaded.
        /// </summary>
        public static readonly DependencyProperty TypeTiersRightTypeProperty =
            DependencyProperty.Register(nameof(TypeTiersRightType), typeof(RightType), typeof(DenominationEntrepriseControl),
                                        new FrameworkPropertyMetadata(RightType.Update));

        /// <summary>
        /// Read in the Loaded handler and in ActualiseDroits. It must be set before the control
        /// loads for the extra right links to be created.
        /// </summary>
        public static readonly DependencyProperty EstSaisieEntrepriseFacturanteProperty =
            DependencyProperty.Register(nameof(EstSaisieEntrepriseFacturante), typeof(bool),
                                        typeof(DenominationEntrepriseControl), new PropertyMetadata(false));

        /// <summary>
        /// Right applied to the legal category lookup in billing-company entry, but only when the
        /// row itself would otherwise be Update.
        /// </summary>
        public static readonly DependencyProperty FormeJuridiquePourSaisieEntrepriseFacturanteRightTypeProperty =
            DependencyProperty.Register(nameof(FormeJuridiquePourSaisieEntrepriseFacturanteRightType), typeof(RightType),
                                        typeof(DenominationEntrepriseControl), new PropertyMetadata(RightType.Update));

        /// <summary>
        /// An empty list leaves the type lookup unrestricted in TypeDenominationLookup_Initialize,
        /// and TypeDenominationLookup_Initialized then preselects nothing.
        /// </summary>
        public static readonly DependencyProperty TypeTiersAutorisesProperty =
            DependencyProperty.Register(nameof(TypeTiersAutorises), typeof(List<TypeDenomination>), typeof(DenominationEntrepriseControl),
                                        new FrameworkPropertyMetadata(new List<TypeDenomination>()));

        public DenominationEntrepriseControl()
        {
            // The named inner elements used below only exist after InitializeComponent, so every
            // link and subscription must follow it.
            InitializeComponent();
            // Makes bindings declared inside the table panel resolve against this control's own
            // dependency properties.
            xTablepanel1.DataContext = this;

            // LookupEvents is indexed by lookup instance, so these handlers apply only to this
            // control's lookups. The legal category list is filtered by the selected type each
            // time it initialises.
            CategorieJuridiqueLookupModule.LookupEvents[xCategorieJuridiqueLookup].Initialize += Initialize_lookupCategorieJuridique;
            // The overload taking TypeDenominationParams is picked here by the delegate type; the
            // title lookup below gets the TitreLookupParam overload.
            TypeDenominationLookupModule.LookupEvents[xTypeDenominationLookup].Initialize += DenominationEntrepriseControl_Initialize;

            // CreateDataLink ties a child property to the named property of this control. Nom and
            // Prenom are each linked twice, to the short and long fields.
            CreateDataLink(xNomCourt, TextBox.TextProperty, nameof(Nom));
            CreateDataLink(xPrenomCourt, TextBox.TextProperty, nameof(Prenom));
            CreateDataLink(xNomLong, TextBox.TextProperty, nameof(Nom));
            CreateDataLink(xPrenomLong, TextBox.TextProperty, nameof(Prenom));
            CreateDataLink(xDenomination, TextBox.TextProperty, nameof(Denomination));
            CreateDataLink(xNomCommercial, TextBox.TextProperty, nameof(NomCommercial));
            // Linking the lookup's SelectedKey to TypeDeDenomination is what makes a user choice
            // reach SelectedKeyChanged.
            CreateDataLink(xTypeDenominationLookup, Lanlavik.Windows.Controls.Lookup.SelectedKeyProperty, nameof(TypeDeDenomination));
            CreateDataLink(xTitreLookup, Lanlavik.Windows.Controls.Lookup.SelectedKeyProperty, nameof(Titre));
            CreateDataLink(xCategorieJuridiqueLookup, Lanlavik.Windows.Controls.Lookup.SelectedKeyProperty, nameof(CategorieJuridique));
            // The type lookup always follows TypeTiersRightType. The other fields follow it only
            // in billing-company entry, linked in the Loaded handler.
            CreateDataLink(xTypeDenominationLookup, FunctionManager.OverrideRightTypeProperty, nameof(TypeTiersRightType));
            // The tooltip shown on the type lookup comes from ToolTipTypeDenomination, which
            // defaults to null.
            CreateDataLink(xTypeDenominationLookup, ToolTipProperty, nameof(ToolTipTypeDenomination));
            // Rights are first applied on Loaded, after the XAML-set properties and the bound type
            // are known.
            Loaded += DenominationEntrepriseControl_Loaded;
            TitreLookupModule.LookupEvents[xTitreLookup].Initialize += DenominationEntrepriseControl_Initialize;

        }

        private void DenominationEntrepriseControl_Loaded(object sender, RoutedEventArgs e)
        {
            // These links are made at load time rather than in the constructor because
            // EstSaisieEntrepriseFacturante is usually only set after construction.
            if (EstSaisieEntrepriseFacturante)
            {
                CreateDataLink(xDenomination, FunctionManager.OverrideRightTypeProperty, nameof(TypeTiersRightType));
                CreateDataLink(xPrenomCourt, FunctionManager.OverrideRightTypeProperty, nameof(TypeTiersRightType));
                CreateDataLink(xNomCourt, FunctionManager.OverrideRightTypeProperty, nameof(TypeTiersRightType));
                CreateDataLink(xNomCommercial, FunctionManager.OverrideRightTypeProperty, nameof(TypeTiersRightType));
                CreateDataLink(xTitreLookup, FunctionManager.OverrideRightTypeProperty, nameof(TypeTiersRightType));
            }
            // Uses the lookup's current key. If it has none, each row keeps its current effective
            // right.
            ActualiseDroits(false);
        }

        private void DenominationEntrepriseControl_Initialize(object sender, InitializeLookupModuleEventArgs<TitreLookupParam> e)
        {
            // Hidden and Collapsed both turn title entry off; only Visible turns it on.
            switch (EstVisibleSaisieTitre)
            {
                case Visibility.Collapsed:
                case Visibility.Hidden:
                    e.Params.AfficherSaisieTitre = false;
                    break;
                case Visibility.Visible:
                    e.Params.AfficherSaisieTitre = true;
                    break;
            }

            // Unlike the Visibility above, this bool is passed through unchanged.
            e.Params.AfficherColonneLibelleListe = EstVisibleColonneLibelleListe;
        }

        private void DenominationEntrepriseControl_Initialize(object? sender, InitializeLookupModuleEventArgs<TypeDenominationParams> e)
        {
            // Passes the allowed list as is, even when it is empty;
            // TypeDenominationLookup_Initialize does so only for a non-empty list.
            e.Params.TypeDenomination = TypeTiersAutorises;
        }

        private void Initialize_lookupCategorieJuridique(object? sender, InitializeLookupModuleEventArgs<CategorieJuridiqueParams> e)
        {
            // Restricts the legal categories to the currently selected denomination type. The cast
            // reads the lookup's key at the moment the category lookup initialises.
            e.Params.TypeDenomination = (TypeDenomination)xTypeDenominationLookup.SelectedKey;
        }

        private void TypeDenominationLookup_Initialized(object sender, EventArgs e)
        {
            // Preselects the first allowed type and recomputes the rights from the lookup. For
            // example, with [EntrepriseIndividuelle, Particulier], EntrepriseIndividuelle is
            // selected and the short name row becomes Update.
            if (TypeTiersAutorises.Count != 0)
            {
                xTypeDenominationLookup.SelectedKey = TypeTiersAutorises[0];
                ActualiseDroits(false);
            }
        }

        private void TypeDenominationLookup_Initialize(object sender, InitializeLookupModuleEventArgs<TypeDenominationParams> e)
        {
            // With an empty list the parameters keep their own default, so the lookup is not
            // restricted.
            if (TypeTiersAutorises.Count != 0)
                e.Params.TypeDenomination = TypeTiersAutorises;
        }

        /// <summary>
        /// Actualise les droits.
        /// </summary>
        public void ActualiseDroits(bool utiliserValeurSelectionnee)
        {
            // The required marker is refreshed first; it does not depend on the rights set below.
            ActualiseLibelleBlockFormeJuridique(utiliserValeurSelectionnee);

            // Computed once and reused for the commercial name row, the legal category lookup and
            // its label, so all three stay consistent.
            RightType nomCommercialEtCategorieJuridiqueRightType = NomCommercialEtCategorieJuridiqueRightType(utiliserValeurSelectionnee);

            // Each helper below maps the same source (ValueSelected or lookup key) to a right, so
            // exactly one family of name rows is shown for a given type.
            FunctionManager.SetOverrideRightType(xDenominationRow, DenominationRightType(utiliserValeurSelectionnee));
            FunctionManager.SetOverrideRightType(xNomCommercialRow, nomCommercialEtCategorieJuridiqueRightType);
            FunctionManager.SetOverrideRightType(xNomPrenomCourtsRow, NomEtPrenomCourtsRightType(utiliserValeurSelectionnee));
            // The two long name rows always get the same right.
            FunctionManager.SetOverrideRightType(xNomLongRow, NomEtPrenomLongsRightType(utiliserValeurSelectionnee));
            FunctionManager.SetOverrideRightType(xPreomLongRow, NomEtPrenomLongsRightType(utiliserValeurSelectionnee));
            // The SIREN button's right combines its own right type with the allow flag and the
            // current type.
            FunctionManager.SetOverrideRightType(xRecuperationInfoSiren, DonneVisibiliteRecuperationInfoSiren());
            // In billing-company entry an editable category lookup follows
            // FormeJuridiquePourSaisieEntrepriseFacturanteRightType through a link. Otherwise a
            // fixed right replaces that link's effect.
            if ((nomCommercialEtCategorieJuridiqueRightType == RightType.Update) && EstSaisieEntrepriseFacturante)
                CreateDataLink(xCategorieJuridiqueLookup, FunctionManager.OverrideRightTypeProperty, nameof(FormeJuridiquePourSaisieEntrepriseFacturanteRightType));
            else
                FunctionManager.SetOverrideRightType(xCategorieJuridiqueLookup, nomCommercialEtCategorieJuridiqueRightType);

            // The label gets the plain computed right even when the lookup is linked to the
            // billing-company right.
            FunctionManager.SetOverrideRightType(xCategorieJuridiqueLabel, nomCommercialEtCategorieJuridiqueRightType);
        }

        /// <summary>
        /// Actualiser le libellé du block forme juridique.
        /// </summary>
        /// <param name="utiliserValeurSelectionnee">Est ce qu'on doit utiliser la valeur sélectionnée(True)
        /// ou la valeur du lookup(False)</param>
        private void ActualiseLibelleBlockFormeJuridique(bool utiliserValeurSelectionnee)
        {
            // Stays null when the lookup is the source and has no key. The required marker is then
            // left as it was.
            TypeDenomination? typeDenomination = null;
            if (utiliserValeurSelectionnee)
                typeDenomination = ValueSelected;
            else
            {
                object? selectedKey = xTypeDenominationLookup.SelectedKey;
                if (selectedKey != null)
                    typeDenomination = (TypeDenomination)selectedKey;
            }

            if (typeDenomination != null)
            {
                // For example, Societe with EstFormeJuridiqueObligatoire true marks the category
                // as required; EntrepriseIndividuelle or Particulier clears the marker whatever
                // the flag says.
                if (typeDenomination == TypeDenomination.Societe)
                    xCategorieJuridiqueLabel.IsMarkedAsRequired = EstFormeJuridiqueObligatoire;
                else
                    xCategorieJuridiqueLabel.IsMarkedAsRequired = false;
            }
        }

        /// <summary>
        /// Moves focus to the title or type lookup. Any other ElementAFocuser value does nothing.
        /// </summary>
        public void FocusSurElement(ElementAFocuser elementAFocuser)
        {
            switch (elementAFocuser)
            {
                case ElementAFocuser.Titre:
                    UIFocusManager.SetFocus(xTitreLookup);
                    break;
                case ElementAFocuser.TypeEntreprise:
                    UIFocusManager.SetFocus(xTypeDenominationLookup);
                    break;
            }
        }

        #region Proprietés

        /// <summary>
        /// Récupère ou modifie si on est en saisie obligatoire de forme juridique.
        /// </summary>
        /// <value><c>true</c> si on est en saisie obligatoire de forme juridique; sinon <c>false</c>.</value>
        public bool EstFormeJuridiqueObligatoire
        {
            get { return (bool)GetValue(EstFormeJuridiqueObligatoireProperty); }
            set { SetValue(EstFormeJuridiqueObligatoireProperty, value); }
        }

        /// <summary>
        /// <c>OnEstFormeJuridiqueObligatoireChanged</c> est appelée lorsqu'il y a
        /// changement de la valeur de <c>EstFormeJuridiqueObligatoire</c>.
        /// </summary>
        /// <param name="d"><c>DependencyObject</c> conteneur de la propriété.</param>
        /// <param name="e">Les données de l'événement.</param>
        private static void OnEstFormeJuridiqueObligatoireChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Uses ValueSelected, which mirrors TypeDeDenomination, rather than the lookup key.
            if (d is DenominationEntrepriseControl control)
                control.ActualiseLibelleBlockFormeJuridique(utiliserValeurSelectionnee: true);
        }

        public RightType CreationParApiSirenRightType
        {
            get => (RightType)GetValue(CreationParApiSirenRightTypeProperty);
            set => SetValue(CreationParApiSirenRightTypeProperty, value);
        }

        /// <summary>
        /// The null-forgiving cast assumes the property is only registered on this control; rights
        /// are recomputed from the lookup key.
        /// </summary>
        private static void CreationParApiSirenRightTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) =>
            (d as DenominationEntrepriseControl)!.ActualiseDroits(false);

        public bool AutoriseCreationParApiSiren
        {
            get => (bool)GetValue(AutoriseCreationParApiSirenProperty);
            set => SetValue(AutoriseCreationParApiSirenProperty, value);
        }

        private static void AutoriseCreationParApiSirenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Recomputes from ValueSelected, so the SIREN button follows the cached type.
            if (e.NewValue != e.OldValue)
                (d as DenominationEntrepriseControl)!.ActualiseDroits(true);
        }

        /// <summary>
        /// Récupère ou modifie le nom.
        /// </summary>
        /// <value>Le nom.</value>
        public string Nom
        {
            get { return (string)GetValue(NomProperty); }
            set { SetValue(NomProperty, value); }
        }

        /// <summary>
        /// Récupère ou modifie le prénom.
        /// </summary>
        /// <value>Le prénom.</value>
        public string Prenom
        {
            get { return (string)GetValue(PrenomProperty); }
            set { SetValue(PrenomProperty, value); }
        }

        /// <summary>
        /// Récupère ou modifie la dénomination.
        /// </summary>
        /// <value>La dénomination.</value>
        public string Denomination
        {
            get { return (string)GetValue(DenominationProperty); }
            set { SetValue(DenominationProperty, value); }
        }

        /// <summary>
        /// Récupère ou modifie le type de dénomination <see cref="TypeDenomination"/>.
        /// </summary>
        /// <value>Le type de dénomination <see cref="TypeDenomination"/>.</value>
        public TypeDenomination TypeDeDenomination
        {
            get { return (TypeDenomination)GetValue(TypeDeDenominationProperty); }
            set { SetValue(TypeDeDenominationProperty, value); }
        }

        /// <summary>
        /// <c>SelectedKeyChanged</c> est appelée lorsqu'il y a
        /// changement de la valeur de <c>TypeDeDenomination</c>.
        /// </summary>
        /// <param name="d"><c>DependencyObject</c> conteneur de la propriété.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void SelectedKeyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // ValueSelected must be stored before ActualiseDroits(true), because every right
            // helper reads it in that mode.
            if (e.NewValue != e.OldValue)
            {
                (d as DenominationEntrepriseControl)!.ValueSelected = (TypeDenomination)e.NewValue;
                (d as DenominationEntrepriseControl)!.ActualiseDroits(true);
            }
        }

        /// <summary>
        /// Récupère ou modifie le titre.
        /// </summary>
        /// <value>Le titre.</value>
        public Guid? Titre
        {
            get { return (Guid?)GetValue(TitreProperty); }
            set { SetValue(TitreProperty, value); }
        }

        /// <summary>
        /// Récupère ou modifie la catégorie juridique.
        /// </summary>
        /// <value>La catégorie juridique.</value>
        public string CategorieJuridique
        {
            get { return (string)GetValue(CategorieJuridiqueProperty); }
            set { SetValue(CategorieJuridiqueProperty, value); }
        }

        /// <summary>
        /// Récupère ou modifie le nom commercial.
        /// </summary>
        /// <value>Le nom commercial.</value>
        public string NomCommercial
        {
            get { return (string)GetValue(NomCommercialProperty); }
            set { SetValue(NomCommercialProperty, value); }
        }

        public string ToolTipTypeDenomination
        {
            get { return (string)GetValue(ToolTipTypeDenominationProperty); }
            set { SetValue(ToolTipTypeDenominationProperty, value); }
        }

        public string FormeJuridiqueDenomination
        {
            get { return (string)GetValue(FormeJuridiqueDenominationProperty); }
            set { SetValue(FormeJuridiqueDenominationProperty, value); }
        }

        /// <summary>
        /// Récupère ou modifie la visibilité du champ Titre
        /// </summary>
        /// <value>La visibilité du champ Titre</value>
        public Visibility EstVisibleTitre
        {
            get { return (Visibility)GetValue(EstVisibleTitreProperty); }
            set { SetValue(EstVisibleTitreProperty, value); }
        }

        /// <summary>
        /// Récupère ou modifie la visibilité de la saisie de titre
        /// </summary>
        /// <value>La visibilité de la saisie de titre</value>
        public Visibility EstVisibleSaisieTitre
        {
            get { return (Visibility)GetValue(EstVisibleSaisieTitreProperty); }
            set { SetValue(EstVisibleSaisieTitreProperty, value); }
        }

        /// <summary>
        /// Récupère ou modifie la visibilité de la colonne libellé de la liste des titres
        /// </summary>
        /// <value>La visibilité de la colonne libellé de la liste des titres</value>
        public bool EstVisibleColonneLibelleListe
        {
            get { return (bool)GetValue(EstVisibleColonneLibelleListeProperty); }
            set { SetValue(EstVisibleColonneLibelleListeProperty, value); }
        }

        /// <summary>
        /// Récupère ou modifie le type de droit du type de tiers.
        /// </summary>
        /// <value>le type de droit du type de tiers.</value>
        public RightType TypeTiersRightType
        {
            get { return (RightType)GetValue(TypeTiersRightTypeProperty); }
            set { SetValue(TypeTiersRightTypeProperty, value); }
        }
        /// <summary>
        /// Récupère ou Modifie l'indicateur de gestion des entreprises facturantes.
        /// </summary>
        /// <value>L'indicateur de gestion des entreprises facturantes.</value>
        public bool EstSaisieEntrepriseFacturante
        {
            get { return (bool)GetValue(EstSaisieEntrepriseFacturanteProperty); }
            set { SetValue(EstSaisieEntrepriseFacturanteProperty, value); }
        }

        /// <summary>
        /// Récupère ou modifie le type de droit de forme juridique.
        /// </summary>
        /// <value>Type de droit de forme juridique.</value>
        public RightType FormeJuridiquePourSaisieEntrepriseFacturanteRightType
        {
            get { return (RightType)GetValue(FormeJuridiquePourSaisieEntrepriseFacturanteRightTypeProperty); }
            set { SetValue(FormeJuridiquePourSaisieEntrepriseFacturanteRightTypeProperty, value); }
        }

        /// <summary>
        /// Récupère ou modifie la liste des types de tiers autorisés.
        /// </summary>
        /// <value>La liste des types de tiers autorisés.</value>
        public List<TypeDenomination> TypeTiersAutorises
        {
            get { return (List<TypeDenomination>)GetValue(TypeTiersAutorisesProperty); }
            set { SetValue(TypeTiersAutorisesProperty, value); }
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Retourne le droit du nom commercial et de la catégorie juridique en fonction de la valeur choisie.
        /// </summary>
        /// <param name="utiliserValeurSelectionnee">Est ce qu'on doit utiliser la valeur sélectionnée(True)
        /// ou la valeur du lookup(False)</param>
        private RightType NomCommercialEtCategorieJuridiqueRightType(bool utiliserValeurSelectionnee)
        {
            // Every type except Particulier gives Update, and Particulier gives Hidden. With no
            // key in the lookup, the current effective right of xNomCommercial is returned, so the
            // row keeps its state, and a null right becomes the enum default.
            if (!utiliserValeurSelectionnee)
            {
                if (xTypeDenominationLookup.SelectedKey != null)
                {
                    if ((TypeDenomination)xTypeDenominationLookup.SelectedKey != TypeDenomination.Particulier)
                        return RightType.Update;
                    else
                        return RightType.Hidden;
                }
                else
                    return FunctionManager.GetEffectiveRightType(xNomCommercial).GetValueOrDefault();
            }
            else
            {
                if (ValueSelected != TypeDenomination.Particulier)
                    return RightType.Update;
                else
                    return RightType.Hidden;
            }

        }

        /// <summary>
        /// Retourne le droit de la ligne de dénomination en fonction de la valeur utilisée.
        /// </summary>
        /// <param name="utiliserValeurSelectionnee">si vrai, on utilise la valeur sélectionnée.</param>
        private RightType DenominationRightType(bool utiliserValeurSelectionnee)
        {
            // Only Societe shows the denomination row; every other type hides it.
            if (utiliserValeurSelectionnee)
            {
                if (ValueSelected != TypeDenomination.Societe)
                    return RightType.Hidden;
                else
                    return RightType.Update;
            }
            else
            {
                // With no key, the denomination field's current effective right is kept,
                // defaulting when null.
                if (xTypeDenominationLookup.SelectedKey != null)
                {
                    if ((TypeDenomination)xTypeDenominationLookup.SelectedKey != TypeDenomination.Societe)
                        return RightType.Hidden;
                    else
                        return RightType.Update;
                }
                else
                    return FunctionManager.GetEffectiveRightType(xDenomination).GetValueOrDefault();
            }
        }

        /// <summary>
        /// Cache of the last TypeDeDenomination value, written only by SelectedKeyChanged. Until
        /// then it holds the enum's default value.
        /// </summary>
        TypeDenomination ValueSelected { get; set; }

        /// <summary>
        /// Only EntrepriseIndividuelle shows the short name and first name row; every other type
        /// hides it.
        /// </summary>
        private RightType NomEtPrenomCourtsRightType(bool utiliserValeurSelectionnee)
        {
            if (!utiliserValeurSelectionnee)
            {
                if (xTypeDenominationLookup.SelectedKey != null)
                {
                    if ((TypeDenomination)xTypeDenominationLookup.SelectedKey == TypeDenomination.EntrepriseIndividuelle)
                        return RightType.Update;
                    else
                        return RightType.Hidden;
                }
                else
                    return FunctionManager.GetEffectiveRightType(xNomCourt).GetValueOrDefault();
            }
            else
            {
                if (ValueSelected == TypeDenomination.EntrepriseIndividuelle)
                    return RightType.Update;
                else
                    return RightType.Hidden;
            }
        }


        /// <summary>
        /// Only Particulier shows the long name rows. With no lookup key, it falls back to the
        /// effective right of xNomCourt.
        /// </summary>
        private RightType NomEtPrenomLongsRightType(bool utiliserValeurSelectionnee)
        {
            if (!utiliserValeurSelectionnee)
            {
                if (xTypeDenominationLookup.SelectedKey != null)
                {
                    if ((TypeDenomination)xTypeDenominationLookup.SelectedKey == TypeDenomination.Particulier)
                        return RightType.Update;
                    else
                        return RightType.Hidden;
                }
                else
                    return FunctionManager.GetEffectiveRightType(xNomCourt).GetValueOrDefault();
            }
            else
            {
                if (ValueSelected == TypeDenomination.Particulier)
                    return RightType.Update;
                else
                    return RightType.Hidden;
            }
        }

        /// <summary>
        /// The flag is true only when AutoriseCreationParApiSiren is on and TypeDeDenomination is
        /// not Particulier. Its right is then merged with CreationParApiSirenRightType, keeping the
        /// more restrictive. It reads TypeDeDenomination directly whatever source the other rows
        /// use.
        /// </summary>
        private RightType DonneVisibiliteRecuperationInfoSiren()
        {
            return RightTypeHelper.GetMoreRestritive(CreationParApiSirenRightType, RightTypeHelper.VisibilityToRightType(AutoriseCreationParApiSiren && (TypeDeDenomination != TypeDenomination.Particulier)));
        }

        private void XRecuperationInfoSiren_Click(object sender, RoutedEventArgs e)
        {
            // A dialog proxy asks for the SIREN number. A null or empty answer cancels without any
            // query.
            string? siren = UIFormProxy<SaisieRecupInfosSirenFormProxy>.Instance.DonneSiren();
            if (!string.IsNullOrEmpty(siren))
            {
                // The whole business result, success or failure, is forwarded; this control does
                // not inspect it.
                BusinessResult<EntrepriseSiren?> businessResultEntreprise = ApiSirenReader.DonneEntrepriseDepuisSiren(siren);
                DoRecuperationTiersParSiren(businessResultEntreprise);
            }
        }
        #endregion

        #region Traitements

        private void DoRecuperationTiersParSiren(BusinessResult<EntrepriseSiren?> businessResultEntreprise)
        {
            // With no subscriber the retrieved result is dropped; subscribers receive this control
            // as sender.
            if (RecuperationTiersParSiren != null)
            {
                var args = new RecuperationTiersParSirenEventArgs(businessResultEntreprise);
                RecuperationTiersParSiren(this, args);
            }
        }

        /// <summary>
        /// Evènement de demande de recupération tiers par siren
        /// </summary>
        public event EventHandler<RecuperationTiersParSirenEventArgs>? RecuperationTiersParSiren;
        #endregion
    }
}
