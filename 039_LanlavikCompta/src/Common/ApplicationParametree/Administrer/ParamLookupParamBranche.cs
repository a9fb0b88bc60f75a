using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Classe contenant les paramètres à renseigner pour utiliser une lookup de ParamBranche
    /// </summary>
    public class ParamLookupParamBranche
    {
        #region Propriétés

        /// <summary>
        /// Identifiant de l'arbre ciblé
        /// </summary>
        public Guid ArbreId { get; set; }

        /// <summary>
        /// Identifiant de la version concernée
        /// </summary>
        public Guid? VersionId { get; set; }

        #endregion Propriétés
    }
}
