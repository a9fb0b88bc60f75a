/*
 * Sends the user preferences through the injected sender and turns any failure into a result that
 * carries an added "preferences file not sent" error.
 */
using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.PreferencesUtilisateur
{
    public class PiloteEnvoiPreferencesUtilisateur : IPiloteEnvoiPreferencesUtilisateur
    {
        private readonly IEnvoyeurPreferencesUtilisateur _envoyeurFichierPlateforme;

        #region Méthodes Publics
        public BusinessResult EnvoyerPreferencesUtilisateur(int domaineId)
        {
            BusinessResult resultat = new BusinessResult();

            // The sender's bool Value is not read, and only the merged success decides whether the
            // extra error is added.
            BusinessResult<bool> resultTmp = this._envoyeurFichierPlateforme.EnvoyerPreferencesUtilisateur();

            resultat.Merge(resultTmp);

            if (!resultat.IsSuccess)
            {
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.Plateforme.TortaliaLive.PiloteEnvoiFichierErreurs.FichierPrefUtilNonEnvoye");
            }

            return resultat;
        }
        #endregion

        public PiloteEnvoiPreferencesUtilisateur(IEnvoyeurPreferencesUtilisateur envoyeurFichierPlateforme)
        {
            // A null sender is rejected at construction.
            Lanlavik.Requires.NotNull<IEnvoyeurPreferencesUtilisateur>(envoyeurFichierPlateforme, "envoyeurFichierPlateforme");

            this._envoyeurFichierPlateforme = envoyeurFichierPlateforme;
        }
    }
}
