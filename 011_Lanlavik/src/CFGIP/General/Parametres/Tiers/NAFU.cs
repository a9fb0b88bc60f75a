using System.Runtime.Serialization;

using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Classe regroupant la nomenclature d'activités des entreprises (NAFU)
    /// </summary>
    [DataContract]
    public class NAFU
    {
        #region Code

        /// <summary>
        /// Code de la NAFU
        /// </summary>
        [DataMember(Name = "A")]
        [Key]
        public string Code { get; set; }

        #endregion
        #region Libellé

        /// <summary>
        /// Libellé de la NAFU
        /// </summary>
        [DataMember(Name = "B")]
        public string Libelle { get; set; }

        #endregion
        #region BA

        /// <summary>
        /// Indicateur BA
        /// </summary>
        [DataMember(Name = "C")]
        public bool BA { get; set; }

        #endregion
        #region BIC

        /// <summary>
        /// Indicateur BIC
        /// </summary>
        [DataMember(Name = "D")]
        public bool BIC { get; set; }

        #endregion

        #region BNC

        /// <summary>
        /// Indicateur BNC
        /// </summary>
        [DataMember(Name = "E")]
        public bool BNC { get; set; }

        #endregion
    }
}
