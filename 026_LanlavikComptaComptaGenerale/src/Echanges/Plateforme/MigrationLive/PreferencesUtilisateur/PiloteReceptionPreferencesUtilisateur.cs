/*
 * Imports a domain's user preferences through the injected receiver in two steps: fetch the file,
 * then save it if one came back. A NotFound error from the fetch is cleared first, so an absent
 * file does not stop the import. Any other fetch failure ends with an added FichierPrefUtilNonRecu
 * error. A failed save adds ErreurTraitementPrefUtil. Each call builds and returns a fresh
 * BusinessResult.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.PreferencesUtilisateur
{
    /// <summary>
    /// Pilote permettant de recevoir les préférences utilisateur par Tortalia Live
    /// </summary>
    public class PiloteReceptionPreferencesUtilisateur : IPiloteReceptionPreferencesUtilisateur
    {
        /// <summary>
        /// Set once by the constructor and used for both the fetch and the save.
        /// </summary>
        readonly IReceveurPreferencesUtilisateur _receveurFichierPlateforme;

        /// <inheritdoc />
        public BusinessResult ImporterPreferencesUtilisateur(int domaineId)
        {
            var businessResult = new BusinessResult();

            var receptionPreferencesUtilisateur = _receveurFichierPlateforme.RecevoirPreferencesUtilisateur(domaineId);

            // Si on ne trouve pas de fichier, on ne doit pas tout stoper.
            if (!receptionPreferencesUtilisateur.IsSuccess && receptionPreferencesUtilisateur.HasViolations(COBusinessErrorKinds.Echanges.Plateforme.NotFoundError))
            {
                // Only NotFoundError violations are removed. Any other violations stay and are
                // merged below.
                receptionPreferencesUtilisateur.Clear(COBusinessErrorKinds.Echanges.Plateforme.NotFoundError);
            }

            // The merge must come before the IsSuccess test so the test reflects whatever fetch
            // violations remain.
            businessResult.Merge(receptionPreferencesUtilisateur);

            if (businessResult.IsSuccess)
            {
                // A fetch with no remaining errors but a null stream is treated as "no file": a
                // warning is added and nothing is saved.
                if (receptionPreferencesUtilisateur.Value == null)
                {
                    businessResult.AddWarning(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.Plateforme.TortaliaLive.PiloteReceptionFichierErreurs.AucunFichierRecu");
                }
                else
                {
                    // Saves the fetched stream for the same domainId. The save's violations join
                    // the fetch result already merged.
                    businessResult.Merge(_receveurFichierPlateforme.EnregistrerPreferencesUtilisateur(receptionPreferencesUtilisateur.Value, domaineId));
                    // A failure here comes from the save's merged result. A general error is added
                    // on top of the save's own violations.
                    if (!businessResult.IsSuccess)
                    {
                        businessResult.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.Plateforme.TortaliaLive.PiloteReceptionFichierErreurs.ErreurTraitementPrefUtil");
                    }
                }
            }
            else
            {
                // Reached when the merged fetch result is not successful. The fetch's violations
                // are kept, with this general error added.
                businessResult.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.Plateforme.TortaliaLive.PiloteReceptionFichierErreurs.FichierPrefUtilNonRecu");
            }

            return businessResult;
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="PiloteReceptionPreferencesUtilisateur"/> avec en paramètres les différents éléments nécessaires à la classe.
        /// </summary>
        /// <param name="receveurFichierPlateforme">Receveur du fichier de préférences utilisateur.</param>
        public PiloteReceptionPreferencesUtilisateur(IReceveurPreferencesUtilisateur receveurFichierPlateforme)
        {
            // The receiver is checked here once, because ImporterPreferencesUtilisateur uses it
            // without any further test.
            Requires.NotNull(receveurFichierPlateforme, nameof(receveurFichierPlateforme));

            _receveurFichierPlateforme = receveurFichierPlateforme;
        }
    }
}
