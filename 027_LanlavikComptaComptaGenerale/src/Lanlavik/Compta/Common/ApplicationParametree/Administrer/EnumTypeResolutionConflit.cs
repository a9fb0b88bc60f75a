using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Type de résolution d'un conflit de version pour l'enregistrement d'un élément
    /// </summary>
    [EnumDescription("ApplicationParametree.Administrer.GestionConflitVersionElementForm")]
    public enum EnumTypeResolutionConflit
    {
        /// <summary>
        /// NeRienFaire is 0, so an unset value means no action.
        /// </summary>
        [EnumValueDescription("EnumTypeResolutionConflit_NeRienFaire", 0)]
        NeRienFaire  = 0,
        /// <summary>
        /// Each attribute index equals its member value; keep them equal when adding members.
        /// </summary>
        [EnumValueDescription("EnumTypeResolutionConflit_Conserver", 1)]
        Conserver    = 1,
        [EnumValueDescription("EnumTypeResolutionConflit_Remplacer", 2)]
        Remplacer    = 2
    }
}
