/*
 * Contract for listing étalon backups that are candidates for download and for checking whether a
 * given backup was already received.
 */
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;

using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages.Etalons
{
    public interface IGestionnaireEtalonPlateforme
    {
        BusinessResult<bool> SauvegardeDejaRecue(Fichier sauvegarde);

        BusinessResult<List<Fichier>> ListerSauvegardesEtalonCandidatesTelechargement(ParamListeFichierEtalon param);
    }
}
