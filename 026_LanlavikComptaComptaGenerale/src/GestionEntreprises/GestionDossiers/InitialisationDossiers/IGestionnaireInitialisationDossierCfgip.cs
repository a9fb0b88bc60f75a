using Lanlavik.Data;
using Lanlavik.CFGIP.General.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Contrat du gestionnaire d'initialisation du dossier cfgip
    /// </summary>
    public interface IGestionnaireInitialisationDossierCfgip
    {
        /// <summary>
        /// Initialiser le dossier cfgip
        /// </summary>
        /// <param name="dossier"></param>
        /// <returns></returns>
        BusinessResult InitialiserDossier(Dossier dossier);

        /// <summary>
        /// Initialiser l'établissement
        /// </summary>
        /// <param name="etablissement"></param>
        /// <returns></returns>
        BusinessResult InitialiserEtablissement(Etablissement etablissement);
    }
}
