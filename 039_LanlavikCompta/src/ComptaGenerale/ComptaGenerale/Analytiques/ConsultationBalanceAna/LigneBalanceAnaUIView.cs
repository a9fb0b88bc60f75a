/*
 * Wraps one analytic balance row entity (LigneBalanceAnaUI) for display, storing its values
 * through static property descriptors and deriving extra display values from them. Account-based
 * members go through Compte, which is loaded by DossierId, ExerciceId and CompteId, so those three
 * should be set before any of them is read. Activity-based members go through Activite, taken from
 * the first entry of ListeActiviteAxe. Derived values are cached in nullable fields that stay null
 * until a lookup gives a result, so a lookup that fails is tried again on the next read. The unit
 * prices are computed from CumulSolde and the cached quantity values, and the two brushes colour
 * the row and its balance.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using System.Windows.Media;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAna
{
    /// <summary>
    /// View over a LigneBalanceAnaUI entity; stored values are read and written with
    /// GetValue/SetValue on the descriptors below, while the remaining members are computed from
    /// them.
    /// </summary>
    public class LigneBalanceAnaUIView : EntityViewBase<LigneBalanceAnaUI>
    {
        /// <summary>
        /// Cached account; null until ChargerCompteParId succeeds with a value, and never cleared
        /// afterwards.
        /// </summary>
        private Compte _compte;

        /// <summary>
        /// Cached activity; it is filled only from the first ListeActiviteAxe entry, and once set
        /// it no longer follows changes to that list.
        /// </summary>
        private Activite _activite;

        /// <summary>
        /// Unit label cache for quantity 1; it stays null while the account gives no non-empty
        /// unit.
        /// </summary>
        private string _libelleUniteQuantite1;

        /// <summary>
        /// Unit label cache for quantity 2, filled under the same rule as quantity 1.
        /// </summary>
        private string _libelleUniteQuantite2;

        /// <summary>
        /// Quantity and unit price caches. Null means not yet found, so a null result is recomputed
        /// on each read, while a found value is kept even if CumulSolde or the quantity ids change
        /// later.
        /// </summary>
        private decimal? _valeurQuantiteAna1;

        private decimal? _puQuantiteAna1;

        private decimal? _valeurQuantiteAna2;

        private decimal? _puQuantiteAna2;

        /// <summary>
        /// Instance descriptor that ties the LigneBalanceAnaUI entity type to this view type.
        /// </summary>
        public static readonly EntityInstanceProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView> LigneBalanceAnaUIViewInstance =
            new EntityInstanceProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView>();

        /// <summary>
        /// Each value descriptor is keyed with nameof of the matching property below, so renaming a
        /// property also renames the key that GetValue and SetValue use.
        /// </summary>
        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, ClasseEcriture> ClasseEcritureProperty =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, ClasseEcriture>( nameof( ClasseEcriture ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, Guid> CompteIdProperty =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, Guid>( nameof( CompteId ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?> CumulMontantCreditProperty =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?>( nameof( CumulMontantCredit ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?> CumulMontantDebitProperty =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?>( nameof( CumulMontantDebit ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?> CumulQuantite1Property =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?>( nameof( CumulQuantite1 ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?> CumulQuantite2Property =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?>( nameof( CumulQuantite2 ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?> CumulSoldeProperty =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?>( nameof( CumulSolde ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?> CumulSoldeCreditProperty =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?>( nameof( CumulSoldeCredit ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?> CumulSoldeDebitProperty =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?>( nameof( CumulSoldeDebit ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?> CumulSoldeFiscalProperty =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?>( nameof( CumulSoldeFiscal ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?> CumulSoldeGestionProperty =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?>( nameof( CumulSoldeGestion ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, Guid> DossierIdProperty =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, Guid>( nameof( DossierId ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?> EcartFiscalGestionProperty =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?>( nameof( EcartFiscalGestion ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, bool?> EstAffectationDirecteProperty =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, bool?>( nameof( EstAffectationDirecte ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, bool?> EstStructureProperty =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, bool?>( nameof( EstStructure ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, Guid> ExerciceIdProperty =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, Guid>( nameof( ExerciceId ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?> PUQuantite1Property =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?>( nameof( PUQuantite1 ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?> PUQuantite2Property =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, decimal?>( nameof( PUQuantite2 ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, Guid?> Quantite1AnaIdProperty =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, Guid?>( nameof( Quantite1AnaId ) );

        public static readonly EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, Guid?> Quantite2AnaIdProperty =
            new EntityValueProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, Guid?>( nameof( Quantite2AnaId ) );

        /// <summary>
        /// List descriptor for the row's activity entries; its first item is the source of
        /// Activite.
        /// </summary>
        public static readonly EntityListProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, ActiviteCalculAnalytiqueUI, ActiviteCalculAnalytiqueUIView> ListeActiviteAxeProperty =
            new EntityListProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, ActiviteCalculAnalytiqueUI, ActiviteCalculAnalytiqueUIView>( nameof( ListeActiviteAxe ) );

        /// <summary>
        /// Reference descriptor for the linked origin activity; only a getter is exposed for it.
        /// </summary>
        public static readonly EntityReferenceProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, ActiviteCalculAnalytiqueUI, ActiviteCalculAnalytiqueUIView> LienActiviteOrigineProperty =
            new EntityReferenceProperty<LigneBalanceAnaUI, LigneBalanceAnaUIView, ActiviteCalculAnalytiqueUI, ActiviteCalculAnalytiqueUIView>( nameof( LienActiviteOrigine ) );

        /// <summary>
        /// Loads the account lazily on the first read and then returns the cached instance.
        /// </summary>
        public Compte Compte
        {
            get
            {
                if ( _compte == null )
                {
                    // The lookup uses the dossier, the fiscal year and the account id together, so
                    // all three must hold the row's values before the first read.
                    var balRowsRes = Module.InstanceFor<CompteDataProvider>().ChargerCompteParId( DossierId, ExerciceId, CompteId );
                    // On a failed result or a null value nothing is cached and null is returned,
                    // so the next read queries the provider again.
                    if ( balRowsRes.IsSuccess && balRowsRes.Value != null )
                    {
                        _compte = balRowsRes.Value;
                    }
                }
                return _compte;
            }
        }

        /// <summary>
        /// Returns null when ListeActiviteAxe is empty or its first entry has a null or empty
        /// ActiviteId; only index 0 is ever looked at.
        /// </summary>
        public Activite Activite
        {
            get
            {
                if ( ListeActiviteAxe.Count > 0
                    && _activite == null
                    && !( ListeActiviteAxe[0].ActiviteId ).IsNullOrEmpty() )
                    _activite = ListeActiviteAxe[0].Activite;
                return _activite;
            }
        }

        /// <summary>
        /// Combines the activity's code and its Decoupe with a dot, for example Code "A12" and
        /// Decoupe "3" give "A12.3"; returns an empty string when there is no activity.
        /// </summary>
        public string CodeActiviteRegroupement
        {
            get
            {
                if ( Activite != null )
                    return Activite.CodeActivite.Code + "." + Activite.CodeActivite.Decoupe;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Account label, followed by " - " and the activity label when an activity exists. It
        /// reads Compte.CompteInfosExercice without a null check, so it expects the account to have
        /// loaded.
        /// </summary>
        [DependOn( nameof( CompteId ) )]
        public string LibelleCompteActivite
        {
            get
            {
                return Activite != null ? Compte.CompteInfosExercice.Libelle + " - " + Activite.Libelle : Compte.CompteInfosExercice.Libelle;
            }
        }

        /// <summary>
        /// Takes the unit from the account's extra data of type Quantite1. A null entry or an empty
        /// unit returns null and is looked up again on the next read.
        /// </summary>
        public string LibelleUniteQuantite1
        {
            get
            {
                if ( _libelleUniteQuantite1 == null )
                {
                    var uniteQte = CompteRules.ObtenirCptDonneeExtraCompta( Compte, TypeAutreDonneeCpt.Quantite1 );
                    if ( uniteQte != null && !string.IsNullOrEmpty( uniteQte.Unite ) )
                    {
                        _libelleUniteQuantite1 = uniteQte.Unite;
                    }
                }
                return _libelleUniteQuantite1;
            }
        }

        /// <summary>
        /// Same lookup as LibelleUniteQuantite1, using the account's Quantite2 data.
        /// </summary>
        public string LibelleUniteQuantite2
        {
            get
            {
                if ( _libelleUniteQuantite2 == null )
                {
                    var uniteQte = CompteRules.ObtenirCptDonneeExtraCompta( Compte, TypeAutreDonneeCpt.Quantite2 );
                    if ( uniteQte != null && !string.IsNullOrEmpty( uniteQte.Unite ) )
                    {
                        _libelleUniteQuantite2 = uniteQte.Unite;
                    }
                }
                return _libelleUniteQuantite2;
            }
        }

        /// <summary>
        /// Finds in the activity's ListeActiviteQuantite the entry whose QuantiteId equals
        /// Quantite1AnaId and returns its Valeur.
        /// </summary>
        public decimal? ValeurQuantiteAna1
        {
            get
            {
                if ( _valeurQuantiteAna1 == null )
                {
                    // Without a quantity id or an activity the cache is left untouched, so the
                    // result stays null until both are available.
                    if ( Quantite1AnaId != null && Activite != null )
                    {
                        var quantite = Activite.ListeActiviteQuantite.Find( f => ( f.QuantiteId ).IsEqual( Quantite1AnaId ) );
                        if ( quantite != null )
                            _valeurQuantiteAna1 = quantite.Valeur;
                        else
                            _valeurQuantiteAna1 = null;
                    }
                }
                return _valeurQuantiteAna1;
            }
        }

        /// <summary>
        /// Unit price computed as CumulSolde divided by quantity 1; for example a balance of 1500
        /// with a quantity of 300 gives 5.
        /// </summary>
        public decimal? PUQuantiteAna1
        {
            get
            {
                if ( _puQuantiteAna1 == null )
                {
                    // A zero quantity is excluded because decimal division by zero throws. A null
                    // balance or quantity also leaves the price null.
                    if ( CumulSolde != null && ValeurQuantiteAna1 != null && ValeurQuantiteAna1 != 0 )
                    {
                        _puQuantiteAna1 = CumulSolde / ValeurQuantiteAna1;
                    }
                }
                return _puQuantiteAna1;
            }
        }

        /// <summary>
        /// Same search as ValeurQuantiteAna1, matching on Quantite2AnaId instead.
        /// </summary>
        public decimal? ValeurQuantiteAna2
        {
            get
            {
                if ( _valeurQuantiteAna2 == null )
                {
                    if ( Quantite2AnaId != null && Activite != null )
                    {
                        var quantite = Activite.ListeActiviteQuantite.Find( f => ( f.QuantiteId ).IsEqual( Quantite2AnaId ) );
                        if ( quantite != null )
                            _valeurQuantiteAna2 = quantite.Valeur;
                        else
                            _valeurQuantiteAna2 = null;
                    }
                }
                return _valeurQuantiteAna2;
            }
        }

        /// <summary>
        /// Unit price for quantity 2, computed as CumulSolde divided by ValeurQuantiteAna2 with the
        /// same null and zero guards.
        /// </summary>
        public decimal? PUQuantiteAna2
        {
            get
            {
                if ( _puQuantiteAna2 == null )
                {
                    if ( CumulSolde != null && ValeurQuantiteAna2 != null && ValeurQuantiteAna2 != 0 )
                    {
                        _puQuantiteAna2 = CumulSolde / ValeurQuantiteAna2;
                    }
                }
                return _puQuantiteAna2;
            }
        }

        /// <summary>
        /// Balance colour, computed again on every read with a data provider call and no caching.
        /// </summary>
        [DependOn( nameof( CompteId ) )]
        public SolidColorBrush SoldeBrush
        {
            get
            {
                // Finds out from the dossier's interval of normally-debit accounts whether this
                // account normally has a debit or a credit balance.
                var sensNormalRes = ObtenirSensNormalCompte( DossierId, Compte );

                // Red when the balance sign runs against the normal direction: a debit account
                // below zero, or a credit account above zero (for example a credit account with
                // CumulSolde 250). A failed lookup or a null CumulSolde makes every comparison
                // false, which gives black.
                if ( CheckBusinessResult( sensNormalRes )
                        && ( sensNormalRes.Value == SensMontant.Debit && CumulSolde < 0
                            || sensNormalRes.Value == SensMontant.Credit && CumulSolde > 0 ) )
                    return Brushes.Red; // solde anormal

                return Brushes.Black;
            }
        }

        /// <summary>
        /// Row colour: black when EstAffectationDirecte is null or true, green only when it is
        /// explicitly false.
        /// </summary>
        [DependOn( nameof( EstAffectationDirecte ) )]
        public SolidColorBrush LigneBrush
        {
            get
            {
                if ( EstAffectationDirecte == null || ( bool )( EstAffectationDirecte ) )
                    return Brushes.Black;
                else
                    return Brushes.Green;
            }
        }

        /// <summary>
        /// Vérifie si le compte est dans la plage des comptes débiteurs.
        /// Sinon il est par défaut de sens créditeur.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="compte">Compte a tester</param>
        /// <returns>Le sens normal du compte</returns>
        private BusinessResult<SensMontant> ObtenirSensNormalCompte( Guid dossierId, Compte compte )
        {
            // The result starts with no Value set; Value is assigned only when the interval lookup
            // succeeds with a non-null list.
            var result = new BusinessResult<SensMontant>();

            // Interval de comptes débiteurs
            var listeCodesDebiteurs = new List<short>() { IntervalleRules.CodeInterv_71_CptesNormalDebiteurs };
            // Asks the intervals provider for the dossier's intervals matching the single
            // debit-account code, passing null as the first argument.
            var listeCodeIntervalle =
                Module.InstanceFor<IntervallesDataProvider>().ListeCodeVersIntervalle( null, dossierId, listeCodesDebiteurs );
            // Merging copies the lookup's outcome into the result, so a failed lookup makes the
            // returned result unsuccessful and SoldeBrush falls back to black.
            result.Merge( listeCodeIntervalle );

            if ( result.IsSuccess && listeCodeIntervalle.Value != null )
            {
                // An account in the debit interval is debit by nature; every other account,
                // including one the interval test rejects for any reason, is treated as credit.
                if ( IntervalleRules.EstDansIntervalle( compte, listeCodeIntervalle.Value ) )
                    result.Value = SensMontant.Debit;
                else
                    result.Value = SensMontant.Credit;
            }

            return result;
        }

        /// <summary>
        /// The properties from here on each map to one descriptor slot; SetValue goes through the
        /// base class, which is also what the DependOn attributes above rely on.
        /// </summary>
        public ClasseEcriture ClasseEcriture
        {
            get { return GetValue<ClasseEcriture>( ClasseEcritureProperty ); }
            set { SetValue<ClasseEcriture>( ClasseEcritureProperty, value ); }
        }

        /// <summary>
        /// Key of the account loaded by Compte; the cached account is not reloaded when this value
        /// changes.
        /// </summary>
        public Guid CompteId
        {
            get { return GetValue<Guid>( CompteIdProperty ); }
            set { SetValue<Guid>( CompteIdProperty, value ); }
        }

        public decimal? CumulMontantCredit
        {
            get { return GetValue<decimal?>( CumulMontantCreditProperty ); }
            set { SetValue<decimal?>( CumulMontantCreditProperty, value ); }
        }

        public decimal? CumulMontantDebit
        {
            get { return GetValue<decimal?>( CumulMontantDebitProperty ); }
            set { SetValue<decimal?>( CumulMontantDebitProperty, value ); }
        }

        public decimal? CumulQuantite1
        {
            get { return GetValue<decimal?>( CumulQuantite1Property ); }
            set { SetValue<decimal?>( CumulQuantite1Property, value ); }
        }

        public decimal? CumulQuantite2
        {
            get { return GetValue<decimal?>( CumulQuantite2Property ); }
            set { SetValue<decimal?>( CumulQuantite2Property, value ); }
        }

        /// <summary>
        /// Signed balance used by SoldeBrush and by both computed unit prices.
        /// </summary>
        public decimal? CumulSolde
        {
            get { return GetValue<decimal?>( CumulSoldeProperty ); }
            set { SetValue<decimal?>( CumulSoldeProperty, value ); }
        }

        public decimal? CumulSoldeCredit
        {
            get { return GetValue<decimal?>( CumulSoldeCreditProperty ); }
            set { SetValue<decimal?>( CumulSoldeCreditProperty, value ); }
        }

        public decimal? CumulSoldeDebit
        {
            get { return GetValue<decimal?>( CumulSoldeDebitProperty ); }
            set { SetValue<decimal?>( CumulSoldeDebitProperty, value ); }
        }

        public decimal? CumulSoldeFiscal
        {
            get { return GetValue<decimal?>( CumulSoldeFiscalProperty ); }
            set { SetValue<decimal?>( CumulSoldeFiscalProperty, value ); }
        }

        public decimal? CumulSoldeGestion
        {
            get { return GetValue<decimal?>( CumulSoldeGestionProperty ); }
            set { SetValue<decimal?>( CumulSoldeGestionProperty, value ); }
        }

        /// <summary>
        /// Dossier key used both for loading the account and for the debit interval lookup.
        /// </summary>
        public Guid DossierId
        {
            get { return GetValue<Guid>( DossierIdProperty ); }
            set { SetValue<Guid>( DossierIdProperty, value ); }
        }

        public decimal? EcartFiscalGestion
        {
            get { return GetValue<decimal?>( EcartFiscalGestionProperty ); }
            set { SetValue<decimal?>( EcartFiscalGestionProperty, value ); }
        }

        public bool? EstAffectationDirecte
        {
            get { return GetValue<bool?>( EstAffectationDirecteProperty ); }
            set { SetValue<bool?>( EstAffectationDirecteProperty, value ); }
        }

        public bool? EstStructure
        {
            get { return GetValue<bool?>( EstStructureProperty ); }
            set { SetValue<bool?>( EstStructureProperty, value ); }
        }

        /// <summary>
        /// Fiscal year key passed to the account lookup.
        /// </summary>
        public Guid ExerciceId
        {
            get { return GetValue<Guid>( ExerciceIdProperty ); }
            set { SetValue<Guid>( ExerciceIdProperty, value ); }
        }

        /// <summary>
        /// Stored unit prices; they are separate values from the PUQuantiteAna1 and PUQuantiteAna2
        /// members computed above.
        /// </summary>
        public decimal? PUQuantite1
        {
            get { return GetValue<decimal?>( PUQuantite1Property ); }
            set { SetValue<decimal?>( PUQuantite1Property, value ); }
        }

        public decimal? PUQuantite2
        {
            get { return GetValue<decimal?>( PUQuantite2Property ); }
            set { SetValue<decimal?>( PUQuantite2Property, value ); }
        }

        /// <summary>
        /// Quantity id that selects an entry of the activity's quantity list for
        /// ValeurQuantiteAna1; a null value leaves that value null.
        /// </summary>
        public Guid? Quantite1AnaId
        {
            get { return GetValue<Guid?>( Quantite1AnaIdProperty ); }
            set { SetValue<Guid?>( Quantite1AnaIdProperty, value ); }
        }

        /// <summary>
        /// Quantity id that selects an entry of the activity's quantity list for
        /// ValeurQuantiteAna2.
        /// </summary>
        public Guid? Quantite2AnaId
        {
            get { return GetValue<Guid?>( Quantite2AnaIdProperty ); }
            set { SetValue<Guid?>( Quantite2AnaIdProperty, value ); }
        }

        /// <summary>
        /// Read-only list of the row's activity entries; its first entry supplies Activite.
        /// </summary>
        public ListView<ActiviteCalculAnalytiqueUIView> ListeActiviteAxe
        {
            get { return GetValue<ListView<ActiviteCalculAnalytiqueUIView>>( ListeActiviteAxeProperty ); }
        }

        /// <summary>
        /// Read-only reference to the origin activity link; nothing in this view reads it.
        /// </summary>
        public ActiviteCalculAnalytiqueUIView LienActiviteOrigine
        {
            get { return GetValue<ActiviteCalculAnalytiqueUIView>( LienActiviteOrigineProperty ); }
        }
    }
}
