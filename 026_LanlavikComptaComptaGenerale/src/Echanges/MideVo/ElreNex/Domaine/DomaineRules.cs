/*
 * Gathers static rules for the ElreNex domain exchange: the fixed domain ids and entity nature,
 * the application version as a dot-free string, which synchronisation kinds a folder needs, the
 * mapping of numeric API error codes to resource-keyed business errors, and the platform constant
 * sent for each operating mode. The methods share no state and can be called in any order.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.Enumerations;
using System;
using Lanlavik.Data;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TypeStructure = Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations.TypeStructure;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine
{
    public static class DomaineRules
    {
        public static readonly int DomaineGeneriqueIdProduction = 1;
        public static readonly int DomaineGeneriqueIdPreProduction = 0;
        public static readonly int DomaineGeneriqueIdTest = 2;

        public static readonly string NatureEntiteDomaine = "CLIENT";

        /// <summary>
        /// Reads the version of the executing assembly; Version.Build is -1 when the build part is
        /// undefined, so Math.Max clamps it to 0 before formatting, and every dot is then stripped
        /// from the formatted text.
        /// </summary>
        public static string ObtenirVersionTortalia()
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            int major = version.Major;
            int minor = version.Minor;
            int build = version.Build;

            return VersionParametrageRules.ObtenirVersionFormatee(major, minor, Math.Max(build, 0)).Replace(".", "");
        }

        /// <summary>
        /// Obtenir la liste des types de synchronisation à effectuer pour un dossier en fonction des différents paramètres.
        /// </summary>
        public static List<TypeSynchro> ObtenirListeTypeSynchro(ModeFonctionnementApplication modeFonctionnement, bool estFAH, Version version)
        {
            var typesSynchro = new List<TypeSynchro>();

            // Historique is always first in the list, whatever the mode.
            typesSynchro.Add(TypeSynchro.Historique);

            // Flux is added only in ComptaSeule mode for a FAH folder; for example, Chainee with
            // estFAH true returns just Historique.
            if (modeFonctionnement == ModeFonctionnementApplication.ComptaSeule && estFAH)
            {
                typesSynchro.Add(TypeSynchro.Flux);
            }

            return typesSynchro;
        }

        /// <summary>
        /// Obtenir le message erreur généré par l'API.
        /// </summary>
        /// <param name="elreNexRetour">L'objet de retour de l'API d'ElreNex.</param>
        /// <returns>L'objet du résultat, il contient l'erreur associée au code renvoyé par l'API.</returns>
        public static BusinessResult ObtenirMessageErreur(ElreNexResponseBase elreNexRetour)
        {
            var businessResult = new BusinessResult();

            int businessErrorKind = COBusinessErrorKinds.DonneeIncorrecte;
            string ressourceErreur;

            // The null-conditional chain sends a null response or a null detail to the default
            // case, as it does for any code not listed, such as 7.
            switch (elreNexRetour?.ElreNexResponseDetail?.CodeErreur)
            {
                case 1:
                    ressourceErreur = "ComptaGenerale.Echanges.MideVo.ElreNex.Domaine.ElreNexDomaine.ErreurLongueurSiret";
                    break;
                case 2:
                    ressourceErreur = "ComptaGenerale.Echanges.MideVo.ElreNex.Domaine.ElreNexDomaine.ErreurNumeroSiretInvalide";
                    break;
                case 3:
                    ressourceErreur = "ComptaGenerale.Echanges.MideVo.ElreNex.Domaine.ElreNexDomaine.ErreurLongueurVersionTortalia";
                    break;
                case 4:
                    ressourceErreur = "ComptaGenerale.Echanges.MideVo.ElreNex.Domaine.ElreNexDomaine.ErreurCreationEntiteDejaExistante";
                    break;
                case 5:
                    ressourceErreur = "ComptaGenerale.Echanges.MideVo.ElreNex.Domaine.ElreNexDomaine.ErreurCreationCompteFtp";
                    break;
                case 6:
                    ressourceErreur = "ComptaGenerale.Echanges.MideVo.ElreNex.Domaine.ElreNexDomaine.ErreurCreationExercice";
                    break;
                case 20:
                    ressourceErreur = "ComptaGenerale.Echanges.MideVo.ElreNex.Domaine.ElreNexDomaine.ErreurDomaineExistant";
                    break;
                // Only the default case changes the error kind; every listed code keeps
                // DonneeIncorrecte.
                default:
                    ressourceErreur = "ComptaGenerale.Echanges.MideVo.ElreNex.Domaine.ElreNexDomaine.ErreurInconnue";
                    businessErrorKind = COBusinessErrorKinds.ErreurInattendue;
                    break;
            }

            // Exactly one error is added on every path, so even an unexpected code yields a result
            // carrying an error.
            businessResult.AddError(businessErrorKind, ressourceErreur);

            return businessResult;
        }

        public static string ObtenirConstantePlateformeTortalia(ModeFonctionnementApplication modeFonctionnementApplication)
        {
            // Chainee and FahSeul share CHAINE_INTERNE; MENAGE and any unlisted value throw
            // ArgumentOutOfRangeException, so callers must keep those modes away from this method.
            switch (modeFonctionnementApplication)
            {
                case ModeFonctionnementApplication.ComptaSeule:
                    return "COMPTA_SEULE";
                case ModeFonctionnementApplication.Chainee:
                case ModeFonctionnementApplication.FahSeul:
                    return "CHAINE_INTERNE";
                case ModeFonctionnementApplication.MENAGE:
                default:
                    throw new ArgumentOutOfRangeException(nameof(modeFonctionnementApplication));
            }
        }
    }
}
