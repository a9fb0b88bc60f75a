using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier
{
    /// <summary>
    /// Classe qui permet de fournir des informations concernant ISAD sur le poste client.
    /// </summary>
    public class FournisseurInfosIsAdClient : IFournisseurInfosIsAd
    {
        /// <summary>
        /// Méthode qui met à jour le port ISAD Distant sauvegardé en préférences sur le poste courant.
        /// </summary>
        /// <param name="port">Port d'ISAD Distant courant.</param>
        public void MettreAJourPortISADDistant(int port)
        {
            ParameteresTransfertsPS.Default.DernierPortIsAdDistantValide = port;
            // Save persists the setting at once, so the port survives a restart even if the
            // application stops before its own settings are saved.
            ParameteresTransfertsPS.Default.Save();
        }

        /// <summary>
        /// Méthode qui obtiens le dernier port ISAD Distant lu sur le poste.
        /// </summary>
        /// <returns>Le dernier port ISAD Distant lu sur le poste. Retourne -1 s'il n'y en a pas.</returns>
        public int ObtenirDernierPortISADDistant()
        {
            // The stored setting is nullable; no value means no port has been recorded on this
            // workstation yet.
            if (ParameteresTransfertsPS.Default.DernierPortIsAdDistantValide.HasValue)
            {
                return ParameteresTransfertsPS.Default.DernierPortIsAdDistantValide.Value;
            }
            // -1 stands for "no port recorded", so callers have to test for it before using the
            // result as a port.
            return -1;
        }
    }
}
