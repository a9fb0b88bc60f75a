using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Lanlavik.Data.Expressions;
using Lanlavik.Data.Query;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Lookups;
using DataGrid = Microsoft.Windows.Controls.DataGrid;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Zone de recherche liée à une grille : l'utilisateur saisit un critère, choisit un opérateur, et
    /// la requête s'exécute selon son déclencheur (bouton, perte du focus, ou saisie après un délai).
    /// Les plugins attachés (recherche, filtre) font le travail sur la grille à l'événement QueryExecute.
    /// </summary>
    [TemplatePart(Name = TextBoxPartName, Type = typeof(TextBox))]
    public class QueryControl : ControlWithPlugins
    {
        /// <summary>
        /// Nom de la zone de saisie dans le modèle du contrôle.
        /// </summary>
        public const string TextBoxPartName = "PART_TextBox";

        private readonly DispatcherTimer _searchTimer;
        private TextBox _internalTextBox;
        private bool _isSettingCriteriaByCode;

        #region Dependency properties

        /// <summary>Identifie la propriété Criteria (texte recherché).</summary>
        public static readonly DependencyProperty CriteriaProperty =
            DependencyProperty.Register("Criteria", typeof(string), typeof(QueryControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, CriteriaChanged));

        /// <summary>Identifie la propriété Operator (opérateur de comparaison).</summary>
        public static readonly DependencyProperty OperatorProperty =
            DependencyProperty.Register("Operator", typeof(OperatorType), typeof(QueryControl), new UIPropertyMetadata((OperatorType)0));

        /// <summary>Identifie la propriété AllowedOperators (opérateurs proposés).</summary>
        public static readonly DependencyProperty AllowedOperatorsProperty =
            DependencyProperty.Register("AllowedOperators", typeof(OperatorType), typeof(QueryControl), new UIPropertyMetadata((OperatorType)0));

        /// <summary>Identifie la propriété Trigger (déclencheur de la requête).</summary>
        public static readonly DependencyProperty TriggerProperty =
            DependencyProperty.Register("Trigger", typeof(QueryTrigger), typeof(QueryControl), new UIPropertyMetadata(QueryTrigger.OptionChanged));

        /// <summary>Identifie la propriété AutoCompletion (complétion de la saisie par la valeur trouvée).</summary>
        public static readonly DependencyProperty AutoCompletionProperty =
            DependencyProperty.Register("AutoCompletion", typeof(bool), typeof(QueryControl), new UIPropertyMetadata(false));

        /// <summary>Identifie la propriété SearchDelay (délai en millisecondes entre la saisie et la requête).</summary>
        public static readonly DependencyProperty SearchDelayProperty =
            DependencyProperty.Register("SearchDelay", typeof(int), typeof(QueryControl), new UIPropertyMetadata(800, SearchDelayChanged));

        /// <summary>Identifie la propriété AttachedDataGrid (grille sur laquelle porte la recherche).</summary>
        public static readonly DependencyProperty AttachedDataGridProperty =
            DependencyProperty.Register("AttachedDataGrid", typeof(DataGrid), typeof(QueryControl), new UIPropertyMetadata(null, AttachedDataGridChanged_Callback));

        /// <summary>Identifie la propriété ExecuteNoActionOnNotFound (rien n'est fait quand la recherche ne trouve pas).</summary>
        public static readonly DependencyProperty ExecuteNoActionOnNotFoundProperty =
            DependencyProperty.Register("ExecuteNoActionOnNotFound", typeof(bool), typeof(QueryControl), new UIPropertyMetadata(false));

        /// <summary>Identifie la propriété AllowedColumns (colonnes que l'utilisateur peut choisir).</summary>
        public static readonly DependencyProperty AllowedColumnsProperty =
            DependencyProperty.Register("AllowedColumns", typeof(IEnumerable<QueryColumnDescription>), typeof(QueryControl), new UIPropertyMetadata(null));

        #endregion

        static QueryControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(QueryControl), new FrameworkPropertyMetadata(typeof(QueryControl)));
        }

        /// <summary>
        /// Initialise une nouvelle instance de QueryControl.
        /// </summary>
        public QueryControl()
        {
            _searchTimer = new DispatcherTimer(DispatcherPriority.Input, Dispatcher) { Interval = TimeSpan.FromMilliseconds(SearchDelay) };
            _searchTimer.Tick += SearchTimer_Tick;
            CommandBindings.Add(new CommandBinding(QueryManager.ExecuteCommand, ExecuteRequestExecuted, ExecuteRequestCanExecute));
            NoSearchResultTimeout = 3000;
        }

        #region Events

        /// <summary>
        /// Survient à l'exécution de la requête ; les plugins y font la recherche ou le filtre.
        /// </summary>
        public event EventHandler<QueryControlExecuteEventArgs> QueryExecute;

        /// <summary>
        /// Survient quand la grille attachée change.
        /// </summary>
        public event EventHandler<QueryControlAttachedDataGridChangedEventArgs> AttachedDataGridChanged;

        #endregion

        #region Properties

        /// <summary>Obtient ou définit le texte recherché.</summary>
        public string Criteria
        {
            get { return (string)GetValue(CriteriaProperty); }
            set { SetValue(CriteriaProperty, value); }
        }

        /// <summary>Obtient ou définit l'opérateur de comparaison.</summary>
        public OperatorType Operator
        {
            get { return (OperatorType)GetValue(OperatorProperty); }
            set { SetValue(OperatorProperty, value); }
        }

        /// <summary>Obtient ou définit les opérateurs proposés.</summary>
        public OperatorType AllowedOperators
        {
            get { return (OperatorType)GetValue(AllowedOperatorsProperty); }
            set { SetValue(AllowedOperatorsProperty, value); }
        }

        /// <summary>Obtient ou définit le déclencheur de la requête.</summary>
        public QueryTrigger Trigger
        {
            get { return (QueryTrigger)GetValue(TriggerProperty); }
            set { SetValue(TriggerProperty, value); }
        }

        /// <summary>Obtient ou définit si la saisie est complétée par la valeur trouvée.</summary>
        public bool AutoCompletion
        {
            get { return (bool)GetValue(AutoCompletionProperty); }
            set { SetValue(AutoCompletionProperty, value); }
        }

        /// <summary>Obtient ou définit le délai, en millisecondes, entre la saisie et la requête.</summary>
        public int SearchDelay
        {
            get { return (int)GetValue(SearchDelayProperty); }
            set { SetValue(SearchDelayProperty, value); }
        }

        /// <summary>Obtient ou définit la grille sur laquelle porte la recherche.</summary>
        public DataGrid AttachedDataGrid
        {
            get { return (DataGrid)GetValue(AttachedDataGridProperty); }
            set { SetValue(AttachedDataGridProperty, value); }
        }

        /// <summary>Obtient ou définit si rien n'est fait quand la recherche ne trouve pas.</summary>
        public bool ExecuteNoActionOnNotFound
        {
            get { return (bool)GetValue(ExecuteNoActionOnNotFoundProperty); }
            set { SetValue(ExecuteNoActionOnNotFoundProperty, value); }
        }

        /// <summary>Obtient ou définit les colonnes que l'utilisateur peut choisir.</summary>
        public IEnumerable<QueryColumnDescription> AllowedColumns
        {
            get { return (IEnumerable<QueryColumnDescription>)GetValue(AllowedColumnsProperty); }
            set { SetValue(AllowedColumnsProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la durée, en millisecondes, du message « aucun résultat ».
        /// </summary>
        public double NoSearchResultTimeout { get; set; }

        /// <summary>
        /// Obtient si le critère a changé depuis la dernière requête.
        /// </summary>
        public bool IsNewQuery { get; private set; }

        /// <summary>
        /// Obtient la zone de saisie du modèle.
        /// </summary>
        public TextBox InternalTextBox
        {
            get { return _internalTextBox; }
        }

        #endregion

        #region Template

        /// <summary>
        /// Retrouve la zone de saisie du modèle.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _internalTextBox = GetTemplateChild(TextBoxPartName) as TextBox;
        }

        /// <summary>
        /// Une requête déclenchée par la perte du focus s'exécute quand le focus quitte le contrôle.
        /// </summary>
        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnIsKeyboardFocusWithinChanged(e);
            if (!(bool)e.NewValue && Trigger == QueryTrigger.LostFocus && IsNewQuery)
            {
                ExecuteRequest(QueryTrigger.LostFocus);
            }
        }

        #endregion

        #region Criteria

        private static void CriteriaChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (QueryControl)d;
            control.IsNewQuery = true;
            control._searchTimer.Stop();
            // Une saisie relance le délai avant la requête quand le déclencheur est la saisie.
            if (!control._isSettingCriteriaByCode && control.Trigger == QueryTrigger.OptionChanged)
            {
                control._searchTimer.Start();
            }
        }

        private static void SearchDelayChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (QueryControl)d;
            control._searchTimer.Interval = TimeSpan.FromMilliseconds(Math.Max(0, (int)e.NewValue));
        }

        private void SearchTimer_Tick(object sender, EventArgs e)
        {
            _searchTimer.Stop();
            ExecuteRequest(QueryTrigger.OptionChanged);
        }

        /// <summary>
        /// Définit le critère sans relancer le délai de la requête.
        /// </summary>
        public void SetCriteriaWithoutTimer(string criteria)
        {
            _isSettingCriteriaByCode = true;
            try
            {
                Criteria = criteria;
            }
            finally
            {
                _isSettingCriteriaByCode = false;
            }
        }

        /// <summary>
        /// Complète la saisie par la valeur trouvée et sélectionne la partie voulue du texte.
        /// </summary>
        /// <param name="completedValue">La valeur trouvée (null : pas de complétion).</param>
        /// <param name="selectionMode">La partie du texte sélectionnée.</param>
        /// <param name="asynchronous">true pour compléter après les opérations en cours de l'interface.</param>
        public void CallAutoCompletedValue(string completedValue, AutoCompletionSelectionMode selectionMode, bool asynchronous)
        {
            if (asynchronous)
            {
                Dispatcher.BeginInvoke(new Action(() => ApplyAutoCompletedValue(completedValue, selectionMode)), DispatcherPriority.Input);
            }
            else
            {
                ApplyAutoCompletedValue(completedValue, selectionMode);
            }
        }

        private void ApplyAutoCompletedValue(string completedValue, AutoCompletionSelectionMode selectionMode)
        {
            if (completedValue == null)
            {
                return;
            }
            string typedText = Criteria ?? string.Empty;
            SetCriteriaWithoutTimer(completedValue);
            TextBox textBox = InternalTextBox;
            if (textBox == null)
            {
                return;
            }
            textBox.Text = completedValue;
            switch (selectionMode)
            {
                case AutoCompletionSelectionMode.Full:
                    textBox.SelectAll();
                    break;
                case AutoCompletionSelectionMode.AddedText:
                    int start = completedValue.StartsWith(typedText, StringComparison.CurrentCultureIgnoreCase) ? typedText.Length : 0;
                    textBox.Select(start, completedValue.Length - start);
                    break;
                case AutoCompletionSelectionMode.FocusAtEnd:
                    textBox.Select(completedValue.Length, 0);
                    break;
            }
        }

        #endregion

        #region Request

        private static void AttachedDataGridChanged_Callback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (QueryControl)d;
            EventHandler<QueryControlAttachedDataGridChangedEventArgs> handler = control.AttachedDataGridChanged;
            if (handler != null)
            {
                handler(control, new QueryControlAttachedDataGridChangedEventArgs((DataGrid)e.OldValue, (DataGrid)e.NewValue));
            }
        }

        private void ExecuteRequest(QueryTrigger trigger)
        {
            if (QueryManager.ExecuteCommand.CanExecute(trigger, this))
            {
                QueryManager.ExecuteCommand.Execute(trigger, this);
            }
        }

        /// <summary>
        /// Indique si la requête peut s'exécuter : son déclencheur est permis et des plugins sont attachés.
        /// </summary>
        protected virtual void ExecuteRequestCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            QueryTrigger? trigger = e.Parameter as QueryTrigger?;
            e.CanExecute = Plugins.Count > 0 && CanExecuteRequestTrigger(trigger);
            e.Handled = true;
        }

        /// <summary>
        /// Indique si un déclencheur permet la requête : les actions explicites (bouton) toujours, la
        /// saisie et la perte du focus quand elles sont le déclencheur du contrôle.
        /// </summary>
        internal virtual bool CanExecuteRequestTrigger(QueryTrigger? trigger)
        {
            if (!trigger.HasValue)
            {
                return false;
            }
            switch (trigger.Value)
            {
                case QueryTrigger.ButtonClicked:
                case QueryTrigger.OnActionButtonClick:
                    return true;
                default:
                    return trigger.Value == Trigger;
            }
        }

        /// <summary>
        /// Renvoie le sens de la recherche donné en paramètre de la commande, ou null.
        /// </summary>
        protected virtual SearchOrientation? DefineOrientation(object parameter)
        {
            return parameter as SearchOrientation?;
        }

        private void ExecuteRequestExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            _searchTimer.Stop();
            QueryTrigger? trigger = e.Parameter as QueryTrigger?;
            bool withAutoCompletion = AutoCompletion && trigger == QueryTrigger.OptionChanged;
            var args = new QueryControlExecuteEventArgs(DefineOrientation(e.Parameter), withAutoCompletion);

            EventHandler<QueryControlExecuteEventArgs> handler = QueryExecute;
            if (handler != null)
            {
                handler(this, args);
            }
            IsNewQuery = false;
            e.Handled = true;

            if (withAutoCompletion && args.CompletedValue != null)
            {
                CallAutoCompletedValue(args.CompletedValue, AutoCompletionSelectionMode.AddedText, true);
            }
        }

        #endregion
    }
}
