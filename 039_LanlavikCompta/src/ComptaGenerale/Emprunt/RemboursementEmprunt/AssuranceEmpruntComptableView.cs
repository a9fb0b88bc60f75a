/*
 * Wraps an AssuranceEmpruntComptable entity as a read-only view with a list of extended rates and
 * one reference to simple criteria. Each child is returned already wrapped in its own view type.
 * Both getters pass a static descriptor, built from the names "Taux" and "CriteresSimples", to the
 * inherited GetValue. A final instance descriptor ties the entity type to this view type.
 */
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    public class AssuranceEmpruntComptableView : EntityViewBase<AssuranceEmpruntComptable>
    {
        /// <summary>
        /// "Taux" property mapping
        /// </summary>
        public static readonly EntityListProperty<AssuranceEmpruntComptable, AssuranceEmpruntComptableView, TauxEtenduEmpruntComptable, TauxEtenduEmpruntComptableView> TauxProperty = new EntityListProperty<AssuranceEmpruntComptable, AssuranceEmpruntComptableView, TauxEtenduEmpruntComptable, TauxEtenduEmpruntComptableView>("Taux");
        /// <summary>
        /// Get "Taux" value of a "AssuranceEmpruntComptableView" instance.
        /// </summary>
        public ListView<TauxEtenduEmpruntComptableView> Taux
        {
            // Returns TauxEtenduEmpruntComptableView items rather than raw entities. Because there
            // is no setter, the list is changed in place and never replaced.
            get { return GetValue(TauxProperty); }
        }

        /// <summary>
        /// "CriteresSimples" property mapping
        /// </summary>
        public static readonly EntityReferenceProperty<AssuranceEmpruntComptable, AssuranceEmpruntComptableView, CriteresSimplesAssuranceEmpruntComptable, CriteresSimplesAssuranceEmpruntComptableView> CriteresSimplesProperty = new EntityReferenceProperty<AssuranceEmpruntComptable, AssuranceEmpruntComptableView, CriteresSimplesAssuranceEmpruntComptable, CriteresSimplesAssuranceEmpruntComptableView>("CriteresSimples");
        /// <summary>
        /// Get "CriteresSimples" value of a "AssuranceEmpruntComptableView" instance.
        /// </summary>
        public CriteresSimplesAssuranceEmpruntComptableView CriteresSimples
        {
            // The descriptor maps a single entity reference to a single wrapped view, not a list.
            // With no setter, the referenced criteria cannot be swapped through this view.
            get { return GetValue(CriteresSimplesProperty); }
        }

        /// <summary>
        /// Instance IEntityInstanceProperty
        /// </summary>
        public static readonly EntityInstanceProperty<AssuranceEmpruntComptable, AssuranceEmpruntComptableView> AssuranceEmpruntComptableViewInstance = new EntityInstanceProperty<AssuranceEmpruntComptable, AssuranceEmpruntComptableView>();
    }
}
