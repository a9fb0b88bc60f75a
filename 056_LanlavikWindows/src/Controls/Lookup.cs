using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal.LookupKinds;
using Lanlavik.Windows.Lookups.Managers;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Zone de recherche : l'utilisateur saisit un texte ou ouvre la liste du type de lookup (<see cref="Kind"/>),
    /// la sélection validée est exposée par <see cref="SelectedKey"/> (sélection simple) ou <see cref="SelectedKeys"/>
    /// (sélection multiple). Le gestionnaire (<see cref="Manager"/>) créé pour le type fait les conversions et l'affichage.
    /// </summary>
    [TemplatePart(Name = TextBoxPartName, Type = typeof(TextBox))]
    [TemplatePart(Name = ShowButtonPartName, Type = typeof(ExtendedButton))]
    [TemplatePart(Name = SelectedTextPresenterPartName, Type = typeof(ContentPresenter))]
    public partial class Lookup : ControlWithPlugins, ILookupManagerProvider, IObjectProviderOwner, IInternalElementValuesConfigurator
    {
        #region Constantes

        /// <summary>Nom de la zone de saisie dans le modèle du contrôle.</summary>
        public const string TextBoxPartName = "PART_TextBox";

        /// <summary>Nom du bouton d'ouverture de la liste dans le modèle du contrôle.</summary>
        public const string ShowButtonPartName = "PART_ShowButton";

        /// <summary>Nom de la zone qui présente le texte sélectionné (ou la liste en mode formulaire).</summary>
        public const string SelectedTextPresenterPartName = "PART_SelectedTextPresenter";

        #endregion

        #region Types imbriqués

        /// <summary>
        /// Circonstance dans laquelle le texte saisi est validé.
        /// </summary>
        public enum PrepareCommitTrigger
        {
            UpdateSource,
            Cancel
        }

        /// <summary>
        /// Arguments de l'évènement <see cref="PrepareCommit"/>.
        /// </summary>
        public class PrepareCommitEventArgs : EventArgs
        {
            private readonly PrepareCommitTrigger _trigger;

            public PrepareCommitEventArgs(PrepareCommitTrigger trigger)
            {
                _trigger = trigger;
            }

            /// <summary>
            /// Circonstance de la validation.
            /// </summary>
            public PrepareCommitTrigger Trigger
            {
                get { return _trigger; }
            }
        }

        #endregion

        #region Variables

        private LookupManagerBase _manager;
        private ObjectContext _context;
        private TextBox _internalTextBox;
        private ExtendedButton _showButton;
        private ContentPresenter _selectedTextPresenter;
        private bool _isSettingTextByCode;
        private bool _isSettingSelectionByCode;
        private bool _selectionChanging;
        private bool _isDefaultPropertiesInformed;
        private readonly InternalLookupValuesConfiguratorHelper _configuratorHelper;

        #endregion

        #region Commandes

        /// <summary>
        /// Ouvre la liste du lookup. Le paramètre est le fournisseur du gestionnaire (le lookup ou son conteneur).
        /// </summary>
        public static readonly ICommand ShowLookupCommand = new DelegateCommand<object>("ShowLookupCommand", typeof(Lookup), ShowLookup_Executed, ShowLookup_CanExecute);

        /// <summary>
        /// Ferme la liste du lookup.
        /// </summary>
        public static readonly ICommand CloseLookupCommand = new DelegateCommand<object>("CloseLookupCommand", typeof(Lookup), CloseLookup_Executed, CloseLookup_CanExecute);

        /// <summary>
        /// Valide la sélection en cours.
        /// </summary>
        public static readonly ICommand CommitSelectionCommand = new DelegateCommand<object>("CommitSelectionCommand", typeof(Lookup), CommitSelection_Executed);

        /// <summary>
        /// Abandonne la sélection en cours.
        /// </summary>
        public static readonly ICommand CancelSelectionCommand = new DelegateCommand<object>("CancelSelectionCommand", typeof(Lookup), CancelSelection_Executed);

        private static LookupManagerBase GetManager(object parameter)
        {
            ILookupManagerProvider provider = parameter as ILookupManagerProvider;
            return provider != null ? provider.Manager : null;
        }

        private static void ShowLookup_Executed(object parameter)
        {
            Lookup lookup = parameter as Lookup;
            if (lookup != null)
            {
                lookup.OnPrepareShow();
            }
            LookupManagerBase manager = GetManager(parameter);
            if (manager != null)
            {
                manager.OnShowExecutedInternal(parameter);
            }
        }

        private static bool ShowLookup_CanExecute(object parameter)
        {
            LookupManagerBase manager = GetManager(parameter);
            return manager != null && manager.ShowLookupCommand_CanExecute(parameter);
        }

        private static void CloseLookup_Executed(object parameter)
        {
            LookupManagerBase manager = GetManager(parameter);
            if (manager != null)
            {
                manager.OnCloseExecutedInternal(parameter);
            }
        }

        private static bool CloseLookup_CanExecute(object parameter)
        {
            LookupManagerBase manager = GetManager(parameter);
            return manager != null && manager.CloseLookupCommand_CanExecute(parameter);
        }

        private static void CommitSelection_Executed(object parameter)
        {
            LookupManagerBase manager = GetManager(parameter);
            if (manager != null)
            {
                manager.OnCommitSelectionExecutedInternal(parameter);
            }
        }

        private static void CancelSelection_Executed(object parameter)
        {
            LookupManagerBase manager = GetManager(parameter);
            if (manager != null)
            {
                manager.OnCancelSelectionExecutedInternal(parameter);
            }
        }

        #endregion

        #region Dependency properties

        /// <summary>Identifie la propriété Kind (type de lookup).</summary>
        public static readonly DependencyProperty KindProperty =
            DependencyProperty.Register("Kind", typeof(LookupKindBase), typeof(Lookup), new FrameworkPropertyMetadata(null, OnKindChanged));

        /// <summary>Identifie la propriété SelectedKey (clé sélectionnée en sélection simple).</summary>
        public static readonly DependencyProperty SelectedKeyProperty =
            DependencyProperty.Register("SelectedKey", typeof(object), typeof(Lookup),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedKeyChanged));

        /// <summary>Identifie la propriété SelectedKeys (clés sélectionnées en sélection multiple).</summary>
        public static readonly DependencyProperty SelectedKeysProperty =
            DependencyProperty.Register("SelectedKeys", typeof(IList), typeof(Lookup),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedKeysChanged));

        /// <summary>Identifie la propriété SelectionMode (sélection simple ou multiple ; Auto : multiple quand SelectedKeys est lié).</summary>
        public static readonly DependencyProperty SelectionModeProperty =
            DependencyProperty.Register("SelectionMode", typeof(LookupSelectionMode), typeof(Lookup), new FrameworkPropertyMetadata(LookupSelectionMode.Auto));

        /// <summary>Identifie la propriété SelectedText (texte affiché de la sélection).</summary>
        public static readonly DependencyProperty SelectedTextProperty =
            DependencyProperty.Register("SelectedText", typeof(string), typeof(Lookup), new FrameworkPropertyMetadata(string.Empty, OnSelectedTextChanged));

        /// <summary>Identifie la propriété InitializeCallTriggers (circonstances d'appel de l'initialisation du module).</summary>
        public static readonly DependencyProperty InitializeCallTriggersProperty =
            DependencyProperty.Register("InitializeCallTriggers", typeof(InitializeTrigger), typeof(Lookup),
                new FrameworkPropertyMetadata(InitializeTrigger.KeyToEntity | InitializeTrigger.TextToEntity, OnTriggersChanged));

        /// <summary>Identifie la propriété NewParamsTriggers (circonstances de création de nouveaux paramètres).</summary>
        public static readonly DependencyProperty NewParamsTriggersProperty =
            DependencyProperty.Register("NewParamsTriggers", typeof(InitializeTrigger), typeof(Lookup),
                new FrameworkPropertyMetadata(InitializeTrigger.LoadEntities, OnTriggersChanged));

        /// <summary>Identifie la propriété DisplayMode.</summary>
        public static readonly DependencyProperty DisplayModeProperty =
            DependencyProperty.Register("DisplayMode", typeof(LookupDisplayMode), typeof(Lookup),
                new FrameworkPropertyMetadata(LookupDisplayMode.Default, null, CoerceConfigured("DisplayMode")));

        /// <summary>Identifie la propriété InputMode.</summary>
        public static readonly DependencyProperty InputModeProperty =
            DependencyProperty.Register("InputMode", typeof(LookupInputMode), typeof(Lookup), new FrameworkPropertyMetadata(LookupInputMode.Auto, null, CoerceInputMode));

        /// <summary>Identifie la propriété MaxLength.</summary>
        public static readonly DependencyProperty MaxLengthProperty =
            TextBox.MaxLengthProperty.AddOwner(typeof(Lookup), new FrameworkPropertyMetadata(0, null, CoerceConfigured("MaxLength")));

        /// <summary>Identifie la propriété CharacterCasing.</summary>
        public static readonly DependencyProperty CharacterCasingProperty =
            TextBox.CharacterCasingProperty.AddOwner(typeof(Lookup), new FrameworkPropertyMetadata(CharacterCasing.Normal, null, CoerceConfigured("CharacterCasing")));

        /// <summary>Identifie la propriété FilterChar (caractères admis à la saisie).</summary>
        public static readonly DependencyProperty FilterCharProperty =
            DependencyProperty.Register("FilterChar", typeof(string), typeof(Lookup), new FrameworkPropertyMetadata(null, null, CoerceConfigured("FilterChar")));

        /// <summary>Identifie la propriété FilterCharMode.</summary>
        public static readonly DependencyProperty FilterCharModeProperty =
            DependencyProperty.Register("FilterCharMode", typeof(FilterCharMode), typeof(Lookup), new FrameworkPropertyMetadata(default(FilterCharMode), null, CoerceConfigured("FilterCharMode")));

        /// <summary>Identifie la propriété IsVirtualizing (virtualisation des lignes de la liste).</summary>
        public static readonly DependencyProperty IsVirtualizingProperty =
            DependencyProperty.Register("IsVirtualizing", typeof(bool), typeof(Lookup), new FrameworkPropertyMetadata(false, null, CoerceConfigured("IsVirtualizing")));

        /// <summary>Identifie la propriété Information.</summary>
        public static readonly DependencyProperty InformationProperty =
            DependencyProperty.Register("Information", typeof(string), typeof(Lookup), new FrameworkPropertyMetadata(null, null, CoerceConfigured("Information")));

        /// <summary>Identifie la propriété IsReadOnly.</summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            TextBoxBase.IsReadOnlyProperty.AddOwner(typeof(Lookup), new FrameworkPropertyMetadata(false));

        /// <summary>Identifie la propriété CanOpenWhenReadOnly (ouverture de la liste en lecture seule).</summary>
        public static readonly DependencyProperty CanOpenWhenReadOnlyProperty =
            DependencyProperty.Register("CanOpenWhenReadOnly", typeof(bool), typeof(Lookup), new FrameworkPropertyMetadata(false));

        /// <summary>Identifie la propriété IsUpdateSourceEnabled (mise à jour de la source à la validation).</summary>
        public static readonly DependencyProperty IsUpdateSourceEnabledProperty =
            DependencyProperty.Register("IsUpdateSourceEnabled", typeof(bool), typeof(Lookup), new FrameworkPropertyMetadata(true));

        /// <summary>Identifie la propriété LaunchPluginAfterTextIsDeleted (recherche après effacement du texte).</summary>
        public static readonly DependencyProperty LaunchPluginAfterTextIsDeletedProperty =
            DependencyProperty.Register("LaunchPluginAfterTextIsDeleted", typeof(bool), typeof(Lookup), new FrameworkPropertyMetadata(false));

        private static readonly DependencyProperty[] _evaluatedProperties = new DependencyProperty[]
        {
            MaxLengthProperty, CharacterCasingProperty, FilterCharProperty, FilterCharModeProperty, IsVirtualizingProperty, DisplayModeProperty, InformationProperty
        };

        #endregion

        #region Evènements

        /// <summary>Levé avant la validation de la sélection ; Handled à true l'annule.</summary>
        public event EventHandler Commiting;

        /// <summary>Levé après la validation de la sélection.</summary>
        public event EventHandler Commited;

        /// <summary>Levé avant l'ouverture de la liste ; Cancel l'annule.</summary>
        public event EventHandler<CancelEventArgs> Showing;

        /// <summary>Levé avant l'exécution de la commande d'ouverture.</summary>
        public event EventHandler PrepareShow;

        /// <summary>Levé quand le texte saisi doit être validé.</summary>
        public event EventHandler<PrepareCommitEventArgs> PrepareCommit;

        /// <summary>Levé quand le texte change.</summary>
        public event EventHandler<LookupTextChangedArgs> SelectedTextChanging;

        #endregion

        #region Constructeurs

        public Lookup()
        {
            _configuratorHelper = new InternalLookupValuesConfiguratorHelper(this);
            Loaded += Lookup_Loaded;
            DataContextChanged += Lookup_DataContextChanged;
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Type de lookup ; le changer crée ou met à jour le gestionnaire.
        /// </summary>
        [TypeConverter(typeof(LookupKindConverter))]
        public LookupKindBase Kind
        {
            get { return (LookupKindBase)GetValue(KindProperty); }
            set { SetValue(KindProperty, value); }
        }

        /// <summary>
        /// Gestionnaire du lookup, créé à la première lecture une fois le type connu.
        /// </summary>
        public LookupManagerBase Manager
        {
            get
            {
                if (_manager == null && Kind != null)
                {
                    IObjectProviderOwner contextSource = LookupManagerHelper.GetEditableModule(this) ?? this;
                    _manager = LookupManagerHelper.GetManager(Kind, contextSource);
                    _manager.SetControl(this);
                    _manager.SelectionPropertySourceChooser = GetSelectionPropertySource;
                    _manager.InitializeCallTriggers = InitializeCallTriggers;
                    _manager.NewParamsTriggers = NewParamsTriggers;
                    _manager.IsMultiSelection = IsMultiSelection;
                    _manager.Showing += Manager_Showing;
                    _manager.Showing += _manager.OnShowingInternal;
                    _manager.Commiting += Manager_Commiting;
                    _manager.Commited += Manager_Commited;
                    _manager.SelectedKeys = _manager.InitializeSelection(CurrentSelection());
                }
                return _manager;
            }
        }

        LookupManagerBase ILookupManagerProvider.Manager
        {
            get { return Manager; }
        }

        public object SelectedKey
        {
            get { return GetValue(SelectedKeyProperty); }
            set { SetValue(SelectedKeyProperty, value); }
        }

        public IList SelectedKeys
        {
            get { return (IList)GetValue(SelectedKeysProperty); }
            set { SetValue(SelectedKeysProperty, value); }
        }

        public LookupSelectionMode SelectionMode
        {
            get { return (LookupSelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        public string SelectedText
        {
            get { return (string)GetValue(SelectedTextProperty); }
            set { SetValue(SelectedTextProperty, value); }
        }

        public InitializeTrigger InitializeCallTriggers
        {
            get { return (InitializeTrigger)GetValue(InitializeCallTriggersProperty); }
            set { SetValue(InitializeCallTriggersProperty, value); }
        }

        public InitializeTrigger NewParamsTriggers
        {
            get { return (InitializeTrigger)GetValue(NewParamsTriggersProperty); }
            set { SetValue(NewParamsTriggersProperty, value); }
        }

        public LookupDisplayMode DisplayMode
        {
            get { return (LookupDisplayMode)GetValue(DisplayModeProperty); }
            set { SetValue(DisplayModeProperty, value); }
        }

        /// <summary>
        /// Mode de saisie ; hors valeur explicite, celui du type de lookup.
        /// </summary>
        public LookupInputMode InputMode
        {
            get { return (LookupInputMode)GetValue(InputModeProperty); }
            set { SetValue(InputModeProperty, value); }
        }

        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        public CharacterCasing CharacterCasing
        {
            get { return (CharacterCasing)GetValue(CharacterCasingProperty); }
            set { SetValue(CharacterCasingProperty, value); }
        }

        public string FilterChar
        {
            get { return (string)GetValue(FilterCharProperty); }
            set { SetValue(FilterCharProperty, value); }
        }

        public FilterCharMode FilterCharMode
        {
            get { return (FilterCharMode)GetValue(FilterCharModeProperty); }
            set { SetValue(FilterCharModeProperty, value); }
        }

        public bool IsVirtualizing
        {
            get { return (bool)GetValue(IsVirtualizingProperty); }
            set { SetValue(IsVirtualizingProperty, value); }
        }

        public string Information
        {
            get { return (string)GetValue(InformationProperty); }
            set { SetValue(InformationProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public bool CanOpenWhenReadOnly
        {
            get { return (bool)GetValue(CanOpenWhenReadOnlyProperty); }
            set { SetValue(CanOpenWhenReadOnlyProperty, value); }
        }

        public bool IsUpdateSourceEnabled
        {
            get { return (bool)GetValue(IsUpdateSourceEnabledProperty); }
            set { SetValue(IsUpdateSourceEnabledProperty, value); }
        }

        public bool LaunchPluginAfterTextIsDeleted
        {
            get { return (bool)GetValue(LaunchPluginAfterTextIsDeletedProperty); }
            set { SetValue(LaunchPluginAfterTextIsDeletedProperty, value); }
        }

        /// <summary>
        /// Vrai quand le texte a été modifié par l'utilisateur depuis la dernière validation.
        /// </summary>
        public bool SelectedTextChangedSinceLastCommit { get; set; }

        /// <summary>
        /// Dernière touche enfoncée dans le lookup.
        /// </summary>
        public Key LastKey { get; internal set; }

        /// <summary>
        /// Vrai quand la petite liste d'un plugin est affichée.
        /// </summary>
        public bool HasPopup { get; set; }

        /// <summary>
        /// Vrai quand l'ouverture vient d'un clic sur le bouton.
        /// </summary>
        public bool HadClickedOnButton { get; set; }

        /// <summary>
        /// Vrai pendant que la sélection validée est reportée sur les propriétés liées.
        /// </summary>
        public bool SelectionChanging
        {
            get { return _selectionChanging; }
        }

        /// <summary>
        /// Vrai quand la sélection (ou son absence) est admise par le gestionnaire.
        /// </summary>
        public bool HasValidSelection
        {
            get { return Manager == null || Manager.HasValidSelection; }
        }

        /// <summary>
        /// Propriété portant la sélection : SelectedKeys en sélection multiple, SelectedKey sinon.
        /// </summary>
        public DependencyProperty SelectionProperty
        {
            get { return IsMultiSelection ? SelectedKeysProperty : SelectedKeyProperty; }
        }

        /// <summary>
        /// Zone de saisie du modèle.
        /// </summary>
        public TextBox InternalTextBox
        {
            get { return _internalTextBox; }
        }

        /// <summary>
        /// Bouton d'ouverture de la liste du modèle.
        /// </summary>
        public ExtendedButton ShowButton
        {
            get { return _showButton; }
        }

        /// <summary>
        /// Présentation du texte sélectionné (accueille la liste en mode formulaire).
        /// </summary>
        public ContentPresenter SelectedTextPresenter
        {
            get { return _selectedTextPresenter; }
        }

        /// <summary>
        /// Sélection multiple quand SelectedKeys est lié.
        /// </summary>
        private bool IsMultiSelection
        {
            get { return LookupHelper.IsRealSelectionModeIsExtended(BindingOperations.GetBinding(this, SelectedKeysProperty), SelectionMode); }
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Renseigne les valeurs par défaut (longueur, casse, filtre...) à partir du descripteur de la propriété liée
        /// et du type de lookup.
        /// </summary>
        public void SetDefaultProperties()
        {
            _isDefaultPropertiesInformed = true;
            _configuratorHelper.SetDefaultProperties();
        }

        /// <summary>
        /// Remplace le texte sans le considérer comme une saisie de l'utilisateur.
        /// </summary>
        public void SetSelectedTextByCode(string text)
        {
            SetText(text ?? string.Empty, false);
        }

        /// <summary>
        /// Place le curseur en fin de texte.
        /// </summary>
        public void SetSelectionToEndOfText()
        {
            if (_internalTextBox != null)
            {
                _internalTextBox.Select(_internalTextBox.Text.Length, 0);
            }
        }

        /// <summary>
        /// Applique la valeur complétée par un plugin.
        /// </summary>
        public void CallAutoCompletedValue(string completedValue, AutoCompletionSelectionMode selectionMode, bool asynchronous)
        {
            if (asynchronous)
            {
                Dispatcher.BeginInvoke(new System.Action(() => ApplyAutoCompletedValue(completedValue, selectionMode)), DispatcherPriority.Input);
            }
            else
            {
                ApplyAutoCompletedValue(completedValue, selectionMode);
            }
        }

        /// <summary>
        /// Demande aux plugins de résoudre le texte saisi avant sa validation.
        /// </summary>
        public void OnPrepareCommit(PrepareCommitTrigger trigger)
        {
            EventHandler<PrepareCommitEventArgs> handler = PrepareCommit;
            if (handler != null)
            {
                handler(this, new PrepareCommitEventArgs(trigger));
            }
        }

        /// <summary>
        /// Liaisons des propriétés de sélection et du texte.
        /// </summary>
        public BindingExpression[] GetBindingExpressions()
        {
            return new DependencyProperty[] { SelectedKeyProperty, SelectedKeysProperty, SelectedTextProperty }
                .Select(property => BindingOperations.GetBindingExpression(this, property))
                .Where(expression => expression != null)
                .ToArray();
        }

        /// <summary>
        /// Nombre de violations du niveau donné sur les propriétés liées au lookup.
        /// </summary>
        public int GetViolationsCount(BusinessViolationLevel level)
        {
            return CountViolations(violation => violation.Level == level);
        }

        /// <summary>
        /// Nombre de violations, tous niveaux confondus, sur les propriétés liées au lookup.
        /// </summary>
        public int GetViolationsCount()
        {
            return CountViolations(violation => true);
        }

        /// <summary>
        /// Vrai quand l'élément est contenu (arbre visuel ou logique) dans le lookup.
        /// </summary>
        public bool IsParentOf(FrameworkElement element)
        {
            DependencyObject current = element;
            while (current != null)
            {
                if (current == this)
                {
                    return true;
                }
                DependencyObject parent = (current is Visual) ? VisualTreeHelper.GetParent(current) : null;
                current = parent ?? LogicalTreeHelper.GetParent(current);
            }
            return false;
        }

        public TDescriptableObject InstanceFor<TDescriptableObject>(IObjectDescription<TDescriptableObject> description) where TDescriptableObject : class
        {
            return ((IObjectProviderOwner)this).Context.InstanceFor<TDescriptableObject>(description);
        }

        public void TranslateFor(IObjectDescription refDescription, IObjectDescription bindedDescription)
        {
            ((IObjectProviderOwner)this).Context.TranslateFor(refDescription, bindedDescription);
        }

        ObjectContext IObjectProviderOwner.Context
        {
            get { return _context ?? (_context = new ObjectContext(this)); }
        }

        #endregion

        #region Modèle

        public override void OnApplyTemplate()
        {
            if (_internalTextBox != null)
            {
                _internalTextBox.TextChanged -= InternalTextBox_TextChanged;
            }
            if (_showButton != null)
            {
                _showButton.Click -= ShowButton_Click;
            }
            base.OnApplyTemplate();
            _internalTextBox = GetTemplateChild(TextBoxPartName) as TextBox;
            _showButton = GetTemplateChild(ShowButtonPartName) as ExtendedButton;
            _selectedTextPresenter = GetTemplateChild(SelectedTextPresenterPartName) as ContentPresenter;
            if (_internalTextBox != null)
            {
                _internalTextBox.Text = SelectedText ?? string.Empty;
                _internalTextBox.TextChanged += InternalTextBox_TextChanged;
            }
            if (_showButton != null)
            {
                _showButton.Click += ShowButton_Click;
            }
        }

        #endregion

        #region Méthodes protégées

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            LastKey = e.Key;
            base.OnPreviewKeyDown(e);
        }

        #endregion

        #region Méthodes privées

        private void OnPrepareShow()
        {
            EventHandler handler = PrepareShow;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void ShowButton_Click(object sender, RoutedEventArgs e)
        {
            if (Manager == null)
            {
                return;
            }
            HadClickedOnButton = true;
            if (Manager.IsOpened)
            {
                CloseLookupCommand.Execute(this);
            }
            else
            {
                ShowLookupCommand.Execute(this);
            }
        }

        private void InternalTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_isSettingTextByCode)
            {
                return;
            }
            SetText(_internalTextBox.Text, true);
        }

        /// <summary>
        /// Change le texte ; une saisie de l'utilisateur marque le texte comme modifié depuis la dernière validation.
        /// </summary>
        private void SetText(string text, bool byUser)
        {
            string oldText = SelectedText;
            _isSettingTextByCode = true;
            try
            {
                SelectedText = text;
                if (_internalTextBox != null && _internalTextBox.Text != text)
                {
                    _internalTextBox.Text = text;
                }
            }
            finally
            {
                _isSettingTextByCode = false;
            }
            if (byUser)
            {
                SelectedTextChangedSinceLastCommit = true;
            }
            if (oldText != text)
            {
                EventHandler<LookupTextChangedArgs> handler = SelectedTextChanging;
                if (handler != null)
                {
                    handler(this, new LookupTextChangedArgs(oldText, text, byUser ? LookupTextChangeTrigger.User : LookupTextChangeTrigger.Unknow, string.IsNullOrEmpty(text)));
                }
            }
        }

        private void ApplyAutoCompletedValue(string completedValue, AutoCompletionSelectionMode selectionMode)
        {
            if (completedValue == null)
            {
                return;
            }
            string typedText = SelectedText ?? string.Empty;
            SetText(completedValue, true);
            if (_internalTextBox == null)
            {
                return;
            }
            switch (selectionMode)
            {
                case AutoCompletionSelectionMode.Full:
                    _internalTextBox.SelectAll();
                    break;
                case AutoCompletionSelectionMode.AddedText:
                    int start = completedValue.StartsWith(typedText, StringComparison.CurrentCultureIgnoreCase) ? typedText.Length : 0;
                    _internalTextBox.Select(start, completedValue.Length - start);
                    break;
                case AutoCompletionSelectionMode.FocusAtEnd:
                    _internalTextBox.Select(completedValue.Length, 0);
                    break;
            }
        }

        private int CountViolations(Func<Lanlavik.Data.Internal.BusinessViolation, bool> predicate)
        {
            int count = 0;
            foreach (BindingExpression bindingExpression in GetBindingExpressions())
            {
                IViewBaseInternal view = BindingHelper.FindViewSourceFromBindingExpression(bindingExpression);
                if (view == null || view.PropertiesViolations == null)
                {
                    continue;
                }
                string propertyName = BindingHelper.GetSourcePropertyName(bindingExpression);
                if (propertyName != null && view.PropertiesViolations.Contains(propertyName))
                {
                    count += view.PropertiesViolations[propertyName].Cast<Lanlavik.Data.Internal.BusinessViolation>().Count(predicate);
                }
            }
            return count;
        }

        /// <summary>
        /// Sélection portée par les propriétés liées.
        /// </summary>
        private IList CurrentSelection()
        {
            if (IsMultiSelection)
            {
                return SelectedKeys;
            }
            object key = SelectedKey;
            return key == null ? null : new object[] { key };
        }

        /// <summary>
        /// Source de la propriété de sélection : la vue liée, à défaut le contexte de données.
        /// </summary>
        private object GetSelectionPropertySource(LookupManagerBase manager)
        {
            BindingExpression bindingExpression = BindingOperations.GetBindingExpression(this, SelectionProperty);
            if (bindingExpression != null)
            {
                IViewBaseInternal view = BindingHelper.FindViewSourceFromBindingExpression(bindingExpression);
                if (view != null)
                {
                    return view;
                }
            }
            return DataContext;
        }

        /// <summary>
        /// Reporte la sélection des propriétés liées dans le gestionnaire et met le texte à jour.
        /// </summary>
        private void PushSelectionToManager()
        {
            if (_isSettingSelectionByCode)
            {
                return;
            }
            if (Manager == null)
            {
                AfficherSelectionSource();
                return;
            }
            Manager.SelectedKeys = Manager.InitializeSelection(CurrentSelection());
            SetText(TexteSelection(Manager.SelectedKeys), false);
            SelectedTextChangedSinceLastCommit = false;
        }

        /// <summary>
        /// Renseigne sur le gestionnaire la propriété de sélection et le mode de sélection une fois les liaisons posées.
        /// </summary>
        private void AttachSelectionProperty()
        {
            if (Manager == null)
            {
                return;
            }
            Data.PropertyDescription.InputPropertyDescriptor selectionProperty = null;
            BindingExpression bindingExpression = BindingOperations.GetBindingExpression(this, SelectionProperty);
            if (bindingExpression != null)
            {
                selectionProperty = BindingHelper.FindInputPropertyDescriptor(bindingExpression, this);
            }
            LookupManagerHelper.SetManagerSelectionProperty(Manager, selectionProperty, GetSelectionPropertySource, IsMultiSelection);
            PushSelectionToManager();
        }

        private void Lookup_Loaded(object sender, RoutedEventArgs e)
        {
            AttachSelectionProperty();
        }

        private void Lookup_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_isDefaultPropertiesInformed)
            {
                _configuratorHelper.OnDataContextChanged(e);
            }
        }

        private void Manager_Showing(object sender, CancelEventArgs e)
        {
            EventHandler<CancelEventArgs> handler = Showing;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void Manager_Commiting(object sender, CancelEventArgs e)
        {
            EventHandler handler = Commiting;
            if (handler != null)
            {
                RoutedEventArgs args = new RoutedEventArgs();
                handler(this, args);
                if (args.Handled)
                {
                    e.Cancel = true;
                }
            }
        }

        private void Manager_Commited(object sender, EventArgs e)
        {
            _selectionChanging = true;
            _isSettingSelectionByCode = true;
            try
            {
                IList keys = Manager.SelectedKeys;
                if (IsMultiSelection)
                {
                    SelectedKeys = keys;
                }
                else
                {
                    SelectedKey = (keys != null && keys.Count > 0) ? keys[0] : null;
                }
                SetText(TexteSelection(keys), false);
                SelectedTextChangedSinceLastCommit = false;
            }
            finally
            {
                _isSettingSelectionByCode = false;
                _selectionChanging = false;
            }
            EventHandler handler = Commited;
            if (handler != null)
            {
                handler(this, new RoutedEventArgs());
            }
        }

        private static void OnKindChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Lookup lookup = (Lookup)d;
            LookupKindBase kind = e.NewValue as LookupKindBase;
            if (kind != null && lookup._manager != null)
            {
                lookup._manager.Kind = kind;
                lookup.PushSelectionToManager();
            }
            lookup.CoerceValue(InputModeProperty);
            if (lookup._isDefaultPropertiesInformed)
            {
                lookup.SetDefaultProperties();
            }
        }

        private static void OnSelectedKeyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Lookup)d).ValeurSuitCle(e.NewValue);
            ((Lookup)d).PushSelectionToManager();
        }

        private static void OnSelectedKeysChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Lookup)d).PushSelectionToManager();
        }

        private static void OnSelectedTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Lookup lookup = (Lookup)d;
            if (!lookup._isSettingTextByCode)
            {
                lookup.SetText((string)e.NewValue ?? string.Empty, false);
            }
        }

        private static void OnTriggersChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Lookup lookup = (Lookup)d;
            if (lookup._manager != null)
            {
                lookup._manager.InitializeCallTriggers = lookup.InitializeCallTriggers;
                lookup._manager.NewParamsTriggers = lookup.NewParamsTriggers;
            }
        }

        /// <summary>
        /// Hors valeur explicite, le mode de saisie est celui du type de lookup.
        /// </summary>
        private static object CoerceInputMode(DependencyObject d, object baseValue)
        {
            Lookup lookup = (Lookup)d;
            if (lookup.ReadLocalValue(InputModeProperty) == DependencyProperty.UnsetValue && lookup.Kind != null)
            {
                return lookup.Kind.DefaultInputMode;
            }
            return baseValue;
        }

        private static CoerceValueCallback CoerceConfigured(string propertyName)
        {
            return (d, baseValue) => CoerceConfiguredProperty(d, propertyName, baseValue);
        }

        private static object CoerceConfiguredProperty(DependencyObject d, string propertyName, object baseValue)
        {
            Lookup lookup = (Lookup)d;
            // Appelé par le constructeur de base avant que l'assistant n'existe.
            if (lookup._configuratorHelper == null)
            {
                return baseValue;
            }
            DependencyProperty property = Array.Find(_evaluatedProperties, p => p.Name == propertyName);
            return lookup._configuratorHelper.CoerceProperty(property, baseValue);
        }

        #endregion

        #region IInternalElementValuesConfigurator

        DependencyProperty IInternalElementValuesConfigurator.BindinExpressionProperty
        {
            get { return SelectionProperty; }
        }

        IEnumerable<DependencyProperty> IInternalElementValuesConfigurator.EvaluatedProperties
        {
            get { return _evaluatedProperties; }
        }

        bool IInternalElementValuesConfigurator.IsDefaultPropertiesInformed
        {
            get { return _isDefaultPropertiesInformed; }
            set { _isDefaultPropertiesInformed = value; }
        }

        #endregion
    }
}
