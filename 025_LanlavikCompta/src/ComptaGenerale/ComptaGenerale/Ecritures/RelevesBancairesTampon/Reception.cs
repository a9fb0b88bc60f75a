using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Classe définissant une réception de fichier de relevé bancaire
    /// </summary>
    [DataContract]
    public class Reception
    {
        #region Attributs

        #region ReceptionReleve
        /// <summary>
        /// Identifiant de la réception
        /// </summary>
        [DataMember]
        public string IdReception { get; set; }

        /// <summary>
        /// Etat de la réception
        /// </summary>
        [DataMember]
        public string Etat { get; set; }

        /// <summary>
        /// Data field for DateReception property
        /// </summary>
        [DataMember]
        public string DateReception { get; set; }
        #endregion

        #endregion
    }
}
