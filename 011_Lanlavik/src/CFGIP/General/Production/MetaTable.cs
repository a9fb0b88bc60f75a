using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production
{
    /// <summary>
    /// Table de la métabase : nom de la table et description de son contenu
    /// </summary>
    [DataContract]
    public class MetaTable
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        [Key]
        [DataMember]
        public string TableName { get; set; }

        /// <summary>
        /// Description du contenu de la table
        /// </summary>
        [DataMember]
        public string Contents { get; set; }
    }
}
