using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Classe contenant les paramètres à renseigner pour utiliser une lookup de menu
    /// </summary>
    public class ParamLookupMenu
    {
        #region Propriétés

        /// <summary>
        /// Identifiant de la version concernée
        /// </summary>
        public Guid? VersionId { get; set; }

        #endregion Propriétés
    }
}
