namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop;
    using Lanlavik.Data;

    /// <summary>
    /// Contrat du fournisseur de lancement.
    /// </summary>
    public interface ILanceurExportFichierParametrable
    {
        /// <summary>
        /// Méthode du fournisseur d'export de fichier IPA
        /// </summary>
        /// <param name="listeInterfaceExportContainer">Liste des informations du container à exporter.</param>
        /// <returns>BusinessResult</returns>
        BusinessResult ExporterFichierIPA(ListeInterfaceExportInteropContainer listeInterfaceExportContainer);
    }
}
