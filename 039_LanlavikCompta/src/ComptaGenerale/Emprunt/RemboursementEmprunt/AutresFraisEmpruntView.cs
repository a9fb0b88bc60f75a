/*
 * Wraps an AutresFraisEmprunt entity as a read-only view with a list of extended rates and a
 * simple-criteria reference. Both are read by passing static descriptors to the inherited
 * GetValue, which returns wrapped child views. The final field pairs the entity type with this
 * view type.
 */
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    public class AutresFraisEmpruntView : EntityViewBase<AutresFraisEmprunt>
    {
        /// <summary>
        /// "Taux" property mapping
        /// </summary>
        public static readonly EntityListProperty<AutresFraisEmprunt, AutresFraisEmpruntView, TauxEtenduEmprunt, TauxEtenduEmpruntView> TauxProperty = new EntityListProperty<AutresFraisEmprunt, AutresFraisEmpruntView, TauxEtenduEmprunt, TauxEtenduEmpruntView>("Taux");
        /// <summary>
        /// Get "Taux" value of a "AutresFraisEmpruntView" instance.
        /// </summary>
        public ListView<TauxEtenduEmpruntView> Taux
        {
            // Rates are the TauxEtenduEmprunt type wrapped as TauxEtenduEmpruntView. They have no
            // setter, so the list is changed in place.
            get { return GetValue(TauxProperty); }
        }

        /// <summary>
        /// "CriteresSimples" property mapping
        /// </summary>
        public static readonly EntityReferenceProperty<AutresFraisEmprunt, AutresFraisEmpruntView, CriteresSimplesAutresFraisEmpruntComptable, CriteresSimplesAutresFraisEmpruntComptableView> CriteresSimplesProperty = new EntityReferenceProperty<AutresFraisEmprunt, AutresFraisEmpruntView, CriteresSimplesAutresFraisEmpruntComptable, CriteresSimplesAutresFraisEmpruntComptableView>("CriteresSimples");
        /// <summary>
        /// Get "CriteresSimples" value of a "AutresFraisEmpruntView" instance.
        /// </summary>
        public CriteresSimplesAutresFraisEmpruntComptableView CriteresSimples
        {
            // Criteria use the accounting CriteresSimplesAutresFraisEmpruntComptable entity and
            // view, the same types AutresFraisEmpruntComptableView maps. The rates above use the
            // non-accounting type.
            get { return GetValue(CriteresSimplesProperty); }
        }

        /// <summary>
        /// Instance IEntityInstanceProperty
        /// </summary>
        public static readonly EntityInstanceProperty<AutresFraisEmprunt, AutresFraisEmpruntView> AutresFraisEmpruntViewInstance = new EntityInstanceProperty<AutresFraisEmprunt, AutresFraisEmpruntView>();
    }
}
