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

        /// <summary>
        /// Préférence enregistrée par un traitement (sans interaction de l'utilisateur).
        /// </summary>
        [EnumMember]
        Processing = 3,

        /// <summary>
        /// Préférence statique (non modifiable)
        /// </summary>
        [EnumMember]
        Statique = 4,

        /// <summary>
        /// Préférence de l'application
        /// </summary>
        [EnumMember]
        Application = 5,

        /// <summary>
        /// Préférence de l'application courante
        /// </summary>
        [EnumMember]
        ApplicationCourante = 6,

        /// <summary>
        /// Préférence mono-dossier
        /// </summary>
        [EnumMember]
        MonoDossier = 7,

        /// <summary>
        /// Préférence importée
        /// </summary>
        [EnumMember]
        Import = 8,

        /// <summary>
        /// Préférence d'un mode spécifique
        /// </summary>
        [EnumMember]
        ModeSpecifique = 9,

        /// <summary>
        /// Préférence de la plaque
        /// </summary>
        [EnumMember]
        Plaque = 10,

        /// <summary>
        /// Préférence de la moulinette
        /// </summary>
        [EnumMember]
        MoulinetteV = 11,

        /// <summary>
        /// Préférence du mode compta en ligne
        /// </summary>
        [EnumMember]
        COMPTACLOUD = 12
    }
}
