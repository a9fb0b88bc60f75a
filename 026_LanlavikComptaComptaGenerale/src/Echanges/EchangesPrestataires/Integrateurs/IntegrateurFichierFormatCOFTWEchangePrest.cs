using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Integrateurs
{
    /// <summary>
    /// Intégrateur de fichier de type format COF TW pour les échanges prestataires
    /// </summary>
    public abstract class IntegrateurFichierFormatCOFTWEchangePrest : DataTransferIntegratorFileBase<FournisseurSupportFichierDonneesEchangePrest, DefinitionFormatCOFTWEchangePrest, NotificationEchangesPrest>
    {
        /// <summary>
        /// Intégrateur de fichier de type format COF TW pour les échanges prestataires
        /// </summary>
        /// <param name="destination">le fournisseur support de destination</param>
        /// <param name="definition">la définition de format</param>
        protected IntegrateurFichierFormatCOFTWEchangePrest(FournisseurSupportFichierDonneesEchangePrest destination, DefinitionFormatCOFTWEchangePrest definition) : base(destination, definition)
        {

        }

        /// <summary>
        /// Redéfinition de l'opération d'intégration.
        /// </summary>
        /// <param name="container">Service conteneur du service d'intégration.
        /// <para> Ce service conteneur du service d'intégration est appélé à chaque réalsiation
        /// de l'intégration. Il peut être utilisé pour interpeler l'extérieur (par exemple en cas
        /// d'erreur, pour s'arrêter. Ou peur envoyer des informations sur l'avancement du traitement
        /// à un objet de présentation (qui implémente l'interface <see cref="IDataTransferContainer"/>. </para></param>
        public override void Integrate(IDataTransferContainer container)
        {
            // Every value of TypeEncodage other than Ansi falls to the DOS code page 850 branch,
            // so a new character type added to the enumeration would silently be written as 850.
            Encoding encodingVoulu;
            if (this.Definition.TypeEncodage == TypeCaracteres.ANSI)
            {
                // Encoding.Default follows the runtime: the system ANSI code page on .NET
                // Framework, but UTF-8 on .NET Core.
                encodingVoulu = Encoding.Default;
            }
            else
            {
                string codePage = "850";
                // On .NET Core, code page 850 is only available once CodePagesEncodingProvider is
                // registered; otherwise GetEncoding throws before anything is written.
                encodingVoulu = Encoding.GetEncoding(Convert.ToInt32(codePage));
            }

            // The directory's FullName is used as the file path. Lines are appended to any
            // existing content, and the file is created if absent. Lines are enumerated while
            // writing, so an exception partway through leaves the earlier lines in the file. An
            // empty sequence still creates the file.
            File.AppendAllLines(this.Destination.WorkDirectory.FullName, DonnerListeLigneAIntegrer(container), encodingVoulu);
        }

        /// <summary>
        /// Retourne la liste des lignes à intégrer
        /// </summary>
        /// <param name="container">Service conteneur du service d'intégration.
        /// <para> Ce service conteneur du service d'intégration est appélé à chaque réalsiation
        /// de l'intégration. Il peut être utilisé pour interpeler l'extérieur (par exemple en cas
        /// d'erreur, pour s'arrêter. Ou peur envoyer des informations sur l'avancement du traitement
        /// à un objet de présentation (qui implémente l'interface <see cref="IDataTransferContainer"/>. </para></param>
        /// <returns>Liste de lignes à intégrer dans le fichier</returns>
        public abstract IEnumerable<string> DonnerListeLigneAIntegrer(IDataTransferContainer container);
    }
}
