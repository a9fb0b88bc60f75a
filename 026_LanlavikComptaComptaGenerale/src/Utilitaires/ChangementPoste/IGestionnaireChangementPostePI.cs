using Lanlavik.Compta.ComptaGenerale.Utilitaires.DemanderCodeTempoPI;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste
{
    /// <summary>
    /// Licence key operations on the workstation, each scoped by domain. Activation is direct or
    /// uses a temporary code from DemanderCodeTempoPI. CleExisteEtActif answers through its bool,
    /// so success alone does not mean the key is active.
    /// </summary>
    public interface IGestionnaireChangementPostePI
    {
        /// <summary>
        /// Activer la clé sur le poste
        /// </summary>
        Lanlavik.Data.BusinessResult ActiverPI(int domaineId);

        /// <summary>
        /// Activer la clé sur le poste depuis le code temporaire
        /// </summary>
        Lanlavik.Data.BusinessResult ActiverPIDepuisCodeTempo(int domaineId, string codeTempo);

        /// <summary>
        /// Appel le portail lanlavik pour recuperer le code temporaire
        /// </summary>
        Lanlavik.Data.BusinessResult<CodeTemporaire> DemanderCodeTempoPI(int domaineId);

        /// <summary>
        /// Désactive la clé sur le poste
        /// </summary>
        BusinessResult DesactiverClePI(int domaineId);

        /// <summary>
        /// Verifie l'existence de la clé sur le poste.
        /// Verifie également que la clé est valide (pas de date inactive).
        /// </summary>
        BusinessResult<bool> CleExisteEtActif(int domaineId);
    }
}
