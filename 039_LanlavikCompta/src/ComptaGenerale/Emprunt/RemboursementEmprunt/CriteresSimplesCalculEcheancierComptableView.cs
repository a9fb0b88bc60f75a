/*
 * Exposes the fields of a CriteresSimplesCalculEcheancierComptable entity as typed read-write
 * properties. Each of the fourteen properties pairs with one static EntityValueProperty descriptor
 * built from a literal name string. Its getter and setter only forward to the base class GetValue
 * and SetValue with that descriptor. The class declares no instance fields, so all state it reads
 * or writes lives behind EntityViewBase. CriteresSimplesCalculEcheancierComptableViewInstance is a
 * separate descriptor for the view type as a whole, apart from the per-field descriptors.
 */
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt
{
    /// <summary>
    /// Vue associée à l'entité <see cref="CriteresSimplesCalculEcheancierComptable"/>.
    /// </summary>
    public class CriteresSimplesCalculEcheancierComptableView : EntityViewBase<CriteresSimplesCalculEcheancierComptable>
    {
        #region Variables statiques...
        /// <summary>Définition de la propriété <see cref="CriteresSimplesCalculEcheancierComptableView"/></summary>
        public static readonly EntityInstanceProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView> CriteresSimplesCalculEcheancierComptableViewInstance = new EntityInstanceProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView>( );
        #endregion

        #region Descriptions des propriétés...
        /// <summary>Description de la propriété <see cref="CapitalisationFinDiffere"/></summary>
        public static readonly EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, bool?> CapitalisationFinDiffereProperty = new EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, bool?>( "CapitalisationFinDiffere" );
        /// <summary>Description de la propriété <see cref="DatePremiereEcheanceCapital"/></summary>
        public static readonly EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, System.DateTime> DatePremiereEcheanceCapitalProperty = new EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, System.DateTime>( "DatePremiereEcheanceCapital" );
        /// <summary>Description de la propriété <see cref="DatePremiereEcheanceInterets"/></summary>
        public static readonly EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, System.DateTime> DatePremiereEcheanceInteretsProperty = new EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, System.DateTime>( "DatePremiereEcheanceInterets" );
        /// <summary>Description de la propriété <see cref="DateRealisation"/></summary>
        public static readonly EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, System.DateTime> DateRealisationProperty = new EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, System.DateTime>( "DateRealisation" );
        /// <summary>Description de la propriété <see cref="GestionDeblocages"/></summary>
        public static readonly EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, bool?> GestionDeblocagesProperty = new EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, bool?>( "GestionDeblocages" );
        /// <summary>Description de la propriété <see cref="ModeAmortissement"/></summary>
        public static readonly EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, EnumModeAmortissementEmprunt> ModeAmortissementProperty = new EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, EnumModeAmortissementEmprunt>( "ModeAmortissement" );
        /// <summary>Description de la propriété <see cref="MontantEmprunte"/></summary>
        public static readonly EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, decimal> MontantEmprunteProperty = new EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, decimal>( "MontantEmprunte" );
        /// <summary>Description de la propriété <see cref="MontantVersementForce"/></summary>
        public static readonly EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, decimal?> MontantVersementForceProperty = new EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, decimal?>( "MontantVersementForce" );
        /// <summary>Description de la propriété <see cref="NombreJours"/></summary>
        public static readonly EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, int> NombreJoursProperty = new EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, int>( "NombreJours" );
        /// <summary>Description de la propriété <see cref="NombrePeriodes"/></summary>
        public static readonly EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, int> NombrePeriodesProperty = new EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, int>( "NombrePeriodes" );
        /// <summary>Description de la propriété <see cref="PaiementDernierJourMois"/></summary>
        public static readonly EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, bool?> PaiementDernierJourMoisProperty = new EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, bool?>( "PaiementDernierJourMois" );
        /// <summary>Description de la propriété <see cref="PeriodiciteCapital"/></summary>
        public static readonly EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, EnumPeriodiciteEmprunt> PeriodiciteCapitalProperty = new EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, EnumPeriodiciteEmprunt>( "PeriodiciteCapital" );
        /// <summary>Description de la propriété <see cref="TypeDiffere"/></summary>
        public static readonly EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, EnumTypeDiffereEmprunt?> TypeDiffereProperty = new EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, EnumTypeDiffereEmprunt?>( "TypeDiffere" );
        /// <summary>Description de la propriété <see cref="TypePaiementInterets"/></summary>
        public static readonly EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, EnumTypePaiementEmprunt> TypePaiementInteretsProperty = new EntityValueProperty<CriteresSimplesCalculEcheancierComptable, CriteresSimplesCalculEcheancierComptableView, EnumTypePaiementEmprunt>( "TypePaiementInterets" );
        #endregion

        #region Propriétés...
        /// <summary>
        /// Obtient ou définit <see cref="EnumeratedAccessor{TEnum}"/>.
        /// </summary>
        public bool? CapitalisationFinDiffere
        {
            // The getter adds nothing to GetValue, and the descriptor's bool? type argument fixes
            // the returned type. Null, true and false all come back as stored, with null distinct
            // from false.
            get { return GetValue( CapitalisationFinDiffereProperty ); }
            // No check or conversion happens before SetValue, so any value, null included, reaches
            // the base class as given. The same holds for every setter in this class.
            set { SetValue( CapitalisationFinDiffereProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit <see cref="DateAccessor"/>.
        /// </summary>
        public System.DateTime DatePremiereEcheanceCapital
        {
            // DatePremiereEcheanceCapital is a non-nullable DateTime, so unlike the bool?
            // properties it has no value that means unset. Whatever GetValue yields for this field
            // is returned as a plain date.
            get { return GetValue( DatePremiereEcheanceCapitalProperty ); }
            // The descriptor names the field with the literal "DatePremiereEcheanceCapital" rather
            // than nameof. Renaming this property therefore leaves the descriptor's name
            // unchanged, and the two must be kept equal by hand.
            set { SetValue( DatePremiereEcheanceCapitalProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit <see cref="DateAccessor"/>.
        /// </summary>
        public System.DateTime DatePremiereEcheanceInterets
        {
            // DatePremiereEcheanceInterets has its own descriptor, separate from
            // DatePremiereEcheanceCapital. The two dates are read and written independently, and
            // nothing here keeps them in any order.
            get { return GetValue( DatePremiereEcheanceInteretsProperty ); }
            set { SetValue( DatePremiereEcheanceInteretsProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit <see cref="DateAccessor"/>.
        /// </summary>
        public System.DateTime DateRealisation
        {
            // DateRealisation is not compared with the two first-due dates in this class. Any
            // ordering between the three dates is left to the code that consumes the view.
            get { return GetValue( DateRealisationProperty ); }
            set { SetValue( DateRealisationProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit <see cref="EnumeratedAccessor{TEnum}"/>.
        /// </summary>
        public bool? GestionDeblocages
        {
            // GestionDeblocages is a three-state bool?, like CapitalisationFinDiffere and
            // PaiementDernierJourMois. Callers should treat null apart from false and test
            // GestionDeblocages == true rather than GestionDeblocages.Value, which throws
            // InvalidOperationException on null.
            get { return GetValue( GestionDeblocagesProperty ); }
            set { SetValue( GestionDeblocagesProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit <see cref="EnumeratedAccessor{TEnum}"/>.
        /// </summary>
        public EnumModeAmortissementEmprunt ModeAmortissement
        {
            // ModeAmortissement uses a non-nullable enum, so it always holds some
            // EnumModeAmortissementEmprunt value. TypeDiffere further down is nullable and can be
            // absent.
            get { return GetValue( ModeAmortissementProperty ); }
            set { SetValue( ModeAmortissementProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit <see cref="DecimalAccessor"/>.
        /// </summary>
        public decimal MontantEmprunte
        {
            // MontantEmprunte is a non-nullable decimal, so an unset amount and 0m cannot be told
            // apart through this property.
            get { return GetValue( MontantEmprunteProperty ); }
            // Zero and negative amounts pass through this setter unchecked.
            set { SetValue( MontantEmprunteProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit <see cref="DecimalAccessor"/>.
        /// </summary>
        public decimal? MontantVersementForce
        {
            // MontantVersementForce is decimal?, so null (no amount given) stays distinct from 0m.
            // Reading .Value without first checking HasValue throws when it is null.
            get { return GetValue( MontantVersementForceProperty ); }
            set { SetValue( MontantVersementForceProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit <see cref="Int32Accessor"/>.
        /// </summary>
        public int NombreJours
        {
            // NombreJours is a plain int with no bounds enforced here. Zero or negative counts
            // reach the entity through the setter as they are.
            get { return GetValue( NombreJoursProperty ); }
            set { SetValue( NombreJoursProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit <see cref="Int32Accessor"/>.
        /// </summary>
        public int NombrePeriodes
        {
            // NombrePeriodes likewise accepts any int. Code that divides by it or loops over it
            // must handle zero and negative values itself.
            get { return GetValue( NombrePeriodesProperty ); }
            set { SetValue( NombrePeriodesProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit <see cref="EnumeratedAccessor{TEnum}"/>.
        /// </summary>
        public bool? PaiementDernierJourMois
        {
            // PaiementDernierJourMois is the third bool? flag here, so its three states (true,
            // false, null) must be handled separately, just as for the other two.
            get { return GetValue( PaiementDernierJourMoisProperty ); }
            set { SetValue( PaiementDernierJourMoisProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit <see cref="EnumeratedAccessor{TEnum}"/>.
        /// </summary>
        public EnumPeriodiciteEmprunt PeriodiciteCapital
        {
            // PeriodiciteCapital is non-nullable. An int cast to EnumPeriodiciteEmprunt that
            // matches no named member is still accepted, because C# enums do not restrict their
            // values.
            get { return GetValue( PeriodiciteCapitalProperty ); }
            set { SetValue( PeriodiciteCapitalProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit <see cref="EnumeratedAccessor{TEnum}"/>.
        /// </summary>
        public EnumTypeDiffereEmprunt? TypeDiffere
        {
            // TypeDiffere is the only nullable enum in this view. Null is how it expresses that no
            // EnumTypeDiffereEmprunt value is set.
            get { return GetValue( TypeDiffereProperty ); }
            set { SetValue( TypeDiffereProperty, value ); }
        }
        /// <summary>
        /// Obtient ou définit <see cref="EnumeratedAccessor{TEnum}"/>.
        /// </summary>
        public EnumTypePaiementEmprunt TypePaiementInterets
        {
            // This is the last of the fourteen properties. Each descriptor declared above has
            // exactly one matching property.
            get { return GetValue( TypePaiementInteretsProperty ); }
            set { SetValue( TypePaiementInteretsProperty, value ); }
        }
        #endregion
    }
}
