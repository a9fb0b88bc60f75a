namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// One export line; amounts, quantities and dates are nullable so empty cells stay distinct
    /// from zero.
    /// </summary>
    [DataContract]
    public class ExportMouvementLigne
    {
        /// <summary>
        /// Obtient ou défini le num du compte
        /// </summary>
        [DataMember]
        public String Compte { get; set; }

        /// <summary>
        /// Obtient ou défini le date du mvt
        /// </summary>
        [DataMember]
        public DateTime DateMvt { get; set; }

        /// <summary>
        /// Obtient ou définit le n° de la pièce
        /// </summary>
        [DataMember]
        public String NumeroPiece { get; set; }

        /// <summary>
        /// Obtient ou défini le journal
        /// </summary>
        [DataMember]
        public String Journal { get; set; }

        /// <summary>
        /// Obtient ou défini le code de Tva
        /// </summary>
        [DataMember]
        public String CodeTva { get; set; }

        /// <summary>
        /// Obtient ou défini le libelle de mvt
        /// </summary>
        [DataMember]
        public String LibMvt { get; set; }

        /// <summary>
        /// Obtient ou défini la quantité unite 1
        /// </summary>
        [DataMember]
        public Decimal? Qte1 { get; set; }

        /// <summary>
        /// Obtient ou défini la quantité unite 2
        /// </summary>
        [DataMember]
        public Decimal? Qte2 { get; set; }

        /// <summary>
        /// Obtient ou défini le code lettrage
        /// </summary>
        [DataMember]
        public String CodeLettr { get; set; }

        /// <summary>
        /// Obtient ou définit la date de pointage
        /// </summary>
        [DataMember]
        public DateTime? DatePointage { get; set; }

        /// <summary>
        /// Obtient ou défini la date 1 
        /// </summary>
        [DataMember]
        public DateTime? Date1 { get; set; }

        /// <summary>
        /// Obtient ou défini la date date 2
        /// </summary>
        [DataMember]
        public DateTime? Date2 { get; set; }

        /// <summary>
        /// Obtient ou défini le qualifiant du mvt (D/C/O)
        /// </summary>
        [DataMember]
        public QualifiantMouvement? QualifiantMvt { get; set; }

        /// <summary>
        /// Obtient ou défini le code 'Numero'(devient N° 13B dans la demande 99197 ) FORMATAGE A LA MAIN
        /// </summary>
        [DataMember]
        public String Numero { get; set; }

        /// <summary>
        /// Montant débit de la ligne format spécial 
        /// </summary>
        [DataMember]
        public Decimal? MontantDebit { get; set; }

        /// <summary>
        /// Montant crédit de la ligne format spécial
        /// </summary>
        [DataMember]
        public Decimal? MontantCredit { get; set; }

        /// <summary>
        /// Obtient ou défini le liellé de l'ecriture
        /// </summary>
        [DataMember]
        public String LibEcri { get; set; }

        /// <summary>
        /// Obtient ou défini le taux tva
        /// </summary>
        [DataMember]
        public Decimal? TauxTva { get; set; }

        /// <summary>
        /// Obtient ou défini le code de la devise pour la demande 42786
        /// </summary>
        [DataMember]
        public String Devise { get; set; }

        /// <summary>
        /// Obtient ou défini le taux de change  pour la demande 42786
        /// </summary>
        [DataMember]
        public Decimal? TauxChange { get; set; }

        /// <summary>
        /// Obtient ou défini le montant base Débit du mvt pour la demande 42786
        /// </summary>
        [DataMember]
        public Decimal? MontantDebitDevise { get; set; }

        /// <summary>
        /// Obtient ou défini le montant base Crédit du mvt pour la demande 42786
        /// </summary>
        [DataMember]
        public Decimal? MontantCreditDevise { get; set; }
    }
}
