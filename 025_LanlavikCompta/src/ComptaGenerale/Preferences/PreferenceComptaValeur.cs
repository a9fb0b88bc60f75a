using System;
using System.Runtime.Serialization;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Holds one default value as a plain object; the real type comes from the preference data
    /// type.
    /// </summary>
    [DataContract]
    public class PreferenceComptaValeur
    {
        /// <summary>
        /// Obtient ou définit la valeur par défaut.
        /// </summary>
        [Key]
        [DataMember]
        public Object Valeur
        {
            // Also marked as the key, so two instances with the same value count as the same key.
            get;
            set;
        }
    }

    /// <summary>
    /// Adds the required flag; used for the master and standard levels, while the slave level uses
    /// the base class.
    /// </summary>
    [DataContract]
    public class PreferenceComptaValeurObligatoire : PreferenceComptaValeur
    {   
        /// <summary>
        /// Obtient ou définit le booléen pour savoir si la préférence est obligatoire.
        /// </summary>
        [DataMember]
        public bool ValeurObligatoire { get; set; }
    }
}
