using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Contrat du gestionnaire d'init du domaine
    /// </summary>
    public interface IGestionnaireInitDomaineGCLive
    {
        /// <summary>
        /// Initialiser les informations dans le domaine GC
        /// </summary>
        /// <param name="dossier"></param>
        BusinessResult InitialiserDomaine(Administrations.Dossiers.Dossier dossier);
    }
}
