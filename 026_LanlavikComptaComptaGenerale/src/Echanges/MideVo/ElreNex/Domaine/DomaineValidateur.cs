/*
 * Validates the data needed to create a domain. Valider runs the SIRET, entity-name and
 * type-structure checks in sequence on one BusinessResult, so each failing field adds its own
 * error and the caller sees them all at once.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine
{
    public static class DomaineValidateur
    {
        public static BusinessResult Valider(InfosDomaine infosDomaine)
        {
            BusinessResult businessResult = new BusinessResult();

            ValiderNumeroSiret(infosDomaine.Siret, businessResult);
            ValiderNomEntite(infosDomaine.NomEntite, businessResult);
            ValiderTypeStructure(infosDomaine.TypeStructure, infosDomaine.TypeLicence, businessResult);

            return businessResult;
        }

        public static void ValiderNumeroSiret(string numeroSiret, BusinessResult businessResult)
        {
            bool valide = true;

            // Null or empty fails directly; whitespace-only text trims to an empty string, which
            // long.TryParse then rejects.
            if (string.IsNullOrEmpty(numeroSiret))
            {
                valide = false;
            }
            else
            {
                var numeroSiretSansEspace = numeroSiret.Trim();

                // After trimming, the text must parse as a long and be exactly 14 characters long,
                // so " 12345678901234 " passes while a 13-digit number fails.
                if (!long.TryParse(numeroSiretSansEspace, out _) || numeroSiretSansEspace.Length != 14)
                {
                    valide = false;
                }
            }

            if (!valide)
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                    "ComptaGenerale.Echanges.MideVo.ElreNex.Domaine.ElreNexDomaine.ErreurNumeroSiretInvalide");
            }
        }

        public static void ValiderNomEntite(string nomEntite, BusinessResult businessResult)
        {
            // A name of exactly 255 characters is accepted; 256 characters adds the error.
            if (string.IsNullOrEmpty(nomEntite) || nomEntite.Length > 255)
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                    "ComptaGenerale.Echanges.MideVo.ElreNex.Domaine.ElreNexDomaine.ErreurNomEntiteInvalide");
            }
        }

        public static void ValiderTypeStructure(TypeStructure? typeStructure, ModeFonctionnementApplication modeFonctionnement, BusinessResult businessResult)
        {
            // Only ComptaSeule and Chainee require a type structure; FahSeul and any other mode
            // accept a null value.
            if ((modeFonctionnement == ModeFonctionnementApplication.ComptaSeule && !typeStructure.HasValue) || 
                (modeFonctionnement == ModeFonctionnementApplication.Chainee && !typeStructure.HasValue))
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                    "ComptaGenerale.Echanges.MideVo.ElreNex.Domaine.ElreNexDomaine.ErreurTypeStructureRequis");
            }
        }
    }
}
