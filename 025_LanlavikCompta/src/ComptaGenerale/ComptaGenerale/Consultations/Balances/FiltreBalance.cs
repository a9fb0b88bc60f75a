using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Filtres du calcul de la balance.
    /// </summary>
    [DataContract]
    public class FiltreBalance
    {
        #region Propriétés

        /// <summary> Dossier sur lequel la balance est calculée. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Mode de calcul fiscal / gestion. </summary>
        [DataMember]
        public ModeCalculFiscalGestion ModeFiscalGestion { get; set; }

        /// <summary> Indique si les soldes à nouveau sont exclus. </summary>
        [DataMember]
        public bool EstSoldeANouveauExclus { get; set; }

        /// <summary> Indique si les écritures extra-comptables sont incluses. </summary>
        [DataMember]
        public bool EstInclusExtraComptable { get; set; }

        /// <summary> Indique si les comptes centralisateurs sont inclus par défaut. </summary>
        [DataMember]
        public bool EstInclusCentralisateurParDefaut { get; set; }

        /// <summary> Indique si les écritures mixtes sont exclues. </summary>
        [DataMember]
        public bool EstExclusEcritureMixte { get; set; }

        /// <summary> Indique si les à nouveaux fictifs non générés sont pris en compte. </summary>
        [DataMember]
        public bool EstANouveauFictifNonGenere { get; set; }

        /// <summary> Comptes à inclure. </summary>
        [DataMember]
        public FiltreCompteBalance Comptes { get; set; }

        /// <summary> Comptes à exclure. </summary>
        [DataMember]
        public FiltreCompteBalance ComptesAExclure { get; set; }

        /// <summary> Filtre par rubrique ou catégorie. </summary>
        [DataMember]
        public FiltreRubriqueCategorieBalance RubriqueEtCategorie { get; set; }

        /// <summary> Période P. </summary>
        [DataMember]
        public PeriodeBalanceBase PeriodeP { get; set; }

        /// <summary> Période P-1. </summary>
        [DataMember]
        public PeriodeBalanceBase PeriodePMoins1 { get; set; }

        /// <summary> Période P-2. </summary>
        [DataMember]
        public PeriodeBalanceBase PeriodePMoins2 { get; set; }

        /// <summary> Période P-3. </summary>
        [DataMember]
        public PeriodeBalanceBase PeriodePMoins3 { get; set; }

        /// <summary> Période P-4. </summary>
        [DataMember]
        public PeriodeBalanceBase PeriodePMoins4 { get; set; }

        /// <summary> Période P-5. </summary>
        [DataMember]
        public PeriodeBalanceBase PeriodePMoins5 { get; set; }

        /// <summary> Période P+1. </summary>
        [DataMember]
        public PeriodeBalanceBase PeriodePPlus1 { get; set; }

        /// <summary> Filtres sur les variations entre périodes. </summary>
        [DataMember]
        public VariationBalance Variations { get; set; }

        /// <summary> Intervalle du solde débit/crédit sur la période P. </summary>
        [DataMember]
        public IntervalleValeurBalance SoldeDebitCreditP { get; set; }

        /// <summary> Intervalle des cumuls débit/crédit sur la période P. </summary>
        [DataMember]
        public IntervalleValeurBalance CumulDebitCreditP { get; set; }

        /// <summary> Intervalle de l'écart de solde fiscal/gestion sur la période P. </summary>
        [DataMember]
        public IntervalleValeurBalance EcartSoldeFiscalGestionP { get; set; }

        /// <summary> Situation servant au découpage par mois. </summary>
        [DataMember]
        public Guid? IdSituationPourMois { get; set; }

        /// <summary> Identifiant fonctionnel du cycle de révision. </summary>
        [DataMember]
        public Guid? IdFonctionnelCycleRevision { get; set; }

        /// <summary> Indique si le cycle de révision actif voit tous les comptes. </summary>
        [DataMember]
        public bool EstCycleRevisionActifVoirTsCpt { get; set; }

        /// <summary> Identifiants fonctionnels des cycles du programme de travail de la période P. </summary>
        [DataMember]
        public List<Guid> ListeIdFonctionnelCycleProgTrvP { get; set; }

        #endregion
    }
}
