#region Usings

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.Enumerations;
using Lanlavik.Data;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.Domaine
{
    /// <summary>
    /// Classe permettant d'effectuer la validation des infos du domaine
    /// </summary>
    public static class DomaineValidateur
    {
        #region Déclaration des méthodes

        /// <summary>
        /// Valide le passage des informations du domaine
        /// </summary>
        /// <param name= "infosDomaine">Informations du domaine</param>
        /// <returns>Contient les infos d'erreur et de validité</returns>
        public static BusinessResult Valider(InfosDomaine infosDomaine)
        {
            var businessValidation = new BusinessResult();

            // All three checks run even after one fails, so every error is collected in a single
            // result. A null infosDomaine throws here.
            ValiderNumeroSiret(infosDomaine.Siret, businessValidation);
            ValiderNomEntite(infosDomaine.NomEntite, businessValidation);
            // TypeLicence is passed in the place of the operating mode. The check therefore
            // compares its value against ModeFonctionnementApplication members.
            ValiderTypeStructure(infosDomaine.TypeStructure, infosDomaine.TypeLicence, businessValidation);

            return businessValidation;
        }

        /// <summary>
        /// Valide que le numéro de siret est bien renseigné et de longueur 14.
        /// </summary>
        /// <param name="numeroSiret">Numéro de Siret.</param>
        /// <param name="businessResult">Résultat contenant la validation.</param>
        public static void ValiderNumeroSiret(string numeroSiret, BusinessResult businessResult)
        {
            var estValide = true;

            // Null and empty are rejected before Trim is called.
            if (string.IsNullOrEmpty(numeroSiret))
            {
                estValide = false;
            }
            else
            {
                // The trim is for checking only. The untrimmed value is still what the adapter
                // later parses.
                var siretARenvoyer = numeroSiret.Trim();
                // Parsing as long rejects letters and inner spaces. The length check comes after
                // it, so "-1234567890123" (14 characters, with a sign) still passes, while 13 or
                // 15 digits fail.
                if (!long.TryParse(siretARenvoyer, out long valeurNonUtilisee) || siretARenvoyer.Length != 14)
                {
                    estValide = false;
                }
            }

            if (!estValide)
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Echanges.ElreNex.Domaine.ElreNexDomaine.ErreurNumeroSiretInvalide");
            }
        }

        /// <summary>
        /// Valide que le nom de l'entité est bien renseigné.
        /// </summary>
        /// <param name="nomEntite">Nom de l'entité.</param>
        /// <param name="businessResult">Résultat contenant la validation.</param>
        public static void ValiderNomEntite(string nomEntite, BusinessResult businessResult)
        {
            // Whitespace-only names pass. 255 is the maximum accepted length; 256 characters fail.
            if (string.IsNullOrEmpty(nomEntite) || nomEntite.Length > 255)
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Echanges.ElreNex.Domaine.ElreNexDomaine.ErreurNomEntiteInvalide");
            }
        }

        /// <summary>
        /// Valide que le type de structure soit bien défini selon le mode de fonctionnement de l'application.
        /// </summary>
        /// <param name="typeStructure">Type de structure à valider.</param>
        /// <param name="modeFonctionnement">Mode de fonctionnement de l'application.</param>
        /// <param name="businessResult">Résultat contenant la validation.</param>
        public static void ValiderTypeStructure(TypeStructure? typeStructure, ModeFonctionnementApplication modeFonctionnement, BusinessResult businessResult)
        {
            // A structure type is required only in FahSeul and ComptaSeule. In any other mode,
            // including Chainee, a null value is accepted.
            if ((modeFonctionnement == ModeFonctionnementApplication.FahSeul && !typeStructure.HasValue)
                ||
                (modeFonctionnement == ModeFonctionnementApplication.ComptaSeule && !typeStructure.HasValue))
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Echanges.ElreNex.Domaine.ElreNexDomaine.ErreurTypeStructureRequis");
            }
        }

        #endregion
    }
}
