#if !GENERATED
#pragma warning disable IDE1006
#endif
namespace Lanlavik.Windows.Data.Internal
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Data.Internal;
    using Lanlavik.Reflection;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;
    using System;
    using System.Collections;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Interop;
    using System.Windows.Threading;

    /// <summary>
    /// Base class for an entity view.
    /// </summary>
    /// <typeparam name="TEntity">The type of the view entity.</typeparam>
    public abstract class ViewBase<TEntity> : EditableAdapterBase<TEntity>, IViewBaseInternal, IViewBase<TEntity>,
        IBusinessResultContext, IBeginEditController, IPreviewEditForAddingObject, IRaisePropertyChangedObject,
        IDataErrorInfo, IIsAliveProvider, IValidatableObject
        where TEntity : class
    {
        #region Protected classes

        public class ViewCommandProperty<TEntityView> : ViewCommandProperty<TEntity, TEntityView>
            where TEntityView : ViewBase<TEntity>
        {
            public ViewCommandProperty(
                string commandName,
                EventHandler<ViewCommandExecutedEventArgs<TEntityView>> executeMethod,
                params IExtendedInputGesture[] inputGestures) : base(commandName, executeMethod, inputGestures)
            { }

            public ViewCommandProperty(
                string commandName,
                EventHandler<ViewCommandExecutedEventArgs<TEntityView>> executeMethod,
                EventHandler<ViewCommandCanExecuteEventArgs<TEntityView>> canExecuteMethod,
                params IExtendedInputGesture[] inputGestures) : base(commandName, executeMethod, canExecuteMethod, inputGestures)
            { }

            public ViewCommandProperty(
                string commandName,
                EventHandler<ViewCommandExecutedEventArgs<TEntityView>> executeMethod,
                EventHandler<ViewCommandCanExecuteEventArgs<TEntityView>> canExecuteMethod,
                CanExecuteTrigger canExecuteTrigger,
                params IExtendedInputGesture[] inputGestures)
                : base(commandName, executeMethod, canExecuteMethod, canExecuteTrigger, inputGestures)
            { }

            /// <summary>
            /// A command with no name, registered nowhere.
            /// </summary>
            public ViewCommandProperty(bool needsTransaction, InstanceFilter[] instanceFilters = null)
                : base(needsTransaction, instanceFilters)
            { }
        }

        /// <summary>
        /// Defines an entity's input property for a view.
        /// </summary>
        /// <typeparam name="TEntityView">The type of the view entity.</typeparam>
        /// <typeparam name="TPropertyValue">The type of the value of the property described by the current instance.</typeparam>
        [Serializable]
        public class ViewValueProperty<TEntityView, TPropertyValue> : ViewValueProperty<TEntity, TEntityView, TPropertyValue>
            where TEntityView : ViewBase<TEntity>
        {
            /// <summary>
            /// Creates an instance of an entity's input property for an entity view by specifying the property name.
            /// </summary>
            /// <param name="name">The name of the property that is to be described.</param>
            public ViewValueProperty(string name) : base(name)
            { }

            /// <summary>
            /// Creates an instance of an entity's input property for an entity view by specifying the property name and options.
            /// </summary>
            /// <param name="name">The name of the property that is to be described.</param>
            /// <param name="viewPropertyOptions">The options of the property in the view.</param>
            public ViewValueProperty(string name, ViewPropertyOptions viewPropertyOptions) : base(name, viewPropertyOptions)
            {
            }

            /// <summary>
            /// Creates an instance of an entity's input property for an entity view by specifying the property name and the default value of the property.
            /// </summary>
            /// <param name="name">The name of the property that is to be described.</param>
            /// <param name="defaultValue">The default value of this property.</param>
            public ViewValueProperty(string name, TPropertyValue defaultValue) : base(name, defaultValue)
            {
            }

            /// <summary>
            /// Creates an instance of an entity's input property for an entity view by specifying the property name, the default value of the property, and its options.
            /// </summary>
            /// <param name="name">The name of the property that is to be described.</param>
            /// <param name="defaultValue">The default value of this property.</param>
            /// <param name="viewPropertyOptions">The options of the property in the view.</param>
            public ViewValueProperty(string name, TPropertyValue defaultValue, ViewPropertyOptions viewPropertyOptions) : base(name, defaultValue, viewPropertyOptions)
            {
            }

            /// <summary>
            /// Creates a property with no name, registered nowhere.
            /// </summary>
            public ViewValueProperty()
            {
            }

            /// <summary>
            /// Creates a property with no name and the given default value.
            /// </summary>
            /// <param name="defaultValue">The default value of this property.</param>
            public ViewValueProperty(TPropertyValue defaultValue) : base(defaultValue)
            {
            }

            /// <summary>
            /// Creates a property with no name whose value is computed by the executor, again when a monitored property changes.
            /// </summary>
            /// <param name="executor">Computes the value from the view.</param>
            /// <param name="monitoredProperties">The properties whose change calls the executor again.</param>
            public ViewValueProperty(Action<DependencyPropertiesContext<TPropertyValue>> executor, PropertyDescriptionProviderSlim[] monitoredProperties = null) : base(executor, monitoredProperties)
            {
            }
        }

        /// <summary>
        /// Defines an entity's value property.
        /// </summary>
        /// <typeparam name="TEntityView">The type of the view entity.</typeparam>
        /// <typeparam name="TPropertyValue">The type of the current instance value.</typeparam>
        [Serializable]
        public class EntityValueProperty<TEntityView, TPropertyValue> : EntityValueProperty<TEntity, TEntityView, TPropertyValue>
             where TEntityView : ViewBase<TEntity>
        {
            /// <summary>
            /// Creates an instance of an entity's value property for an entity view by specifying the property name.
            /// </summary>
            public EntityValueProperty(string name) : base(name)
            {
            }
        }

        /// <summary>
        /// Defines the reference-type property of an entity view.
        /// </summary>
        /// <typeparam name="TEntityView">The type of the view entity.</typeparam>
        /// <typeparam name="TPropertyValue">The type of the current instance value.</typeparam>
        /// <typeparam name="TPropertyValueView">The type of the view which the current instance value is supported.</typeparam>
        [Serializable]
        public class EntityReferenceProperty<TEntityView, TPropertyValue, TPropertyValueView> :
                                                        EntityReferenceProperty<TEntity, TEntityView, TPropertyValue, TPropertyValueView>
            where TEntityView : ViewBase<TEntity>
            where TPropertyValue : class
            where TPropertyValueView : IViewBase<TPropertyValue>
        {
            /// <summary>
            /// Creates an instance of an entity reference property by specifying the property name.
            /// </summary>
            public EntityReferenceProperty(string name) : base(name)
            {
            }
        }

        /// <summary>
        /// Defines a property of entity view for a complex-type list.
        /// </summary>
        /// <typeparam name="TEntityView">The type of the view entity.</typeparam>
        /// <typeparam name="TPropertyListEntity">The type of the values of the property described by the current instance.</typeparam>
        /// <typeparam name="TPropertyListEntityView">The type of the view entity of the item in the list of values of the property described by the current instance.</typeparam>
        [Serializable]
        public class EntityListProperty<TEntityView, TPropertyListEntity, TPropertyListEntityView> :
            EntityListProperty<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView>
            where TEntityView : ViewBase<TEntity>
            where TPropertyListEntity : class
            where TPropertyListEntityView : ViewBase<TPropertyListEntity>
        {
            /// <summary>
            /// Creates an instance of an entity property for the complex-type list by specifying the property name.
            /// </summary>
            public EntityListProperty(string name)
                : base(name)
            { }
        }

        /// <summary>
        /// Defines a property of entity view for a primitive-type list.
        /// </summary>
        /// <typeparam name="TEntityView">The type of the view entity.</typeparam>
        /// <typeparam name="TPrimitive">The type of the value of the property described by the current instance.</typeparam>
        public class EntityListPrimitiveProperty<TEntityView, TPrimitive> :
            EntityListPrimitiveProperty<TEntity, TEntityView, TPrimitive>
            where TEntityView : ViewBase<TEntity>
        {
            /// <summary>
            /// Creates an instance of an entity property for the primitive-type list by specifying the property name.
            /// </summary>
            public EntityListPrimitiveProperty(string name)
                : base(name)
            { }
        }

        /// <summary>
        /// Defines a property of entity view for an instance list.
        /// </summary>
        /// <typeparam name="TEntityView">The type of the view entity.</typeparam>
        public class EntityInstanceProperty<TEntityView> :
            EntityInstanceProperty<TEntity, TEntityView>
            where TEntityView : ViewBase<TEntity>
        {
            /// <summary>
            /// Creates an instance of an entity instance property.
            /// </summary>
            public EntityInstanceProperty()
            { }
        }

        #endregion Protected classes

        /// <summary>
        /// Filter of the instances that belong to the current business case.
        /// </summary>
        protected static readonly InstanceFilter AffaireInstanceFilter = new InstanceFilter("Affaire");

        /// <summary>
        /// Designates the view's pending-changes state among the properties a computed value monitors.
        /// </summary>
        public static readonly PropertyDescriptionProviderSlim HasChangesProperty = new PropertyDescriptionProviderSlim("HasChanges");

        #region ThisProperty

        private Lanlavik.Windows.Data.PropertyDescription.IEntityInstanceProperty ThisProperty
        {
            get
            {
                if (!_thisPropertyInitialized)
                {
                    InputPropertyDescriptor inputProperty;
                    InputPropertyDescriptor.TryGetPropertyDescriptor(this, "this", out inputProperty);
                    this._thisProperty = inputProperty as IEntityInstanceProperty;
                    _thisPropertyInitialized = true;
                }
                return this._thisProperty;
            }
        }

        private IEntityInstanceProperty _thisProperty;
        private bool _thisPropertyInitialized;

        #endregion ThisProperty

        #region EditableAdapterBase overrides

        protected sealed override void AfterEntityTypeInitialized()
        {
            base.AfterEntityTypeInitialized();
        }

        internal override Lanlavik.Data.MetaData.TypeMetaDataRepositoryComplementary GetMetaDataComplementary()
        {
            return new Lanlavik.Windows.Data.MetaData.WindowsTypeMetaDataRepositoryComplementary();
        }

        /// <summary>
        /// Executes an action for persisting the value of a view property to its entity property(ies).
        /// </summary>
        /// <param name="propertyInfo">The property which the value is to be persisted.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected sealed override void RefreshProperty(PropertyInfo propertyInfo)
        {
            if (typeof(IDescriptorCommand).IsAssignableFrom(propertyInfo.PropertyType))
            {
                IDescriptorCommand descriptorCommand = (IDescriptorCommand)propertyInfo.GetValue(this, null);

                if (descriptorCommand.CanRefreshable)
                {
                    descriptorCommand.Refresh();
                }
            }
            else
                base.RefreshProperty(propertyInfo);
        }

        /// <summary>
        /// Starts the editing session of the adapter and raises <see cref="E:Lanlavik.Data.IEditableAdapterBase.IsEditingChanged"/>.
        /// </summary>
        /// <remarks>
        /// Calling this method has no effect if <see cref="P:Lanlavik.Data.IEditableObject.IsEditing"/> is already <c>true</c>.
        /// </remarks>
        public sealed override void BeginEdit()
        {
            if (!base.InBeginEdit && (!IsEditing || !base.IsRecordable))
            {
                if (_acceptBeginEdit == 0)
                {
                    this._currentBusinessResult = null;
                    IEntityInstanceProperty thisProperty = this.ThisProperty;
                    // cas des vues aggregees par exemple
                    if (thisProperty != null && _acceptRoutedEventPreviewEdit == 0)
                    {
                        if (!thisProperty.OnPreviewEdit(this))
                        {
                            // envoyer une exception si on fait la demande explicite d'editer.
                            throw new IWWarningException(string.Empty);
                        }
                    }
                    base.BeginEdit();
                    if (thisProperty != null && _acceptRoutedEventPreviewEdit == 0)
                    {
                        thisProperty.OnEdit(this);
                    }
                }
            }
        }

        internal override bool CanEndEdit
        {
            get
            {
                return _acceptEndEdit == 0 && base.CanEndEdit;
            }
        }

        internal void DisableEndEdit()
        {
            _acceptEndEdit += 1;
        }

        internal void EnableEndEdit()
        {
            _acceptEndEdit -= 1;
        }

        void IViewBaseInternal.DisableEndEdit()
        {
            DisableEndEdit();
        }

        void IViewBaseInternal.EnableEndEdit()
        {
            EnableEndEdit();
        }

        protected override void EndEditInternal()
        {
            base.EndEditInternal();

            #region Write Changed View Properties

            if (_changedViewProperties != null)
            {
                // Ecriture des proprietes de vue
                foreach (KeyValuePair<string, object> item in _changedViewProperties)
                {
                    WriteValidatedValue(item.Key, item.Value);
                }
                _changedViewProperties.Clear();
            }

            #endregion Write Changed View Properties

            #region Launch Warning on EndEdit

            IValidatableObject validatable = this;

            if (!string.IsNullOrEmpty(validatable.EndEditWarningMessage))
            {
                DialogBox.WarningDispatched(validatable.EndEditWarningMessage);
            }
            #endregion Launch Warning on EndEdit
        }

        /// <summary>
        /// Message shown at the end of the edition: the messages of the view's warning violations,
        /// one per line; null when there is none.
        /// </summary>
        string IValidatableObject.EndEditWarningMessage
        {
            get
            {
                if (Violations == null)
                {
                    return null;
                }
                System.Text.StringBuilder message = new System.Text.StringBuilder();
                foreach (BusinessViolation violation in Violations)
                {
                    if (violation.Level == BusinessViolationLevel.Warning)
                    {
                        Lanlavik.StringHelper.AppendMessage(message, violation.Message);
                    }
                }
                return message.Length == 0 ? null : message.ToString();
            }
        }

        #endregion EditableAdapterBase overrides

        #region BeforeValidate/AfterValidate

        private static BindingExpression[] BindingExpressions
        {
            get { return BindingHelper.GetBindingExpressionsOfFocusComponent(); }
        }

        #endregion BeforeValidate/AfterValidate

        #region SetDefaultValues

        internal sealed override void SetDefaultValues(object entity, out Boolean viewIsRecordable)
        {
            viewIsRecordable = false;

            if (this.ThisProperty != null)
            {
                if (_inSetDefaultValues)
                {
                    throw new System.MethodAccessException("SetDefaultValues Exception : You mustn't use e.EntityView property in this Event => use NewEntity please !");
                }

                _inSetDefaultValues = true;

                try
                {
                    this.ThisProperty.SetDefaultValues(this, entity, out viewIsRecordable);

                    Boolean currentViewIsRecordable;
                    base.SetDefaultValues(entity, out currentViewIsRecordable);

                    viewIsRecordable |= currentViewIsRecordable;
                }
                finally
                {
                    _inSetDefaultValues = false;
                }
            }
        }

        #endregion SetDefaultValues

        #region Initialize

        protected override void LaunchInitialisation()
        {
            if (this.ThisProperty != null)
            {
                if (IsInitializionLaunched)
                {
                    throw new NotSupportedException("The initialization has already been launched.");
                }

                base.LaunchInitialisation();
                Initialize();
            }
            else
            {
                IsInitialized = true;
            }
        }

        /// <summary>
        /// Gets the trigger for <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty{TEntity, TEntityView}.Initialized"/>.
        /// </summary>
        internal EntityInstancePropertyInitializedTrigger TriggerForInitializedEvent
        {
            get
            {
                if (_inSetValues)
                {
                    return EntityInstancePropertyInitializedTrigger.SetValues;
                }
                else if (IsCancelingEdit)
                {
                    return EntityInstancePropertyInitializedTrigger.Cancel;
                }
                else if (!IsInitialized)
                {
                    return EntityInstancePropertyInitializedTrigger.Load;
                }
                return EntityInstancePropertyInitializedTrigger.Undefined;
            }
        }

        [Lanlavik.Data.MetaData.NotifyPropertyChangedOptions(false, true)]
        public bool IsInitialized
        {
            get { return _isInitialized; }
            private set
            {
                if (_isInitialized != value)
                {
                    _isInitialized = value;

                    // clean LaunchInitialisation in State State
                    if (!value && !IsDeletedInternal)
                    {
                        IsInitializionLaunched = false;
                    }
                    RaisePropertyChanged("IsInitialized");
                }
            }
        }

        /// <summary>
        /// Ne peut etre appelle que si l'objet n'est pas Deleted !
        /// </summary>
        private void Initialize()
        {
            if (IsDeleted || IsAdding && this.Owner == null)
            {
                throw new NotSupportedException("A Deleted object or Adding object without a parent should not trigger Initialized");
            }

            if (this.TriggerForInitializedEvent == EntityInstancePropertyInitializedTrigger.Undefined)
            {
                throw new NotSupportedException("TriggerForInitializedEvent cannot be undefined");
            }

            this.ThisProperty.OnInitialized(this);
            this.IsInitialized = true;
        }

        #endregion Initialize

        #region Validation

        protected sealed override Boolean EnableValidation(ref Boolean isValidated)
        {
            if (!BindingHelper.UpdateSourceFromFocusedElement(this))
            {
                isValidated = false;
                return false;
            }
            return base.EnableValidation(ref isValidated);
        }

        private Boolean IsInAggregateBusinessResultMode()
        {
            if (_aggregateBRCounting > 0)
            {
                return true;
            }

            if (Owner != null)
            {
                IViewBaseInternal viewParent = Owner as IViewBaseInternal;
                if (viewParent == null)
                {
                    viewParent = ((OwnedEditableObjectBase)Owner).Owner as IViewBaseInternal;
                }

                if (viewParent != null)
                {
                    return viewParent.IsInAggregateBusinessResultMode();
                }
            }
            return false;
        }

        void IViewBaseInternal.BeginAggregateBusinessResult()
        {
            BeginAggregateBusinessResult();
        }

        BusinessViolationCollection IViewBaseInternal.OldCurrentPropertyViolation
        {
            get { return _oldCurrentPropertyViolation; }
            set { _oldCurrentPropertyViolation = value; }
        }

        void IViewBaseInternal.EndAggregateBusinessResult()
        {
            EndAggregateBusinessResult();
        }

        /// <summary>
        /// Encadre la validation de la vue pour aggreger les messages d'erreur.
        /// </summary>
        public void BeginAggregateBusinessResult()
        {
            BeginAggregateBusinessResult(AggregateBusinessResultMode.NotIncludeEndCall);
        }

        /// <summary>
        /// Encadre la validation de la vue pour aggreger les messages d'erreur.
        /// </summary>
        public void BeginAggregateBusinessResult(AggregateBusinessResultMode mode)
        {
            if (!IsInAggregateBusinessResultMode())
            {
                // on ne veut pas nettoyer la validation s'il on se trouve dans une session de validation
                ClearBusinessResult();
            }

            _aggregateBRCounting++;
            ValidationManager.BeginApplyViolations();

            // On ne peut faire l'aggregation uniquement dans le cas d'un IsAsynchroneEndCall,
            // car l'aggregation n'est rellement interessant que pour une methode BeforeDelete qui peut lance plusieurs CheckBusinessResult. 
            // Or ces appels CheckBusinessResult sont surement lances par une methode locale et donc ont peut utiliser le IsAsynchroneEndCall sans pb.
            if (mode == AggregateBusinessResultMode.IncludeAsynchroneEndCall)
            {
                ((ApplicationBase)ApplicationBase.Current).Dispatcher.BeginInvoke(
                (Action<IViewBaseInternal>)delegate(IViewBaseInternal vb)
                {
                    vb.EndAggregateBusinessResult();
                }, DispatcherPriority.ApplicationIdle, this);
            }
        }

        public void EndAggregateBusinessResult()
        {
            ValidationManager.EndApplyViolations();

            _aggregateBRCounting--;

            if (!IsInAggregateBusinessResultMode())
            {
                DisplayViolationNotManagedVisually();
            }
        }

        /// <summary>
        /// Encadre la validation de la vue pour aggreger les messages d'erreur.
        /// </summary>
        protected override void BeforeValidate()
        {
            BeginAggregateBusinessResult();
        }

        /// <summary>
        /// Doit etre surcharge si on ne veut pas suivre le comportement du AggregateApplyViolation
        /// </summary>
        protected override void AfterValidate()
        {
            EndAggregateBusinessResult();
        }

        /// <summary>
        /// Valide les proprietes d'une vue qui possede des regles de validation specifiee par surcharge de <see cref="Lanlavik.Data.EditableObjectBase.ValidatePropertiesInternal(string)"/>.
        /// </summary>
        /// <returns>true si la validation a reussi, sinon false.</returns>
        /// <remarks>La notification <see cref="E:Lanlavik.Data.IValidatableObject.ValidatingErrorsChanged"/> est déclenchée si la valeur de la propriété Error a changé.</remarks>
        /// <remarks>La notification <see cref="E:Lanlavik.Data.IValidatableObject.ValidatingWarningsChanged"/> est déclenchée si la valeur de la propriété Warning a changé.</remarks>
        protected override bool ValidateInternal(CultureInfo cultureInfo)
        {
            _isInValidate = true;
            Boolean isValidate;
            try
            {
                // on va chercher les violations au niveau de l'ui
                isValidate = BindingHelper.UpdateSourceFromFocusedElement(this);

                // on va chercher les violations au niveau des BR (internal)
                if (isValidate)
                {
                    if (Violations != null)
                    {
                        int i = 0;
                        while (isValidate && i < Violations.Count)
                        {
                            // si une BR contient une erreur bloquante 
                            isValidate = Violations[i].Level == BusinessViolationLevel.Warning;
                            i++;
                        }
                    }
                }

                // on va chercher les violations au niveau des BR (property)
                if (isValidate && PropertiesViolations != null)
                {
                    foreach (KeyValuePair<BusinessViolationCollection, bool> propertyViolations in PropertiesViolations)
                    {
                        if (isValidate)
                        {
                            int i = 0;
                            while (isValidate && i < propertyViolations.Key.Count)
                            {
                                BusinessViolation violation = propertyViolations.Key[i];
                                if (!(violation is TechnicalViolation))
                                {
                                    isValidate = violation.Level == BusinessViolationLevel.Warning;
                                }
                                i++;
                            }
                        }
                    }
                }

                Boolean isBusinessValid = base.ValidateInternal(cultureInfo);
                // si une erreur bloquante a ete detectee par ui ou bl on renvoie false 
                isValidate &= isBusinessValid;

                if (ThisProperty != null)
                {
                    ValidationViewResult validationViewResult = ThisProperty.OnValidating(this, !isBusinessValid, cultureInfo);

                    if (validationViewResult.BusinessResult.HasViolations(BusinessViolationLevel.Error))
                    {
                        isValidate = false;
                    }

                    ThrowBusinessResultInternal(validationViewResult.BusinessResult);

                    if (isValidate)
                    {
                        ThisProperty.OnValidated(this);
                    }
                }
            }
            finally
            {
                _isInValidate = false;
            }
            return isValidate;
        }

        #endregion Validation

        #region CancelEdit

        protected override void CancelEditInternal()
        {
            base.CancelEditInternal();

            if (!IsCancelingFromEndEdit)
            {
                BindingExpression[] bindingExpressions = ViewBase<TEntity>.BindingExpressions;

                // on recupere le BB
                if (bindingExpressions != null && bindingExpressions.Length > 0)
                {
                    DependencyObject focusedElement = BindingHelper.GetFocusComponent();
                    IUpdatableBindingBehavior updatableBindingBehavior = Lanlavik.Windows.BindingBehavior.GetBindingBehavior(focusedElement);
                    if (updatableBindingBehavior != null)
                    {
                        updatableBindingBehavior.CancelOnBindingExpression(bindingExpressions, (IInputElement)focusedElement);
                    }
                }
            }

            CleanChangedViewProperties();

            // si on fait un cancelEdit dans la vue ou directement dans l'entite on doit effacer BR
            _currentBusinessResult = null;
        }

        void IViewBaseInternal.ClearCancelEdit()
        {
            ClearCancelEditInternal();
        }

        protected override void ClearCancelEditInternal()
        {
            if (!IsCancelingFromEndEdit)
            {
                IsInitialized = false;
                ClearBusinessResultInternal(false);
            }

            base.ClearCancelEditInternal();
        }

        private void CleanChangedViewProperties()
        {
            if (_changedViewProperties != null)
            {
                List<String> removePropertyKeys = new List<string>();

                foreach (string propertyName in _changedViewProperties.Keys)
                {
                    InputPropertyDescriptor inputProperty;
                    InputPropertyDescriptor.TryGetPropertyDescriptor(this, propertyName, out inputProperty);
                    IViewValueProperty viewValueProperty = inputProperty as IViewValueProperty;
                    if (viewValueProperty == null || (viewValueProperty.ViewPropertyOptions & ViewPropertyOptions.NeedEdit) == ViewPropertyOptions.NeedEdit)
                    {
                        removePropertyKeys.Add(propertyName);
                    }
                }

                foreach (String propertyName in removePropertyKeys)
                {
                    _changedViewProperties.Remove(propertyName);
                }
                removePropertyKeys.Clear();
            }
        }

        internal sealed override void AllRaisesForPropertiesChangedAndDependOnRealizedForRootProperty()
        {
            // cache raises if not yet raised and wait for the end of EndEdit to propagate these raises on children
            _shouldRaiseRaisedPropertiesChangedEvent = true;
        }

        #endregion CancelEdit

        #region Public Methods

        public Visibility BoolToVisibility(Boolean value)
        {
            return value ? Visibility.Visible : Visibility.Collapsed;
        }

        protected override object GetOwnedEditableObjectBaseInternal(string propertyName)
        {
            InputPropertyDescriptor inputPropertyDescriptor;
            InputPropertyDescriptor.TryGetPropertyDescriptor(this, propertyName, out inputPropertyDescriptor);

            IInputPropertyDescriptorValueInternal inputProperty = inputPropertyDescriptor as IInputPropertyDescriptorValueInternal;
            if (inputProperty != null)
            {
                object propertyValue = inputProperty.GetValue(this);
                OwnedEditableObjectBase item = propertyValue as OwnedEditableObjectBase;
                if (item == null)
                {
                    IListPrimitiveViewAdapterInternal listPrimitive = propertyValue as IListPrimitiveViewAdapterInternal;
                    if (listPrimitive != null)
                    {
                        item = listPrimitive.PrimitiveViews;
                    }
                }

                if (item != null)
                {
                    return item;
                }
            }

            object result = base.GetOwnedEditableObjectBaseInternal(propertyName);
            if (result != null)
            {
                OwnedEditableObjectBase result1 = result as OwnedEditableObjectBase;
                if (result1 == null)
                {
                    IListPrimitiveViewAdapterInternal listPrimitive = result as IListPrimitiveViewAdapterInternal;
                    if (listPrimitive != null)
                    {
                        result1 = listPrimitive.PrimitiveViews;
                    }
                }

                if (result1 != null)
                {
                    return result1;
                }
            }
            return null;
        }

        /// <summary>
        /// Recupere la valeur d'une propriete de la vue ou d'un de ses descendants.
        /// </summary>
        /// <typeparam name="TValue">Le type de la valeur de la propriete a recuperer.</typeparam>
        /// <param name="property">La description de la propriete a recuperer.</param>
        /// <returns>La valeur de la propriete dans la vue.</returns>
        protected TValue GetValue<TValue>(IInputPropertyDescriptor<TValue> property)
        {
            return property.GetValue(this);
        }

        /// <summary>
        /// Modifie la valeur d'une propriete de la vue ou d'un de ses descendants par celle specifiee.
        /// </summary>
        /// <typeparam name="TValue">Le type de la valeur de la propriete a modifier.</typeparam>
        /// <param name="property">La description de la propriete a modifier.</param>
        /// <param name="value">Le nouvelle valeur de la propriete.</param>
        protected void SetValue<TValue>(IInputPropertyDescriptor<TValue> property, TValue value)
        {
            property.SetValue(this, value);
        }

        public void SetValueWithoutEdit<TEntityView, TPropertyValue>(EntityValueProperty<TEntity, TEntityView, TPropertyValue> property, TPropertyValue value)
            where TEntityView : ViewBase<TEntity>
        {
            WritePropertyEntity(property.Name, value);
        }

        public void SetValueWithoutEdit<TEntityView, TPropertyValue, TPropertyValueView>
                (ReferencePropertyDescriptor<TEntity, TEntityView, TPropertyValue, TPropertyValueView> property,
                 TPropertyValue value)
            where TEntityView : ViewBase<TEntity>
            where TPropertyValue : class
            where TPropertyValueView : ViewBase<TPropertyValue>
        {
            WritePropertyEntity(property.Name, value);
        }

        public void SetValueWithoutEdit<TEntityView, TPropertyListEntity, TPropertyListEntityView, TListEntityView>(
            ListPropertyDescriptor<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, TListEntityView> property,
            IList<TPropertyListEntity> value)
            where TEntityView : ViewBase<TEntity>
            where TPropertyListEntityView : OwnedEditableObjectBase
        {
            WritePropertyEntity(property.Name, value);
        }

        #endregion Public Methods

        #region Copie Des Valeurs De L'Entite Vers Sa Vue

        internal override bool SetValuesInternal(object entity, bool isDeepCopy)
        {
            // Il faut initialiser la serie d'evenements Initialized si la vue est deja initialisee
            // car les copies "internes" invalident la propriete IsInitialized.
            // ex : Copie invalidee apres un setValue d'un item a la  zone ou on a du FK
            _inSetValues = true;
            try
            {
                Boolean entityHasChanged = base.SetValuesInternal(entity, isDeepCopy);

                if (entityHasChanged)
                {
                    this.IsInitialized = false;
                    this.InitializeOwnedEditableObject(this);
                }

                return entityHasChanged;
            }
            finally
            {
                _inSetValues = false;
            }
        }

        #endregion Copie Des Valeurs De L'Entite Vers Sa Vue

        #region Empeche de modifier la vue

        [System.Diagnostics.Conditional("DEBUG")]
        private void CheckPropertyModified<TEntityView, TValue>(EntityValueProperty<TEntity, TEntityView, TValue> property)
            where TEntityView : ViewBase<TEntity>
        {
            if (IsPropertyChanged(property.Name))
            {
                throw new InvalidOperationException("The change in value is not allowed on view modified.");
            }
        }

        [Conditional("DEBUG")]
        internal void CheckPropertyModified<TEntityView, TPropertyValue>(ReadOnlyPropertyDescriptor<TEntity, TEntityView, TPropertyValue> property)
            where TEntityView : ViewBase<TEntity>
        {
            OwnedEditableObjectBase child = GetChildren(property.Name);
            if (child != null)
            {
                TPropertyValue propertyValue = this.GetValue<TPropertyValue>(property);
                if (propertyValue != null)
                {
                    Lanlavik.Data.IEditableObject propertyViewAsEditableObject = propertyValue as Lanlavik.Data.IEditableObject;
                    if (propertyViewAsEditableObject == null)
                    {
                        IListPrimitiveViewAdapterInternal lstPrimitiveView = propertyValue as IListPrimitiveViewAdapterInternal;
                        if (lstPrimitiveView != null)
                        {
                            propertyViewAsEditableObject = lstPrimitiveView.PrimitiveViews;
                        }
                    }

                    // ne peut modifier une vue en mode edition
                    if (propertyViewAsEditableObject.EditState != EditState.None)
                    {
                        throw new InvalidOperationException(
                            String.Format(CultureInfo.InvariantCulture,
                            "The change of the property '{0}.{1}' is not allowed on View in editing.",
                            propertyViewAsEditableObject.GetType(), property.Name));
                    }

                    IUpdatableObject propertyViewAsUpdateableObject = propertyViewAsEditableObject as IUpdatableObject;
                    if (propertyViewAsUpdateableObject != null)
                    {
                        // ne peut modifier une vue qui a ete modifie en consultation
                        if (propertyViewAsUpdateableObject.EditState != EditState.None
                            && propertyViewAsUpdateableObject.UpdatesPendingState != UpdatesPendingState.Committed)
                        {
                            throw new InvalidOperationException(
                                String.Format(CultureInfo.InvariantCulture,
                                "The change of the property '{0}.{1}' is not allowed on View modified.",
                                propertyViewAsEditableObject.GetType(), property.Name));
                        }
                    }
                    else
                    {
                        /*
                         * ne peut modifier une vue qui contient
                         * une autre vue en mode edition ou qui contient une autre vue
                         * pour laquelle a ete ajouté des objets
                         */
                        IListViewInternal propertyListViewInternal = propertyViewAsEditableObject as IListViewInternal;
                        if (propertyListViewInternal != null)
                        {
                            if (propertyListViewInternal.IsModified)
                            {
                                throw new InvalidOperationException(
                                    String.Format(CultureInfo.InvariantCulture,
                                    "The change of the property '{0}.{1}' is not allowed on ListView modified.",
                                    propertyViewAsEditableObject.GetType(), property.Name));
                            }
                        }
                        else
                        {
                            throw new NotSupportedException(propertyViewAsEditableObject.GetType().FullName);
                        }
                    }

                    BindableObjectBase propertyViewAsBindableObject = propertyViewAsEditableObject as BindableObjectBase; // peut etre null si entite locale
                    if (propertyViewAsBindableObject != null)
                    {
                        Boolean needCheckChangedView =
                            propertyViewAsBindableObject.IsThereAnyPropertyChangedNotificationsOnStandby();
                    }
                }
            }
        }

        #endregion Empeche de modifier la vue

        #region Ecritures

        #region Refresh

        /// <summary>
        /// Force l'ecriture de la valeur de la propriete dans l'entite et de l'evenement de changement de proprieteparmi les listeners de la vue.
        /// </summary>
        /// <typeparam name="TPropertyValue">Le type de la valeur de la propriete.</typeparam>
        /// <remarks>
        /// Cette methode ne doit pas etre appelee pendant l'edition de la vue.
        /// Dans le cas contraire, cela provoquera une exception.
        /// </remarks>
        /// <param name="property">La description de la propriete.</param>
        public void Refresh<TEntityView, TPropertyValue>(Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<TEntity, TEntityView, TPropertyValue> property)
             where TEntityView : ViewBase<TEntity>
        {
            if (IsEditing)
            {
                throw new InvalidOperationException("Refresh not allowed during edit");
            }

            RaisePropertyChanged(property.Name);
        }

        public void Refresh<TEntityView, TPropertyValue>(Lanlavik.Windows.Data.PropertyDescription.ReadOnlyPropertyDescriptor<TEntity, TEntityView, TPropertyValue> property
             )
            where TEntityView : ViewBase<TEntity>
        {
            OwnedEditableObjectBase child = TryGetView(property.Name);

            if (child != null)
            {
                child.Refresh();
            }

            RaisePropertyChanged(property.Name);
        }

        public new void Refresh()
        {
            base.Refresh();
        }

        #endregion Refresh

        #region BeforeRaisePropertyChanged

        /// <summary>
        /// Surcharge de IDataSource.BeforeRaisePropertyChanged
        /// </summary>
        protected override Boolean BeforeRaisePropertyChanged(string propertyName)
        {
            if (IsInitialized)
            {
                PropertyChangeInfo pci = PropertyChangeManager.GetPropertyChangeInfo(this, propertyName);
                if (pci != null)
                {
                    pci.PropertyDescriptor.OnChanged(this, pci);
                }
            }

            return base.BeforeRaisePropertyChanged(propertyName);
        }

        #endregion BeforeRaisePropertyChanged

        #region CheckBuildView

        /// <summary>
        /// Indique si une vue doit etre construite pour la propriete et met le resultat en cache.
        /// </summary>
        protected override Boolean IsBuildView(PropertyInfo propertyInfo, Object realItem)
        {
            Boolean valueReturn;
            if (!TryIsBuildViewInCache(propertyInfo, out valueReturn))
            {
                InputPropertyDescriptor inputProperty;
                InputPropertyDescriptor.TryGetPropertyDescriptor(this, propertyInfo.Name, out inputProperty);
                IValuePropertyDescriptor valuePropertyDescriptor = inputProperty as IValuePropertyDescriptor;

                if (valuePropertyDescriptor == null)
                {
                    valueReturn = base.IsBuildView(propertyInfo, realItem);
                }

                if (!(propertyInfo.PropertyType == typeof(Object) && realItem == null))
                {
                    ExtendedIsBuildViewInCache(propertyInfo, valueReturn);
                }
            }
            return valueReturn;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual Boolean TryIsBuildViewInCache(PropertyInfo propertyInfo, out Boolean isBuildView)
        {
            return _propertiesWithBuildView.TryGetValue(propertyInfo.Name, out isBuildView);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual void ExtendedIsBuildViewInCache(PropertyInfo propertyInfo, Boolean isBuildView)
        {
            _propertiesWithBuildView.Add(propertyInfo.Name, isBuildView);
        }

        #endregion CheckBuildView

        /// <summary>
        /// Ecriture en pendant un Set d'une vue qui ne passe pas par un WritePropertyEntity mais par la dataSource,
        /// La methode sera appeler apres un eventuel BeforPropertyChange.
        /// Le nom de la methode a ete choisi pour eviter une trop grande duplication avec <see cref="WriteUncommitted"/>
        /// On profite que le name de la methode soit tres arbitraire pour ecraser la valeur a chaque appel
        /// </summary>
        private void WriteChangingValue<TValue>(string propertyName, TValue value)
        {
            if (_changedViewProperties == null)
            {
                _changedViewProperties = new Dictionary<string, object>();
            }

            if (!_changedViewProperties.ContainsKey(propertyName))
            {
                _changedViewProperties.Add(propertyName, value);
            }
            else
            {
                _changedViewProperties[propertyName] = value;
            }
        }

        /// <summary>
        /// Ecrit la derniere valeur valider dans la vue pour eviter de reecevoir la notification PropertyChanged
        /// </summary>
        internal void WriteValidatedValue<TValue>(string propertyName, TValue value)
        {
            if (_validatedViewProperties == null)
            {
                _validatedViewProperties = new Dictionary<string, object>();
            }

            if (!_validatedViewProperties.ContainsKey(propertyName))
            {
                _validatedViewProperties.Add(propertyName, value);
            }
            else
            {
                _validatedViewProperties[propertyName] = value;
            }
        }

        #endregion Ecritures

        #region Lectures

        /// <summary>
        /// Lecture de la valeur directe de l'entite
        /// </summary>
        internal TValue ReadInEntity<TValue>(string propertyName)
        {
            return (TValue)ReadUncommitted(propertyName);
        }

        /// <summary>
        /// Lecture de la valeur si le chargement des datas n'est pas terminé on renvoi la valeur par ddefaut
        /// </summary>
        internal TValue ReadInView<TValue>(IInputPropertyDescriptor<TValue> property)
        {
            CheckLoadEntity();
            bool isFind = false;
            TValue value = default(TValue);

            // 1. lecture de la valeur dans le changingValue
            // permet de tenir en compte des modification faite sur la vue mais pas envoyee a l'entite (cf WriteValidatedValue <TValue>)
            if (_changedViewProperties != null)
            {
                object changingViewValue;
                if (_changedViewProperties.TryGetValue(property.Name, out changingViewValue))
                {
                    value = (TValue)changingViewValue;
                    isFind = true;
                }
            }

            // 2. lecture de la valeur dans le validatedValue
            // permet de tenir en compte de la valeur actuelle lors du changement de la valeur par le IPropertyChangeConvertion
            if (!isFind && _validatedViewProperties != null)
            {
                object changingViewValue;
                if (_validatedViewProperties.TryGetValue(property.Name, out changingViewValue))
                {
                    value = (TValue)changingViewValue;
                    isFind = true;
                }
            }

            // 3. lecture de la valeur par defaut
            // a possible getDefaultValueForOneView il l'appele une fois puis il repart dans changedValue
            if (!isFind)
            {
                IPropertyDefaultValueProvider<TValue> propertyDefaultValueProvider = property as IPropertyDefaultValueProvider<TValue>;
                if (propertyDefaultValueProvider != null)
                {
                    value = propertyDefaultValueProvider.GetDefaultValue(this);

                    if (propertyDefaultValueProvider.DefaultValueIsImmutableForOneView)
                    {
                        WriteValidatedValue(propertyDefaultValueProvider.Name, value);
                    }
                }
            }
            return value;
        }

        private void CheckLoadEntity()
        {
            // ne load pas l'entity si on est en mode set default values. c cad que lon creer localement une entity
            if (!_inSetDefaultValues && !_isInitialized)
            {
                // force loading
                TEntity entity = base.Entity;
            }
        }

        protected bool InSetDefaultValues
        {
            get { return _inSetDefaultValues; }
        }

        /// <summary>
        /// Ecrit la valeur dans la vue, si la vue n'est pas initialisee on ne lance pas BeforePropertyChange.
        /// </summary>
        internal void WriteInEntity<TValue>(IUpdatablePropertyDescriptorInternal<TValue> property, TValue value)
        {
            if (IsInitializionLaunched && !IsInitialized)
            {
                throw new IWWarningException(String.Format(CultureInfo.CurrentCulture, "The property '{0}.{1}' supported by the business entity should not be changed before the end of the initialization of the view.",
                    this.GetType().FullName, property.Name));
            }

            if (PropertyChangeManager.BeforePropertyChange(this, property, value))
            {
                try
                {
                    TValue oldValue = this.GetValue<TValue>(property);
                    WriteUncommitted(property.Name, value);

                    if (_shouldRaiseRaisedPropertiesChangedEvent)
                    {
                        _shouldRaiseRaisedPropertiesChangedEvent = false;

                        IEntityInstanceProperty thisProperty = this.ThisProperty;
                        if (thisProperty != null)
                        {
                            thisProperty.OnRaisePropertiesChanged(this);
                        }
                    }
                }
                finally
                {
                    _shouldRaiseRaisedPropertiesChangedEvent = false;
                    PropertyChangeManager.AfterPropertyChange(this, property);
                }
            }
        }

        /// <summary>
        /// Ecriture dans la vue elle me meme, si la vue n'est pas initialisee on ne lance pas BeforePropertyChange
        /// </summary>
        internal void WriteInView<TValue>(IUpdatablePropertyDescriptorInternal<TValue> property, TValue value)
        {
            CheckLoadEntity();

            // lance BeforePropertyChange si on n'est pas en mode initialisation
            if (PropertyChangeManager.BeforePropertyChange(this, property, value))
            {
                try
                {
                    // cas ou on dans le load, on utilise bien le writedUncommitted.
                    if (!IsInitialized)
                    {
                        WriteValidatedValue(property.Name, value);
                        if (_changedViewProperties != null)
                        {
                            // supprime une eventuelle valeur dans le changedValue pour eviter toute soucis de valeur intemperseeb avec validatedValue
                            _changedViewProperties.Remove(property.Name);
                        }

                        // Est-ce que la propriete doit faire le RaisePropertyChanged ?
                        IViewValueProperty<TValue> viewValueProperty = property as IViewValueProperty<TValue>;
                        if (viewValueProperty == null || viewValueProperty.NeedRaisePropertyChanged)
                        {
                            RaisePropertyChanged(property.Name);
                        }
                    }
                    else
                    {
                        // On n'envoie pas de notification si la valeur n'a pas change comme dans le patron NotificationObject
                        TValue oldValue = this.GetValue<TValue>(property);
                        if (oldValue == null || !oldValue.Equals(value))
                        {
                            // dit que la vue change
                            WriteChangingValue(property.Name, value);

                            // Est-ce que la propriete est une propriete vue ?
                            IViewValueProperty<TValue> viewValueProperty = property as IViewValueProperty<TValue>;
                            if (viewValueProperty != null)
                            {
                                // envoi l'info de la modif de la vue a l'entite seulement si NeedEdit et que l'on est pas en load(gere via WriteInEntity<T>).
                                if (viewValueProperty.ViewPropertyOptions == ViewPropertyOptions.NeedEdit)
                                {
                                    WriteProperty(property.Name);
                                }

                                // Est-ce que la propriete doit faire le RaisePropertyChanged
                                if (viewValueProperty.NeedRaisePropertyChanged)
                                {
                                    RaisePropertyChanged(property.Name);
                                }
                            }
                        }
                    }
                }
                finally
                {
                    PropertyChangeManager.AfterPropertyChange(this, property);
                }
            }
        }

        protected sealed override void WriteProperty(string propertyName)
        {
            if (IsEditing)
            {
                InputPropertyDescriptor inputProperty;
                InputPropertyDescriptor.TryGetPropertyDescriptor(this, propertyName, out inputProperty);
                IViewValueProperty viewValueProperty = inputProperty as IViewValueProperty;
                // NeedEdit properties are only written in the entity once the view is initialized.
                if (viewValueProperty != null && viewValueProperty.ViewPropertyOptions == ViewPropertyOptions.NeedEdit && _isInitialized)
                {
                    base.WriteProperty(propertyName);
                }
            }
        }

        [System.Diagnostics.Conditional("DEBUG")]
        private void CheckWriteInView(string propertyName)
        {
            if (IsInitialized)
            {
                InputPropertyDescriptor inputProperty;
                InputPropertyDescriptor.TryGetPropertyDescriptor(this, propertyName, out inputProperty);
                IViewValueProperty viewValueProperty = inputProperty as IViewValueProperty;

                if (viewValueProperty != null && viewValueProperty.ViewPropertyOptions == ViewPropertyOptions.NeedEdit && _isInitialized)
                {
                }
            }
        }

        #endregion Lectures

        #region IPreviewEditForAddingObject Membres

        void IPreviewEditForAddingObject.DisableRoutedEventPreviewEdit()
        {
            this.DisableRoutedEventPreviewEdit();
        }

        private void DisableRoutedEventPreviewEdit()
        {
            _acceptRoutedEventPreviewEdit += 1;
        }

        void IPreviewEditForAddingObject.EnableRoutedEventPreviewEdit()
        {
            this.EnableRoutedEventPreviewEdit();
        }

        private void EnableRoutedEventPreviewEdit()
        {
            if (_acceptRoutedEventPreviewEdit == 0)
            {
                throw new InvalidOperationException("Each call of EnableRoutedEventPreviewEdit() must be preceded by DisableRoutedEventPreviewEdit()");
            }

            _acceptRoutedEventPreviewEdit -= 1;
        }

        #endregion IPreviewEditForAddingObject Membres

        #region IBeginEditController Membres

        void IBeginEditController.DisableBeginEdit()
        {
            DisableBeginEdit();
        }

        internal void DisableBeginEdit()
        {
            _acceptBeginEdit++;
        }

        void IBeginEditController.EnableBeginEdit()
        {
            EnableBeginEdit();
        }

        internal void EnableBeginEdit()
        {
            if (_acceptBeginEdit == 0)
            {
                throw new InvalidOperationException("Each call of EnableBeginEdit() must be preceded by DisableBeginEdit()");
            }

            _acceptBeginEdit--;
        }

        #endregion IBeginEditController Membres

        #region IRaisePropertyChangedObject Membres

        void IRaisePropertyChangedObject.RaisePropertyChanged(string propertyName)
        {
            RaisePropertyChanged(propertyName);
        }

        void IRaisePropertyChangedObject.RaisePropertiesChanged()
        {
            RaisePropertiesChanged();
        }

        void IRaisePropertyChangedObject.RaiseAllDependOnUICulture()
        {
            base.RaiseAllDependOnUICulture();
        }

        #endregion IRaisePropertyChangedObject Membres

        #region Delete

        bool IViewBaseInternal.BeforeDelete()
        {
            return BeforeDelete();
        }

        internal Boolean BeforeDelete()
        {
            Boolean canDelete = true;
            if (this.ThisProperty != null)
            {
                canDelete = this.ThisProperty.OnPreviewDelete(this);
            }

            if (canDelete && !(this.Owner is IListViewInternal))
            {
                string deleteRequestMessage = DeleteRequestMessage;
                MessageBoxResult messageBoxResult = DialogBox.ShowDeletingWarning(deleteRequestMessage);
                canDelete = messageBoxResult == MessageBoxResult.Yes;
            }

            return canDelete;
        }

        void IViewBaseInternal.AfterDelete()
        {
            AfterDelete();
        }

        internal void AfterDelete()
        {
            if (this.ThisProperty != null)
            {
                this.ThisProperty.OnDelete(this);
            }
            IsInitialized = false;
        }

        #endregion Delete

        #region AfterSetOwner

        internal override void AfterSetOwner()
        {
            base.AfterSetOwner();

            if (this.Owner == null)
            {
                IsInitialized = false;
            }
        }

        #endregion AfterSetOwner

        #region IViewBaseInternal Membres

        bool IViewBaseInternal.IsInitialized
        {
            get { return this.IsInitialized; }
        }

        bool IViewBaseInternal.IsInAggregateBusinessResultMode()
        {
            return IsInAggregateBusinessResultMode();
        }

        string IViewBaseInternal.LastPropertyChangingInError
        {
            get { return _lastPropertyChangingInError; }
            set { _lastPropertyChangingInError = value; }
        }

        bool IViewBaseInternal.DisablePropertyChangingError
        {
            get { return _disablePropertyChangingError; }
            set { _disablePropertyChangingError = value; }
        }

        #endregion IViewBaseInternal Membres

        #region Violation

        /// <summary>
        /// Implementation du Data Error Info.
        /// </summary>
        [Lanlavik.Data.MetaData.NotifyPropertyChangedOptions(false)]
        public Lanlavik.Data.Internal.BusinessViolationCollectionBase Violations
        {
            get
            {
                if (_violations == null)
                {
                    _violations = new BusinessViolationCollectionBase();
                }
                return _violations;
            }
        }

        [Lanlavik.Data.MetaData.NotifyPropertyChangedOptions(false)]
        public PropertiesViolationCollection PropertiesViolations
        {
            get
            {
                if (_propertiesViolations == null)
                {
                    _propertiesViolations = new PropertiesViolationCollection();
                }
                return _propertiesViolations;
            }
        }

        void IViewBaseInternal.ThrowBusinessResultInternal(BusinessResult br)
        {
            ThrowBusinessResultInternal(br);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ThrowBusinessResult(BusinessResult br)
        {
            if (br != null && br.HasViolations())
            {
                bool isAggregate = IsInAggregateBusinessResultMode();
                if (!isAggregate)
                {
                    // Permet de remettre a 0 la liste des BR - indispensable si on appelle multiple fois cette methode
                    ClearBusinessResult();
                }
                ThrowBusinessResultInternal(br);

                if (!isAggregate)
                {
                    DisplayViolationNotManagedVisually();
                }
            }
        }

        public BusinessResult GetCurrentBusinessResult()
        {
            for (int i = 0; i < this.ChildrenCount; i++)
            {
                OwnedBindableObjectBase child = this.GetChildren(i);
                if (child != null)
                {
                    IViewBaseInternal childAsViewBase = child as IViewBaseInternal;
                    if (childAsViewBase != null)
                    {
                        BusinessResult childBR = childAsViewBase.CurrentBusinessResult;
                        if (childBR != null)
                        {
                            BusinessResult newBr = new BusinessResult();
                            if (this is IUIModule)
                            {
                                newBr.EntitiesRef[childAsViewBase.Entity] = childBR.EntitiesRef[childAsViewBase.Entity];

                                if (newBr.HasViolations())
                                {
                                    _currentBusinessResult = newBr;
                                }
                            }
                            else
                            {
                                // cas du FK on lie le BR de l'entite lie a l'entite principale.
                                // Permet de retrouver la cible (entityRef) a partir du PropertyPath
                                newBr.EntitiesRef[this.Entity].PropertiesRef[child.OwnerPropertyName].EntityChildRef[childAsViewBase.Entity] = childBR.EntitiesRef[childAsViewBase.Entity];
                                if (_currentBusinessResult == null)
                                {
                                    _currentBusinessResult = new BusinessResult();
                                }

                                // On ne met que la violation sil y en a une pour ne pas eecraser le dernier Brsi on en a pas 
                                if (newBr.HasViolations())
                                {
                                    _currentBusinessResult.Merge(newBr);
                                }
                            }

                            // on souhaite qu'une vue renvoie qu'un seul BR
                            childAsViewBase.CurrentBusinessResult = null;
                        }
                    }
                    else
                    {
                        for (int j = 0; j < child.ChildrenCount; j++)
                        {
                            OwnedBindableObjectBase subChild = child.GetChildren(j);
                            IViewBaseInternal childAsViewBase2 = subChild as IViewBaseInternal;
                            if (childAsViewBase2 != null)
                            {
                                BusinessResult childBR = childAsViewBase2.CurrentBusinessResult;
                                if (childBR != null)
                                {
                                    BusinessResult newBr = new BusinessResult();
                                    // cas du FK on lie le BR de l'entite lie a l'entite principale.
                                    // Permet de retrouver la cible (entityRef) a partir du PropertyPath
                                    newBr.EntitiesRef[this.Entity].PropertiesRef[subChild.Owner.OwnerPropertyName].EntityChildRef[childAsViewBase2.Entity] = childBR.EntitiesRef[childAsViewBase2.Entity];
                                    if (_currentBusinessResult == null)
                                    {
                                        _currentBusinessResult = new BusinessResult();
                                    }

                                    // On ne met que la violation sil y en a une pour ne pas eecraser le dernier Brsi on en a pas 
                                    if (newBr.HasViolations())
                                    {
                                        _currentBusinessResult.Merge(newBr);
                                    }

                                    // on souhaite qu'une vue renvoie qu'un seul BR
                                    childAsViewBase2.CurrentBusinessResult = null;
                                }
                            }
                        }
                    }
                }
            }

            return _currentBusinessResult;
        }

        BusinessResult IViewBaseInternal.CurrentBusinessResult
        {
            get { return GetCurrentBusinessResult(); }
            set { _currentBusinessResult = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool TestEntityKey
        {
            get { return _testEntityKey; }
            set { _testEntityKey = value; }
        }

        public bool CheckBusinessResult(BusinessResult businessResult)
        {
            if (CanDeferDisplayViolations(businessResult))
            {
                BusinessResultSession.LockDeferDisplayViolations(this);
            }

            // Dans le cadre d'une session BR on renvoie le BR à la session pour renvoyer au client.
            // Cela permet d'afficher les messages à la fin de la session - autrement l'affichage est fait au moment du retour de CheckBusinessResult.
            if (IsBusinessResultSession)
            {
                return BusinessResultSession.CheckBusinessResult(businessResult);
            }

            ThrowBusinessResult(businessResult);
            return businessResult.IsSuccess;
        }

        private bool CanDeferDisplayViolations(BusinessResult businessResult)
        {
            return !BusinessResultSession.NeedDeferDisplayViolations
                && !IsInitialized
                && AuthorizedDeferDisplayViolations()
                && businessResult.HasViolations();
        }

        /// <summary>
        /// Indique si l'affichage des violations peut etre differe.
        /// Peut etre surchargee pour renvoyer une autre valeur.
        /// </summary>
        public virtual bool AuthorizedDeferDisplayViolations()
        {
            return true;
        }

        public void CheckBusinessError<TPropertyType>(Expression<Func<TPropertyType>> path, int errorKind, string messageId, params object[] messageArgs)
        {
            BusinessResult businessResult = new BusinessResult();
            businessResult.AddError(path, errorKind, messageId, messageArgs);
            CheckBusinessResult(businessResult);
        }

        public void CheckBusinessError<TPropertyType>(Expression<Func<TPropertyType>> path, int errorKind, ResourceTypes rt, string messageId, params object[] messageArgs)
        {
            BusinessResult businessResult = new BusinessResult();
            businessResult.AddError(path, errorKind, rt, messageId, messageArgs);
            CheckBusinessResult(businessResult);
        }

        public void CheckBusinessError(int errorKind, string messageId, params object[] messageArgs)
        {
            BusinessResult businessResult = new BusinessResult();
            businessResult.AddError(errorKind, messageId, messageArgs);
            CheckBusinessResult(businessResult);
        }

        public void CheckBusinessError(int errorKind, ResourceTypes rt, string messageId, params object[] messageArgs)
        {
            BusinessResult businessResult = new BusinessResult();
            businessResult.AddError(errorKind, rt, messageId, messageArgs);
            CheckBusinessResult(businessResult);
        }

        public void CheckBusinessWarning<TPropertyType>(Expression<Func<TPropertyType>> path, int errorKind, string messageId, params object[] messageArgs)
        {
            BusinessResult businessResult = new BusinessResult();
            businessResult.AddWarning(path, errorKind, messageId, messageArgs);
            CheckBusinessResult(businessResult);
        }

        public void CheckBusinessWarning<TPropertyType>(Expression<Func<TPropertyType>> path, int errorKind, ResourceTypes rt, string messageId, params object[] messageArgs)
        {
            BusinessResult businessResult = new BusinessResult();
            businessResult.AddWarning(path, errorKind, rt, messageId, messageArgs);
            CheckBusinessResult(businessResult);
        }

        public void CheckBusinessWarning(int errorKind, string messageId, params object[] messageArgs)
        {
            BusinessResult businessResult = new BusinessResult();
            businessResult.AddWarning(errorKind, messageId, messageArgs);
            CheckBusinessResult(businessResult);
        }

        public void CheckBusinessWarning(int errorKind, ResourceTypes rt, string messageId, params object[] messageArgs)
        {
            BusinessResult businessResult = new BusinessResult();
            businessResult.AddWarning(errorKind, rt, messageId, messageArgs);
            CheckBusinessResult(businessResult);
        }

        internal bool NeedDisplayViolationNotManagedVisually
        {
            get { return _needDisplayViolationNotManagedVisually; }
            set
            {
                if (_needDisplayViolationNotManagedVisually != value)
                {
                    _needDisplayViolationNotManagedVisually = value;
                    if (value)
                    {
                        // si c'est une vue avec les options EditAsNew VueDeEdition,
                        // elle n'a pas de parent mais on veut afficher l'erreur visuelle.
                        if (ParentHighest != null)
                        {
                            // Si la vue est un enfant d'une vue non deconnectee alors on averti le responsable que certains de ses enfants ont des violations et il faudra les afficher.
                            ((IViewBaseInternal)ParentHighest).NeedDisplayViolationNotManagedVisually = true;
                        }
                    }
                }
            }
        }

        bool IViewBaseInternal.NeedDisplayViolationNotManagedVisually
        {
            get { return NeedDisplayViolationNotManagedVisually; }
            set { NeedDisplayViolationNotManagedVisually = value; }
        }

        bool IBusinessResultContext.CheckBusinessResultsPending(BusinessResult businessResult)
        {
            ThrowBusinessResult(businessResult);
            return businessResult.IsSuccess;
        }

        internal override void BeforeSetOwner(OwnedBindableObjectBase newOwner)
        {
            base.BeforeSetOwner(newOwner);
            //Si on met le owner a null alors on est en deconnecte, on doit annuler les sessions pour ne pas perdre les violations.
            if (newOwner == null)
            {
                for (int i = _brSessionCounting; i > 0; i--)
                {
                    EndBusinessResultSession();
                }
            }
        }

        void IBusinessResultContext.BeginBusinessResultSession()
        {
            BeginBusinessResultSession();
        }

        internal virtual void BeginBusinessResultSession()
        {
            _brSessionCounting++;
        }

        void IBusinessResultContext.EndBusinessResultSession()
        {
            EndBusinessResultSession();
        }

        internal virtual void EndBusinessResultSession()
        {
            _brSessionCounting--;
            if (_brSessionCounting == 0)
            {
                _inEndBusinessResultSession = true;
                try
                {
                    // Permet de faire l'affichage des violations des vues locales en fin de session
                    DisplayViolationNotManagedVisually();
                    NeedDisplayViolationNotManagedVisually = false;
                }
                finally
                {
                    _inEndBusinessResultSession = false;
                }
            }
        }

        internal virtual bool IsBusinessResultSession
        {
            get { return _brSessionCounting > 0; }
        }

        bool IBusinessResultContext.IsBusinessResultSession
        {
            get { return IsBusinessResultSession; }
        }

        internal virtual void ThrowBusinessResultInternal(BusinessResult br)
        {
            _currentBusinessResult = br;
            if (br != null && br.HasViolations())
            {
                // Aggregate BusinessViolations.
                ValidationManager.BeginApplyViolations();

                try
                {
                    // Affiche la violation des vues deconnectees
                    if (IsBusinessResultSession)
                    {
                        NeedDisplayViolationNotManagedVisually = true;
                    }

                    foreach (BusinessViolation violation in br.Violations)
                    {
                        Violations.Add(violation);
                    }
                    DispatchViolationsFromEntityRef(br.EntitiesRef, this);
                }
                finally
                {
                    // ne peut lever d'exception
                    ValidationManager.EndApplyViolations();
                }
            }
        }

        private void DispatchViolationsFromEntityRef(EntityRefCollection entityRefs, OwnedBindableObjectBase view)
        {
            foreach (EntityRef entityRef in entityRefs)
            {
                OwnedBindableObjectBase currentView = GetViewFromEntityRef(entityRef, view);

                IViewBaseInternal viewInternal = currentView as IViewBaseInternal;
                if (viewInternal != null)
                {
                    foreach (BusinessViolation violation in entityRef.Violations)
                    {
                        viewInternal.Violations.Add(violation);
                    }
                    foreach (PropertyRef view2 in entityRef.PropertiesRef)
                    {
                        if (view2.EntityChildRef.Count == 0)
                        {
                            int violationCount = viewInternal.PropertiesViolations[view2].Count;
                            if (violationCount > 0 && !Object.Equals(viewInternal.PropertyChangingByVisual, view2.PropertyName))
                            {
                                // On notifie la propriete qui contient l'erreur
                                DelayedPropertyChangedHelper.AddDelayedPropertyChanged(view2.PropertyName, viewInternal);

                                // si la violation contient une violation technique elle correspond a une list de vue ou liste de primitive non visible
                                // avec des violations portant sur :
                                // - un element visible de la view ex : violation sur HV.Champ ou l'element Champ est obligatoire, on ajoute donc une liste de vue a HV
                                // - un element lui meme une liste de vue (on verra pour les listes de primitives) ex : violation sur HV.Truc.Bidule ou on ajoute un element a HV.Truc si il y en avait o et dont la liste ne serait pas visible
                                BusinessViolationCollection propertyViolations = viewInternal.PropertiesViolations[view2];
                                if (!viewInternal.PropertiesViolations[propertyViolations])
                                {
                                    // la property reception une violation est une ListeDeVue/Liste de Primitive qui n'est peut etre pas une propriete visible de la view.
                                    // on annonce une violation technique sur cette derniere pour provoquer :
                                    // - lors du notify sur cette propriete : l'affichage d'un message d'erreur specialise a la place du standard
                                    // - lors du click sur l'UpdateCommand : d'abord la recherche de la liste fautive puis le deploiement de cette
                                    //   derniere pour pouvoir mettre le focus dessus
                                    if (viewInternal.Owner is IListView)
                                    {
                                        IViewBaseInternal ownerView;
                                        TechnicalViolationOnListViewChildren violation = ValidationManager.GetAssociatedTechnicalViolationOnListView(currentView, out ownerView);
                                        if (violation == null)
                                        {
                                            BusinessResult b = new BusinessResult();
                                            b.EntitiesRef[ownerView.Entity].PropertiesRef[viewInternal.OwnerPropertyName].Violations.Add(
                                                new TechnicalViolationOnListViewChildren(currentView, view2.PropertyName));
                                            ownerView.ThrowBusinessResultInternal(b);
                                        }
                                        else
                                        {
                                            violation.AddChildrenInViolation(currentView, view2.PropertyName);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            OwnedBindableObjectBase childView = GetViewFromPropertyRef(view2, currentView);
                            DispatchViolationsFromEntityRef(view2.EntityChildRef, childView);
                        }
                    }
                }
                else
                {
                    BusinessViolationCollection violations;
                    violations = entityRef.Errors();
                    if (violations != null)
                    {
                        foreach (BusinessViolation violation in violations)
                        {
                            Violations.Add(violation);
                        }
                    }
                }
            }
        }

        internal override bool CanDeferRaisePropertyChanged
        {
            get { return base.CanDeferRaisePropertyChanged && !ForceCanRaiseProperty; }
        }

        private static OwnedBindableObjectBase GetViewFromEntityRef(EntityRef entityRef, OwnedBindableObjectBase parentView)
        {
            if (parentView == null)
            {
                return null;
            }

            IViewBaseInternal viewInternal = parentView as IViewBaseInternal;
            if (viewInternal != null && MatchToUpToDateEntity(entityRef, viewInternal))
            {
                return parentView;
            }

            for (int i = 0; i < parentView.ChildrenCount; i++)
            {
                OwnedBindableObjectBase child = parentView.GetChildren(i);

                viewInternal = child as IViewBaseInternal;
                if (viewInternal != null)
                {
                    // pour eviter d'avoir des enfants qui ont la meme entiteque la vue parente donc les 2 seraient consideres comme equivaelnts
                    // or l'entite d'un ITU BO peut etre la meme qu'une view en edition (ss-vue presente aussi parmi les enfants de la view parente)
                    if (!viewInternal.IsDeleted && MatchToUpToDateEntity(entityRef, viewInternal))
                    {
                        return child;
                    }
                }
                else
                {
                    child = GetViewFromEntityRef(entityRef, child);
                    if (child != null)
                    {
                        return child;
                    }
                }
            }
            return null;
        }

        private static Boolean MatchToUpToDateEntity(EntityRef entityRef, IViewBaseInternal view)
        {
            // Tout d'abord, on verifie si ce reference d'entite correspond a l'entite de la vue
            if (entityRef.IdEntity.Match(view.Entity))
            {
                return true;
            }

            // Sinon, on verifie si ce reference d'entite correspond a entite en edition
            return entityRef.IdEntity.Match(view.UpdatingEntity);
        }

        private static OwnedBindableObjectBase GetViewFromPropertyRef(PropertyRef propertyRef, OwnedBindableObjectBase view)
        {

            if (view == null)
            {
                return null;
            }

            OwnedBindableObjectBase value = PropertyUtils.GetSourceValue(view, propertyRef.PropertyName) as OwnedBindableObjectBase;

            return value;
        }

        void IViewBaseInternal.DisplayViolationNotManagedVisually()
        {
            DisplayViolationNotManagedVisually();
        }

        void IViewBaseInternal.DisplayViolationNotManagedVisuallyOnly()
        {
            DisplayViolationNotManagedVisually();
        }

        private void DisplayViolationNotManagedVisually()
        {
            if (_inEndBusinessResultSession && !NeedDisplayViolationNotManagedVisually)
            {
                // pas d'affichage
                // permet de ne pas afficher a chaque fin de session quand on appelle une methode CheckBusinessResult puis on
                // catch les erreurs.
                return;
            }

            if (IsBusinessResultSession || IsInAggregateBusinessResultMode())
            {
                //  pour l'aggregation il faut attendre la fin de l'aggregation pour faire l'affichage
                return;
            }

            if (BusinessResultSession.NeedDeferDisplayViolations)
            {
                return;
            }

            // Exemple de piege qui fait recursion infini :
            // 1. CheckBusinessResult affiche l'erreur
            //     2 .AggregateBusinessResult test d'affichage visuel, et affiche l'erreur
            if (BusinessResultSession.DisplayViolationNotManagedVisuallyStateActive)
            {
                // pechage de re-entrance
                return;
            }

            BusinessResultSession.DisplayViolationNotManagedVisuallyStateActive = true;
            try
            {
                if (!BeforeDisplayViolationNotManagedVisually())
                {
                    return;
                }

                int countMessage = 0;
                int countViolationWarning = 0;
                int countViolationError = 0;
                Boolean hasManagedViolation = false;
                string errorViolations = ((IViewBaseInternal)this).GetViolationNotManagedVisually(ref countMessage, MaxNumberViolationsToDisplay, ref countViolationError, ref countViolationWarning, ref hasManagedViolation);

                StringBuilder stringBuilder = new StringBuilder();
                string text = string.Empty;
                if (countMessage > 0)
                {
                    int allViolations = countViolationWarning + countViolationError;
                    if (allViolations == 1)
                    {
                        // on enleve le delimiteur de la premiere violation unique
                        errorViolations = errorViolations.Remove(0, 2);
                    }
                    else if (allViolations > MaxNumberViolationsToDisplay)
                    {
                        text = FrameworkResources.Instance.GetString("InputDataFrameworkErrors.BusinessResultNumberViolation", allViolations);
                    }
                }

                if (!string.IsNullOrEmpty(text))
                {
                    Lanlavik.StringHelper.AppendMessage(stringBuilder, text);
                    stringBuilder.AppendLine();
                }

                if (!string.IsNullOrEmpty(errorViolations))
                {
                    Lanlavik.StringHelper.AppendMessage(stringBuilder, errorViolations);
                }

                string message = stringBuilder.ToString();
                if (!string.IsNullOrEmpty(message))
                {
                    DisplayViolationNotManagedVisually(message, countViolationWarning, countViolationError);
                }
            }
            finally
            {
                BusinessResultSession.DisplayViolationNotManagedVisuallyStateActive = false;
            }
        }

        /// <summary>
        /// Could be overrided to display the error message to the GUI
        /// </summary>
        internal virtual void DisplayViolationNotManagedVisually(string message, int countViolationWarning, int countViolationError)
        {
            if (countViolationError > 0)
            {
                DialogBox.ErrorDispatched(message);
            }
            else if (countViolationWarning > 0)
            {
                DialogBox.Warning(message);
            }
        }

        internal virtual bool BeforeDisplayViolationNotManagedVisually()
        {
            return ValidationManager.SetFocusOnComponentInViolation(false);
        }

        string IViewBaseInternal.GetViolationNotManagedVisually(ref int countMessage, int maxMessage, ref int countViolationError, ref int countViolationWarning, ref bool hasManagedViolation)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (BusinessViolation businessViolation in Violations)
            {
                StringBuilder errorBuilder = new StringBuilder();
                errorBuilder.Append("- ");
                switch (businessViolation.Level)
                {
                    case BusinessViolationLevel.Warning:
                        countViolationWarning++;
                        break;
                    case BusinessViolationLevel.Error:
                        countViolationError++;
                        break;
                    default:
                        throw new NotImplementedException();
                }

                errorBuilder.Append(businessViolation.Message);

                string errorMessage = errorBuilder.ToString();

                BuildMessageWithMaxMessage(ref stringBuilder, errorMessage, ref countMessage, maxMessage);
            }

            IList<BusinessViolation> errors = this.PropertiesViolations.GetViolationNotManagedVisually(ref hasManagedViolation);
            foreach (BusinessViolation ownerBusinessViolation in errors)
            {
                if (ValidationManager.IsManagedByTechnicalBusinessViolationNotManagedVisually(this, ownerBusinessViolation, ref hasManagedViolation))
                {
                    continue;
                }

                if (ownerBusinessViolation is TechnicalViolation)
                {
                    continue;
                }

                StringBuilder errorBuilder = new StringBuilder();
                errorBuilder.Append("- ");
                switch (ownerBusinessViolation.Level)
                {
                    case BusinessViolationLevel.Warning:
                        countViolationWarning++;
                        break;
                    case BusinessViolationLevel.Error:
                        countViolationError++;
                        break;
                    default:
                        throw new NotImplementedException();
                }

                errorBuilder.Append(ownerBusinessViolation.Message);

                string errorMessage = errorBuilder.ToString();

                BuildMessageWithMaxMessage(ref stringBuilder, errorMessage, ref countMessage, maxMessage);
            }


            for (int i = 0; i < ChildrenCount; i++)
            {
                OwnedEditableObjectBase childView = GetChildren(i);

                IViewBaseInternal childViewBase = childView as IViewBaseInternal;
                if (childViewBase != null)
                {
                    string error = childViewBase.GetViolationNotManagedVisually(ref countMessage, maxMessage, ref countViolationError, ref countViolationWarning, ref hasManagedViolation);
                    if (!string.IsNullOrEmpty(error))
                    {
                        Lanlavik.StringHelper.AppendMessage(stringBuilder, error);
                    }
                }
                else
                {
                    // On descend dans les listes.
                    if (childView != null)
                    {
                        for (int j = 0; j < childView.ChildrenCount; j++)
                        {
                            childViewBase = childView.GetChildren(j) as IViewBaseInternal;
                            if (childViewBase != null)
                            {
                                string error = childViewBase.GetViolationNotManagedVisually(ref countMessage, maxMessage, ref countViolationError, ref countViolationWarning, ref hasManagedViolation);
                                if (!string.IsNullOrEmpty(error))
                                {
                                    Lanlavik.StringHelper.AppendMessage(stringBuilder, error);
                                }
                            }
                        }
                    }
                }
            }

            return stringBuilder.ToString();
        }

        private static Boolean BuildMessageWithMaxMessage(ref StringBuilder stringBuilder, string message, ref int countMessage, int maxMessage)
        {
            bool returnValue = false;
            if (countMessage < maxMessage)
            {
                Lanlavik.StringHelper.AppendMessage(stringBuilder, message);
                countMessage += 1;
                if (countMessage == maxMessage)
                {
                    returnValue = true;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Indicates whether the current business result of the view holds violations.
        /// </summary>
        public bool HasViolations()
        {
            BusinessResult businessResult = GetCurrentBusinessResult();
            return businessResult != null && businessResult.HasViolations();
        }

        /// <summary>
        /// Clear the business result.
        /// </summary>
        public void ClearBusinessResult()
        {
            ClearBusinessResultInternal(true);
        }

        void IViewBaseInternal.ClearBusinessResult(Boolean needRaisePropertiesChanged)
        {
            ClearBusinessResultInternal(needRaisePropertiesChanged);
        }

        internal void ClearBusinessResultInternal(Boolean needRaisePropertiesChanged)
        {
            for (int i = 0; i < ChildrenCount; i++)
            {
                OwnedBindableObjectBase child = GetChildren(i);
                if (child != null)
                {
                    if (child is IViewBaseInternal childView)
                    {
                        childView.ClearBusinessResult();
                    }
                    else if (child.ChildrenCount > 0)
                    {
                        for (var j = 0; j < child.ChildrenCount; j++)
                        {
                            var grandChildView = child.GetChildren(j) as IViewBaseInternal;
                            grandChildView?.ClearBusinessResult(needRaisePropertiesChanged);
                        }
                    }
                }
            }

            if (Violations != null)
            {
                Violations.Clear();
            }

            needRaisePropertiesChanged = needRaisePropertiesChanged && PropertiesViolations.Count > 0;
            ForceCanRaiseProperty = true;
            try
            {
                if (PropertiesViolations != null)
                {
                    var validationInError = new List<string>();

                    foreach (KeyValuePair<BusinessViolationCollection, bool> item in PropertiesViolations)
                    {
                        for (int i = item.Key.Count - 1; i >= 0; i--)
                        {
                            validationInError.Add(item.Key[i].PropertyName);
                        }
                    }

                    PropertiesViolations.Clear();

                    // raise for property BrError in IDataErrorInfo
                    foreach (string error in validationInError)
                    {
                        RaisePropertyChanged(error);
                    }
                }

                // raise for IDataErrorInfo
                if (needRaisePropertiesChanged)
                {
                    RaisePropertiesChanged();
                }

                // effectue le clear des violations technique des listes.
                ValidationManager.CleanTechnicalViolationIfNecesssary(this);
            }
            finally
            {
                ForceCanRaiseProperty = false;
            }
        }

        private bool ForceCanRaiseProperty
        {
            get { return _forceCanRaiseProperty; }
            set { _forceCanRaiseProperty = value; }
        }

        bool IViewBaseInternal.ForceCanRaiseProperty
        {
            get { return ForceCanRaiseProperty; }
            set { ForceCanRaiseProperty = value; }
        }

        [Lanlavik.Data.MetaData.NotifyPropertyChangedOptions(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Boolean CanRaiseProperty
        {
            get
            {
                // For ClearBusinessResult()
                if (ForceCanRaiseProperty)
                {
                    return true;
                }
                return base.CanRaiseProperty;
            }
        }

        /// <summary>
        /// Gets whether the view has errors.
        /// </summary>
        /// <returns>true if the view has errors, otherwise false.</returns>
        public Boolean HasPropertiesViolation(BusinessViolationLevel errorLevel)
        {
            foreach (KeyValuePair<BusinessViolationCollection, bool> item in PropertiesViolations)
            {
                foreach (BusinessViolation iterator in item.Key)
                {
                    if (iterator.Level == errorLevel)
                    {
                        // On ne prend pas en compte les erreurs techniques sur les listes de vues.
                        if (!(iterator is TechnicalViolationOnListViewChildren))
                        {
                            return true;
                        }
                    }
                }
            }

            for (int i = 0; i < ChildrenCount; i++)
            {
                OwnedEditableObjectBase child = GetChildren(i);

                IViewBaseInternal childView = GetChildren(i) as IViewBaseInternal;

                Boolean newError;
                // pour les objets
                if (childView != null)
                {
                    newError = childView.HasPropertiesViolation(errorLevel);
                    if (newError)
                    {
                        return true;
                    }
                }
                else
                {
                    // pour les LV
                    IList childList = child as IList;

                    if (childList != null)
                    {
                        for (int j = 0; j < childList.Count; j++)
                        {
                            childView = childList[j] as IViewBaseInternal;
                            if (childView != null)
                            {
                                newError = childView.HasPropertiesViolation(errorLevel);
                                if (newError)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Indique si une propriété de la vue porte une violation, d'erreur ou d'avertissement.
        /// </summary>
        public Boolean HasPropertiesViolation()
        {
            return HasPropertiesViolation(BusinessViolationLevel.Error) || HasPropertiesViolation(BusinessViolationLevel.Warning);
        }

        /// <summary>
        /// Indique si la vue porte une violation, d'erreur ou d'avertissement.
        /// </summary>
        public Boolean HasViolation()
        {
            return HasViolation(BusinessViolationLevel.Error) || HasViolation(BusinessViolationLevel.Warning);
        }

        /// <summary>
        /// Gets whether the view has errors.
        /// </summary>
        /// <returns>true if the view has errors, otherwise false.</returns>
        public Boolean HasViolation(BusinessViolationLevel errorLevel)
        {
            foreach (BusinessViolation iterator in Violations)
            {
                if (iterator.Level == errorLevel)
                {
                    // On ne prend pas en compte les erreurs techniques sur les listes de vues.
                    if (!(iterator is TechnicalViolationOnListViewChildren))
                    {
                        return true;
                    }
                }
            }

            for (int i = 0; i < ChildrenCount; i++)
            {
                OwnedEditableObjectBase child = GetChildren(i);

                IViewBaseInternal childView = GetChildren(i) as IViewBaseInternal;

                Boolean newError;
                // pour les objets
                if (childView != null)
                {
                    newError = childView.HasViolation(errorLevel);
                    if (newError)
                    {
                        return true;
                    }
                }
                else
                {
                    // pour les LV
                    IList childList = child as IList;

                    if (childList != null)
                    {
                        for (int j = 0; j < childList.Count; j++)
                        {
                            childView = childList[j] as IViewBaseInternal;
                            if (childView != null)
                            {
                                newError = childView.HasViolation(errorLevel);
                                if (newError)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        string IViewBaseInternal.ViolationsErrorMessage
        {
            get
            {
                int countMessage = 0;
                string message = ((IViewBaseInternal)this).GetViolationsErrorMessage(ref countMessage, MaxNumberViolationsToDisplay);

                return message;
            }
        }

        string IViewBaseInternal.GetViolationsErrorMessage(ref int countMessage, int maxMessage)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (BusinessViolation iterator in Violations)
            {
                if (iterator.Level == BusinessViolationLevel.Error)
                {
                    if (BuildMessageWithMaxMessage(ref stringBuilder, iterator.Message, ref countMessage, maxMessage))
                    {
                        return stringBuilder.ToString();
                    }
                }
            }

            for (int i = 0; i < ChildrenCount; i++)
            {
                OwnedEditableObjectBase child = GetChildren(i);


                IViewBaseInternal childView = GetChildren(i) as IViewBaseInternal;
                string value;
                // pour les objets
                if (childView != null)
                {
                    value = childView.GetViolationsErrorMessage(ref countMessage, maxMessage);
                    if (!string.IsNullOrEmpty(value))
                    {
                        Lanlavik.StringHelper.AppendMessage(stringBuilder, value);
                    }
                }
                else
                {
                    // pour les LV
                    IList childList = child as IList;

                    if (childList != null)
                    {
                        for (int j = 0; j < childList.Count; j++)
                        {
                            childView = childList[j] as IViewBaseInternal;
                            if (childView != null)
                            {
                                value = childView.GetViolationsErrorMessage(ref countMessage, maxMessage);
                                if (!string.IsNullOrEmpty(value))
                                {
                                    Lanlavik.StringHelper.AppendMessage(stringBuilder, value);
                                }
                            }
                        }
                    }
                }
            }
            return stringBuilder.ToString();
        }

        #region Group type Idn Validation

        string IViewBaseInternal.PropertyChangingByVisual
        {
            get { return PropertyChangingByVisual; }
            set { PropertyChangingByVisual = value; }
        }

        #endregion Group type Idn Validation

        #endregion Violation

        #region propertyChangingByVisual

        internal string PropertyChangingByVisual
        {
            get { return _propertyChangingByVisual; }
            set { _propertyChangingByVisual = value; }
        }

        #endregion propertyChangingByVisual

        void IViewBaseInternal.RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }

        bool IViewBaseInternal.IsInValidate
        {
            get { return _isInValidate; }
        }

        #region IDataErrorInfo
       
        [Lanlavik.Data.MetaData.NotifyPropertyChangedOptions(false)]
        public string Error
        {
            get
            {
                if (Violations == null)
                {
                    return null;
                }

                StringBuilder stringBuilder = new StringBuilder();
                foreach (BusinessViolation violation in Violations)
                {
                    Lanlavik.StringHelper.AppendMessage(stringBuilder, violation.Message);
                }

                return stringBuilder.ToString();
            }
        }

        [System.ComponentModel.Browsable(false)] // for type editor
        public string this[string columnName]
        {
            get
            {
                if (PropertiesViolations[columnName] == null)
                {
                    return null;
                }

                StringBuilder stringBuilder = new StringBuilder();
                foreach (BusinessViolation violation in PropertiesViolations[columnName])
                {
                    Lanlavik.StringHelper.AppendMessage(stringBuilder, violation.Message);
                }

                return stringBuilder.ToString();
            }
        }
        #endregion IDataErrorInfo

        #region IDataViewSource
        
        protected override bool IsMatchedView(EntityKey entityKey)
        {
            // Traite l'entite principale 
            return entityKey.Match(this.Entity);
        }

        #endregion IDataViewSource

        [Lanlavik.Data.MetaData.NotifyPropertyChangedOptions(false)]
        public virtual bool IsAlive
        {
            get { throw new NotImplementedException(); }
        }

        #region Membres privés
        private bool _isInitialized;
        private BusinessViolationCollection _oldCurrentPropertyViolation;
        private bool _inSetValues;
        private BusinessViolationCollectionBase _violations;
        private PropertiesViolationCollection _propertiesViolations;
        private bool _needDisplayViolationNotManagedVisually;
        private bool _inEndBusinessResultSession;
        private int _brSessionCounting;
        private bool _forceCanRaiseProperty;
        private const int MaxNumberViolationsToDisplay = 10;
        private string _propertyChangingByVisual;
        private int _acceptEndEdit = 0;
        private Boolean _inSetDefaultValues = false;
        private int _aggregateBRCounting = 0;
        private Boolean _shouldRaiseRaisedPropertiesChangedEvent = false;
        private Dictionary<string, object> _changedViewProperties = null;

        /// <summary>
        /// Contient les valeurs "finales" des proprietes des vues.
        /// Les valeurs peuvent etre issus des valeurs validees de changedViewProperties apres un appel du ChangedValue,
        /// ou des valeur dans l'ecriture internal ou des valeurs par defauts.
        /// </summary>
        private Dictionary<string, object> _validatedViewProperties = null;
        private int _acceptRoutedEventPreviewEdit = 0;
        private int _acceptBeginEdit = 0;
        private string _lastPropertyChangingInError = String.Empty;
        private Boolean _disablePropertyChangingError = false;
        private BusinessResult _currentBusinessResult = null;
        private Boolean _isInValidate = false;
        private static readonly Dictionary<String, Boolean> _propertiesWithBuildView = new Dictionary<String, Boolean>();
        private static Boolean _testEntityKey = true;
        #endregion
    }
}
#if !GENERATED
#pragma warning restore IDE1006
#endif
