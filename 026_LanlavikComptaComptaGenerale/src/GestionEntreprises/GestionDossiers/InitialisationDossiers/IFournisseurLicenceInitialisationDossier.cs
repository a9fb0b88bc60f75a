using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Contrat du fournisseur de licence
    /// </summary>
    public interface IFournisseurLicenceInitialisationDossier
    {
        /// <summary>
        /// Fournir la volumétrie de licence autorisée
        /// </summary>
        /// <param name="codeVolume"></param>
        /// <returns></returns>
        double FournirVolumetrieAutorisee(string codeVolume);

        /// <summary>
        /// Fournir le nombre de dossier actuellement initialisé (base par base)
        /// </summary>
        /// <returns></returns>
        BusinessResult<int> FournirNombreDossierInitialise();
    }
}
