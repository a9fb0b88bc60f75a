/*
 * Contract that integrates one received platform file and reports through a BusinessResult.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    public interface IIntegrateurFichierPlateformeTortaliaLive
    {
        BusinessResult Integrer(Fichier fichier);
    }
}
