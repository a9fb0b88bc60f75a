using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Entité de l'écran d'administration des classes métier : les classes métier et leurs relations (simples, filtrées, avec les n-uples)
    /// </summary>
    public class UIClasseMetierAdministrer
    {
        /// <summary>
        /// Liste des classes métier
        /// </summary>
        public List<ClasseMetier> ListeClasseMetier { get; set; }

        /// <summary>
        /// Liste des relations entre classes métier
        /// </summary>
        public List<RelationClasseMetier> ListeRelationClasseMetier { get; set; }

        /// <summary>
        /// Liste des relations filtrées entre classes métier
        /// </summary>
        public List<RelationClasseMetierFiltree> ListeRelationClasseMetierFiltree { get; set; }

        /// <summary>
        /// Liste des relations entre classes métier et n-uples
        /// </summary>
        public List<RelationNuple> ListeRelationNuple { get; set; }
    }
}
