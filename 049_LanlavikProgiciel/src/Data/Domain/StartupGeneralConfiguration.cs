using System.Collections.Generic;

namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Configuration générale que le démarrage lit du serveur : domaines de l'application, annuaire des
    /// utilisateurs, configuration du serveur, anciennes instances SQL et cas particuliers d'authentification.
    /// </summary>
    public class StartupGeneralConfiguration
    {
        /// <summary>
        /// Domaines de l'application.
        /// </summary>
        public IEnumerable<DomainContextInformation> ApplicationDomainsList { get; set; }

        /// <summary>
        /// Annuaire des utilisateurs.
        /// </summary>
        public UserDirectoryInfo UserDirectoryInfo { get; set; }

        /// <summary>
        /// Configuration du serveur.
        /// </summary>
        public ServerConfiguration ServerConfiguration { get; set; }

        /// <summary>
        /// Instances SQL d'une installation précédente où des domaines ont été trouvés.
        /// </summary>
        public string[] OldSqlServerInstances { get; set; }

        /// <summary>
        /// Cas particuliers de l'authentification (un seul utilisateur...).
        /// </summary>
        public AuthenticationSpecificCases AuthenticationSpecificCasesInfo { get; set; }
    }
}
