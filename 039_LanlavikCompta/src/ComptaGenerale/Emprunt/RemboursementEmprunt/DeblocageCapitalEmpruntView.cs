/*
 * Wraps a DeblocageCapitalEmprunt entity from the ComptaGenerale.Emprunt namespace, whose type
 * name is written fully qualified everywhere it appears. The view exposes the entity's identifiers
 * and a reference to its accounting counterpart. The four value properties forward to GetValue and
 * SetValue through static EntityValueProperty descriptors built from literal name strings.
 * DeblocageCapitalComptable uses an EntityReferenceProperty whose type arguments pair
 * DeblocageCapitalEmpruntComptable with DeblocageCapitalEmpruntComptableView, so reading it yields
 * that view rather than the raw entity. The reference has a getter only and cannot be replaced
 * through this class.
 */
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    /// <summary>
    /// Vue associée à l'entité <see cref="DeblocageCapitalEmprunt"/>.
    /// </summary>
    public class DeblocageCapitalEmpruntView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Emprunt.DeblocageCapitalEmprunt>
    {
        #region Variables statiques...
        /// <summary>Définition de la propriété <see cref="DeblocageCapitalEmpruntView"/></summary>
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.DeblocageCapitalEmprunt, DeblocageCapitalEmpruntView> DeblocageCapitalEmpruntViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.DeblocageCapitalEmprunt, DeblocageCapitalEmpruntView>( );
        #endregion

        #region Descriptions des propriétés...
        /// <summary>Description de la propriété <see cref="DomaineId"/></summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.DeblocageCapitalEmprunt, DeblocageCapitalEmpruntView, int> DomaineIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.DeblocageCapitalEmprunt, DeblocageCapitalEmpruntView, int>( "DomaineId" );
        /// <summary>Description de la propriété <see cref="EmpruntId"/></summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.DeblocageCapitalEmprunt, DeblocageCapitalEmpruntView, System.Guid> EmpruntIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.DeblocageCapitalEmprunt, DeblocageCapitalEmpruntView, System.Guid>( "EmpruntId" );
        /// <summary>
        /// This is the descriptor for DossierId, a second Guid key beside EmpruntId. Its name is
        /// the literal "DossierId", so a rename of the property does not carry over here.
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.DeblocageCapitalEmprunt, DeblocageCapitalEmpruntView, System.Guid> DossierIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.DeblocageCapitalEmprunt, DeblocageCapitalEmpruntView, System.Guid>( "DossierId" );
        /// <summary>Description de la propriété <see cref="Id"/></summary>
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.DeblocageCapitalEmprunt, DeblocageCapitalEmpruntView, System.Guid> IdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.DeblocageCapitalEmprunt, DeblocageCapitalEmpruntView, System.Guid>( "Id" );
        /// <summary>Description de la propriété <see cref="DeblocageCapitalComptable"/></summary>
        public static readonly EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.DeblocageCapitalEmprunt, DeblocageCapitalEmpruntView, DeblocageCapitalEmpruntComptable, DeblocageCapitalEmpruntComptableView> DeblocageCapitalComptableProperty = new EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.Emprunt.DeblocageCapitalEmprunt, DeblocageCapitalEmpruntView, DeblocageCapitalEmpruntComptable, DeblocageCapitalEmpruntComptableView>( "DeblocageCapitalComptable" );
        #endregion

        #region Propriétés...
        /// <summary>
        /// Obtient ou définit <see cref="Int32Accessor"/>.
        /// </summary>
        public int DomaineId
        {
            // DomaineId is an int, while every other identifier in this view is a Guid.
            get { return GetValue( DomaineIdProperty ); }
            set { SetValue( DomaineIdProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit <see cref="GuidAccessor"/>.
        /// </summary>
        public System.Guid EmpruntId
        {
            // EmpruntId is a Guid, and Guid.Empty is passed on like any other value because no
            // check is made here.
            get { return GetValue( EmpruntIdProperty ); }
            set { SetValue( EmpruntIdProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit <see cref="GuidAccessor"/>.
        /// </summary>
        public System.Guid DossierId
        {
            // DossierId is stored independently of EmpruntId. Nothing in this view checks that the
            // two belong together.
            get { return GetValue( DossierIdProperty ); }
            set { SetValue( DossierIdProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit <see cref="GuidAccessor"/>.
        /// </summary>
        public System.Guid Id
        {
            // Id is the entity's own Guid, read and written through IdProperty with no uniqueness
            // or emptiness check here.
            get { return GetValue( IdProperty ); }
            set { SetValue( IdProperty, value ); }
        }
        /// <summary>
        /// Obtient <see cref="EntityReferenceAccessor{TEntity1, TEntity2}"/>.
        /// </summary>
        public DeblocageCapitalEmpruntComptableView DeblocageCapitalComptable => GetValue( DeblocageCapitalComptableProperty );
        #endregion
    }
}
