/*
 * Gives the FEC export directory used by year-end closing. It first reads and expands the general
 * preference directory the same way as the ordinary provider. If that yields null or empty, it
 * falls back to the automatic backup directory for the closing module, creating a default backup
 * subfolder under the files root when the service returns none. Finally it appends a %DOSSIER%
 * segment and expands the jokers on the combined path. Any failed step leaves the result failed
 * and skips the remaining ones.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.IO;

    using Lanlavik.Compta.ComptaGenerale.Common.Jokers;
    using Lanlavik.Compta.Common.Enumerations;

    /// <summary>
    /// Récupérateur de valeur de préférence pour le répertoire d'export du FEC/FENSS.
    /// </summary>
    public class FournisseurRepertoireExportFECPreferenceClientClotureExercice : IFournisseurRepertoireExportFEC
    {
        /// <summary>
        /// Used twice: once on the preference value and once on the fallback path.
        /// </summary>
        private readonly IInterpreteurJoker _interpreteurJoker;

        /// <summary>
        /// Méthode qui fournit le répertoire d'export du FEC, jokers interprétés.
        /// </summary>
        /// <returns>Répertoire</returns>
        public BusinessResult<string> FournirRepertoireExport()
        {
            BusinessResult<string> res = new BusinessResult<string>();

            BusinessResult<CO_PrefAdminGenerales> resultat = ServiceProviderHelper<IPrefAdminGeneralesService>.Instance.ChargerSynthesePreferenceValeur(Environment.MachineName);
            res.Merge(resultat);
            if (res.IsSuccess && resultat.Value != null)
            {
                var resultatJoker = this._interpreteurJoker.InterpreterJokers(resultat.Value.RepertoireStockageFicherFEC);
                res.Merge(resultatJoker);
                if (res.IsSuccess)
                {
                    res.Value = resultatJoker.Value;
                }
            }

            // Also reached when the preference summary is null or its directory is blank, as long
            // as no error has been merged.
            if (res.IsSuccess && string.IsNullOrEmpty(res.Value))
            {
                //Si pas de préf spécifiée => on sauvegarde par défaut fichiersdossiers\sauvegardes\Clôtureexercice\Code-dossier
                BusinessResult<string> resultatDossier = ServiceProviderHelper<ISauvegardeService>.Instance.DonnerRepertoireSauvegardeAuto(ModuleAppelantSauvegarde.ClotureExercice, ApplicationHelper.ObtenirRepertoireDossiers());
                res.Merge(resultatDossier);

                // An empty answer from the backup service is treated as no backup done yet, not as
                // an error.
                if (res.IsSuccess && string.IsNullOrEmpty(resultatDossier.Value))
                {
                    //Sauvegarde pas encore effectuée, créer le sousrep Sauvegardes\ClotureExercice et directement mettre le chemin au BR
                    var repSauv = Path.Combine(ApplicationHelper.ObtenirRepertoireDossiers(), SauvegardeHelper.SousRepertoireSauvegarde, ApplicationResources.Instance.GetString("Common.Sauvegarde.SousRepertoireSauvegardeClotureExercice"));
                    // The folder is created here so the returned path exists on disk.
                    if (!Directory.Exists(repSauv)) { Directory.CreateDirectory(repSauv); }
                    // Writing into resultatDossier lets the next block treat this default exactly
                    // like a path from the backup service.
                    resultatDossier.Value = repSauv;
                }

                if (res.IsSuccess && !string.IsNullOrEmpty(resultatDossier.Value))
                {
                    //jokers
                    var resultatJoker = this._interpreteurJoker.InterpreterJokers(Path.Combine(resultatDossier.Value, "%DOSSIER%"));
                    res.Merge(resultatJoker);
                    if (res.IsSuccess)
                    {
                        res.Value = resultatJoker.Value;
                    }
                }
            }

            // After any failed step the value is null or empty.
            return res;
        }
        
        /// <summary>
        /// Initialisation de la classe.
        /// </summary>
        public FournisseurRepertoireExportFECPreferenceClientClotureExercice(IInterpreteurJoker interpreteurJoker)
        {
            Lanlavik.Requires.NotNull(interpreteurJoker, "interpreteurJoker");
            this._interpreteurJoker = interpreteurJoker;
        }
    }
}
