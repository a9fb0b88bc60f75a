using Lanlavik.Data;

using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Classe PreferenceJoker.
    /// </summary>
    [DataContract]
    public class PreferenceJoker
    {
        /// <summary>
        /// Obtient ou définit l'identifiant.
        /// </summary>
        [DataMember]
        [Key]
        public string Code { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
    }
}
