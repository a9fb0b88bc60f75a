/*
 * Fetches the IPA migration file for a domain from the provider's URI and hands it back to the
 * provider for processing. A NotFoundError on retrieval is dropped, so an absent file yields only
 * a "no file received" warning instead of a failure. Other retrieval errors remain and stop
 * processing. A processing failure gets an extra processing error, and RecevoirIPA adds "file not
 * received" to any failure.
 */
using System.IO;
using Lanlavik.Data;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.ImportParametrable
{
    public class PiloteReceptionIPAPlateforme : IPiloteReceptionIPAPlateforme
    {
        private readonly IFournisseurDonneesMigrationLiveReception _fournisseurDonneesMigrationLiveReception;

        #region Méthodes Privées

        private BusinessResult Recevoir(int domaineId)
        {
            BusinessResult result = new BusinessResult();
            
            // récupération du fichier
            BusinessResult<StreamReader> recuperationFichier = this._fournisseurDonneesMigrationLiveReception.ObtenirFichierMigrationLive(this._fournisseurDonneesMigrationLiveReception.GetUri(), domaineId);

            // ne pas considérer toutes les erreurs, uniquement NotFoundFault
            if (!recuperationFichier.IsSuccess && recuperationFichier.HasViolations(COBusinessErrorKinds.Echanges.Plateforme.NotFoundError))
            {
                // Only NotFoundError is removed. If another error kind is present as well, the
                // result stays failed and processing is skipped.
                recuperationFichier.Clear(COBusinessErrorKinds.Echanges.Plateforme.NotFoundError);
            }

            // On merge tous les messages retournés de la récupération du fichier
            result.Merge(recuperationFichier);
            if (result.IsSuccess)
            {
                // A successful retrieval with a null stream, such as one whose NotFoundError was
                // just cleared, only adds a warning, so the result stays successful.
                if (recuperationFichier.Value == null)
                {
                    result.AddWarning(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.Plateforme.TortaliaLive.PiloteReceptionFichierErreurs.AucunFichierRecu", new object[0]);
                }
                else
                {
                    // on poursuit le process uniquement si le fichier est bien récupéré
                    BusinessResult bResult = this._fournisseurDonneesMigrationLiveReception.TraiterFichier(recuperationFichier.Value, domaineId);

                    // On merge tous les messages retournés de la lecture du fichier
                    result.Merge(bResult);

                    // The result was successful before this merge, so a failure at this point
                    // comes from TraiterFichier.
                    if (!result.IsSuccess)
                    {
                        result.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ReceptionFichierIPAPlateforme.ErreurTraitementFichier");
                    }
                }
            }

            return result;
        }
        #endregion

        #region Méthodes Publics
        public BusinessResult RecevoirIPA(int domaineId)
        {
            BusinessResult resultat = Recevoir(domaineId);

            // A processing failure therefore carries both the processing error and this "file not
            // received" error.
            if (!resultat.IsSuccess)
            {
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ReceptionFichierIPAPlateforme.FichierNonRecu");
            }

            return resultat;
        }
        #endregion

        public PiloteReceptionIPAPlateforme(IFournisseurDonneesMigrationLiveReception fournisseurDonneesReception)
        {
            // A null provider is rejected at construction.
            Lanlavik.Requires.NotNull<IFournisseurDonneesMigrationLiveReception>(fournisseurDonneesReception, "fournisseurDonneesReception");

            this._fournisseurDonneesMigrationLiveReception = fournisseurDonneesReception;
        }
    }
}
