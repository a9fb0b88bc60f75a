/*
 * Wraps an AutresFraisEmpruntComptable entity as a read-only view exposing one simple-criteria
 * reference and a list of extended rates. Each getter passes its static descriptor, built from a
 * member-name string, to the inherited GetValue. GetValue returns the child already wrapped in its
 * view type. The closing instance descriptor registers this entity/view pairing.
 */
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    public class AutresFraisEmpruntComptableView : EntityViewBase<AutresFraisEmpruntComptable>
    {
        /// <summary>
        /// "CriteresSimples" property mapping
        /// </summary>
        public static readonly EntityReferenceProperty<AutresFraisEmpruntComptable, AutresFraisEmpruntComptableView, CriteresSimplesAutresFraisEmpruntComptable, CriteresSimplesAutresFraisEmpruntComptableView> CriteresSimplesProperty = new EntityReferenceProperty<AutresFraisEmpruntComptable, AutresFraisEmpruntComptableView, CriteresSimplesAutresFraisEmpruntComptable, CriteresSimplesAutresFraisEmpruntComptableView>("CriteresSimples");
        /// <summary>
        /// Get "CriteresSimples" value of a "AutresFraisEmpruntComptableView" instance.
        /// </summary>
        public CriteresSimplesAutresFraisEmpruntComptableView CriteresSimples
        {
            // Yields one CriteresSimplesAutresFraisEmpruntComptableView for the single referenced
            // criteria entity. There is no setter, so the reference is not replaced through this
            // view.
            get { return GetValue(CriteresSimplesProperty); }
        }

        /// <summary>
        /// "Taux" property mapping
        /// </summary>
        public static readonly EntityListProperty<AutresFraisEmpruntComptable, AutresFraisEmpruntComptableView, TauxEtenduEmpruntComptable, TauxEtenduEmpruntComptableView> TauxProperty = new EntityListProperty<AutresFraisEmpruntComptable, AutresFraisEmpruntComptableView, TauxEtenduEmpruntComptable, TauxEtenduEmpruntComptableView>("Taux");
        /// <summary>
        /// Get "Taux" value of a "AutresFraisEmpruntComptableView" instance.
        /// </summary>
        public ListView<TauxEtenduEmpruntComptableView> Taux
        {
            // The list uses the accounting TauxEtenduEmpruntComptable element type, the same one
            // AssuranceEmpruntComptableView exposes. With no setter, it is edited in place.
            get { return GetValue(TauxProperty); }
        }

        /// <summary>
        /// Instance IEntityInstanceProperty
        /// </summary>
        public static readonly EntityInstanceProperty<AutresFraisEmpruntComptable, AutresFraisEmpruntComptableView> AutresFraisEmpruntComptableViewInstance = new EntityInstanceProperty<AutresFraisEmpruntComptable, AutresFraisEmpruntComptableView>();
    }
}
