/*
 * Contract that receives platform files into a deposit path using a read token.
 */
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    public interface IReceveurFichierPlateformeTortaliaLive
    {
        BusinessResult<List<Fichier>> Recevoir(TokenTortaliaLive token, string cheminDepotFichier);

        /// <summary>
        /// The étalon variant also takes the folder codes to fetch for.
        /// </summary>
        BusinessResult<List<Fichier>> RecevoirEtalons(TokenTortaliaLive token, IEnumerable<string> codeDossiers, string cheminDepotFichier);
    }
}
