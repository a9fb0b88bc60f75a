using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Classe définissant le résultat du chargement des relevés bancaires
    /// </summary>
    [DataContract]
    public class ResultatChargementRelevesBancaires
    {
        #region Attributs

        #region ChargementReleveBancaireFrs

        /// <summary>
        /// Tableau des chemins d'accés aux fichiers de relevé bancaire issus du chargement
        /// </summary>
        [DataMember]
        public string[] TableauFichiersReleveBancaire { get; set; }

        /// <summary>
        /// Informations sur le rapport du traitement
        /// </summary>
        [DataMember]
        public RapportTraitementInfosBase RapportInfosBase { get; set; }
        #endregion

        #endregion
    }
}
