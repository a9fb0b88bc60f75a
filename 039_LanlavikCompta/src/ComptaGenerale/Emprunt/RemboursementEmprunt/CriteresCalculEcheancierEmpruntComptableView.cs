using Lanlavik.Windows.Data;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    /// <summary>
    /// Représente une entité de type 'Critères du calcul de l'échéancier'
    /// (Critères du calcul de l'échéancier comptable d'un emprunt)
    /// </summary>
	public class CriteresCalculEcheancierEmpruntComptableView : EntityViewBase<CriteresCalculEcheancierEmpruntComptable>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public CriteresCalculEcheancierEmpruntComptableView()
        {
        }


        #region Members

        /// <summary>
        ///  (Critères simples du calcul de l'échéancier comptable pour un emprunt)
        /// </summary>
        public CriteresSimplesCalculEcheancierComptableView CriteresSimples
        {
            // CriteresSimples has no setter. Screens edit the fields of the returned view, and the
            // linked object is only replaced through CriteresSimplesProperty.
            get
            {
                // The value is read through the shared static descriptor, not a backing field.
                // Every instance of this view resolves the same descriptor against its own entity.
                return GetValue(CriteresSimplesProperty);
            }
            
        }

        /// <summary>
        /// Liste de (Un taux, à une date donnée, pour un emprunt comptable)
        /// </summary>
        public ListView<TauxSimpleEmpruntComptableView> TauxInterets
        {
            // TauxInterets is a read-only list. Rates are added or removed through the returned
            // ListView, so bindings keep pointing at the same collection object.
            get
            {
                // The list is resolved through TauxInteretsProperty, which pairs the engine rate
                // entity with its view type. Items therefore come back as
                // TauxSimpleEmpruntComptableView.
                return GetValue(TauxInteretsProperty);
            }
            
        }

        /// <summary>
        /// Liste de (Un élément représentant une date de déblocage de capital pour un emprunt comptable)
        /// </summary>
        public ListView<DeblocageCapitalEmpruntComptableView> DeblocagesCapital
        {
            // Capital releases are exposed as a list with no setter. Screens change the contents
            // and cannot swap in a different list.
            get
            {
                // The descriptor maps each DeblocageCapitalEmpruntComptable entity to a
                // DeblocageCapitalEmpruntComptableView item in this list.
                return GetValue(DeblocagesCapitalProperty);
            }
            
        }

        /// <summary>
        /// Liste de (Un palier pour un emprunt comptable)
        /// </summary>
        public ListView<PalierEmpruntComptableView> Paliers
        {
            // Tiers follow the same read-only list rule as rates and capital releases. Callers
            // edit the items, never the list reference.
            get
            {
                // Each PalierEmpruntComptable is resolved through PaliersProperty into a
                // PalierEmpruntComptableView.
                return GetValue(PaliersProperty);
            }
            
        }

        /// <summary>
        ///  (Autres frais comptables pour un emprunt)
        /// </summary>
        public AutresFraisEmpruntComptableView AutresFrais
        {
            // AutresFrais is a single linked object, not a list. There is no setter, so screens
            // edit it through the returned view.
            get
            {
                // The descriptor wraps the engine AutresFraisEmpruntComptable in its view type.
                return GetValue(AutresFraisProperty);
            }
            
        }

        /// <summary>
        ///  (Assurance d'un emprunt comptable)
        /// </summary>
        public AssuranceEmpruntComptableView Assurance
        {
            // Assurance is a single linked object with no setter. Insurance fields are edited on
            // the returned view.
            get
            {
                // The value comes from AssuranceProperty, which wraps AssuranceEmpruntComptable in
                // AssuranceEmpruntComptableView.
                return GetValue(AssuranceProperty);
            }
            
        }

        
        #endregion

        /// <summary>
        /// This descriptor stands for the view instance itself rather than one of its members. It
        /// is typed on the engine entity CriteresCalculEcheancierEmpruntComptable so the view can
        /// be tied to that entity.
        /// </summary>
        public static readonly EntityInstanceProperty<CriteresCalculEcheancierEmpruntComptable, CriteresCalculEcheancierEmpruntComptableView> CriteresCalculEcheancierEmpruntComptableViewInstance
        = new EntityInstanceProperty<CriteresCalculEcheancierEmpruntComptable, CriteresCalculEcheancierEmpruntComptableView>();

        /// <summary>
        /// (Le used as value holder pour Critères simples du calcul de l'échéancier comptable pour un emprunt - Non visible à l'écran - Clé etrangère   - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityReferenceProperty
            <CriteresCalculEcheancierEmpruntComptable, CriteresCalculEcheancierEmpruntComptableView,
            CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView> CriteresSimplesProperty 
            = new EntityReferenceProperty
                <CriteresCalculEcheancierEmpruntComptable, CriteresCalculEcheancierEmpruntComptableView,
                CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView>
            (
                    "CriteresSimples"                    );

        /// <summary>
        /// (Le used as value holder pour Liste de taux - Non visible à l'écran - Relation composition - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityListProperty
            <CriteresCalculEcheancierEmpruntComptable, CriteresCalculEcheancierEmpruntComptableView,
            TauxSimpleEmpruntComptable, TauxSimpleEmpruntComptableView> TauxInteretsProperty 
            = new EntityListProperty
                <CriteresCalculEcheancierEmpruntComptable, CriteresCalculEcheancierEmpruntComptableView,
                TauxSimpleEmpruntComptable, TauxSimpleEmpruntComptableView>
            (
                "TauxInterets"                );

        /// <summary>
        /// (Le used as value holder pour Liste de déblocages de capital - Non visible à l'écran - Relation composition - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityListProperty
            <CriteresCalculEcheancierEmpruntComptable, CriteresCalculEcheancierEmpruntComptableView,
            DeblocageCapitalEmpruntComptable, DeblocageCapitalEmpruntComptableView> DeblocagesCapitalProperty 
            = new EntityListProperty
                <CriteresCalculEcheancierEmpruntComptable, CriteresCalculEcheancierEmpruntComptableView,
                DeblocageCapitalEmpruntComptable, DeblocageCapitalEmpruntComptableView>
            (
                "DeblocagesCapital"                );

        /// <summary>
        /// (Le used as value holder pour Liste de paliers - Non visible à l'écran - Relation composition - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityListProperty
            <CriteresCalculEcheancierEmpruntComptable, CriteresCalculEcheancierEmpruntComptableView,
            PalierEmpruntComptable, PalierEmpruntComptableView> PaliersProperty 
            = new EntityListProperty
                <CriteresCalculEcheancierEmpruntComptable, CriteresCalculEcheancierEmpruntComptableView,
                PalierEmpruntComptable, PalierEmpruntComptableView>
            (
                "Paliers"                );

        /// <summary>
        /// (Le used as value holder pour Autres frais comptables pour un emprunt - Non visible à l'écran - Relation composition - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityReferenceProperty
            <CriteresCalculEcheancierEmpruntComptable, CriteresCalculEcheancierEmpruntComptableView,
            AutresFraisEmpruntComptable, AutresFraisEmpruntComptableView> AutresFraisProperty 
            = new EntityReferenceProperty
                <CriteresCalculEcheancierEmpruntComptable, CriteresCalculEcheancierEmpruntComptableView,
                AutresFraisEmpruntComptable, AutresFraisEmpruntComptableView>
            (
                    "AutresFrais"                    );

        /// <summary>
        /// (Le used as value holder pour Assurance d'un emprunt comptable - Non visible à l'écran - Relation composition - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityReferenceProperty
            <CriteresCalculEcheancierEmpruntComptable, CriteresCalculEcheancierEmpruntComptableView,
            AssuranceEmpruntComptable, AssuranceEmpruntComptableView> AssuranceProperty 
            = new EntityReferenceProperty
                <CriteresCalculEcheancierEmpruntComptable, CriteresCalculEcheancierEmpruntComptableView,
                AssuranceEmpruntComptable, AssuranceEmpruntComptableView>
            (
                    "Assurance"                    );
    }
}
