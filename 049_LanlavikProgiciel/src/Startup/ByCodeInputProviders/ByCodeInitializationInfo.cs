using System.IO;
using Lanlavik.Progiciel.Data.Domain;

namespace Lanlavik.Progiciel.Startup.ByCodeInputProviders
{
    /// <summary>
    /// Informations d'initialisation d'un domaine fournies par le code, sans saisie : son
    /// administrateur, sa licence (flux, code ou fichier) et l'instance SQL Server à utiliser.
    /// </summary>
    public class ByCodeInitializationInfo
    {
        public User DomainAdmin { get; set; }

        public Stream LicenceStream { get; set; }

        public string LicenceCode { get; set; }

        public string LicenceFilePath { get; set; }

        public string SqlServerInstance { get; set; }
    }
}
