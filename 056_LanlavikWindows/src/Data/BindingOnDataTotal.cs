/*
 * Builds a one-way binding that reads its value through an intermediate object rather than
 * straight from the target. The constructor rejects a null link, null target or empty path. It
 * then binds the intermediate object's source property to the given path on the target. Finally it
 * points this binding at the intermediate object's total-value property. The intermediate object
 * receives the link's total key, the criteria list and the zero-when-null flag.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// The "regular" <see cref="Binding"/> doesn't work with XPF setup of this type 
    /// <code>
    /// <![CDATA[
    ///     <Setter 
    ///         Property="Binding" 
    ///         Value="{Binding Total_EM_001_EM_004_EM_290,Mode=OneWay,Source={x:Static Lkn:MyLookup.Datasource},ConverterParameter=true,Converter={x:Static Lkn:CoreUIObjectProvider.DecimalToStringConverter}}"/>
    /// ]]>
    /// </code>
    /// </summary>
    internal class BindingOnDataTotal : BindingOnUIModule
    {
        #region Fields

        private readonly DataTotalIntermediateBindingObject _intermediateObject;

        #endregion

        #region Constructors

        internal BindingOnDataTotal(DependencyObject target, string path, DataTotalLink dataTotalLink, IList<object> criterias)
        {
            if (dataTotalLink == null)
            {
                throw new ArgumentNullException("dataTotalLink");
            }
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path");
            }
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            // The path is resolved on the target itself, not on its data context. With
            // DisplayZeroWhenNull, a null result reaches the intermediate object as decimal zero
            // instead of null.
            Binding realTotalBinding = new Binding(path) { Source = target, Mode = BindingMode.OneWay };
            if (dataTotalLink.DisplayZeroWhenNull)
                realTotalBinding.TargetNullValue = decimal.Zero;

            this._intermediateObject = new DataTotalIntermediateBindingObject(dataTotalLink.TotalKey, criterias, dataTotalLink.DisplayZeroWhenNull);
            BindingOperations.SetBinding(this._intermediateObject, DataTotalIntermediateBindingObject.SourceObjectProperty, realTotalBinding);

            // This binding carries no path of its own on the target. Its source is the
            // intermediate object, so whatever element it is set on reads TotalValueProperty.
            this.Mode = BindingMode.OneWay;
            this.Source = this._intermediateObject;
            this.Path = new PropertyPath(DataTotalIntermediateBindingObject.TotalValueProperty);
        }

        #endregion
    }
}
