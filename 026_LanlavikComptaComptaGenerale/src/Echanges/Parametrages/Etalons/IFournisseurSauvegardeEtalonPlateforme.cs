/*
 * Contract that provides an étalon backup for given settings and a deposit directory, yielding a
 * string result.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages.Etalons
{
    public interface IFournisseurSauvegardeEtalonPlateforme
    {
        BusinessResult<string> FournirSauvegarde(string repertoireDepot, ParametresEtalonPlateforme parametresEtalon);
    }
}
