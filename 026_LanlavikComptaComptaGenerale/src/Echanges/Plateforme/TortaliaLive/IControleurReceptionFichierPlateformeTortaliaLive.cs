/*
 * Contract for checking lists of received platform files, with separate checks for folder files
 * and étalon files.
 */
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    public interface IControleurReceptionFichierPlateformeTortaliaLive
    {
        BusinessResult ControlerDossier(List<Fichier> fichiers);
        BusinessResult ControlerEtalon(List<Fichier> fichiers);
    }
}
