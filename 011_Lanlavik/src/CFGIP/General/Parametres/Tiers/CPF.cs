using System.Runtime.Serialization;

using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Classe qui gère la CPF
    /// </summary>
    [DataContract]
    public class CPF
    {
        #region Propriétés

        /// <summary>
        /// Id de la CPF
        /// </summary>
        [DataMember(Name = "A")]
        [Key]
        public string Id
        {
            // String key serialized as "A"; a null or empty id is not prevented.
            get;
            set;
        }

        /// <summary>
        /// Libellé de la CPF
        /// </summary>
        [DataMember(Name = "B")]
        public string Libelle
        {
            get;
            set;
        }
        #endregion
    }
}
