using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Globalization;
using System.Windows.Markup;
using System.Collections;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

using Lanlavik;
using Lanlavik.ComponentModel;
using Lanlavik.Compta;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Managers;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls
{
    /// <summary>
    /// Contrôle de saisie d'activité analytique.
    /// </summary>
    /// <remarks>
    /// <para>Les propriétés suivantes peuvent être redéfinies :
    /// - FiligraneProperty : Filigrane affiché lorsque la case est vide</para>
    /// </remarks>
    [TemplatePart(Name = "PART_Lookup", Type = typeof(Lookup))]
    [TemplatePart(Name = "PART_BoutonRepartition", Type = typeof(ExtendedButton))]
    [TemplatePart(Name = "PART_BoutonLookup", Type = typeof(ExtendedButton))]
    [TemplatePart(Name = "PART_ContentLookup", Type = typeof(ContentPresenter))]
    public class ActiviteControl : Control
    {
        #region Variables membres

        /// <summary>
        /// Gestionnaire de la lookup.
        /// </summary>
        private LookupHelper _lookupHelper;

        /// <summary>
        /// Presenter du contenu de la lookup.
        /// </summary>
        private ContentPresenter _contentLookupPresenter;

        /// <summary>
        /// Textbox.
        /// </summary>
        private ExtendedTextBox _textbox;

        /// <summary>
        /// Textbox pour le masque de la saisie.
        /// </summary>
        private ExtendedTextBox _textboxDecoupe;

        /// <summary>
        /// Lookup.
        /// </summary>
        private Lookup _lookup;

        /// <summary>
        /// Bouton lookup.
        /// </summary>
        private ExtendedButton _BoutonLookup;

        /// <summary>
        /// Bouton de saisie de la répartition.
        /// </summary>
        private ExtendedButton _BoutonRepartition;

        #endregion

        #region Propriétés

        /// <summary>
        /// <see cref="Mode"/>.
        /// </summary>
        public static readonly DependencyProperty ModeProperty = DependencyProperty.Register(
            "Mode", typeof(ActiviteControlMode), typeof(ActiviteControl), new PropertyMetadata(ActiviteControlMode.Selection, Mode_Changed));

        /// <summary>
        /// <see cref="IsCellEditMode"/>.
        /// </summary>
        public static readonly DependencyProperty IsCellEditModeProperty = DependencyProperty.Register(
            "IsCellEditMode", typeof(bool), typeof(ActiviteControl), new PropertyMetadata(false));
        
        /// <summary>
        /// <see cref="IsCellNotEditMode"/>.
        /// </summary>
        public static readonly DependencyProperty IsCellNotEditModeProperty = DependencyProperty.Register(
            "IsCellNotEditMode", typeof(bool), typeof(ActiviteControl), new PropertyMetadata(false));

        /// <summary>
        /// <see cref="IsDynamicCellEditMode"/>.
        /// </summary>
        public static readonly DependencyProperty IsDynamicCellEditModeProperty = DependencyProperty.Register(
            "IsDynamicCellEditMode", typeof(bool), typeof(ActiviteControl), new PropertyMetadata(false));

        /// <summary>
        /// <see cref="IsLastColumnInGrid"/>.
        /// </summary>
        public static readonly DependencyProperty IsLastColumnInGridProperty = DependencyProperty.Register(
            "IsLastColumnInGrid", typeof(bool), typeof(ActiviteControl), new PropertyMetadata(false));

        /// <summary>
        /// <see cref="GererDecoupe"/>.
        /// </summary>
        public static readonly DependencyProperty GererDecoupeProperty = DependencyProperty.Register(
            "GererDecoupe", typeof(bool), typeof(ActiviteControl), new PropertyMetadata(false, GererDecoupe_Changed));

        /// <summary>
        /// <see cref="BoutonRepartitionRightType"/>.
        /// </summary>
        public static readonly DependencyProperty BoutonRepartitionRightTypeProperty = DependencyProperty.Register(
            "BoutonRepartitionRightType", typeof(RightType), typeof(ActiviteControl), new PropertyMetadata(RightType.None));

        /// <summary>
        /// <see cref="ContexteModule"/>.
        /// </summary>
        public static readonly DependencyProperty ContexteModuleProperty = DependencyProperty.Register(
                        "ContexteModule", typeof(IObjectProvider), typeof(ActiviteControl), new PropertyMetadata());
        
        /// <summary>
        /// <see cref="ContexteExerciceId"/>
        /// </summary>
        public static readonly DependencyProperty ContexteExerciceIdProperty = DependencyProperty.Register(
            "ContexteExerciceId", typeof(Guid), typeof(ActiviteControl), new FrameworkPropertyMetadata(Guid.Empty, ContexteAffectation_Changed));
        
        /// <summary>
        /// <see cref="ContexteDossierId"/>
        /// </summary>
        public static readonly DependencyProperty ContexteDossierIdProperty = DependencyProperty.Register(
            "ContexteDossierId", typeof(Guid), typeof(ActiviteControl), new FrameworkPropertyMetadata(Guid.Empty, ContexteAffectation_Changed));

        /// <summary>
        /// <see cref="ContexteDomaineId"/>
        /// </summary>
        public static readonly DependencyProperty ContexteDomaineIdProperty = DependencyProperty.Register(
            "ContexteDomaineId", typeof(int?), typeof(ActiviteControl), new PropertyMetadata());

        /// <summary>
        /// <see cref="ContexteAxeId"/>
        /// </summary>
        public static readonly DependencyProperty ContexteAxeIdProperty = DependencyProperty.Register(
            "ContexteAxeId", typeof(Guid), typeof(ActiviteControl), new FrameworkPropertyMetadata(Guid.Empty, ContexteAffectation_Changed));

        /// <summary>
        /// <see cref="CodeActivite"/>.
        /// </summary>
        public static readonly DependencyProperty CodeActiviteProperty = DependencyProperty.Register(
            "CodeActivite", typeof(string), typeof(ActiviteControl), new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, CodeActiviteChanged));

        /// <summary>
        /// <see cref="ActiviteId"/>
        /// </summary>
        public static readonly DependencyProperty ActiviteIdProperty = DependencyProperty.Register(
            "ActiviteId", typeof(Guid?), typeof(ActiviteControl), new FrameworkPropertyMetadata((Guid?)null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ActiviteIdChanged));

        /// <summary>
        /// <see cref="ActiviteIdIsNullable"/>
        /// </summary>
        public static readonly DependencyProperty ActiviteIdIsNullableProperty = DependencyProperty.Register(
            "ActiviteIdIsNullable", typeof(bool), typeof(ActiviteControl), new PropertyMetadata(false));

        /// <summary>
        /// <see cref="ListeAffectations"/>
        /// </summary>
        public static readonly DependencyProperty ListeAffectationsProperty = DependencyProperty.Register(
            "ListeAffectations", typeof(ListView<LigneAffectationAnalytiqueView>), typeof(ActiviteControl), new FrameworkPropertyMetadata(null, OnListeAffectations_Changed));

        /// <summary>
        /// <see cref="CompteAffectationId"/>
        /// </summary>
        public static readonly DependencyProperty CompteAffectationIdProperty = DependencyProperty.Register(
            "CompteAffectationId", typeof(Guid?), typeof(ActiviteControl), new FrameworkPropertyMetadata((Guid?)null, ContexteAffectation_Changed));

        /// <summary>
        /// Compte d'affectation.
        /// </summary>
        private Compte _compteAffectation;

        /// <summary>
        /// Flag permettant de déclencher le binding.
        /// </summary>
        internal bool _isInResetDataContextBinding;

        /// <summary>
        /// Flag permettant de savoir si GererFiligrane est en cours.
        /// </summary>
        private bool _inGererFiligrane;

        /// <summary>
        /// <see cref="Filigrane"/>
        /// </summary>
        public static readonly DependencyProperty FiligraneProperty = DependencyProperty.Register(
            "Filigrane", typeof(string), typeof(ActiviteControl), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// <see cref="HasFiligrane"/>
        /// </summary>
        public static readonly DependencyProperty HasFiligraneProperty = DependencyProperty.Register(
            "HasFiligrane", typeof(bool), typeof(ActiviteControl), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// <see cref="ForcerMasquageFiligrane"/>
        /// </summary>
        public static readonly DependencyProperty ForcerMasquageFiligraneProperty = DependencyProperty.Register(
            "ForcerMasquageFiligrane", typeof(bool), typeof(ActiviteControl), new FrameworkPropertyMetadata(false, ContexteAffectation_Changed));

        /// <summary>
        /// <see cref="ForcerAffichagePourcent"/>
        /// </summary>
        public static readonly DependencyProperty ForcerAffichagePourcentProperty = DependencyProperty.Register(
            "ForcerAffichagePourcent", typeof(bool), typeof(ActiviteControl), new FrameworkPropertyMetadata(false, ContexteAffectation_Changed));
        
        /// <summary>
        /// Expression régulière vérifiant la correspondance entrées/masque, évite de retester à chaque fois.
        /// </summary>
        private Regex _filterCharRegex;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Runs once per application domain, so the binding behavior and the default style key are
        /// registered once for the type.
        /// </summary>
        static ActiviteControl()
        {
            BindingBehavior.RegisterBehavior(new ActiviteControlBindingBehavior());

            // Définir le style logique de ce contrôle
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ActiviteControl), new FrameworkPropertyMetadata(typeof(ActiviteControl)));
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public ActiviteControl()
        {
            // le KindId est initialisé par défaut à KINDACTIVITE afin d'être toujours défini
            _lookupHelper = LookupHelper.CreateHelper();
            // The kind is set before the template is applied. SetLookupKind replaces it from the
            // bindings later.
            _lookupHelper.KindId = ActiviteControlHelper.KINDACTIVITE;
			// A single activity is selected at a time. Splits are entered through the split form.
			_lookupHelper.IsMultiSelection = false;

            ActiviteLookupLibreModule.LookupEvents[_lookupHelper].Initialize += Lookup_Initialize;

            // Reattaching on load restores the refresh after an unload.
            this.Loaded += (s, e) =>
            {
                if (ListeAffectations != null)
                {
                    ListeAffectations.CollectionChanged -= new NotifyCollectionChangedEventHandler(ListeAffectations_CollectionChanged);
                    ListeAffectations.CollectionChanged += new NotifyCollectionChangedEventHandler(ListeAffectations_CollectionChanged);
                }
            };

            // Detaching the handler removes the list's reference to this control through it.
            this.Unloaded += (s, e) =>
            {
                if (ListeAffectations != null)
                {
                    ListeAffectations.CollectionChanged -= new NotifyCollectionChangedEventHandler(ListeAffectations_CollectionChanged);
                }
            };
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public ActiviteControl(ActiviteControlEditMode editMode, ActiviteControlMode mode)
            : this()
        {
            // Setting Mode here runs Mode_Changed, but Lookup is still null, so the lookup is not
            // reinitialized.
            this.Mode = mode;
            // At most one of the three edit flags is set. Any other value leaves all three false.
            switch (editMode)
            {
                default:
                    break;
                case ActiviteControlEditMode.CellEditMode:
                    this.IsCellEditMode = true;
                    break;
                case ActiviteControlEditMode.CellNotEditMode:
                    this.IsCellNotEditMode = true;
                    break;
                case ActiviteControlEditMode.DynamicCellEditMode:
                    this.IsDynamicCellEditMode = true;
                    break;
            }
        }

        #endregion

        #region OnApplyTemplate

        /// <summary>
        /// On appelle toujours la methode de base pour appliquer les styles.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            _BoutonRepartition = GetTemplateChild("PART_BoutonRepartition") as ExtendedButton;
            _BoutonLookup = GetTemplateChild("PART_BoutonLookup") as ExtendedButton;
            _contentLookupPresenter = GetTemplateChild("PART_ContentLookup") as ContentPresenter;
            // A Lookup assigned through the public setter before the template is applied takes
            // precedence over PART_Lookup.
            if (_lookup == null)
            {
                _lookup = GetTemplateChild("PART_Lookup") as Lookup;
            }
            
            if (_lookup != null)
            {
                // TT 520195 - Inutile de l'initialiser en mode IsCellEditMode car à chaque entrée en edit
                // il est regénéré afin de cabler directement la lookup sur le bon DataContext et ainsi éviter un clonage coté serveur
                if (this.IsCellEditMode)
                {
                    // In cell edit mode, the lookup is only placed in the presenter. No text boxes
                    // are fetched and no focus handlers are attached, so TextBox and
                    // TextBoxDecoupe stay null and the focus code skips them.
                    _contentLookupPresenter.Content = _lookup;
                }
                else
                {
                    // Forces the lookup's template to be built now, so that FindName can return
                    // the inner text boxes. Before that, they would be null.
                    _lookup.ApplyTemplate();

                    _textbox = _lookup.Template.FindName("PART_Textbox", _lookup) as ExtendedTextBox;
                    _textboxDecoupe = _lookup.Template.FindName("PART_TextboxDecoupe", _lookup) as ExtendedTextBox;
                    _lookup.GotFocus += new RoutedEventHandler(Lookup_GotFocus);
                    _lookup.LostFocus += new RoutedEventHandler(Lookup_LostFocus);
                }

                InitialiserLookup();
            }

            if (_textboxDecoupe != null)
            {
                // The masked display is right-aligned. Gaining focus sends the user back to the
                // lookup.
                _textboxDecoupe.TextAlignment = TextAlignment.Right;
                _textboxDecoupe.GotFocus += new RoutedEventHandler(TextboxDecoupe_GotFocus);
            }

            if (_BoutonLookup != null)
            {
                // An unset Height on the lookup is NaN, which leaves the button auto-sized.
                double hauteur = _lookup.Height;
                _BoutonLookup.Height = hauteur;
                _BoutonLookup.Click += new RoutedEventHandler(BoutonLookup_Click);
            }

            if (_BoutonRepartition != null)
            {
                double hauteur = _lookup.Height;
                _BoutonRepartition.Height = hauteur;
                _BoutonRepartition.Click += new RoutedEventHandler(BoutonRepartition_Click);
            }
        }

        #endregion
        
        #region Propriétés

        /// <summary>
        /// Textbox.
        /// </summary>
        public ExtendedTextBox TextBox
        {
            get { return _textbox; }
        }

        /// <summary>
        /// Textbox masquée.
        /// </summary>
        public ExtendedTextBox TextBoxDecoupe
        {
            get { return _textboxDecoupe; }
        }

        /// <summary>
        /// Expose la lookup.
        /// </summary>
        public Lookup Lookup
        {
            get { return _lookup; }
            set { _lookup = value; }
        }

        /// <summary>
        /// Expose le bouton dédié à la lookup.
        /// </summary>
        public ExtendedButton BoutonLookup
        {
            get { return _BoutonLookup; }
        }

        /// <summary>
        /// Expose le bouton dédié à la saisie de la répartition.
        /// </summary>
        public ExtendedButton BoutonRepartition
        {
            get { return _BoutonRepartition; }
        }

        /// <summary>
        /// Retourne ou modifie le type du control.
        /// </summary>
        public ActiviteControlMode Mode
        {
            get { return (ActiviteControlMode)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        /// <summary>
        /// Traite le changement du mode du control.
        /// </summary>
        /// <param name="d">L'instance du control.</param>
        /// <param name="e">Les arguments de l'événement.</param>
        private static void Mode_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ActiviteControl ctrl = (ActiviteControl)d;
            // The split button can be entered only in modes where it is visible.
            if (ActiviteControlHelper.EstBoutonRepartitionVisible(ctrl.Mode))
            {
                ctrl.BoutonRepartitionRightType = RightType.Update;
            }
            else
            {
                ctrl.BoutonRepartitionRightType = RightType.None;
            }
            // Before the template is applied there is no lookup. OnApplyTemplate initializes it
            // later.
            if (ctrl.Lookup != null)
            {
                ctrl.ReinitialiserLookup();
            }
        }

        /// <summary>
        /// Retourne ou définit si le champ est en mode édition.
        /// </summary>
        [Browsable(false)]
        public bool IsCellEditMode
        {
            get { return (bool)GetValue(IsCellEditModeProperty); }
            protected set { SetValue(IsCellEditModeProperty, value); }
        }
        
        /// <summary>
        /// Retourne ou définit si le champ est en mode autre que édition.
        /// </summary>
        [Browsable(false)]
        public bool IsCellNotEditMode
        {
            get { return (bool)GetValue(IsCellNotEditModeProperty); }
            protected set { SetValue(IsCellNotEditModeProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit si le champ est déterminé dynamiquement en mode édition.
        /// </summary>
        [Browsable(false)]
        public bool IsDynamicCellEditMode
        {
            get { return (bool)GetValue(IsDynamicCellEditModeProperty); }
            protected set { SetValue(IsDynamicCellEditModeProperty, value); }
        }
        
        /// <summary>
        /// Retourne ou définit si le champ est la dernière colonne d'une grille d'affectation.
        /// </summary>
        [Browsable(false)]
        public bool IsLastColumnInGrid
        {
            get { return (bool)GetValue(IsLastColumnInGridProperty); }
            set { SetValue(IsLastColumnInGridProperty, value); }
        }
        
        /// <summary>
        /// Retourne ou modifie si le control gére le découpage de la saisie (mots cles, variables).
        /// </summary>
        public bool GererDecoupe
        {
            get { return (bool)GetValue(GererDecoupeProperty); }
            set { SetValue(GererDecoupeProperty, value); }
        }
        
        /// <summary>
        /// Traite le changement du mode d'affichage d'une cellule de grille.
        /// </summary>
        /// <param name="d">L'instance du control.</param>
        /// <param name="e">Les arguments de l'événement.</param>
        private static void GererDecoupe_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ActiviteControl ctrl = (ActiviteControl)d;
            if (ctrl.Lookup != null)
            {
                // Only the input parameters depend on GererDecoupe. The regex cache is reset there
                // too.
                ctrl.InitialiserParamSaisieLookup();
            }
        }

        /// <summary>
        /// Retourne ou définit le type de droit de ctrl &lt;ctrlId&gt; dans le formulaire.
        /// </summary>
        public RightType BoutonRepartitionRightType
        {
            get { return (RightType)GetValue(BoutonRepartitionRightTypeProperty); }
            protected set { SetValue(BoutonRepartitionRightTypeProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit le Module.
        /// </summary>
        public IObjectProvider ContexteModule
        {
            get { return (IObjectProvider)GetValue(ContexteModuleProperty); }
            set { SetValue(ContexteModuleProperty, value); }
        }

        /// <summary>
        /// Exercice.
        /// </summary>
        public Guid ContexteExerciceId
        {
            get { return (Guid)GetValue(ContexteExerciceIdProperty); }
            set { SetValue(ContexteExerciceIdProperty, value); }
        }

        /// <summary>
        /// Dossier.
        /// </summary>
        public Guid ContexteDossierId
        {
            get { return (Guid)GetValue(ContexteDossierIdProperty); }
            set { SetValue(ContexteDossierIdProperty, value); }
        }

        /// <summary>
        /// Domaine.
        /// </summary>
        public int? ContexteDomaineId
        {
            get { return (int?)GetValue(ContexteDomaineIdProperty); }
            set { SetValue(ContexteDomaineIdProperty, value); }
        }
        
        /// <summary>
        /// Axe.
        /// </summary>
        public Guid ContexteAxeId
        {
            get { return (Guid)GetValue(ContexteAxeIdProperty); }
            set { SetValue(ContexteAxeIdProperty, value); }
        }

        /// <summary>
        /// Code activité.
        /// </summary>
        public string CodeActivite
        {
            get { return (string)GetValue(CodeActiviteProperty); }
            set { SetValue(CodeActiviteProperty, value); }
        }

        /// <summary>
        /// Id de l'activité.
        /// </summary>
        public Guid? ActiviteId
        {
            get { return (Guid?)GetValue(ActiviteIdProperty); }
            set { SetValue(ActiviteIdProperty, value); }
        }

        /// <summary>
        /// Flag permettant de savoir si <see cref="ActiviteId"/> peut être nul ou non.
        /// Si <see cref="ActiviteIdIsNullable"/> est égal à True, on positionne <see cref="ActiviteId"/> à null.
        /// Si <see cref="ActiviteIdIsNullable"/> est égal à False, on positionne <see cref="ActiviteId"/> à Guid.Empty.
        /// </summary>
        public bool ActiviteIdIsNullable
        {
            get { return (bool)GetValue(ActiviteIdIsNullableProperty); }
            set { SetValue(ActiviteIdIsNullableProperty, value); }
        }

        /// <summary>
        /// Liste des affectations analytiques.
        /// </summary>
        public ListView<LigneAffectationAnalytiqueView> ListeAffectations
        {
            get { return (ListView<LigneAffectationAnalytiqueView>)GetValue(ListeAffectationsProperty); }
            set { SetValue(ListeAffectationsProperty, value); }
        }

        /// <summary>
        /// Traite le changement de la liste des affectations.
        /// </summary>
        /// <param name="d">L'instance du control.</param>
        /// <param name="e">Les arguments de l'événement.</param>
        private static void OnListeAffectations_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ActiviteControl ctrl = (ActiviteControl)d;
            
            // The handler moves from the old list to the new one, so only the current list drives
            // the hint. This happens before the reset check, so the subscription stays in step
            // even during a reset.
            if (e.OldValue != null)
            {
                ((ListView<LigneAffectationAnalytiqueView>)e.OldValue).CollectionChanged -= ctrl.ListeAffectations_CollectionChanged;
            }
            if (e.NewValue != null)
            {
                ((ListView<LigneAffectationAnalytiqueView>)e.NewValue).CollectionChanged += ctrl.ListeAffectations_CollectionChanged;
            }

            // While the data context binding is being reset, context recalculation is skipped.
            if (ctrl._isInResetDataContextBinding)
            {
                return;
            }
            ctrl.GererContexteAffectation();
        }

        /// <summary>
        /// Notification que la liste des affectations a changé.
        /// </summary>
        /// <param name="sender">Emetteur de l'événement.</param>
        /// <param name="e">Arguments de l'événement.</param>
        private void ListeAffectations_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only the hint and the code are recomputed here. The tooltip is not.
            GererFiligrane();
        }

        /// <summary>
        /// Compte d'affectation.
        /// </summary>
        public Guid? CompteAffectationId
        {
            get { return (Guid?)GetValue(CompteAffectationIdProperty); }
            set { SetValue(CompteAffectationIdProperty, value); }
        }

        /// <summary>
        /// Filigrane à afficher.
        /// </summary>
        public string Filigrane
        {
            get { return (string)GetValue(FiligraneProperty); }
            protected set { SetValue(FiligraneProperty, value); }
        }

        /// <summary>
        /// Flag permettant de savoir si le filigrane doit être affiché.
        /// </summary>
        public bool HasFiligrane
        {
            get { return (bool)GetValue(HasFiligraneProperty); }
            protected set { SetValue(HasFiligraneProperty, value); }
        }

        /// <summary>
        /// Flag permettant de forcer le masquage du filigrane (et du code activité si le mode est Affectation) à l'affichage.
        /// </summary>
        public bool ForcerMasquageFiligrane
        {
            get { return (bool)GetValue(ForcerMasquageFiligraneProperty); }
            set { SetValue(ForcerMasquageFiligraneProperty, value); }
        }

        /// <summary>
        /// 521235: Ajout de la propriété ForcerAffichagePourcent permettant d'afficher la saisie directe de la 
        /// répartition par le biais d'un pourcentage clos (%%).
        /// </summary>
        public bool ForcerAffichagePourcent
        {
            get { return (bool)GetValue(ForcerAffichagePourcentProperty); }
            set { SetValue(ForcerAffichagePourcentProperty, value); }
        }

        /// <summary>
        /// Flag permettant de savoir si le control a une erreur de validation ou non.
        /// </summary>
        public bool HasError
        {
            get { return Validation.GetHasError(this); }
        }

        /// <summary>
        /// Expose le compte d'affectation.
        /// </summary>
        private Compte CompteAffectation
        {
            get
            {
                // Loaded on first use and cached until GererContexteAffectation clears it. It
                // stays null unless the account, dossier and exercise ids are all set. A failed
                // load leaves it null, so the next access tries again.
                if (_compteAffectation == null && !GuidHelper.IsNullOrEmpty(CompteAffectationId) &&
                    !GuidHelper.IsNullOrEmpty(ContexteDossierId) && !GuidHelper.IsNullOrEmpty(ContexteExerciceId))
                {
                    CompteDataProvider provider = GetObjectContext().InstanceFor<CompteDataProvider>(CompteDataProvider.Description);
                    BusinessResult<Compte> result = provider.ChargerCompteParId(ContexteDossierId, ContexteExerciceId, CompteAffectationId.Value);
                    if (result.IsSuccess)
                    {
                        _compteAffectation = result.Value;
                    }
                }

                return _compteAffectation;
            }
        }
        
        #endregion

        #region Evenements

        /// <summary>
        /// Evénement levé avant l'initialisation de la saisie de la répartition.
        /// </summary>
        public static event EventHandler<SaisieRepartitionInitializeEventArgs> SaisieRepartitionInitialized;

        /// <summary>
        /// Evénement levé avant l'ouverture du formulaire de saisie et avant le début de l'édition.
        /// </summary>
        public static event EventHandler<SaisieRepartitionInitializeEventArgs> PreviewEditOrOpen;

        /// <summary>
        /// Evénement levée en cas de modification de la répartition des affectations.
        /// </summary>
        public static event EventHandler<RepartitionChangingEventArgs> RepartitionChanging;

        /// <summary>
        /// Evénement levée après modification de la répartition des affectations.
        /// </summary>
        public static event EventHandler<RepartitionChangedEventArgs> RepartitionChanged;

        /// <summary>
        /// Expose le binding de la lookup sur la propriété <see cref="ActiviteId"/>.
        /// </summary> 
        private Binding ActiviteIdBinding
        {
            // Null when ActiviteId has no binding.
            get { return BindingOperations.GetBinding(this, ActiviteIdProperty); }
        }

        /// <summary>
        /// Expose le binding de la lookup sur la propriété <see cref="CodeActivite"/>.
        /// </summary>
        private Binding CodeActiviteBinding
        {
            get { return BindingOperations.GetBinding(this, CodeActiviteProperty); }
        }

        /// <summary>
        /// Exposition de la valeur indiquant si le mode courant autorise la saisie des codes masqués.
        /// </summary>
        public bool AutoriseSaisieMasque
        {
            get { return ActiviteControlHelper.EstAutoriserSaisieMasque(Mode); }
        }

        /// <summary>
        /// Exposition de la valeur indiquant si le code saisi peut correspondre à une activité inexistante.
        /// </summary>
        /// <remarks>Ce cas se produit quand on est en mode libre et que le mode courant autorise le saisie d'activités inexistantes.</remarks>
        public bool AutoriseActiviteInexistante
        {
            get { return EstSaisieLibre() && ActiviteControlHelper.EstAutoriserActiviteInexistante(Mode); }
        }

        /// <summary>
        /// Traite le changement de la propriété Code Activité.
        /// </summary>
        /// <param name="sender">L'exemplaire du contrôle source de l'événement.</param>
        /// <param name="e">les arguments associés à l'événement.</param>
        private static void CodeActiviteChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A single line typed directly takes the whole amount.
            Int32 pourcentage = 100;
            ActiviteControl ctrl = (ActiviteControl)sender;

            if (ctrl._isInResetDataContextBinding)
            {
                return;
            }

            // When ActiviteId is bound and the mode does not manage the hint, the code is resolved
            // to an id. An empty or unknown code falls back to null or Guid.Empty, depending on
            // ActiviteIdIsNullable.
            if (ctrl.ActiviteIdBinding != null && !ActiviteControlHelper.EstGererFiligrane(ctrl.Mode))
            {
                if (e.NewValue == null || string.IsNullOrEmpty((String)e.NewValue))
                {
                    ctrl.SetActiviteIdToDefaultValue();
                }
                else
                {
                    BusinessResult<Activite> result = ctrl.ActiviteDataProvider.ChargerActiviteParCode(ctrl.ContexteDossierId, ctrl.ContexteExerciceId, 
                        CodeActiviteRules.DecouperCodeActivite((String)e.NewValue));

                    if (result.IsSuccess && (Activite)result.Value != null)
                    {
                        // Setting ActiviteId runs ActiviteIdChanged, which writes back the
                        // assembled code of the same activity. If that string equals the current
                        // one, no further callback runs. Otherwise this method runs once more,
                        // resolves the same id, and ActiviteId does not change, so the exchange
                        // stops.
                        ctrl.ActiviteId = ((Activite)result.Value).Id;
                    }
                    else
                    {
                        ctrl.SetActiviteIdToDefaultValue();
                    }
                }
            }
            else if (ActiviteControlHelper.EstGererFiligrane(ctrl.Mode) && !ctrl._inGererFiligrane)
            {
                BusinessResult<Activite> result = ctrl.ActiviteDataProvider.ChargerActiviteParCode(ctrl.ContexteDossierId, ctrl.ContexteExerciceId,
                    CodeActiviteRules.DecouperCodeActivite((String)e.NewValue));

                if (result.IsSuccess && (Activite)result.Value != null)
                {
                    // The line uses position 0, the current axis, no quantity and no prorata.
                    LigneAffectationAnalytique newLigneAffectationAnalytique = new LigneAffectationAnalytique()
                    {
                        ActiviteId = ((Activite)result.Value).Id,
                        AxeAnalytiqueId = ctrl.ContexteAxeId, // 320048: On récupère l'axe dans le contexte de l'item courant.
                        Ordre = 0,
                        EstRepartitionProrata = false,
                        DonneeAffectation = new MtQtAnalytique(),
                        QteAnalytiqueId = null, // Pas de gestion des quantité
                        RadicalCodeActivite = CodeActiviteRules.DecouperCodeActivite((String)e.NewValue),
                        Pourcentage = pourcentage
                    };
                    // RepartitionChanging handlers can veto the change. If they do, the list keeps
                    // its previous lines. Clear raises CollectionChanged, which runs
                    // GererFiligrane, and that sets CodeActivite again while _inGererFiligrane is
                    // true, so this branch is not re-entered.
                    if (ctrl.ListeAffectations != null && ctrl.OnRepartitionChanging(new List<LigneAffectationAnalytique>() { newLigneAffectationAnalytique }))
                    {
                        ctrl.ListeAffectations.Clear();
                        ctrl.ListeAffectations.AddEntity(newLigneAffectationAnalytique);

                        ctrl.OnRepartitionChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Traite le changement de la propriété Activité.
        /// </summary>
        /// <param name="sender">L'exemplaire du contrôle source de l'événement.</param>
        /// <param name="e">les arguments associés à l'événement.</param>
        private static void ActiviteIdChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ActiviteControl ctrl = (ActiviteControl)sender;

            if (ctrl._isInResetDataContextBinding)
            {
                return;
            }

            // A null or empty id leaves CodeActivite as it is, and so does an id that does not
            // load.
            if (e.NewValue != null && !GuidHelper.IsNullOrEmpty((Guid?)e.NewValue))
            {
                BusinessResult<Activite> result = ctrl.ActiviteDataProvider.ChargerActiviteParId(ctrl.ContexteDossierId, ctrl.ContexteExerciceId,
                    ((Guid?)e.NewValue).Value);

                if (result.IsSuccess && (Activite)result.Value != null)
                {
                    ctrl.CodeActivite = CodeActiviteRules.AssemblerCodeActivite(((Activite)result.Value).CodeActivite);
                }
            }
        }

        /// <summary>
        /// Traite le changement du contexte de l'affectation.
        /// </summary>
        /// <param name="d">L'instance du control.</param>
        /// <param name="e">Les arguments de l'événement.</param>
        private static void ContexteAffectation_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ActiviteControl ctrl = (ActiviteControl)d;
            if (ctrl._isInResetDataContextBinding)
            {
                return;
            }
            ctrl.GererContexteAffectation();
        }
        #endregion

        #region Méthodes
        
        /// <summary>
        /// Méthode permettant d'initialiser la lookup.
        /// </summary>
        private void InitialiserLookup()
        {
            // The order matters. The kind must be set first, because the binding and the event
            // wiring both read _lookupHelper.KindId.
            SetLookupKind();
            InitialiserParamSaisieLookup();
            SetLookupBinding();
            CablerEvenementLookupInitialize();

            // Préviens la saisie d'une activité si la fonctionnalité n'est pas activé
            if (_lookup != null)
            {
                _lookup.Showing += new EventHandler<System.ComponentModel.CancelEventArgs>(_lookup_Showing);
                _lookup.KeyDown += new KeyEventHandler(_lookup_KeyDown);
            }
        }

        /// <summary>
        /// Prévient la modification d'activité si aucune autorisation ne le permet.
        /// </summary>
        /// <param name="sender">Expéditeur de l'evenement.</param>
        /// <param name="e">Données associées à l'événement.</param>
        void _lookup_KeyDown(object sender, KeyEventArgs e)
        {
           if (!EstModificationOuvertureAutorisee())
           {
               e.Handled = true;
           }
        }

        /// <summary>
        /// Prévient la modification d'activité si aucune autorisation ne le permet.
        /// </summary>
        /// <param name="sender">Expéditeur de l'evenement.</param>
        /// <param name="e">Données associées à l'événement.</param>
        void _lookup_Showing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!EstModificationOuvertureAutorisee())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Méthode permettant de re-initialiser la lookup.
        /// </summary>
        private void ReinitialiserLookup()
        {
            // The old SelectedKey binding is removed first, because the new kind may bind to the
            // other property.
            ClearLookupBinding();
            InitialiserLookup();
        }

        /// <summary>
        /// Méthode permettant d'initialiser les parametres de saisie de la lookup.
        /// </summary>
        private void InitialiserParamSaisieLookup()
        {
            if (_lookup != null)
            {
                _lookup.InputMode = LookupInputMode.NoKeyProposal;
                _lookup.CharacterCasing = CharacterCasing.Upper;
                _lookup.MaxLength = CodeActiviteRules.DonnerTailleMax(GererDecoupe);
                // The third argument requires masked input to be allowed and the mode to differ
                // from CorrespondanceHarmonisation. The fourth argument is true only in
                // Affectation mode.
                _lookup.FilterChar = CodeActiviteRules.DonnerFilterChar(GererDecoupe, AutoriseSaisieMasque,
                    AutoriseSaisieMasque && Mode != ActiviteControlMode.CorrespondanceHarmonisation, Mode == ActiviteControlMode.Affectation);
                _lookup.LaunchPluginAfterTextIsDeleted = false;
                // Clearing the cache makes the next keystroke rebuild the regex from the current
                // mode and GererDecoupe.
                _filterCharRegex = null; // Refaire le calcul de l'expression régulière pour valider les frappes clavier.
            }
        }

        /// <summary>
        /// Méthode permettant de définir le type de Kind.
        /// </summary>
        private void SetLookupKind()
        {
            // The kind depends on which of the CodeActivite and ActiviteId bindings exists on this
            // control.
            string result = ActiviteControlHelper.GetLookupKindId(CodeActiviteBinding, ActiviteIdBinding);

            _lookupHelper.KindId = result;

            if (string.Equals(result, ActiviteControlHelper.KINDACTIVITELIBRE))
            {
                ActiviteLookupLibreModule.LookupEvents[_lookupHelper].Initialize += Lookup_Initialize;
            }
            else
            {
                ActiviteLookupModule.LookupEvents[_lookupHelper].Initialize += Lookup_Initialize;
            }

            // Requires _lookup to be non-null. Both callers reach this point only after checking
            // it.
            _lookup.Kind = _lookupHelper.Kind;
        }

        /// <summary>
        /// Méthode permettant de définir le binding de la lookup.
        /// </summary>
        private void SetLookupBinding()
        {
            if (_lookup != null)
            {
                Binding theBinding = null;

                // Bug 249344 - Utilisation de bindings en mode "TwoWay" sur la saisie des activités libres
                if (string.Equals(_lookupHelper.KindId, ActiviteControlHelper.KINDACTIVITE))
                {
                    theBinding = ActiviteControlHelper.GetCopyBinding(ActiviteIdBinding);
                }
                else
                {
                    theBinding = ActiviteControlHelper.GetCopyBinding(CodeActiviteBinding);
                }

                // In Affectation mode without an outer binding, the lookup writes straight into
                // this control's CodeActivite. The typed code then goes through
                // CodeActiviteChanged and the split logic.
                if (theBinding == null && Mode == ActiviteControlMode.Affectation)
                {
                    theBinding = new Binding(CodeActiviteProperty.Name)
                    {
                        Mode = BindingMode.TwoWay,
                        Source = this
                    };
                }

                ActiviteControlHelper.ApplyBinding(_lookup, Lookup.SelectedKeyProperty, theBinding);
            }
        }

        /// <summary>
        /// Méthode permettant de supprimer du bindings de la lookup.
        /// </summary>
        private void ClearLookupBinding()
        {
            if (_lookup != null)
            {
                BindingOperations.ClearBinding(_lookup, Lookup.SelectedKeyProperty);
            }
        }

        /// <summary>
        /// Méthode permettant de cabler l'événement "Lookup_Initialize" de la lookup.
        /// </summary>
        private void CablerEvenementLookupInitialize()
        {
            // This wiring is keyed on the lookup itself. SetLookupKind wires the same handler
            // keyed on the helper.
            if (string.Equals(_lookupHelper.KindId, ActiviteControlHelper.KINDACTIVITELIBRE))
            {
                ActiviteLookupLibreModule.LookupEvents[_lookup].Initialize += Lookup_Initialize;
            }
            else
            {
                ActiviteLookupModule.LookupEvents[_lookup].Initialize += Lookup_Initialize;
            }
        }

        /// <summary>
        /// Méthode s'executant avant l'appel de la lookup.
        /// </summary>
        /// <param name="sender">Expediteur de l'événement.</param>
        /// <param name="e">Données associées à l'événement.</param>
        private void Lookup_Initialize(object sender, InitializeLookupModuleEventArgs<ActiviteLookupParams> e)
        {
            // The parameters are copied each time the lookup initializes, so they reflect the
            // current context rather than its value at wiring time.
            e.Params.DomaineId = this.ContexteDomaineId;
            e.Params.DossierId = this.ContexteDossierId;
            e.Params.ExerciceId = this.ContexteExerciceId;
            e.Params.AxeAnalytiqueId = this.ContexteAxeId;
            e.Params.AutoriseSaisieInexistant = this.AutoriseActiviteInexistante;
            // Only the ParamActivite mode counts as a creation context.
            e.Params.EstContexteCreation = (this.Mode == ActiviteControlMode.ParamActivite);
            e.Params.ActiverGestionEtalon = ActiviteControlHelper.EstActiverGestionEtalon(Mode);
            e.Params.AutoriseCreationAutomatique = ActiviteControlHelper.EstActiverCreationAuto(Mode);
            e.Params.AutoriseCreationManuelle = ActiviteControlHelper.EstActiverCreationManuelle(Mode);
            e.Params.AfficheActivitesAffectables = ActiviteControlHelper.EstAfficherActiviteAffectables(Mode);
        }
        
        /// <summary>
        /// Méthode traitant le clic du bouton Lookup.
        /// </summary>
        /// <param name="sender">Expediteur de l'événement.</param>
        /// <param name="e">Données associées à l'événement.</param>
        void BoutonLookup_Click(object sender, RoutedEventArgs e)
        {
            if (!EstModificationOuvertureAutorisee())
            {
                e.Handled = true;
                return;
            }

            // Focusing the control first sends focus on to the lookup's text box through
            // OnGotFocus, before the lookup opens.
            if (!IsFocused || !Lookup.IsFocused || (TextBox != null && !TextBox.IsFocused))
            {
                Focus();
            }
            Lookup.ShowLookupCommand.Execute(Lookup);
        }

        /// <summary>
        /// Méthode traitant le clic du bouton Répartition.
        /// </summary>
        /// <param name="sender">Expediteur de l'événement.</param>
        /// <param name="e">Données associées à l'événement.</param>
        void BoutonRepartition_Click(object sender, RoutedEventArgs e)
        {
            GererSaisieRepartition(false);
        }

        /// <summary>
        /// Gérer la saisie de la répartition.
        /// </summary>
        /// <param name="estProvenanceSaisie">Indique si la saisie provient de la saisie du masque.</param>
        private void GererSaisieRepartition(bool estProvenanceSaisie)
        {
            if (!EstModificationOuvertureAutorisee())
            {
                return;
            }

            if (ListeAffectations != null)
            {
                ParametreSaisieRepartitionAnalytique parameters = new ParametreSaisieRepartitionAnalytique()
                {
                    DossierId = ContexteDossierId,
                    ExerciceId = ContexteExerciceId,
                    AnaAxeId = ContexteAxeId,
                    CompteId = CompteAffectationId,
                    EstGereDecoupe = GererDecoupe,
                    PrecisionDevise = (Int32)GetObjectContext().InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant
                };
                // The form receives the current UpdatingEntity of each line.
                parameters.Lignes.AddRange(ListeAffectations.Select(a => a.UpdatingEntity));
                bool displayForm = true;
                // A handler can replace the modal form by setting Handled. In that case, nothing
                // further is raised here.
                if (SaisieRepartitionInitialized != null)
                {
                    SaisieRepartitionInitializeEventArgs eventArgs = new SaisieRepartitionInitializeEventArgs(ContexteModule, DataContext, this.ContexteAxeId,
                        ListeAffectations, ListeAffectations.Owner, estProvenanceSaisie)
                    {
                        Contexte = parameters
                    };

                    SaisieRepartitionInitialized(this, eventArgs);
                    displayForm = !eventArgs.Handled;
                }
                if (displayForm)
                {
                    List<LigneAffectationAnalytique> result = UIFormProxy<SaisieRepartitionAnalytiqueFormProxy>.Instance.AfficherModale(parameters);
                    // A null result means the form returned nothing, and the list is left
                    // untouched. An empty result clears every line.
                    if (result != null && OnRepartitionChanging(result))
                    {
                        // On ne met à jour la liste des répartitions que si une saisie a été faite dans le formulaire de saisie
                        // c'est-à-dire que l'opérateur est passé au moins une fois dedans.
                        if (result.Count> 0)
                        {
                            ListeAffectations.Clear();
                            ListeAffectations.AddRangeEntity(result);
                        }
                        else
                        {
                            ListeAffectations.Clear();
                        }

                        OnRepartitionChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Notifie que la répartition a changé.
        /// </summary>
        private void OnRepartitionChanged()
        {
            if (RepartitionChanged != null)
            {
                // Same requirement on ListeAffectations as OnRepartitionChanging.
                RepartitionChangedEventArgs eventArgs = new RepartitionChangedEventArgs(ContexteModule, this.DataContext, this.ContexteAxeId, ListeAffectations, ListeAffectations.Owner);
                RepartitionChanged(this, eventArgs);
            }
        }

        /// <summary>
        /// Notifie que la répartition est sur le point de changer.
        /// </summary>
        /// <param name="proposedValue">Valeur proposée.</param>
        private bool OnRepartitionChanging(List<LigneAffectationAnalytique> proposedValue)
        {
            bool resultat = true;
            if (RepartitionChanging != null)
            {
                // Uses ListeAffectations.Owner, so callers must have a list whenever a handler is
                // attached. Without subscribers, the change is always accepted.
                RepartitionChangingEventArgs eventArgs = new RepartitionChangingEventArgs(proposedValue, ContexteModule, DataContext, 
                    this.ContexteAxeId, ListeAffectations, ListeAffectations.Owner);
                RepartitionChanging(this, eventArgs);
                resultat = !eventArgs.Cancel;
            }
            return resultat;
        }
        
        /// <summary>
        /// Gérer le changement du contexte de l'affectation.
        /// </summary>
        private void GererContexteAffectation()
        {
            // On reinitialise le compte pour prendre en compte d'eventuelles modifications du paramétrage du compte.
            _compteAffectation = null;

            // The account cache is reset before the hint and the tooltip are computed, so both see
            // the reloaded account.
            GererFiligrane();

            GererTooltip();
        }
        
        /// <summary>
        /// Gérer le changement du filigrane.
        /// </summary>
        private void GererFiligrane()
        {
            try
            {
                // While this flag is set, CodeActiviteChanged does not rebuild the split when
                // CodeActivite is assigned below. Without it, the code derived from the list would
                // be parsed back into a one-line split and replace the list it came from. The
                // finally block clears the flag even if a rule throws.
                _inGererFiligrane = true;

                if (Mode == ActiviteControlMode.Affectation)
                {
                    IEnumerable<ILigneAffectationAnalytique> listeAffectations = null;
                    if (this.ListeAffectations != null)
                    {
                        // This query is lazy, so each enumeration by the rules reads the list's
                        // current lines. It stays null when there is no list.
                        listeAffectations = ListeAffectations.Select(aff => aff.UpdatingEntity);
                    }

                    Filigrane = CodeActiviteUIRules.DonnerFiligrane(this.ContexteAxeId, listeAffectations, CompteAffectation);

                    CodeActivite = CodeActiviteUIRules.DonnerCodeActivitePourAffectations(listeAffectations);
                    // The hint shows only when there is hint text, no derived code, and no forced
                    // masking. Example: hint "60/40" with an empty code gives true.
                    HasFiligrane = !this.ForcerMasquageFiligrane && !string.IsNullOrEmpty(this.Filigrane) && string.IsNullOrEmpty(this.CodeActivite);

                    // 583951 S'assurer que le filigrane n'est pas renseigné si HasFiligrane vaut false
                    if (!HasFiligrane)
                    {
                        Filigrane = null;
                    }

                    // 521235: Affichage en direct du % en mode Affectation(416712).
                    if (String.IsNullOrEmpty(CodeActivite) && ForcerAffichagePourcent)
                    {
                        // HasFiligrane was computed before this, so it can remain true while
                        // CodeActivite holds the input character.
                        Char carac = CodeActiviteRules.CARACTERESAISIEAFFECTATION;
                        CodeActivite = carac.ToString();
                    }
                }
                else
                {
                    // Outside Affectation mode, the hint and the tooltip are always cleared.
                    Filigrane = null;
                    HasFiligrane = false;
                    this.ToolTip = null;
                }
            }
            finally
            {
                _inGererFiligrane = false;
            }
        }

        /// <summary>
        /// Gère le tooltip du control.
        /// </summary>
        private void GererTooltip()
        {
            string txtToolTip = null;

            // Afficher le tooltip uniquement :
            // - si le mode est affectation. 
            // - si forcer masquage filigrane est a false.
            // - si l'ensemble des paramètres de saisies du compte n'est pas vide. 
            // - disposer des paramètres de saisies d'affectations associés au contexte d' axe.
            if (Mode == ActiviteControlMode.Affectation
                   && !this.ForcerMasquageFiligrane && this.CompteAffectation != null
                   && this.CompteAffectation.ListeParamSaisieAffectation != null
                   && this.CompteAffectation.ListeParamSaisieAffectation.Count > 0)
            {
               
                String repartition = null;
                // Only the account's input parameters for the current axis are used. When there
                // are none, the tooltip is cleared.
                ParamSaisieAffectation paramSaisie = this.CompteAffectation.ListeParamSaisieAffectation.FirstOrDefault(p => GuidHelper
                     .IsEqual(this.ContexteAxeId, p.AxeId));

                if (paramSaisie != null)
                {
                    repartition = CodeActiviteUIRules.DonnerCodeActivitePourAffectations(paramSaisie.ListeLigneAffectationAnalytique);

                    if (!String.IsNullOrEmpty(repartition))
                    {
                        txtToolTip = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.Listes.Lookups.TooltipAffectationsPC",
                                        this.CompteAffectation.CompteInfosBase.Compte, repartition);

                        CodeActivite code = CodeActiviteRules.DecouperCodeActivite(repartition);

                        // On différencie le code entier ou pourcentage
                        if (CodeActiviteRules.EstCodeSaisieAffectation(code))
                        {
                            txtToolTip = txtToolTip + " - " + ApplicationResources.Instance.GetString
                                        ("ComptaGenerale.ComptaGenerale.Analytiques.Listes.Lookups.TooltipAffectationsPCRepartition");
                        }
                        else
                        {
                            BusinessResult<Activite> resultat = this.ActiviteDataProvider.ChargerActiviteParCode(this.ContexteDossierId, this.ContexteExerciceId, code);
                            if (resultat.IsSuccess && (Activite)resultat.Value != null)
                            {
                                txtToolTip = txtToolTip + " - " + resultat.Value.Libelle;
                            }
                        }
                    }
                }
            }

            // A null value removes any previous tooltip.
            this.ToolTip = txtToolTip;
        }

        /// <summary>
        /// Indique si la saisie est libre.
        /// </summary>
        /// <returns>la valeur indiquant si la saisie est libre.</returns>
        private bool EstSaisieLibre()
        {
            bool kindLibreLookup = false;

            // Before the template is applied, KindId holds KINDACTIVITE, so this returns false.
            if (string.Equals(_lookupHelper.KindId, ActiviteControlHelper.KINDACTIVITELIBRE))
            {
                kindLibreLookup = true;
            }

            return kindLibreLookup;
        }

        /// <summary>
        /// Positionne la valeur de <see cref="ActiviteId"/> sur la valeur par défaut.
        /// <remarks>
        /// Si <see cref="ActiviteIdIsNullable"/> est égal à True, on positionne <see cref="ActiviteId"/> à null.
        /// Si <see cref="ActiviteIdIsNullable"/> est égal à False, on positionne <see cref="ActiviteId"/> à Guid.Empty.
        /// </remarks>
        /// </summary>
        private void SetActiviteIdToDefaultValue()
        {
            // Setting ActiviteId runs ActiviteIdChanged. A null or empty id leaves CodeActivite
            // unchanged.
            if (ActiviteIdIsNullable)
            {
                ActiviteId = null;
            }
            else
            {
                ActiviteId = Guid.Empty;
            }
        }

        /// <summary>
        /// Traite la prise du focus de la lookup.
        /// </summary>
        /// <param name="e">Arguments de l'événement.</param>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            // Focus is passed down to the lookup and then to its text box, with everything
            // selected so that typing replaces the code.
            if (this.Lookup != null)
            {
                Lookup.Focus();
            }

            if (TextBox != null)
            {
                TextBox.Focus();
                TextBox.SelectAll();
            }
        }
        
        /// <summary>
        /// Méthode traitant la prise du focus de la lookup.
        /// </summary>
        /// <param name="sender">Le control source.</param>
        /// <param name="e">Les arguments associés à l'événement.</param>
        void Lookup_GotFocus(object sender, RoutedEventArgs e)
        {
            if (TextBoxDecoupe != null)
            {
                // The masked display is hidden while the lookup is edited. It reappears when the
                // lookup loses focus.
                TextBoxDecoupe.Visibility = System.Windows.Visibility.Collapsed;
            }

            if (TextBox != null)
            {
                TextBox.Focus();
                TextBox.SelectAll();
            }
        }

        /// <summary>
        /// Méthode traitant la perte du focus de la lookup.
        /// </summary>
        /// <param name="sender">Le control source.</param>
        /// <param name="e">Les arguments associés à l'événement.</param>
        void Lookup_LostFocus(object sender, RoutedEventArgs e)
        {
            if (TextBoxDecoupe != null)
            {
                TextBoxDecoupe.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Méthode traitant la prise du focus de la TextBoxDecoupe.
        /// </summary>
        /// <param name="sender">Le control source.</param>
        /// <param name="e">Les arguments associés à l'événement.</param>
        void TextboxDecoupe_GotFocus(object sender, RoutedEventArgs e)
        {
            // The masked box never keeps focus. Sending focus to the lookup also hides the masked
            // box through Lookup_GotFocus.
            Lookup.Focus();
        }

        /// <summary>
        /// Retourne une valeur indiquant si les modifications ou l'ouverture est autorisée.
        /// </summary>
        /// <returns><c>True</c> en cas d'autorisation, <c>False</c> sinon.</returns>
        private bool EstModificationOuvertureAutorisee()
        {
            if (PreviewEditOrOpen != null)
            {
                // Without a list, the owner passed is null. Without a handler, editing and opening
                // are always allowed.
                object owner = null;
                if (ListeAffectations != null)
                {
                    owner = ListeAffectations.Owner;
                }
                SaisieRepartitionInitializeEventArgs eventArgs = new SaisieRepartitionInitializeEventArgs(ContexteModule, DataContext, this.ContexteAxeId,
                        ListeAffectations, owner, false);

                PreviewEditOrOpen(this, eventArgs);
                // Handled set by any handler means refusal.
                return !eventArgs.Handled;
            }
            return true;
        }

        /// <summary>
        /// Ouvre le formulaire de saisie de la répartition si la touche F8 est enfoncée.
        /// </summary>
        /// <param name="e">Arguments de l'événement.</param>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // A refusal from PreviewEditOrOpen swallows every key before it reaches this control
            // or its children. The event is raised on each key press.
            if (!EstModificationOuvertureAutorisee())
            {
                e.Handled = true;
                return;
            }

            base.OnPreviewKeyDown(e);
            // F8 opens the split dialog only in modes that manage the hint.
            if (e.Key == Key.F8 && ActiviteControlHelper.EstGererFiligrane(Mode))
            {
                GererSaisieRepartition(false);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Supprime la répartition si la saisie est effectuée dans la cellule et que la touche Suppr
        /// est enfoncée et que la cellule est complètement vide.
        /// </summary>
        /// <param name="e">Arguments de l'événement.</param>
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            base.OnPreviewKeyUp(e);
            // On key up, the deletion has already been applied. When the box is empty apart from
            // any selected text, the whole split is cleared, subject to the RepartitionChanging
            // veto. An already empty list raises nothing.
            if (e.Key == Key.Delete || e.Key == Key.Back)
            {
                if (ActiviteControlHelper.EstGererFiligrane(Mode) && ListeAffectations != null && ListeAffectations.Count > 0)
                {
                    ExtendedTextBox textbox = e.OriginalSource as ExtendedTextBox;
                    if (textbox != null && string.IsNullOrEmpty(GetProposedText(textbox, "")))
                    {
                        if (OnRepartitionChanging(new List<LigneAffectationAnalytique>()))
                        {
                            ListeAffectations.Clear();
                            OnRepartitionChanged();
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Valide le texte saisi en le filtrant.
        /// </summary>
        /// <param name="e">Arguments de l'événement.</param>
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            base.OnPreviewTextInput(e);
            // The whole resulting text is tested against the regex, not only the typed characters,
            // so a keystroke is rejected when it would make the code invalid at its position.
            ExtendedTextBox textbox = e.OriginalSource as ExtendedTextBox;
            if (textbox != null)
            {
                string textProposed = GetProposedText(textbox, e.Text);
                if(!FilterCharRegex.IsMatch(textProposed))
                {
                    e.Handled = true;
                }
            }

            // The affectation input character never reaches the text. It opens the split dialog
            // with estProvenanceSaisie true and is swallowed. This test also runs when the input
            // did not come from an ExtendedTextBox.
            if (!e.Handled && CodeActiviteRules.EstCodeSaisieAffectation(e.Text))
            {
                GererSaisieRepartition(true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Retourne la valeur saisie dans la textbox avec le texte proposé inséré à la position du curseur.
        /// </summary>
        /// <param name="textBox">Textbox sélectionnée.</param>
        /// <param name="newText">Texte proposé.</param>
        /// <returns>Le texte dans la textbox avec le texte proposé inséré à la position du curseur.</returns>
        private static string GetProposedText(ExtendedTextBox textBox, string newText)
        {
            // Builds the text the box would hold once newText is typed, then uppercases it.
            // Example: Text "AB", no selection, CaretIndex 1, newText "c" gives "AcB", then "ACB".
            // Example with a selection: Text "AB12", SelectionStart 1, SelectionLength 2,
            // CaretIndex 1, newText "x" removes "B1" to get "A2", then inserts to get "Ax2", then
            // "AX2".
            var text = textBox.Text;

            if (textBox.SelectionStart != -1)
            {
                text = text.Remove(textBox.SelectionStart, textBox.SelectionLength);
            }

            text = text.Insert(textBox.CaretIndex, newText);
            
            if (!String.IsNullOrEmpty(text))
            {
                // Uniformiser le texte proposé en majuscule.
                text = text.ToUpper(CultureInfo.InvariantCulture);
            }
            return text;
        }

        /// <summary>
        /// Accès lazy-loaded à l'expression régulière pour la vérification en temps réel des texts saisis.
        /// </summary>
        private Regex FilterCharRegex
        {
            get
            {
                if (_filterCharRegex == null)
                {
                    // Built on first use after each reset in InitialiserParamSaisieLookup, then
                    // reused for every keystroke.
                    _filterCharRegex = CodeActiviteRules.DonnerFilterCharRegex(GererDecoupe, AutoriseSaisieMasque,
                        AutoriseSaisieMasque && Mode != ActiviteControlMode.CorrespondanceHarmonisation, ActiviteControlHelper.EstGererFiligrane(Mode));
                }
                return _filterCharRegex;
            }
        }

        /// <summary>
        /// Expose le ctx du Module.
        /// </summary>
        /// <returns>Le ctx du Module.</returns>
        private IObjectProvider GetObjectContext()
        {
            // Falls back first to a DataContext that is an IObjectProvider, and then to an empty
            // ObjectContext. The result is never null. The fallback is stored in ContexteModule,
            // so later calls reuse it.
            if (ContexteModule == null)
            {
                // Cas dans la classe DataGridActiviteColumn on utilise bien une ActiviteControl
                IObjectProvider objectContext = DataContext as IObjectProvider;
                if (objectContext != null)
                {
                    ContexteModule = objectContext;
                }
            }
            
            if (ContexteModule == null)
            {
                // C'est dans le cas du IsCellEditMode qu'on passe ici, le changement étant tellement rapide
                // que le binding de cette propriété est mis à jour trop tard. Quoiqu il en soit dans le cas du IsCellEditMode
                // on sait que cela ne sera pas nécessaire d'avoir un MC renseigné puisqu'il est soit dans une grille.
                ContexteModule = new ObjectContext(null);
            }

            return ContexteModule;
        }

        /// <summary>
        /// Expose le provider des analytique.
        /// </summary>
        private ActiviteDataProvider ActiviteDataProvider
        {
            get
            {
                // Resolved on every access, not cached.
                return this.GetObjectContext().InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description);
            }
        }

        #endregion
    }
}
