using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Entité de l'écran d'administration des n-uples : les n-uples et leurs relations avec les classes métier
    /// </summary>
    public class UINupleAdministrer
    {
        /// <summary>
        /// Liste des n-uples
        /// </summary>
        public List<Nuple> ListeNuple { get; set; }

        /// <summary>
        /// Liste des relations entre classes métier et n-uples
        /// </summary>
        public List<RelationNuple> ListeRelationNuple { get; set; }
    }
}
