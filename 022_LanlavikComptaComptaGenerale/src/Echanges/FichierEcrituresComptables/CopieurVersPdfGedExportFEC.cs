/*
 * Copies an export file into the GED PDF directory set in the edition preferences of the current
 * machine. CopierFichierDansGed reads that directory, expands its jokers with the injected
 * interpreter, then lets CopierFichier create the target directory when it is absent and copy the
 * file under its own name. Every stage merges into one BusinessResult, and the next stage runs
 * only while that result is still successful. A failed preference load or joker expansion
 * therefore stops before any file access.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
    using Lanlavik.Data;
    using Lanlavik.Diagnostics;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.IO;

    using Lanlavik.Compta.ComptaGenerale.Editions.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Common.Jokers;

    /// <summary>
    /// Permet de copier le fichier FENSS en PDF vers le GED.
    /// </summary>
    public class CopieurVersPdfGedExportFEC : ICopieurVersGedExportFEC
    {
        /// <summary>
        /// Injected through the constructor, which rejects null; it expands jokers in the
        /// configured directory before the copy.
        /// </summary>
        private readonly IInterpreteurJoker _interpreteurJoker;

        private BusinessResult<string> ObtenirRepertoirePDFGED()
        {
            // Récupérer les préférences des éditions
            BusinessResult<string> resultat = new BusinessResult<string>();

            // Preferences are looked up by the machine name of the current workstation.
            var resultatPrefEdition = ServiceProviderHelper<IPrefEditionService>.Instance.ChargerSynthesePreferenceValeur(Environment.MachineName);
            resultat.Merge(resultatPrefEdition);

            // Value stays null when the load fails or returns no preference summary.
            if (resultat.IsSuccess && resultatPrefEdition.Value != null)
            {
                resultat.Value = resultatPrefEdition.Value.RepertoirePDFGED;
            }

            return resultat;
        }

        /// <summary>
        /// Copier le fichier dans le répertoire du GED
        /// </summary>
        /// <param name="cheminFichier"></param>
        /// <param name="dicProprietes"></param>
        /// <returns></returns>
        public BusinessResult CopierFichierDansGed(string cheminFichier, Dictionary<string, object> dicProprietes)
        {
            BusinessResult errorsBusinessResult = new BusinessResult();

            // Récupérer les préférences des éditions
            BusinessResult<string> resultatPrefEdition = this.ObtenirRepertoirePDFGED(); 
            errorsBusinessResult.Merge(resultatPrefEdition);

            // A null or empty directory preference means no GED copy is configured, so the merged
            // result is returned without touching the disk.
            if (errorsBusinessResult.IsSuccess && !resultatPrefEdition.Value.IsNullOrEmpty())
            {
                var resultatJoker = this._interpreteurJoker.InterpreterJokers(resultatPrefEdition.Value);
                errorsBusinessResult.Merge(resultatJoker);
                if (errorsBusinessResult.IsSuccess)
                {
                    errorsBusinessResult.Merge(CopierFichier(cheminFichier, resultatJoker.Value));
                }
            }

            return errorsBusinessResult;
        }

        private static BusinessResult CopierFichier(string cheminFichierSource, string repertoireDestination)
        {
            BusinessResult businessResultat = new BusinessResult();

            try
            {
                // Directory creation goes through DirectoryHelper so that its outcome is merged
                // into the returned result.
                if (!Directory.Exists(repertoireDestination))
                {
                    businessResultat.Merge(DirectoryHelper.CreateDirectory(repertoireDestination));
                }

                // The destination keeps the source file name, e.g. C:\Export\FEC.pdf copied to
                // D:\Ged gives D:\Ged\FEC.pdf; true replaces an existing file of that name.
                File.Copy(cheminFichierSource, Path.Combine(repertoireDestination, Path.GetFileName(cheminFichierSource)), true);
            }
            catch (DirectoryNotFoundException)
            {
                // Each of the three handled I/O exceptions becomes the same incorrect-data error
                // carrying the source path, so the caller gets a failed result instead of an
                // exception.
                businessResultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.FichierEcrituresComptables.CopieurVersPdfGedExportFEC.FichierImpossibleAGenerer"), cheminFichierSource);
            }
            catch (UnauthorizedAccessException)
            {
                businessResultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.FichierEcrituresComptables.CopieurVersPdfGedExportFEC.FichierImpossibleAGenerer"), cheminFichierSource);
            }
            catch (IOException)
            {
                businessResultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.FichierEcrituresComptables.CopieurVersPdfGedExportFEC.FichierImpossibleAGenerer"), cheminFichierSource);
            }

            return businessResultat;
        }

        public CopieurVersPdfGedExportFEC(IInterpreteurJoker interpreteurJoker)
        {
            // Rejects a missing interpreter up front so CopierFichierDansGed can call it without a
            // null check.
            Lanlavik.Requires.NotNull(interpreteurJoker, "interpreteurJoker");
            this._interpreteurJoker = interpreteurJoker;
        }
    }
}
