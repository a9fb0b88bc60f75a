using System;
using System.IO;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;

namespace Lanlavik.CFGIP.Common
{
  /// <summary>
  /// Classe utilitaire d'importations des données IXM.
  /// </summary>
  public static class ImportateurIxm
  {
    /// <summary>
    /// Intègre les fichiers IXM sur le serveur.
    /// </summary>
    public static BusinessResult<bool> IntegrerFichiersIxm(string repertoireFichiers)
    {
      // Value starts true so that a directory with no matching files reports success; each file
      // can only turn it false.
      BusinessResult<bool> result = new BusinessResult<bool> { Value = true };

      // Only the top directory is searched, and a missing directory makes this throw before any
      // file is touched.
      string[] fichiers = Directory.GetFiles(repertoireFichiers, "*.ixm");

      if (!fichiers.IsNullOrEmpty())
      {
        foreach (string fichier in fichiers)
        {
          // Les valeurs de l'année de gestion ne sont pas chargées depuis des fichiers IXM.
          if (Path.GetFileName(fichier).Equals("ParamCtrlTVA.ixm", StringComparison.CurrentCultureIgnoreCase) || Path.GetFileName(fichier).Equals("ParamStdTVA.ixm", StringComparison.CurrentCultureIgnoreCase))
            continue;

          try
          {
            // FileMode.Open throws when the file vanished since the listing; the finally block
            // still runs the delete attempt.
            using (FileStream fileStream = new FileStream(fichier, FileMode.Open))
            {
              // On appelle le service avec le fichier placé sur le serveur.
              // On fait ensuite un merge du résultat du service dans le business result
              result.Merge(ServiceProviderHelper<IImportDonneesXMLService>.Instance.TraitementFichiers(fileStream));
              // Once false, Value stays false for the remaining files, even if later files
              // succeed.
              result.Value = result.Value && result.IsSuccess;
            }
          }
          finally
          {
            // On supprime les anciens fichiers du répertoire.
            File.Delete(fichier);
          }
        }
      }
      return result;
    }
  }
}
