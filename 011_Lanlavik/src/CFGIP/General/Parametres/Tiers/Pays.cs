using System.Runtime.Serialization;

using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Classe qui gère le pays
    /// </summary>
    [DataContract]
    public class Pays
    {
        #region Propriétés

        /// <summary>
        /// Code du pays
        /// </summary>
        [DataMember(Name = "A")]
        [Key]
        public string Id
        {
            // String code serialized as "A" and used as the key.
            get;
            set;
        }

        /// <summary>
        /// Libellé du pays
        /// </summary>
        [DataMember(Name = "B")]
        public string Libelle
        {
            get;
            set;
        }

        /// <summary>
        /// Code ISO Alpha 3 du pays
        /// </summary>
        [DataMember(Name = "C")]
        public string CodeIsoAlpha3
        {
            get;
            set;
        }

        /// <summary>
        /// Code ISO du pays
        /// </summary>
        [DataMember(Name = "D")]
        public short? CodeIsoNum
        {
            // Nullable, so null means no numeric code, distinct from 0.
            get;
            set;
        }
        #endregion
    }
}
