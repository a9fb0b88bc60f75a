#region

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data.Transfer;
using System.Collections.Generic;
using System.IO;
using System.Text;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Integrateurs
{
    /// <summary>
    /// Classe de base pour l'intégration de fichier des échanges Cynebex.
    /// </summary>
    public abstract class IntegrateurFichierEchangeCynebexBase : DataTransferIntegratorFileBase<FournisseurSupportFichierDonneesEchangeCynebex, DefinitionEchangeCynebex, NotificationEchangesPrest>
    {
        #region Variables privées

        /// <summary>
        /// File name relative to the destination work directory.
        /// </summary>
        private readonly string _nomFichier;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="destination">Fournisseur de support d'un fichier de données des Echanges Cynebex.</param>
        /// <param name="definition">La définition des Echanges Cynebex encrage en cours.</param>
        /// <param name="nomFichier">Nom du fichier dans lequel écrire les données du conteneur.</param>
        protected IntegrateurFichierEchangeCynebexBase(FournisseurSupportFichierDonneesEchangeCynebex destination, DefinitionEchangeCynebex definition, string nomFichier)
                        : base(destination, definition)
        {
            _nomFichier = nomFichier;
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Écrit la liste des résultats échanges des Ecritures.
        /// </summary>
        /// <param name="container">Le conteneur contenant les résultats échanges des écritures.</param>
        public override void Integrate(IDataTransferContainer container)
        {
            // Encoding.Default is platform-dependent under .NET Standard. The output bytes
            // therefore depend on the host code page or on UTF-8.
            Encoding anciEncodage = Encoding.Default;
            // Appends rather than overwrites. Several integrators or repeated calls with the same
            // file name pile lines into one file, which is created if missing.
            File.AppendAllLines(Path.Combine(Destination.WorkDirectory.FullName, _nomFichier), DonnerListeLigneAIntegrer(container), anciEncodage);
        }

        #endregion

        /// <summary>
        /// Donners the liste ligne a integrer.
        /// </summary>
        /// <param name="container">Le conteneur de donnée échanges Cynebex.</param>
        /// <returns></returns>
        public abstract IEnumerable<string> DonnerListeLigneAIntegrer(IDataTransferContainer container);
    }
}
