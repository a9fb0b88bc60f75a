using System;
using System.Globalization;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Describe the event args for an updatable property.
    /// </summary>
    /// <typeparam name="TEntity">Type of entity.</typeparam>
    /// <typeparam name="TEntityView">Type of entity view.</typeparam>
    /// <typeparam name="TPropertyValue">Type of property.</typeparam>
    public class UpdatablePropertyChangingEventArgs<TEntity, TEntityView, TPropertyValue> : InputPropertyDescriptorEventArgs<TEntity, TEntityView, TPropertyValue>
        where TEntity : class
        where TEntityView : ViewBase<TEntity>
    {
        private readonly TPropertyValue _proposedValue;
        private bool _cancelValue;
        private CultureInfo _cultureInfo;
        /// <summary>
        /// Starts non-null, so handlers can merge into it without checking first.
        /// </summary>
        private BusinessResult _businessResult = new BusinessResult();

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdatablePropertyChangingEventArgs{TEntity, TEntityView, TPropertyValue}" /> class.
        /// </summary>
        /// <param name="property">Property changing.</param>
        /// <param name="entityView">The entity view.</param>
        /// <param name="currentValue">The current value.</param>
        /// <param name="proposedValue">The proposed value.</param>
        public UpdatablePropertyChangingEventArgs(InputPropertyDescriptor<TEntity, TEntityView, TPropertyValue> property, TEntityView entityView, TPropertyValue currentValue, TPropertyValue proposedValue)
            : base(property, entityView, currentValue)
        {
            _proposedValue = proposedValue;
        }

        /// <summary>
        /// Gets the proposed value.
        /// </summary>
        /// <value>The proposed value.</value>
        public TPropertyValue ProposedValue
        {
            get { return _proposedValue; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the change of this value has to be canceled.
        /// If you set this value to true, you have to fill <see cref="BusinessResult"/> with at least <see cref="BusinessResult.IsSuccess"/> indicating false.
        /// </summary>
        /// <value><c>true</c> if [cancel value]; otherwise, <c>false</c>.</value>
        public bool CancelValue
        {
            get { return _cancelValue; }
            set { _cancelValue = value; }
        }

        /// <summary>
        /// Gets the culture of user interface.
        /// </summary>
        /// <value>The culture info.</value>
        public CultureInfo CultureInfo
        {
            get { return _cultureInfo; }
            internal set { _cultureInfo = value; }
        }

        /// <summary>
        /// Gets the business result.
        /// </summary>
        /// <value>The business result.</value>
        public BusinessResult BusinessResult
        {
            get { return _businessResult; }
            internal set { _businessResult = value; }
        }

        /// <summary>
        /// Results are accumulated into this event's BusinessResult instead of going to the view's
        /// context. The return value reflects only the result being passed in.
        /// </summary>
        protected sealed override bool CheckBusinessResultsPending(BusinessResult businessResult)
        {
            BusinessResult.Merge(businessResult);
            return businessResult.IsSuccess;
        }
    }

    /// <summary>
    /// Pairs the validation result with whether the pending change is to be cancelled.
    /// </summary>
    internal class PropertyChangingResult
    {
        private readonly bool _cancelChanging;
        private readonly ValidationViewResult _validationViewResult;

        public PropertyChangingResult(ValidationViewResult validationViewResult, bool cancelChanging)
        {
            _validationViewResult = validationViewResult;
            _cancelChanging = cancelChanging;
        }

        public bool Cancel
        {
            get { return _cancelChanging; }
        }

        public ValidationViewResult ValidationViewResult
        {
            get { return _validationViewResult; }
        }
    }
}
