namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Ligne de balance (cumuls d'un compte pour un mois et un type de journal) servant au calcul des tableaux de bord
    /// </summary>
    [DataContract]
    public class LigneBalanceTableauBord
    {
        /// <summary>
        /// Obtient ou définit l'année
        /// </summary>
        [DataMember]
        public int Annee { get; set; }

        /// <summary>
        /// Obtient ou définit le mois
        /// </summary>
        [DataMember]
        public int Mois { get; set; }

        /// <summary>
        /// Obtient le premier jour du mois de la ligne
        /// </summary>
        public DateTime AnneeMois
        {
            get { return new DateTime(this.Annee, this.Mois, 1); }
        }

        /// <summary>
        /// Obtient ou définit le numéro de compte
        /// </summary>
        [DataMember]
        public string Compte { get; set; }

        /// <summary>
        /// Obtient ou définit le type de journal
        /// </summary>
        [DataMember]
        public TypeJournal? TypeJournal { get; set; }

        /// <summary>
        /// Obtient ou définit le cumul débit
        /// </summary>
        [DataMember]
        public decimal? CumulDebit { get; set; }

        /// <summary>
        /// Obtient ou définit le cumul crédit
        /// </summary>
        [DataMember]
        public decimal? CumulCredit { get; set; }

        /// <summary>
        /// Obtient ou définit le cumul de la quantité 1
        /// </summary>
        [DataMember]
        public decimal? CumulQte1 { get; set; }

        /// <summary>
        /// Obtient ou définit le cumul de la quantité 2
        /// </summary>
        [DataMember]
        public decimal? CumulQte2 { get; set; }
    }
}
