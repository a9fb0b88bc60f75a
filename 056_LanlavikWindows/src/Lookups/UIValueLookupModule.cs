using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Lookups;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups.Managers;

namespace Lanlavik.Windows.Lookups
{
    #region class ValueEntity<TValue>

    /// <summary>
    /// Wraps a plain value so it can be handled as an entity. The [Key] Value serves as the key.
    /// </summary>
    public class ValueEntity<TValue>
    {
        [Key]
        public TValue Value { get; set; }

        public ValueEntity()
        { }

        public override string ToString()
        {
            // A null value shows as an empty string.
            if (Value == null)
                return String.Empty;
            return Value.ToString();
        }

        public ValueEntity(TValue value)
        {
            Value = value;
        }
    }
    #endregion


    #region UIValueLookupModule

    /// <summary>
    /// Classe de base pour les valeurs lookup en mode custom
    /// </summary>
    /// <typeparam name="TSelf">La classe instanciable pour parameter TModule</typeparam>
    /// <typeparam name="TValue">le type de la valeur du lookup</typeparam>
    /// <typeparam name="TParams">Le type du paramétre</typeparam>
    public abstract class UIValueLookupModule<TSelf, TValue, TParams>
        : UIValueLookupModule<TSelf, TValue, TParams, EntityViewBase<TParams>>
        where TSelf : UIValueLookupModule<TSelf, TValue, TParams>, new()
        where TParams : class, new()
    { }

    /// <summary>
    /// Classe de base pour les valeurs lookup en mode custom
    /// </summary>
    /// <typeparam name="TSelf">La classe instanciable pour parameter TModule</typeparam>
    /// <typeparam name="TValue">le type de la valeur du lookup</typeparam>
    /// <typeparam name="TParams">Le type du paramétre</typeparam>
    /// <typeparam name="TParamsView">le type de la vue du paramétre</typeparam>
    public abstract class UIValueLookupModule<TSelf, TValue, TParams, TParamsView>
        : UICustomLookupModule<TSelf, ValueEntity<TValue>, EntityViewBase<ValueEntity<TValue>>, TValue, TParams, TParamsView>
        where TSelf : UIValueLookupModule<TSelf, TValue, TParams, TParamsView>, new()
        where TParams : class, new()
        where TParamsView : EntityViewBase<TParams>
    {

        /// <summary>
        /// Lit les valeurs disponibles du lookup
        /// </summary>
        /// <returns>Les vaeurs</returns>
        protected abstract IEnumerable<TValue> LoadValues();

        /// <summary>
        /// Hides a base member of the same name. The list is copied at once, so getValueFunc runs
        /// once per element at call time, and later changes to the source are not seen.
        /// </summary>
        protected new static IEnumerable<TValue> GetValuesOf<TEntity>(IEnumerable<TEntity> list, Func<TEntity, TValue> getValueFunc)
        {
            var result = new List<TValue>();
            foreach (var entity in list)
            {
                result.Add(getValueFunc(entity));
            }
            return result;
        }

        protected sealed override ValueEntity<TValue> KeyToEntity(TValue key)
        {
            // Looks for an existing adapter whose wrapped value equals the key, so the same
            // wrapper instance is reused. A null wrapped value never matches.
            var adapters = AdapterFactory.GetAdapters(e =>
                {
                    var valueEntity = e.Entity as ValueEntity<TValue>;
                    return ((valueEntity != null) && (valueEntity.Value != null) && (valueEntity.Value.Equals(key)));
                }
                );

            if (adapters.Any())
            {
                return adapters.First().Entity as ValueEntity<TValue>;
            }
            // When no adapter holds the key, a fresh wrapper is built, so any non-null key yields
            // an entity even if it is not in the loaded values.
            return new ValueEntity<TValue>() { Value = key };
        }

        /// <summary>
        /// With a null default key, only a null key is turned away before KeyToEntity.
        /// </summary>
        protected sealed override object DefaultKey
        {
            get { return null; }
        }

        protected sealed override string ViewToText(EntityViewBase<ValueEntity<TValue>> view)
        {
            return ValueToText(view.Entity.Value);
        }

        /// <summary>
        /// A null result from LoadValues gives an empty list. Values are wrapped in order, and
        /// duplicates are kept.
        /// </summary>
        protected sealed override IEnumerable<ValueEntity<TValue>> LoadEntities()
        {
            var values = LoadValues();
            var result = new List<ValueEntity<TValue>>();
            if (values != null)
            {
                foreach (var value in values)
                    result.Add(new ValueEntity<TValue>(value));
            }
            return result;
        }

        /// <summary>
        /// With the default UnknownValueToNewValue, any text maps to default(TValue), for example
        /// null for a reference type or 0 for int.
        /// </summary>
        protected sealed override ValueEntity<TValue> UnknownValueToNewEntity(string text)
        {
            var newValue = UnknownValueToNewValue(text);
            return new ValueEntity<TValue>(newValue);
        }

        /// <summary>
        /// Si une nouvelle valeur peut etre crée lors d'un onValidation<br />
        /// Il peut etre crée via UnknownValueToNewValue
        /// </summary>
        /// <param name="text">La valeur du control</param>
        /// <returns>La valeur du lookup</returns>
        protected virtual TValue UnknownValueToNewValue(string text)
        {
            // No value can be derived from text unless this is overridden.
            return default(TValue);
        }

        /// <summary>
        /// Hands only the wrapped value to SaveNewValue, which does nothing by default.
        /// </summary>
        protected sealed override void SaveNewEntity(ValueEntity<TValue> newEntity)
        {
            SaveNewValue(newEntity.Value);
        }

        /// <summary>
        /// Si ajout valeur possible via <see cref="SaveNewValue"/>
        /// </summary>
        /// <param name="newValue">la nouvelle valeur</param>
        protected virtual void SaveNewValue(TValue newValue)
        {
        }

        /// <summary>
        /// Convertie la valeur du lookup en text pour l'affichage dans le controle
        /// </summary>
        /// <param name="value">la valeur du lookup</param>
        /// <returns>le text à afficher</returns>
        protected virtual string ValueToText(TValue value)
        {
            if (value == null)
                return String.Empty;
            return value.ToString();
        }

        /// <summary>
        /// Convertie la valeur du lookup en text complémentaire
        /// </summary>
        /// <param name="view">la vue du lookup</param>
        /// <returns>le text à afficher</returns>
        protected sealed override string ViewToLongText(EntityViewBase<ValueEntity<TValue>> view)
        {
            return ValueToLongText(view.Entity.Value);
        }

        /// <summary>
        /// Convertie la valeur du lookup en text complémentaire
        /// </summary>
        /// <param name="value">la valeur du lookup</param>
        /// <returns>le text à afficher</returns>
        protected virtual string ValueToLongText(TValue value)
        {
            // By default the long text is the same as the short text.
            return ValueToText(value);
        }
    }

    #endregion
}
