/*
 * Chooses which platform backup to download. The first overload filters and ranks the candidates,
 * and the second also requires that the chosen file has not already been received.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    public static class SauvegardePlateformeRules
    {
        #region Méthodes Publiques
        public static Fichier DeterminerSauvegardeATelecharger(List<Fichier> listeSauvegardeCandidate, DateTime? dateDerniereSauvegarde)
        {
            // Keeps files whose deposit date minus one hour is strictly later than the last
            // backup, or every file when there is none. The highest Version wins, and ties go to
            // the latest deposit. For example, with a last backup at 10:00, a deposit at 11:00 is
            // rejected and one at 11:01 is kept. An empty list gives null.
            return listeSauvegardeCandidate
                .Where(fichierEtalon => DateTime.Compare(fichierEtalon.Description.DateDepot - TimeSpan.FromHours(1), dateDerniereSauvegarde ?? DateTime.MinValue) > 0)
                .OrderByDescending(fichier => Version.Parse(fichier.Description.Version))
                .ThenByDescending(fichier => fichier.Description.DateDepot)
                .FirstOrDefault();
        }

        public static BusinessResult<Fichier> DeterminerSauvegardeATelecharger(List<Fichier> listeSauvegardeCandidate, string codeDossier, DateTime? dateDerniereSauvegarde, Func<Fichier, BusinessResult<bool>> existeFichierRecu)
        {
            BusinessResult<Fichier> result = new BusinessResult<Fichier>();

            var saveEtalon = DeterminerSauvegardeATelecharger(listeSauvegardeCandidate, dateDerniereSauvegarde);

            if (saveEtalon != null)
            {
                // The dossier code is set on the chosen file before the check. Value stays null
                // when the check fails or reports the file as already received.
                saveEtalon.Dossier.CodeDossier = codeDossier;

                var fileRecuResult = existeFichierRecu(saveEtalon);
                result.Merge(fileRecuResult);
                if (fileRecuResult.IsSuccess && !fileRecuResult.Value)
                {
                    result.Value = saveEtalon;
                }
            }
            return result;
        }
        #endregion
    }
}
