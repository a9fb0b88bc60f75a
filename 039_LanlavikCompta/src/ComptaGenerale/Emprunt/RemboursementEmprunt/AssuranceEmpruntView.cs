/*
 * Wraps an AssuranceEmprunt entity as a read-only view with a list of extended rates and one
 * simple-criteria reference. Each is read by passing a static descriptor to the inherited
 * GetValue. The last field registers the entity/view pair.
 */
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    public class AssuranceEmpruntView : EntityViewBase<AssuranceEmprunt>
    {
        /// <summary>
        /// "Taux" property mapping
        /// </summary>
        public static readonly EntityListProperty<AssuranceEmprunt, AssuranceEmpruntView, TauxEtenduEmprunt, TauxEtenduEmpruntView> TauxProperty = new EntityListProperty<AssuranceEmprunt, AssuranceEmpruntView, TauxEtenduEmprunt, TauxEtenduEmpruntView>("Taux");
        /// <summary>
        /// Get "Taux" value of a "AssuranceEmpruntView" instance.
        /// </summary>
        public ListView<TauxEtenduEmpruntView> Taux
        {
            // Rates here use the TauxEtenduEmprunt type wrapped as TauxEtenduEmpruntView, not the
            // accounting variant that the criteria below rely on.
            get { return GetValue(TauxProperty); }
        }

        /// <summary>
        /// "CriteresSimples" property mapping
        /// </summary>
        public static readonly EntityReferenceProperty<AssuranceEmprunt, AssuranceEmpruntView, CriteresSimplesAssuranceEmpruntComptable, CriteresSimplesAssuranceEmpruntComptableView> CriteresSimplesProperty = new EntityReferenceProperty<AssuranceEmprunt, AssuranceEmpruntView, CriteresSimplesAssuranceEmpruntComptable, CriteresSimplesAssuranceEmpruntComptableView>("CriteresSimples");
        /// <summary>
        /// Get "CriteresSimples" value of a "AssuranceEmpruntView" instance.
        /// </summary>
        public CriteresSimplesAssuranceEmpruntComptableView CriteresSimples
        {
            // The criteria reference uses the CriteresSimplesAssuranceEmpruntComptable entity and
            // its view, the same types AssuranceEmpruntComptableView maps. Both insurance views
            // therefore hand out one shared criteria view type.
            get { return GetValue(CriteresSimplesProperty); }
        }

        /// <summary>
        /// Instance IEntityInstanceProperty
        /// </summary>
        public static readonly EntityInstanceProperty<AssuranceEmprunt, AssuranceEmpruntView> AssuranceEmpruntViewInstance = new EntityInstanceProperty<AssuranceEmprunt, AssuranceEmpruntView>();
    }
}
