using System;
using Lanlavik.Windows.Data;
using CG = Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.MoteurComptable.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    /// <summary>
    /// Représente une entité de type 'Critères du calcul de l'échéancier'
    /// (Critères du calcul d'échéancier d'un emprunt)
    /// </summary>
	public class CriteresCalculEcheancierEmpruntView : EntityViewBase<CG.CriteresCalculEcheancierEmprunt>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public CriteresCalculEcheancierEmpruntView()
        {
        }


        #region Members

        /// <summary>
        /// Indicateur signifiant que le calcul doit tenir compte des assurances
        /// </summary>
        public System.Nullable<System.Boolean> GestionAssurances
        {
            // The getter returns bool? rather than bool. Null means the flag has not been set,
            // which is a separate state from false, so callers must handle all three states.
            get
            {
                // The value is read through the static GestionAssurancesProperty. The string
                // "GestionAssurances" given to that descriptor has to stay aligned with this
                // property if either is renamed.
                return GetValue(GestionAssurancesProperty);
            }
            // Assigning goes through SetValue rather than a field, so the change is recorded by
            // the shared descriptor instead of local state.
            set
            {
                SetValue(GestionAssurancesProperty, value);
            }
        }

        /// <summary>
        /// Indicateur signifiant que le calcul doit tenir compte des autres frais
        /// </summary>
        public System.Nullable<System.Boolean> GestionAutresFrais
        {
            // GestionAutresFrais is a three-state flag like GestionAssurances. Null is not the
            // same as false.
            get
            {
                return GetValue(GestionAutresFraisProperty);
            }
            // Writes go through GestionAutresFraisProperty, keeping this flag on the same path as
            // the other flags.
            set
            {
                SetValue(GestionAutresFraisProperty, value);
            }
        }

        /// <summary>
        /// Indicateur signifiant que le calcul doit renseigner les details des interets pour chaque echeance
        /// </summary>
        public System.Nullable<System.Boolean> GestionDetailsInterets
        {
            // GestionDetailsInterets is a nullable flag, so a caller testing it should decide how
            // to treat null.
            get
            {
                return GetValue(GestionDetailsInteretsProperty);
            }
            // Assignment is routed through the descriptor, like every other value on this view.
            set
            {
                SetValue(GestionDetailsInteretsProperty, value);
            }
        }

        /// <summary>
        /// Indicateur signifiant que l'utilisateur gère un différé
        /// </summary>
        public System.Nullable<System.Boolean> GestionDiffere
        {
            // GestionDiffere is paired with NombrePeriodesDiffere below. The two are stored
            // independently, and nothing here keeps them consistent.
            get
            {
                return GetValue(GestionDiffereProperty);
            }
            // Setting this flag leaves NombrePeriodesDiffere unchanged. For example, switching it
            // to false does not reset a count of 3.
            set
            {
                SetValue(GestionDiffereProperty, value);
            }
        }

        /// <summary>
        /// Indicateur signifiant que l'utilisateur gère des intérêts multiples
        /// </summary>
        public System.Nullable<System.Boolean> GestionInteretsMultiples
        {
            // GestionInteretsMultiples is a nullable flag stored next to the TauxInterets list.
            // Neither one is derived from the other in this class.
            get
            {
                return GetValue(GestionInteretsMultiplesProperty);
            }
            // Writes go through GestionInteretsMultiplesProperty.
            set
            {
                SetValue(GestionInteretsMultiplesProperty, value);
            }
        }

        /// <summary>
        /// Indicateur signifiant que l'utilisateur gère les paliers
        /// </summary>
        public System.Nullable<System.Boolean> GestionPaliers
        {
            // GestionPaliers is stored separately from the Paliers list. Setting it to false does
            // not empty the list.
            get
            {
                return GetValue(GestionPaliersProperty);
            }
            // Writes go through GestionPaliersProperty.
            set
            {
                SetValue(GestionPaliersProperty, value);
            }
        }

        /// <summary>
        /// Indicateur signifiant que le forçage du prochain montant de l'echeancier est active (Sert pour la gestion des ROC)
        /// </summary>
        public System.Nullable<System.Boolean> VersementForce
        {
            // VersementForce is a nullable flag. Null, false and true are three distinct stored
            // states.
            get
            {
                return GetValue(VersementForceProperty);
            }
            // Writes go through VersementForceProperty.
            set
            {
                SetValue(VersementForceProperty, value);
            }
        }

        /// <summary>
        /// Le nombre de périodes du différé de l'emprunt
        /// </summary>
        public System.Nullable<System.Int32> NombrePeriodesDiffere
        {
            // NombrePeriodesDiffere is an int?, and null means no count has been entered. Its
            // descriptor records the field as a number with no decimals. No range check happens
            // here, so zero or negative values are passed through unchanged.
            get
            {
                return GetValue(NombrePeriodesDiffereProperty);
            }
            // The value is stored as given, with no clamping. For example, assigning -1 keeps -1.
            set
            {
                SetValue(NombrePeriodesDiffereProperty, value);
            }
        }

        /// <summary>
        /// Liste de paliers pour le calcul des intérêts pour un emprunt
        /// </summary>
        public ListView<PalierEmpruntView> Paliers
        {
            // Paliers on this view holds PalierEmpruntView items from the CG namespace, not the
            // engine-side type. The list has no setter, so screens edit its items.
            get
            {
                // The list is resolved through PaliersProperty, which is typed on
                // CG.PalierEmprunt.
                return GetValue(PaliersProperty);
            }
            
        }

        /// <summary>
        /// Listes des déblocages de capital pour un emprunt
        /// </summary>
        public ListView<DeblocageCapitalEmpruntView> DeblocagesCapital
        {
            // DeblocagesCapital is a read-only list of CG-side DeblocageCapitalEmpruntView items.
            // Callers add and remove entries but cannot replace the list.
            get
            {
                // The list is resolved through DeblocagesCapitalProperty.
                return GetValue(DeblocagesCapitalProperty);
            }
            
        }

        /// <summary>
        /// Listes des taux d'un emprunt
        /// </summary>
        public ListView<TauxSimpleEmpruntView> TauxInterets
        {
            // TauxInterets is a read-only list of CG-side TauxSimpleEmpruntView items.
            get
            {
                // The list is resolved through TauxInteretsProperty.
                return GetValue(TauxInteretsProperty);
            }
            
        }

        /// <summary>
        /// Autres frais (pour un emprunt)
        /// </summary>
        public AutresFraisEmpruntView AutresFrais
        {
            // AutresFrais is a single CG-side AutresFraisEmpruntView with no setter. It is edited
            // in place.
            get
            {
                // The value is resolved through AutresFraisProperty.
                return GetValue(AutresFraisProperty);
            }
            
        }

        /// <summary>
        /// Assurance d'un emprunt
        /// </summary>
        public AssuranceEmpruntView Assurance
        {
            // Assurance is a single CG-side AssuranceEmpruntView with no setter. It is edited in
            // place.
            get
            {
                // The value is resolved through AssuranceProperty.
                return GetValue(AssuranceProperty);
            }
            
        }

        /// <summary>
        /// Critères simples (pour le calcul d'échéancier comptable d'un emprunt)
        /// </summary>
        public CriteresSimplesCalculEcheancierComptableView CriteresSimples
        {
            // Unlike the other members of this view, CriteresSimples uses the engine-side type
            // CriteresSimplesCalculEcheancierComptable. It therefore returns the same view type
            // as CriteresCalculEcheancierEmpruntComptableView.CriteresSimples.
            get
            {
                // The value is resolved through CriteresSimplesProperty, whose target type comes
                // from the accounting engine namespace.
                return GetValue(CriteresSimplesProperty);
            }
            
        }

        
        #endregion

        /// <summary>
        /// This descriptor stands for the view instance itself, typed on the CG entity
        /// CriteresCalculEcheancierEmprunt.
        /// </summary>
        public static readonly EntityInstanceProperty<CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView> CriteresCalculEcheancierEmpruntViewInstance
        = new EntityInstanceProperty<CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView>();

        /// <summary>
        /// (Le used as value holder pour Gestion des assurances - écran&amp;C.R. : V0312 - Attribut column - Booléen  - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityValueProperty<CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView, System.Nullable<System.Boolean>> GestionAssurancesProperty 
            = new EntityValueProperty<CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView, System.Nullable<System.Boolean>>
            (
                    "GestionAssurances"
            );

        /// <summary>
        /// (Le used as value holder pour Gestion des autres frais - écran&amp;C.R. : V0312 - Attribut column - Booléen  - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityValueProperty<CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView, System.Nullable<System.Boolean>> GestionAutresFraisProperty 
            = new EntityValueProperty<CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView, System.Nullable<System.Boolean>>
            (
                    "GestionAutresFrais"
            );

        /// <summary>
        /// (Le used as value holder pour Gestion des détails des intérêts pour chaque échéance - écran&amp;C.R. : V0312 - Attribut column - Booléen  - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityValueProperty<CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView, System.Nullable<System.Boolean>> GestionDetailsInteretsProperty 
            = new EntityValueProperty<CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView, System.Nullable<System.Boolean>>
            (
                    "GestionDetailsInterets"
            );

        /// <summary>
        /// (Le used as value holder pour Gestion du différé - écran&amp;C.R. : V0312 - Attribut column - Booléen  - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityValueProperty<CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView, System.Nullable<System.Boolean>> GestionDiffereProperty 
            = new EntityValueProperty<CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView, System.Nullable<System.Boolean>>
            (
                    "GestionDiffere"
            );

        /// <summary>
        /// (Le used as value holder pour Gestion des intérêts multiples - écran&amp;C.R. : V0312 - Attribut column - Booléen  - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityValueProperty<CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView, System.Nullable<System.Boolean>> GestionInteretsMultiplesProperty 
            = new EntityValueProperty<CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView, System.Nullable<System.Boolean>>
            (
                    "GestionInteretsMultiples"
            );

        /// <summary>
        /// (Le used as value holder pour Gestion des paliers - écran&amp;C.R. : V0312 - Attribut column - Booléen  - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityValueProperty<CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView, System.Nullable<System.Boolean>> GestionPaliersProperty 
            = new EntityValueProperty<CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView, System.Nullable<System.Boolean>>
            (
                    "GestionPaliers"
            );

        /// <summary>
        /// (Le used as value holder pour Versement forcé - écran&amp;C.R. : V0312 - Attribut column - Booléen  - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityValueProperty<CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView, System.Nullable<System.Boolean>> VersementForceProperty 
            = new EntityValueProperty<CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView, System.Nullable<System.Boolean>>
            (
                    "VersementForce"
            );

        /// <summary>
        /// (Le used as value holder pour Nombre de périodes du différé - écran&amp;C.R. : V0312 - Attribut column - Nombre avec décimales / 0 décimale  - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityValueProperty<CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView, System.Nullable<System.Int32>> NombrePeriodesDiffereProperty 
            = new EntityValueProperty<CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView, System.Nullable<System.Int32>>
            (
                    "NombrePeriodesDiffere"
            );

        /// <summary>
        /// (Le used as value holder pour Liste des paliers - Non visible à l'écran - Relation composition - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityListProperty
            <CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView,
            CG.PalierEmprunt, PalierEmpruntView> PaliersProperty 
            = new EntityListProperty
                <CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView,
                CG.PalierEmprunt, PalierEmpruntView>
            (
                "Paliers"                );

        /// <summary>
        /// (Le used as value holder pour Liste des déblocages de capital - Non visible à l'écran - Relation composition - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityListProperty
            <CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView,
            CG.DeblocageCapitalEmprunt, DeblocageCapitalEmpruntView> DeblocagesCapitalProperty 
            = new EntityListProperty
                <CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView,
                CG.DeblocageCapitalEmprunt, DeblocageCapitalEmpruntView>
            (
                "DeblocagesCapital"                );

        /// <summary>
        /// (Le used as value holder pour Liste des taux - Non visible à l'écran - Relation composition - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityListProperty
            <CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView,
            CG.TauxSimpleEmprunt, TauxSimpleEmpruntView> TauxInteretsProperty 
            = new EntityListProperty
                <CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView,
                CG.TauxSimpleEmprunt, TauxSimpleEmpruntView>
            (
                "TauxInterets"                );

        /// <summary>
        /// (Le used as value holder pour Autres frais - Non visible à l'écran - Relation composition - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityReferenceProperty
            <CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView,
            CG.AutresFraisEmprunt, AutresFraisEmpruntView> AutresFraisProperty 
            = new EntityReferenceProperty
                <CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView,
                CG.AutresFraisEmprunt, AutresFraisEmpruntView>
            (
                    "AutresFrais"                    );

        /// <summary>
        /// (Le used as value holder pour Assurance - Non visible à l'écran - Relation composition - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityReferenceProperty
            <CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView,
            CG.AssuranceEmprunt, AssuranceEmpruntView> AssuranceProperty 
            = new EntityReferenceProperty
                <CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView,
                CG.AssuranceEmprunt, AssuranceEmpruntView>
            (
                    "Assurance"                    );

        /// <summary>
        /// (Le used as value holder pour Critères simples - Non visible à l'écran - Relation composition - Critères calcul echeancier)
        /// </summary>
        public static readonly EntityReferenceProperty
            <CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView,
            CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView> CriteresSimplesProperty 
            = new EntityReferenceProperty
                <CG.CriteresCalculEcheancierEmprunt, CriteresCalculEcheancierEmpruntView,
                CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView>
            (
                    "CriteresSimples"                    );
    }
}
