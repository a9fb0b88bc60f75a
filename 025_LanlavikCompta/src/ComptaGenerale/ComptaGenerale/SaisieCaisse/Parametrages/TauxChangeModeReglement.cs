using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages
{
    /// <summary>
    /// La Classe représentant un dto
    /// </summary>
    [DataContract]
    public class TauxChangeModeReglement
    {
        #region Propriété

        /// <summary>
        /// Récupère ou définit l'identifiant du domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Récupère ou définit l'identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Recupère ou définit l'id du mode de réglement
        /// </summary>
        [DataMember]
        public Guid ModeReglementId { get; set; }

        /// <summary>
        /// Recupère ou définit la date du taux
        /// </summary>
        [DataMember]
        public DateTime Date { get; set; }

        /// <summary>
        /// Recupère ou définit le taux de change de la banque
        /// </summary>
        [DataMember]
        public decimal? TauxChangeBanque { get; set; }

        /// <summary>
        /// Recupère ou définit le taux de change caisse
        /// </summary>
        [DataMember]
        public decimal? TauxChangeCaisse { get; set; }

        #endregion Propriété
    }
}
