using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations
{
    /// <summary>
    /// Enumération qui traduit les critères disponibles dans une recherche de commentaires de révision
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.Revisions.Listes.Lookups")]
    public enum CriteresCommentaireRevision
    {
        /// <summary>
        /// Constatations en suspens non résolus
        /// </summary>
        [EnumValueDescription("SuspensNonResolus", 0)]
        SuspensNonResolus,

        /// <summary>
        ///  Constatations en suspens non résolus à destination du client 
        /// </summary>
        [EnumValueDescription("SuspensNonResolusClient", 1)]
        SuspensNonResolusClient,

        /// <summary>
        /// Constatations en suspens non résolus à destination du superviseur
        /// </summary>
        [EnumValueDescription("SuspensNonResolusSuperviseur", 2)]
        SuspensNonResolusSuperviseur,

        /// <summary>
        /// Réserves et observations à revoir
        /// </summary>
        [EnumValueDescription("SuspensNonResolusARevoir", 3)]
        SuspensNonResolusARevoir,

        /// <summary>
        /// Constatations en suspens résolus
        /// </summary>
        [EnumValueDescription("SuspensResolus", 4)]
        SuspensResolus,

        /// <summary>
        /// Tous les Constatations en suspens
        /// </summary>
        [EnumValueDescription("SuspensTous", 5)]
        SuspensTous,

        /// <summary>
        /// Constatations importants
        /// </summary>
        [EnumValueDescription("Importants", 6)]
        Importants,

        /// <summary>
        /// Constatations notes de synthèse
        /// </summary>
        [EnumValueDescription("NoteSynthese", 7)]
        NoteSynthese,

        /// <summary>
        /// Constatations reportables
        /// </summary>
        [EnumValueDescription("Reportables", 8)]
        Reportables,

        /// <summary>
        /// Constatations exclus Date d'arreté
        /// </summary>
        [EnumValueDescription("ExcluDA", 9)]
        ExcluDA,

        /// <summary>
        /// Constatations non qualifies
        /// </summary>
        [EnumValueDescription("NonQualifies", 10)]
        NonQualifies
    }
}
