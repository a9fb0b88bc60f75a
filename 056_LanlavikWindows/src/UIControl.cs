using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Control d'architecture (dans le sens MVC, pas XAML) commun aux 2 autres types de controls définis dans l'application.
    /// </summary>
    public class UIControl : UserControl, IDispatchContentError, IDataErrorInfo
    {
        #region Propriétés

        /// <summary>
        /// Collection de BindingsOnPropertyInfo
        /// </summary>
        private readonly Hashtable bindingsOnPropertyInfoList = new();

        /// <summary>
        /// Indique que le UserControl utilise le système de validation/Binding
        /// </summary>
        private bool isBindableUserControl = false;

        /// <summary>
        /// Actions du contrôle
        /// </summary>
        private ObservableCollection<Lanlavik.Windows.Input.Action> _actions;
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur de class Static
        /// </summary>
        static UIControl()
        {
            var baseType = typeof(UIControl);

            // DataContext neutre
            FrameworkElement.DataContextProperty.OverrideMetadata(baseType, new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, new PropertyChangedCallback(OnDataContextChanged)));

            if (Lanlavik.ComponentModel.DesignModeHelper.IsInDesignMode)
            {
                // Simulation du compactage des resources possible en mode DESIGN
                Control.BackgroundProperty.OverrideMetadata(baseType, new FrameworkPropertyMetadata(Lanlavik.Windows.Themes.ThemeHelper.FindResource("ColorBrush18")));
            }
        }
        #endregion

        #region Actions
        /// <summary>
        /// Actions du contrôle : elles forment son menu contextuel, repris par le formulaire (UpdateContextMenu).
        /// </summary>
        public ObservableCollection<Lanlavik.Windows.Input.Action> Actions
        {
            get
            {
                if (_actions == null)
                {
                    _actions = new ObservableCollection<Lanlavik.Windows.Input.Action>();
                    _actions.CollectionChanged += new NotifyCollectionChangedEventHandler(_actions_CollectionChanged);
                }
                return _actions;
            }
        }

        /// <summary>
        /// Les actions ajoutées ou retirées le sont du menu contextuel du contrôle, créé au premier ajout.
        /// </summary>
        private void _actions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.ContextMenu == null)
            {
                this.ContextMenu = new ContextMenu();
            }

            if (e.OldItems != null)
            {
                foreach (Lanlavik.Windows.Input.Action action in e.OldItems)
                {
                    this.ContextMenu.Items.Remove(action);
                }
            }

            if (e.NewItems != null)
            {
                foreach (Lanlavik.Windows.Input.Action action in e.NewItems)
                {
                    this.ContextMenu.Items.Add(action);
                }
            }
        }
        #endregion

        /// <summary>
        /// Callback qui permet de déclencher une resynchronisation des Sources et Target quand la DataContext change
        /// Uniquement appliqué si le UserControl utilise le système de validation/Binding (this.isBindableUserControl).
        /// </summary>
        /// <param name="dependencyObject"></param>
        /// <param name="e"></param>
        public static void OnDataContextChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            // The refresh is queued at Render priority rather than run inline, so it runs after
            // the new DataContext has spread to the child bindings.
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(
                delegate
                {
                    // Controls that never called CreateDataLink skip the refresh, since they have
                    // no tracked bindings.
                    if (dependencyObject is UIControl uiControl && uiControl.isBindableUserControl)
                    {
                        // Entries are keyed by source path in CreateDataLink, so each entry holds
                        // every binding to that path, and all of their fields are reset together.
                        foreach (DictionaryEntry item in uiControl.bindingsOnPropertyInfoList)
                        {
                            if (item.Value is BindingsOnPropertyInfo bindingsOnPropertyInfo)
                            {
                                // The error message is cleared before the fields are refreshed, so
                                // the indexer reports no error for the new data context until
                                // validation runs again.
                                bindingsOnPropertyInfo._error = string.Empty;
                                foreach (var bindingExpression in bindingsOnPropertyInfo.bindingList)
                                {
                                    if (BindingHelper.GetTargetElement(bindingExpression) is DependencyObject

                                     target)
                                    {
                                        // The read-only binding and default properties are applied
                                        // again on each target because the new context may change
                                        // what those values resolve to.
                                        UIElementUtils.CreateIsReadOnlyBinding(target);
                                        if (target is Lanlavik.Windows.Controls.ExtendedTextBox extendedTextBox)
                                        {
                                            extendedTextBox.SetDefaultProperties(true);
                                        }
                                        if (target is Lanlavik.Windows.Controls.ExtendedDatePicker extendedDatePicker && extendedDatePicker.TextBox != null)
                                        {
                                            extendedDatePicker.TextBox.SetDefaultProperties(true);
                                        }
                                        if (target is Lanlavik.Windows.Controls.Lookup lookup)
                                        {
                                            lookup.SetDefaultProperties();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }), DispatcherPriority.Render);
        }
        /// <summary>
        /// Fonction de lancement de la cosnstruction du UserControl
        /// </summary>
        public override void BeginInit()
        {
            // Simulation du compactage des resources possible en mode DESIGN
            if (Lanlavik.ComponentModel.DesignModeHelper.IsInDesignMode)
            {
                // The Contains check stops the design dictionary from being merged twice when
                // BeginInit runs more than once on the same instance.
                if (!this.Resources.MergedDictionaries.Contains(Lanlavik.Windows.Themes.ThemeHelper.DesignThemeDictionary))
                {
                    this.Resources.MergedDictionaries.Add(Lanlavik.Windows.Themes.ThemeHelper.DesignThemeDictionary);
                }
            }

            base.BeginInit();
        }
        /// <summary>
        /// Override de la fonction de creation du AutomationPeer
        /// </summary>
        /// <returns></returns>
        protected override System.Windows.Automation.Peers.AutomationPeer OnCreateAutomationPeer()
        {
            if (ApplicationBase.IsUseAutomationPeer)
            {
                return base.OnCreateAutomationPeer();
            }
            else
            {
                // When automation peers are switched off, a lightweight peer stands in, so the
                // child tree is not walked for UI Automation.
                return new FakeUserControlAutomationPeer(this);
            }
        }
        #region IDispatchContentError members

        /// <summary>
        /// Ajoute un message d'erreur attaché a un Source d'un Binding de ce UserControl
        /// </summary>
        /// <param name="sender">Source du Binding</param>
        /// <param name="e">Parametres de l'erreur constatée</param>
        /// <param name="view">View du UserControl</param>
        void IDispatchContentError.AddError(object sender, ValidationErrorEventArgs e, IViewBaseInternal view)
        {
            this.ManageError(e);
        }

        /// <summary>
        /// Supprime un message d'erreur attaché a un Source d'un Binding de ce UserControl
        /// </summary>
        /// <param name="sender">Source du Binding</param>
        /// <param name="e">Parametres de l'erreur constatée</param>
        /// <param name="view">View du UserControl</param>
        void IDispatchContentError.RemoveError(object sender, ValidationErrorEventArgs e, IViewBaseInternal view)
        {
            ManageError(e);
        }

        /// <summary>
        /// Annule la mise a jour des Target si elle contient des erreurs (hors HardValidation)
        /// </summary>
        /// <param name="propertyName">Nom du Binding (ex : Text) [! ne pas indiquer le TargetNullValue !]</param>
        void IDispatchContentError.CancelUpdateTarget(string propertyName)
        {
            // The lookup uses the key as given. Because entries are keyed by source path, a target
            // property name only matches when it equals a registered path.
            if (bindingsOnPropertyInfoList[propertyName] is BindingsOnPropertyInfo bindingsOnPropertyInfo)
            {
                bindingsOnPropertyInfo._error = string.Empty;

                foreach (var bindingExpression in bindingsOnPropertyInfo.bindingList)
                {
                    var bindingExpressionView = BindingHelper.FindBindingExpressionView(bindingExpression);

                    // Bindings that still wait for an update are marked again before the cancel,
                    // so the pending value is not lost when the target update is dropped.
                    if (bindingExpressionView != null && BindingHelper.NeedUpdate(bindingExpression))
                    {
                        BindingHelper.SetNeedUpdateTrue(bindingExpressionView);
                    }
                    BindingHelper.CancelUpdateTarget(new BindingExpression[] { bindingExpressionView });
                }
            }
        }

        /// <summary>
        /// Traitement de l'ajout ou de la suppresion d'un message d'erreur lié
        /// a un Source d'un Binding de ce UserControl
        /// </summary>
        /// <param name="e">Parametres de l'erreur constatée</param>
        private void ManageError(ValidationErrorEventArgs e)
        {
            // The binding in error is assumed to be a BindingExpression. Any other kind gives null
            // here and fails on the next line.
            var item = e.Error.BindingInError as System.Windows.Data.BindingExpression;

            // The key is the target property name, for example "Text". It only finds an entry if a
            // link was created with that same string as its path.
            string propertyName = item.TargetProperty.ToString();

            if (bindingsOnPropertyInfoList[propertyName] is BindingsOnPropertyInfo bindingsOnPropertyInfo)
            {
                if (item.ValidationError != null)
                {
                    // Only the message of the binding that raised the error is stored, and it then
                    // serves every field that shares the key.
                    bindingsOnPropertyInfo._error = BindingHelper.GetErrorMessage(item);
                }
                else
                {
                    bindingsOnPropertyInfo._error = string.Empty;
                }

                // Added and Removed both spread to every binding in the list, so all fields on one
                // path always show the same valid or invalid state.
                foreach (var bindingExpression in bindingsOnPropertyInfo.bindingList)
                {
                    if (bindingExpression != null)
                    {
                        if (e.Action == ValidationErrorEventAction.Added)
                        {
                            // A separate ValidationError is built for each binding because an
                            // error object is tied to one binding expression. Reusing e.Error
                            // would mark only the original field.
                            ValidationError validationError = new(e.Error.RuleInError, bindingExpression, e.Error.ErrorContent, e.Error.Exception);
                            Validation.MarkInvalid(bindingExpression, validationError);
                        }
                        else
                        {
                            Validation.ClearInvalid(bindingExpression);
                        }
                    }
                }
            }
        }
        #endregion

        #region public function

        #region CreateDataLink

        /// <summary>
        /// Crée un Binding entre une Source et une Target (application des Dependency properties uniquement)
        /// </summary>
        /// <param name="target">La Target du lien</param>
        /// <param name="property">La Dependency Property de la Target</param>
        /// <param name="sourcePath">Path vers la Source</param>
        /// <param name="booleanTrueValue">Valeur qui sera assimilée a une Valeurtrue si les type de la Source
        /// et le type de la Target diffèrent</param>
        public void CreateDataLink(DependencyObject target, DependencyProperty property, string sourcePath, object booleanTrueValue)
        {
            CreateDataLink(target, property, sourcePath, null, null, booleanTrueValue);
        }

        /// <summary>
        /// Crée un Binding entre une Source et une Target (application des Dependency properties uniquement)
        /// </summary>
        /// <param name="target">La Target du lien</param>
        /// <param name="property">La Dependency Property de la Target</param>
        /// <param name="sourcePath">Path vers la Source</param>
        /// <param name="converter">Utilisation d'un convertisseur de valeurs lors du Binding</param>
        /// <param name="converterParameter">parametres du convertisseur utilisé</param>
        /// <param name="booleanTrueValue">Valeurs qui seront assimilées a une Valeurtrue si les type de la Source 
        /// et le type de la Target est différent</param>
        public void CreateDataLink(DependencyObject target, DependencyProperty property, string sourcePath, IValueConverter converter, object converterParameter, object booleanTrueValue)
        {
            // Setting this flag makes the control take part in the DataContext refresh in
            // OnDataContextChanged.
            isBindableUserControl = true;
            // The first link for a path creates its entry. Later links on the same path join the
            // same list, so duplicates share one error state.
            if (!(bindingsOnPropertyInfoList[sourcePath] is BindingsOnPropertyInfo bindingsOnPropertyInfo))
            {
                bindingsOnPropertyInfo = new BindingsOnPropertyInfo();
                bindingsOnPropertyInfoList[sourcePath] = bindingsOnPropertyInfo;
            }


            var newDataBinding = new DataLink(sourcePath);

            if (converter != null)
            {
                newDataBinding.Converter = converter;

                if (converterParameter != null)
                {
                    newDataBinding.ConverterParameter = converterParameter;
                }
            }

            newDataBinding.BooleanTrueValue = booleanTrueValue;

            // The cast gives null if SetBinding returns something other than a BindingExpression.
            // Such a null entry is skipped in ManageError.
            var bindingExpression = (DataLinkOperations.SetBinding(target, property, newDataBinding) as System.Windows.Data.BindingExpression);
            bindingsOnPropertyInfo.bindingList.Add(bindingExpression);
            // A new link clears any stored error for the path, even one set by a field that was
            // linked earlier.
            bindingsOnPropertyInfo._error = string.Empty;
        }

        public void CreateDataLink(DependencyObject target, DependencyProperty property, string sourcePath)
        {
            CreateDataLink(target, property, sourcePath, null);
        }
        #endregion

        /// <summary>
        /// Obtient un message d'erreur indiquant la cause de l'échec du processus
        /// </summary>
        public string Error
        {
            // Errors are reported only per property through the indexer. The object-level error is
            // always empty.
            get { return string.Empty; }
        }
        /// <summary>
        /// Obtient le premier message d'erreur pour la propriété spécifiée
        /// </summary>
        [Browsable(false)]
        public string this[string columnName]
        {
            get
            {
                // An unknown column name gives an empty string, not null, which IDataErrorInfo
                // treats as no error.
                var bindingsOnPropertyInfo = (bindingsOnPropertyInfoList[columnName] as BindingsOnPropertyInfo);
                if (bindingsOnPropertyInfo != null)
                {
                    return bindingsOnPropertyInfo._error;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gestion des erreurs dans la propriété bindingList
        /// </summary>
        private class BindingsOnPropertyInfo
        {
            internal List<BindingExpression> bindingList = new();
            internal string _error;
        }
        #endregion
    }
}
