/*
 * Builds the temporary paths used to exchange files for a processing run: a per-run folder under
 * the system temp directory, and inside it a file name fixed by the calling module. The Guid
 * overloads convert the identifier to its string form and delegate to the string overloads, so
 * both give the same path for the same identifier. No folder or file is created here; callers get
 * paths only.
 */
using System;
using System.IO;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Permet de retourner les chemins des fichiers dans le cadre du FileStreamingService
    /// </summary>
    public static class FichierStreamingServiceHelper
    {
        public static string DonnerCheminTemp(Guid identifiantTraitement)
        {
            return DonnerCheminTemp(identifiantTraitement.ToString());
        }

        public static string DonnerCheminTemp(String identifiantTraitement)
        {
            // Path.GetTempPath follows the current user's temp folder, so the same identifier can
            // resolve to different folders for different accounts or machines.
            string repertoireTemp = Path.GetTempPath();

            // Layout is <temp>/<RepertoireLanlavik>/<identifiant>, giving one folder per processing
            // id.
            return Path.Combine(repertoireTemp, CstExtractionIntegration.RepertoireLanlavik, identifiantTraitement);
        }

        public static string DonnerCheminTempFichier(Guid identifiantTraitement, TypeModule moduleAppelant)
        {
            string cheminRepertoireTemp = DonnerCheminTemp(identifiantTraitement);
            string nomFichier = DonnerNomFichier(moduleAppelant);

            return Path.Combine(cheminRepertoireTemp, nomFichier);
        }

        public static string DonnerCheminTempFichier(string identifiantTraitement, TypeModule moduleAppelant)
        {
            return Path.Combine(DonnerCheminTemp(identifiantTraitement), DonnerNomFichier(moduleAppelant));
        }

        /// <summary>
        /// Each module has a fixed file name. EchangesCOFTW and EchangesDemat share "COFTW.BELLATRO", so within
        /// one processing folder they point to the same file.
        /// </summary>
        public static string DonnerNomFichier(TypeModule moduleAppelant)
        {
            // extension is never changed by the switch, so the returned value is the file name
            // alone.
            string nomFichier = string.Empty;
            string extension = string.Empty;
            switch (moduleAppelant)
            {
                case TypeModule.EchangesPrestataires:
                    nomFichier = "DataTransfer.tds";
                    break;
                case TypeModule.EchangesCOFTW:
                    nomFichier = "COFTW.BELLATRO";
                    break;
                case TypeModule.EchangesDemat:
                    nomFichier = "COFTW.BELLATRO";
                    break;
                case TypeModule.EchangesBramerio:
                    nomFichier = "Bramerio.SVI";
                    break;
                case TypeModule.EchangesCynebex:
                    nomFichier = "Cynebex.isnt";
                    break;
                case TypeModule.EchangesCOFTWRejet:
                    nomFichier = "REJET";
                    break;
                case TypeModule.InterfacesPC:
                    nomFichier = "PC.csv";
                    break;
                case TypeModule.Sauvegarde:
                    nomFichier = "SVGSQL.SVI";
                    break;
                case TypeModule.DiffusionScenarioStd:
                    nomFichier = "SvgScenarioStd.tds";
                    break;
                case TypeModule.MultiReleve:
                    nomFichier = "MultiReleve";
                    break;
                case TypeModule.EchangeBasique:
                    nomFichier = "EchangeBasique.tds";
                    break;
                // This name differs from the EchangesBramerio one only by letter case; on a
                // case-insensitive file system the two resolve to the same file within a run.
                case TypeModule.TraitementsSaisie:
                    nomFichier = "Bramerio.svi";
                    break;
                // Sauvegarde and ComptaGenerale also share a file name, SVGSQL.SVI.
                case TypeModule.ComptaGenerale:
                    nomFichier = "SVGSQL.SVI";
                    break;
                default:
                    // Any TypeModule value not listed here throws, so each new module needs its
                    // own case.
                    throw new ArgumentOutOfRangeException("moduleAppelant", "Le module appelant n'est pas énuméré dans le switch.");
            }
            return nomFichier + extension;
        }
    }
}
