using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.ImportParametrable;
using Lanlavik.Data;
using System.Collections.Generic;


namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Export
{
    /// <summary>
    /// Fournit les exécuteurs d'export IPA pour la migration d'un on premise vers le cloud via PFI
    /// </summary>
    public interface IFournisseurExecuteurExportIPAVersPFI
    {
        /// <summary>
        /// Fournit le lanceur d'export IPA
        /// </summary>
        /// <returns>Le lanceur d'export IPA</returns>
        ILanceurExportFichierParametrable FournirLanceurExportFichierParametrable();

        /// <summary>
        /// Fournit la liste d'interface paramétrable
        /// </summary>
        /// <returns>La liste d'interface paramétrable</returns>
        BusinessResult<List<InterfaceParametrage>> FournirInterfaceParametrable();

        /// <summary>
        /// Fournit le piloteur d'envoie IPA vers la plateforme
        /// </summary>
        /// <param name="emplacementFichierIPA">L'emplacement du fichier IPA sur le disque</param>
        /// <returns>Le piloteur d'envoie IPA vers la plateforme</returns>
        IPiloteEnvoiIPAPlateforme FournirPiloteEnvoiIPAPlateforme(string emplacementFichierIPA);
    }
}
