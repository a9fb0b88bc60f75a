/*
 * Static helpers for ordered treatments that work on files. One decides from a definition whether
 * the dossier file treatment applies; the other records processed update files in the
 * update-report history. Recording keeps only files no longer on disk, reduces paths to names,
 * removes duplicates, may drop files matching configured wildcards, fills in missing ids, and then
 * saves the batch with the current time and the running version. The wildcard pattern is built
 * once from optional text files next to the program and cached for the life of the process.
 */
using Lanlavik.GI.External.GestionInterne.Parametres;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ;
using Lanlavik.Compta.ComptaGenerale.Transverses.Updater;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    public static class TraitementOrdonneSurFichierHelper
    {
        /// <summary>
        /// Cache for the compiled pattern; it stays null until RegexCOMajSVG is first read.
        /// </summary>
        private static Regex _regexCOMajSVG;

        public static bool EstTraitementFichierDossierAExecuterSuivantDefinition(DefinitionTraitementOrdonneApresChoixDossier definition)
        {
            // True only when a dossier id is set and the entry type is none of the three excluded
            // ones; an empty DossierId gives false whatever the type.
            return !GuidHelper.IsNullOrEmpty(definition.DossierId) &&
                definition.TypeEntreeDossier != TypeEntreeDossier.AvecInterruptionAuClientSiLocalSinonApresSauvegardeDossierPlateforme &&
                definition.TypeEntreeDossier != TypeEntreeDossier.SansInterruptionPourCreationOuRestauration &&
                definition.TypeEntreeDossier != TypeEntreeDossier.ServiceServeurPlateforme;
        }

        public static BusinessResult HistoriserFichiers(List<FichierTraitementMaj> fichiersTraites)
        {
            BusinessResult result = new BusinessResult();

            // Removes every entry whose file still exists, so only files that are gone get
            // recorded; this line and the next change the caller's list and objects in place, and
            // from the deduplication onward a new list is used.
            fichiersTraites.RemoveAll(fichier => File.Exists(fichier.NomFichier));

            fichiersTraites.ForEach(fichier => fichier.NomFichier = Path.GetFileName(fichier.NomFichier));

            // Eviter les doublons
            fichiersTraites = fichiersTraites.GroupBy(fichier => new { fichier.NomFichier, fichier.TailleFichier, fichier.DateFichier }).Select(fichier => fichier.First()).ToList();

            //#8082 ne pas mettre COMajSVG.exe dans la table si l'execution est faite non pas sur le poste de la base collaborative mais sur un
            // dossier case local
            //Il ne sert à rien de le sauvegarder
            //Il y a un risque que son execution au poste suivant supprime les info du dossier case local de la table historique
            if (ApplicationHelper.ModeFonctionnement is ModeFonctionnementApplication.AvecServeurCentralSansPilote
                &&
                !ApplicationHelper.EstAdminBaseCollaborative)
            {
                SimpleBusinessResultV2<string> result2 = ServiceProvider.Instance.GetService<IParametresServiceV1>()
                    .LireServeurIntegration(ExternalServicesHelper.ExternalContextV1);

                // A failure to read the integration server stops the method before anything is
                // recorded.
                result.Merge(result2, COBusinessErrorKinds.ErreurInattendue);

                if (!result.IsSuccess)
                {
                    return result;
                }

                // Matching files are removed only when a server name comes back and differs from
                // this machine's name, compared without regard to case; a null name removes
                // nothing.
                if (result2.Value != null &&
                    !(string.Equals(Environment.MachineName, result2.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    fichiersTraites.RemoveWhere(fichier => RegexCOMajSVG.IsMatch(fichier.NomFichier));
                }

            }


            foreach (var fichier in fichiersTraites)
            {
                // Existing ids are kept; only empty ones get a new Guid, and it is written onto
                // the caller's objects too.
                if (GuidHelper.IsNullOrEmpty(fichier.Id))
                {
                    fichier.Id = Guid.NewGuid();
                }
            }

            if (fichiersTraites.Count > 0)
            {
                // Keeps major, minor and build, so a four-part version loses its last part.
                String versionCOMaj = Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
                result.Merge(
                    ServiceProviderHelper<IRapportTraitementsMAJService>.Instance.EnregistrerListeFichiersTraitementMAJ(
                        fichiersTraites, DateTime.Now, versionCOMaj));
            }

            return result;
        }

        private static Regex RegexCOMajSVG
        {
            get
            {
                if (_regexCOMajSVG == null)
                {
                    List<string> wildcards = new List<string>();
                    foreach (string fileName in new string[] { "COMajSVG_Bellatro.txt", "COMajSVG_Uti.txt" })
                    {
                        string pathname = Path.Combine(ApplicationHelper.ProgramPath, fileName);
                        if (File.Exists(pathname))
                        {
                            // Blank lines and lines starting with ';' are skipped; a missing file
                            // simply adds no wildcards.
                            wildcards.AddRange(File.ReadAllLines(pathname).Where(ligne => !string.IsNullOrWhiteSpace(ligne) && !ligne.StartsWith(";")));
                        }
                    }
                    var pattern = new System.Text.StringBuilder("^(");
                    foreach (var wildcard in wildcards)
                    {
                        // Each wildcard becomes one alternative of a single anchored,
                        // case-insensitive pattern, so a name matches when it fits any wildcard in
                        // full.
                        pattern.Append(WildcardToRegex(wildcard) + "|");
                    }
                    pattern.Append(")$");
                    _regexCOMajSVG = new Regex(pattern.ToString(), RegexOptions.IgnoreCase, Constants.RegexDefaultMatchTimeout);
                }
                return _regexCOMajSVG;
            }
        }

        private static string WildcardToRegex(string wildcard)
        {
            // Escapes the text, then turns '*' back into '.*' and '?' into '.'; for example
            // 'a?.txt' becomes 'a\?\.txt' and then 'a.\.txt'.
            return Regex.Escape(wildcard).Replace("\\*", ".*").Replace("\\?", ".");
        }
    }
}
