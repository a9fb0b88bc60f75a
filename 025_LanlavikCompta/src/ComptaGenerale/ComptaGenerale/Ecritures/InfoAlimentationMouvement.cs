using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Représente une information de mouvement à alimenter.
    /// </summary>
    [DataContract]
    public class InfoAlimentationMouvement
    {

        #region Accesseurs

        /// <summary>
        /// Code Tva
        /// </summary>
        [DataMember]
        public string CodeTVA { get; set; }
        /// <summary>
        /// Compte
        /// </summary>
        [DataMember]
        public string Compte { get; set; }
        /// <summary>
        ///  Libelle
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
        /// <summary>
        /// Libelle Compte
        /// </summary>
        [DataMember]
        public string LibelleCompte { get; set; }
        /// <summary>
        /// Montant
        /// </summary>
        [DataMember]
        public decimal Montant { get; set; }
        /// <summary>
        /// Montant Tva
        /// </summary>
        [DataMember]
        public decimal MontantTVA { get; set; }
        /// <summary>
        /// Numéro
        /// </summary>
        [DataMember]
        public string Numero { get; set; }
        /// <summary>
        /// Taux Tva
        /// </summary>
        [DataMember]
        public decimal? TauxTVA { get; set; }

        #endregion
    }
}
