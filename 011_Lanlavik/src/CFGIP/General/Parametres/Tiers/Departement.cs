using System.Runtime.Serialization;

using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Classe qui gère le département
    /// </summary>
    [DataContract]
    public class Departement
    {
        #region Propriétés

        /// <summary>
        /// Code du département
        /// </summary>
        [DataMember(Name = "A")]
        [Key]
        public string Id
        {
            // The code is a string, so leading zeros are kept.
            get;
            set;
        }

        /// <summary>
        /// Libellé du département
        /// </summary>
        [DataMember(Name = "B")]
        public string Nom
        {
            get;
            set;
        }
        #endregion
    }
}
