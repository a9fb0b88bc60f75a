namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    /// <summary>
    /// Mode de fonctionnement d'une préférence dans le temps.
    /// </summary>
    [DataContract]
    public enum ModeFonctionnementPreference
    {
        /// <summary>
        /// Préférence propre à chaque utilisateur.
        /// </summary>
        [EnumMember]
        Utilisateur = 0,

        /// <summary>
        /// Préférence permanente liée au dossier.
        /// </summary>
        [EnumMember]
        Dossier = 1,

        /// <summary>
        /// Préférence permanente liée au poste.
        /// </summary>
        [EnumMember]
        Poste = 2,
        [EnumMember]
        ModeSpecifique = 3,
    }
}
