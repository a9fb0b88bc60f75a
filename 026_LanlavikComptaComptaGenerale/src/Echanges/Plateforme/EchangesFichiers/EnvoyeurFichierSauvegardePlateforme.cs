/*
 * Sends a dossier backup to the platform and first produces the backup file when it is not already
 * on disk. Before the run, the backup is created only if no error is recorded yet, and then the
 * base steps run their own checks and verify that the resulting file exists. The backup helper can
 * return a file with another name, and that name replaces _nomFichier so that the path check and
 * the sent parameters point at the created file.
 */
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    /// <summary>
    /// Classe physique qui prend en charge l'envoi d'un fichier comme sauvegarde dossier ou sauvegarde étalon vers sa plateforme d'échange
    /// </summary>
    public class EnvoyeurFichierSauvegardePlateforme : EnvoyeurFichierPlateformeBase
    {
        public EnvoyeurFichierSauvegardePlateforme(IFournisseurDonneesEchangePlateformeEnvoie fournisseur, ContexteEchangeFichierPlateforme contexteEchange, string codeDossier, string cheminRepertoireFichier, string nomFichier, TypeFluxFichier typeFlux, string libelleLibre) : base(fournisseur, contexteEchange, codeDossier, cheminRepertoireFichier, nomFichier, typeFlux, libelleLibre)
        {
        }

        #region Méthodes Protégées

        protected override void AvantExecuterTraitement()
        {
            // The backup is created before the base pre-run step, because that step then checks
            // that the file exists on disk.
            if (this._businessResult.IsSuccess)
            {
                this.CreerSauvegardeDossier(false);
            }

            base.AvantExecuterTraitement();
        }

        protected void CreerSauvegardeDossier(bool declencherEntreeDossierApresSvg)
        {
            string lecheminCompletfichier = this.DonnerCheminCompletFichierPhysique;
            // Skips creation when the full path is set and the file exists, so an existing file is
            // sent as given. This class only calls the method with false.
            if (string.IsNullOrEmpty(lecheminCompletfichier) || !System.IO.File.Exists(lecheminCompletfichier))
            {
                BusinessResult<FileInfo> result = SauvegardeHelper.CreerSauvegardeDossier(this._codeDossier, this._repertoireFichier, declencherEntreeDossierApresSvg, svgPourTransfert: true);
                this._businessResult.Merge(result);
                if (result.IsSuccess && result.Value != null)
                {
                    // Si besoin, on applique rectif du nom du fichier de la sauvegarde
                    _nomFichier = result.Value.Name;
                }
            }
        }
        #endregion
    }
}
