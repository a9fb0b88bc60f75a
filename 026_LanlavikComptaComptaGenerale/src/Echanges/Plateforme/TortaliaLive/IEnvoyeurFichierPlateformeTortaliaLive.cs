/*
 * Contract that sends a folder's files from a deposit path and returns a flag.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    public interface IEnvoyeurFichierPlateformeTortaliaLive
    {
        BusinessResult<bool> Envoyer(string codeDossier, string cheminDepotFichier);
    }
}
