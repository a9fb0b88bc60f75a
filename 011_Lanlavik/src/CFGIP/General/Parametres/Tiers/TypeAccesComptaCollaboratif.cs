using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Types d'accès à compta collaboratif
    /// </summary>
    [EnumDescription("IXLEFEN.General.Parametres.Tiers.TypeAccesComptaCollaboratif")]
    public enum TypeAccesComptaCollaboratif
    {
        /// <summary>
        /// via appli mobile
        /// </summary>
        [EnumValueDescription("M", "M")]
        Mobile = 0,

        /// <summary>
        /// Par le client exe comptaCollaboratif
        /// </summary>
        [EnumValueDescription("W", "W")]
        Windows = 1,

        /// <summary>
        /// Par le web
        /// </summary>
        Web = 2,

        /// <summary>
        /// Aucun accès
        /// </summary>
        Aucun = 3,

        /// <summary>
        /// Via l'appli mobile Datawork
        /// </summary>
        MobileDatawork = 4,

        /// <summary>
        /// Par la gestion interne Express
        /// </summary>
        ExpressGestionInterne = 5
    }
}
