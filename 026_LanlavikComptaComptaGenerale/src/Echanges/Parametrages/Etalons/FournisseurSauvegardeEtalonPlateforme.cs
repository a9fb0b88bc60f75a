/*
 * Fetches one standard's backup from the platform into a given folder and returns the downloaded
 * file's full path. FournirSauvegarde chains three steps: list the candidate backups through the
 * standards manager, let SauvegardePlateformeRules pick the one to download, then have the
 * platform driver receive it. Each step runs only when the previous one succeeded with a non-null
 * value, and every step's errors are merged into the same result, whose Value stays null unless
 * all three succeed.
 */
using System.Collections.Generic;
using System.IO;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages.Etalons
{
    public class FournisseurSauvegardeEtalonPlateforme : IFournisseurSauvegardeEtalonPlateforme
    {
        private readonly PiloteReceveurFichierPlateforme _pilotePlateforme;
        private readonly IGestionnaireEtalonPlateforme _gestionnaireEtalon;

        public FournisseurSauvegardeEtalonPlateforme(PiloteReceveurFichierPlateforme pilote, IGestionnaireEtalonPlateforme gestionnaireEtalon)
        {
            Requires.NotNull(pilote, nameof(pilote));
            Requires.NotNull(gestionnaireEtalon, nameof(gestionnaireEtalon));

            _pilotePlateforme = pilote;
            _gestionnaireEtalon = gestionnaireEtalon;
        }

        /// <summary>
        /// Returns the path where the received backup lands, built from the deposit folder and the
        /// backup's description name; e.g. folder D and name N give D\N on Windows.
        /// </summary>
        private BusinessResult<string> TelechargerSauvegardeEtalon(string repertoireDepot, ParametresEtalonPlateforme parametresEtalon, Fichier sauvegarde)
        {
            var resultat = _pilotePlateforme.RecevoirSauvegardeEtalon(parametresEtalon.CodeEtalon, repertoireDepot, sauvegarde);

            var retourMethode = new BusinessResult<string>();
            retourMethode.Merge(resultat);
            // The path is set only when the driver both succeeded and answered true; a false
            // answer leaves Value null, which makes FournirSauvegarde leave its own Value unset
            // too.
            retourMethode.Value = resultat.IsSuccess && resultat.Value ? System.IO.Path.Combine(repertoireDepot, sauvegarde.Description.Nom) : null;

            return retourMethode;
        }

        private BusinessResult<Fichier> DeterminerSauvegardeEtalonATelecharger(
            ParametresEtalonPlateforme parametresEtalon, List<Fichier> listeSauvegardeCanndidate)
        {
            // The rule receives the candidates, the standard's code, its last recorded backup date
            // and the manager's SauvegardeDejaRecue.
            return SauvegardePlateformeRules.DeterminerSauvegardeATelecharger(listeSauvegardeCanndidate,
                parametresEtalon.CodeEtalon, parametresEtalon.DateDerniereSauvegarde,
                _gestionnaireEtalon.SauvegardeDejaRecue);
        }

        private BusinessResult<List<Fichier>> ObtenirListeSauvegardesEtalonCandidates(ParametresEtalonPlateforme parametresEtalon)
        {
            // On fournit la liste des sauvegarde telechargeable d'un étalon donné
            var retourMethode = new BusinessResult<List<Fichier>>();

            // The driver builds the listing parameters from the standard's code and domain; the
            // listing is asked for only when that step gives a non-null value.
            var resultatParamLister = _pilotePlateforme.CreerParamListerEtalon(parametresEtalon.CodeEtalon, parametresEtalon.DomaineId, out var idFichier);
            retourMethode.Merge(resultatParamLister);

            if (resultatParamLister.IsSuccessAndNotNull)
            {
                var resultatListeSauvegarde = _gestionnaireEtalon.ListerSauvegardesEtalonCandidatesTelechargement(resultatParamLister.Value);
                retourMethode.Merge(resultatListeSauvegarde);
                if (resultatListeSauvegarde.IsSuccessAndNotNull)
                {
                    retourMethode.Value = resultatListeSauvegarde.Value;
                }
            }
            return retourMethode;
        }

        /// <summary>
        /// repertoireDepot is not checked here; it is only handed to the driver once a backup has
        /// been chosen.
        /// </summary>
        public BusinessResult<string> FournirSauvegarde(string repertoireDepot, ParametresEtalonPlateforme parametresEtalon)
        {
            Requires.NotNull(parametresEtalon, nameof(parametresEtalon));

            var retourMethode = new BusinessResult<string>();
            var resultatListeSauvegarde = ObtenirListeSauvegardesEtalonCandidates(parametresEtalon);
            retourMethode.Merge(resultatListeSauvegarde);
            if (resultatListeSauvegarde.IsSuccessAndNotNull)
            {
                // On extrait le dernier étalon
                var resultatExtraction =
                    DeterminerSauvegardeEtalonATelecharger(parametresEtalon, resultatListeSauvegarde.Value);
                retourMethode.Merge(resultatExtraction);
                if (resultatExtraction.IsSuccessAndNotNull)
                {
                    var resultatTelechargement = TelechargerSauvegardeEtalon(repertoireDepot, parametresEtalon, resultatExtraction.Value);
                    retourMethode.Merge(resultatTelechargement);
                    if (resultatTelechargement.IsSuccessAndNotNull)
                    {
                        retourMethode.Value = resultatTelechargement.Value;
                    }
                }
            }
            return retourMethode;
        }
    }
}
