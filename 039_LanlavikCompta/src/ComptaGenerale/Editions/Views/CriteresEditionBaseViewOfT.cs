/*
 * Generic binding view over any entity deriving from CriteresEditionBase that exposes its
 * CriteresComplementaires text through a static property descriptor.
 */
#region Using directives

using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion
namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
    /// <summary>
    /// Vue de l'entité <see cref="CriteresEditionBase"/>
    /// </summary>
    public class CriteresEditionBaseView<T> : EntityViewBase<T> where T : CriteresEditionBase
    {
        #region Propriétés  de DataBinding

        #region Vues des propriétés d'entrée

        public new static readonly EntityInstanceProperty<T, CriteresEditionBaseView<T>> CriteresEditionBaseViewInstance = new ();
        /// <summary>
        /// The descriptor is named after the property, and the CriteresComplementaires accessors
        /// read and write the value through it, so this class keeps no backing field.
        /// </summary>
        public static readonly EntityValueProperty<T, CriteresEditionBaseView<T>, string> CriteresComplementairesProperty = new (nameof(CriteresComplementaires));

        #endregion

        #region Propriétés d'entrée

        public string CriteresComplementaires
        {
            get => GetValue(CriteresComplementairesProperty);
            set => SetValue(CriteresComplementairesProperty, value);
        }

        #endregion

        #endregion
    }
}
