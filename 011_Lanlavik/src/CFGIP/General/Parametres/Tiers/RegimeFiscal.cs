using System.Runtime.Serialization;

using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Classe qui gère le régime fiscal
    /// </summary>
    [DataContract]
    public class RegimeFiscal
    {
        #region Propriétés

        /// <summary>
        /// Id du régime fiscal
        /// </summary>
        [DataMember(Name = "A")]
        [Key]
        public short Id
        {
            // short key; 0 when never assigned.
            get;
            set;
        }

        /// <summary>
        /// Libellé du régime fiscal
        /// </summary>
        [DataMember(Name = "B")]
        public string Libelle
        {
            get;
            set;
        }

        /// <summary>
        /// Code du régime fiscal
        /// </summary>
        [DataMember(Name = "C")]
        public string Code
        {
            get;
            set;
        }
        #endregion
    }
}
