using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Migrations
{
    /// <summary>
    /// Classe présentant les 2 derniers numéros de version utiles des dossiers instanciés.
    /// </summary>
    [DataContract]
    public class VersionsDossier
    {
        /// <summary>
        /// Numéro version de la dernière moulinette livrage appliquée sur le dossier.
        /// </summary>
        [DataMember]
        public Version DerniereMoulinette { get; set; }

        /// <summary>
        /// Numéro version de la dernière manipulation persistante appliquée sur le dossier.
        /// </summary>
        [DataMember]
        public Version DerniereManipulation { get; set; }
        
    }
}
