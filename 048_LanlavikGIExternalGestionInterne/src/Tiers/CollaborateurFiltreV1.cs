using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Informations concernant un filtre de collaborateurs pour la synchronisation des données en mode Repli Saas
    /// </summary>
    [DataContract]
    public class CollaborateurFiltreV1
    {
        /// <summary>
        /// Obtient ou définit les sites des collaborateurs
        /// </summary>
        [DataMember]
        public List<string> CodeSites { get; set; }
    }
}
