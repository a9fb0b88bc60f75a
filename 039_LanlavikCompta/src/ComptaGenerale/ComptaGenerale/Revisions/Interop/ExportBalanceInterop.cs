#region using
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    /// <summary>
    /// One trial-balance row of the export. Members are written in Order sequence 0 to 12, which
    /// matches the declaration order here; a new member needs an Order above 12 to keep existing
    /// positions, or receivers that expect the current sequence may no longer read it. The amounts
    /// are decimal, so an absent value arrives as zero rather than as empty, unlike the nullable
    /// filter bounds. SoldePMoins1 holds the prior-period balance, and the two variation members
    /// hold the change against it as a percentage and as an amount; the shown code computes
    /// neither, so their rounding and sign are set by the producer. Quantities CumulQte1 and
    /// CumulQte2 go with the units in UniteQte1 and UniteQte2.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ExportBalanceInterop
    {
        /// <summary>
        /// Gets or sets - Compte
        /// </summary>
        /// <value>The compte.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 0)]
        public string Compte { get; set; }

        /// <summary>
        /// Gets or sets - Libellé du compte
        /// </summary>
        /// <value>The lib compte.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 1)]
        public string LibCompte { get; set; }

        /// <summary>
        /// Gets or sets - Cumul débit
        /// </summary>
        /// <value>The cumul debit.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 2)]
        public decimal CumulDebit { get; set; }

        /// <summary>
        /// Gets or sets - Cumul crédit
        /// </summary>
        /// <value>The cumul credit.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 3)]
        public decimal CumulCredit { get; set; }

        /// <summary>
        /// Gets or sets - Solde pm1
        /// </summary>
        /// <value>The solde P moins1.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 4)]
        public decimal SoldePMoins1 { get; set; }

        /// <summary>
        /// Gets or sets - VariationPPMoins1Prc
        /// </summary>
        /// <value>The variation P P moins1 prc.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 5)]
        public decimal VariationPPMoins1Prc { get; set; }

        /// <summary>
        /// Gets or sets - VariationPPmoins1Valeur
        /// </summary>
        /// <value>The variation P pmoins1 valeur.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 6)]
        public decimal VariationPPmoins1Valeur { get; set; }

        /// <summary>
        /// Gets or sets - CumulQte1
        /// </summary>
        /// <value>The cumul qte1.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 7)]
        public decimal CumulQte1 { get; set; }

        /// <summary>
        /// Gets or sets - CumulQte2
        /// </summary>
        /// <value>The cumul qte2.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 8)]
        public decimal CumulQte2 { get; set; }

        /// <summary>
        /// Gets or sets - Commentaire
        /// </summary>
        /// <value>The commentaire.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 9)]
        public string Commentaire { get; set; }

        /// <summary>
        /// Gets or sets - Unité de la qte 1
        /// </summary>
        /// <value>The unite qte1.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 10)]
        public string UniteQte1 { get; set; }

        /// <summary>
        /// Gets or sets - Unité Qte2
        /// </summary>
        /// <value>The unite qte2.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 11)]
        public string UniteQte2 { get; set; }

        /// <summary>
        /// Gets or sets - TypeSoldeAttendu
        /// </summary>
        /// <value>The type solde attendu.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 12)]
        public string TypeSoldeAttendu { get; set; }
    }

    /// <summary>
    /// One page of export rows. ExistePageSuivante tells the caller whether to request NumPage plus
    /// one; for example, with 50 lines per page and 120 matching accounts, pages 1 and 2 report
    /// true and page 3 holds the last 20 rows and reports false. Items may be null when nothing was
    /// set, so readers should not assume an empty list.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ExportBalanceInteropContainer
    {
        /// <summary>
        /// Gets or sets - il existe une page suivante ?
        /// </summary>
        /// <value><c>true</c> if [existe page suivante]; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 0)]
        public bool ExistePageSuivante { get; set; }

        /// <summary>
        /// Gets or sets - Liste des comptes soumis au controle
        /// </summary>
        /// <value>The items.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 1)]
        public List<ExportBalanceInterop> Items { get; set; }
    }


    [DataContract(Namespace = "")]
    public class FiltreExportBalanceInterop
    {
        /// <summary>
        /// Gets or sets - Mouvementés ?
        /// 0 = Tous
        /// 1 = Mouvementés
        /// 2 = Non mouvementés
        /// </summary>
        /// <value>The mouvemente.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 0)]
        public int Mouvemente { get; set; }


        /// <summary>
        /// Gets or sets - Type de solde
        /// 0 = Tous
        /// 1 = Débiteur
        /// 2 = Créditeur
        /// 3 = Nul
        /// </summary>
        /// <value>The type solde.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 1)]
        public int TypeSolde { get; set; }

        /// <summary>
        /// Gets or sets - Types de comptes soldes
        /// 0 = Tous
        /// 1 = Comptes de type actif, passif, charge ou produit avec F766
        /// 2 = Comptes de type actif, passif, charge et produit sans F766
        /// 3 = Comptes de type compte de bilan actif ou passif
        /// 4 = Comptes de type actif, passif, charge ou produit
        /// 5 = Comptes de type actif, passif et charge
        /// 6 = Comptes de type produit
        /// 7 = Comptes de type actif, passif, charge, produit et résultat
        /// </summary>
        /// <value>The type CPT soldes.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 2)]
        public int TypeCptSoldes { get; set; }

        /// <summary>
        /// Gets or sets - Etat du compte de visa
        /// 0 = Tous
        /// 1 = Non visés
        /// 2 = Non visés par l'utilisateur Client
        /// 3 = Visés par l'utilisateur Client mais dont le collaborateur a encore modifié depuis la visa
        /// 4 = Visés
        /// 5 = En suspens
        /// </summary>
        /// <value>The etat compte visa.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 3)]
        public int EtatCompteVisa { get; set; }

        /// <summary>
        /// Gets or sets - Identifiant de la période du dossier courant
        /// </summary>
        /// <value>The periode id.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 4)]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Gets or sets - Filtres valeurs solde Intervalle ?
        /// </summary>
        /// <value><c>true</c> if [est intervalle]; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 5)]
        public bool EstIntervalle { get; set; }

        /// <summary>
        /// Gets or sets - Filtre Solde : Intervalle min valeur
        /// </summary>
        /// <value>The solde min.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 6)]
        public CurrencyInteropNullable SoldeMin { get; set; }

        /// <summary>
        /// Gets or sets - Filtre Solde : Intervalle Max valeur
        /// </summary>
        /// <value>The solde max.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 7)]
        public CurrencyInteropNullable SoldeMax { get; set; }

        /// <summary>
        /// Gets or sets - Filtre de variation N/N-1 : Intervalle Min Valeur (En euro)
        /// </summary>
        /// <value>The variation P pmoins1 valeur minimum.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 8)]
        public CurrencyInteropNullable VarPPmoins1ValeurMin { get; set; }

        /// <summary>
        /// Gets or sets - Filtre de variation N/N-1 : Intervalle Max Valeur (En euro)
        /// </summary>
        /// <value>The variation P pmoins1 valeur maximum.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 9)]
        public CurrencyInteropNullable VarPPmoins1ValeurMax { get; set; }

        /// <summary>
        /// Gets or sets - Filtre de variation N/N-1 : Intervalle Min (En pourcentage)
        /// </summary>
        /// <value>The variation P P moins1 PRC minimum.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 10)]
        public CurrencyInteropNullable VarPPmoins1PrcMin { get; set; }

        /// <summary>
        /// Gets or sets - Filtre de variation N/N-1 : Intervalle Max (En pourcentage)
        /// </summary>
        /// <value>The variation P P moins1 PRC maximum.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 11)]
        public CurrencyInteropNullable VarPPmoins1PrcMax { get; set; }

        /// <summary>
        /// Gets or sets - Numéro de la page à afficher (Commence à 1)
        /// </summary>
        /// <value>The num page.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 12)]
        public int NumPage { get; set; }

        /// <summary>
        /// Gets or sets - Nombre de lignes affichée dans la page
        /// </summary>
        /// <value>The nb lignes page.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 13)]
        public int NbLignesPage { get; set; }

        /// <summary>
        /// Gets or sets - Identifiant du dossier courant
        /// </summary>
        /// <value>The dossier id.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 14)]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Gets or sets - Identifiant de la période N-1 du dossier courant (Pour la récupération des soldes)
        /// </summary>
        /// <value>The periode id p moins1.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 15)]
        public string PeriodeIdPMoins1 { get; set; }

        /// <summary>
        /// Gets or sets - Comptes soumis au contrôle
        /// </summary>
        /// <value>The liste comptes.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 16)]
        public StringInteropCollectionContainer ListeComptes { get; set; }
    }
}
