namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises;
    using Lanlavik.Data;

    /// <summary>
    /// Classe métier du compte tiers associé
    /// </summary>
    public static class CompteTiersAssocieRules
    {
        /// <summary>
        /// Taille maximale du libellé d'une dénomination
        /// </summary>
        public static readonly int DenominationTailleMax = 80;

        /// <summary>
        /// Taille maximale du siren d'un siret
        /// </summary>
        public static readonly int SirenTailleMax = 9;

        /// <summary>
        /// Taille maximale du numéro interne de classement d'un siret
        /// </summary>
        public static readonly int NumeroInterneClassementTailleMax = 5;

        /// <summary>
        /// Taille maximale du tva intra communautaire
        /// </summary>
        public static readonly int TvaIntraCommunautaireTailleMax = 20;

        /// <summary>
        /// Taille maximale du code postal
        /// </summary>
        public static readonly int CodePostalTailleMax = 5;

        /// <summary>
        /// Taille maximale du libellé de la ville
        /// </summary>
        public static readonly int CommuneTailleMax = 55;

        /// <summary>
        /// Obtenir le numérode classement interne d'un siret
        /// </summary>
        /// <param name="siret">numéro de siret à valider</param>
        /// <returns>BusinessResult indiquant si le numérode classement interne du siret est valide</returns>
        public static BusinessResult<string> ObtenirNumeroInterneClassement(string siret)
        {
            var resultat = new BusinessResult<string>();

            resultat.Merge(SiretRules.VerifierSiret(siret));
            if (resultat.IsSuccess)
            {
                // Runs only after VerifierSiret succeeded, so the string is known to be long
                // enough. It takes the 5 characters after the 9-character siren. For example,
                // "12345678900012" gives "00012".
                resultat.Value = siret.Substring(SirenTailleMax, NumeroInterneClassementTailleMax);
            }
            
            return resultat;
        }

        /// <summary>
        /// VALORISE le compte tiers associé avec le siren et le numéro interne de la siret.
        /// </summary>
        /// <param name="siret">Siret</param>
        /// <param name="compteTiersAssocie">compte tiers associé</param>
        /// <returns>ComptaGenerale.Entities.CompteTiersAssocie</returns>
        /// <exception cref="ArgumentException">paramètre d'entée invalide</exception>
        public static CompteTiersAssocie ValoriserCompteTiersAssocieAvecSiret(string siret, CompteTiersAssocie compteTiersAssocie = null)
        {
            // Validation comes before any Substring call below. An invalid siret raises
            // ArgumentException instead of an index exception.
            if (!SiretRules.VerifierSiret(siret).IsSuccess)
            {
                throw new ArgumentException("siret");
            }

            // When no account is passed in, a new one is created and filled. A caller's account is
            // changed in place and returned as the same instance.
            if (compteTiersAssocie == null)
            {
                compteTiersAssocie = new CompteTiersAssocie();
            }

            // If an empty siret passes VerifierSiret, the account is returned with Siren and
            // NumeroInterneClassement left as they were.
            if (!String.IsNullOrEmpty(siret))
            {
                // The siret splits into a 9-character siren and the 5 characters after it. For
                // example, "12345678900012" gives "123456789" and "00012".
                compteTiersAssocie.Siren = siret.Substring(0, SirenTailleMax);
                compteTiersAssocie.NumeroInterneClassement = siret.Substring(SirenTailleMax, NumeroInterneClassementTailleMax);
            }

            return compteTiersAssocie;
        }

        /// <summary>
        /// Vérifier la tailler du code postal
        /// </summary>
        /// <param name="codePostal">code postal à vérifier</param>
        /// <returns>BusinessResult indiquant si le code postal est valide</returns>
        public static BusinessResult VerifierCodePostal(string codePostal)
        {
            var resultat = new BusinessResult();

            // Null or empty passes. Only a value strictly longer than the maximum fails, so
            // exactly 5 characters is accepted.
            if (!String.IsNullOrEmpty(codePostal) && codePostal.Length > CodePostalTailleMax)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteTiersAssocie.CodePostalTaille", CodePostalTailleMax);
            }

            return resultat;
        }

        /// <summary>
        /// Vérifier la tailler de la ville
        /// </summary>
        /// <param name="commune">ville à vérifier</param>
        /// <returns>BusinessResult indiquant si le commune est valide</returns>
        public static BusinessResult VerifierCommune(string commune)
        {
            var resultat = new BusinessResult();

            // Null or empty passes, and exactly 55 characters is accepted. The maximum is passed
            // as the message argument.
            if (!String.IsNullOrEmpty(commune) && commune.Length > CommuneTailleMax)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteTiersAssocie.CommuneTaille", CommuneTailleMax);
            }

            return resultat;
        }

        /// <summary>
        /// Vérifier la taille du libellé d'une dénomination
        /// </summary>
        /// <param name="denomination">dénomination</param>
        /// <returns>BusinessResult indiquant si la dénomination est valide</returns>
        public static BusinessResult VerifierDenomination(string denomination)
        {
            var resultat = new BusinessResult();

            // Null or empty passes, and exactly 80 characters is accepted.
            if (!String.IsNullOrEmpty(denomination) && denomination.Length > DenominationTailleMax)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteTiersAssocie.DenominationTaille", DenominationTailleMax);
            }

            return resultat;
        }

        /// <summary>
        /// Vérifier la taille du tva intra communautaire
        /// </summary>
        /// <param name="tvaIntraCommunautaire">tva intra communautaire à vérifier</param>
        /// <returns>BusinessResult indiquant si le tva intra communautaire est valide</returns>
        public static BusinessResult VerifierTvaIntraCommunautaire(string tvaIntraCommunautaire)
        {
            var resultat = new BusinessResult();

            // Only the length is checked here, not the content. Null or empty passes, and 20
            // characters is accepted.
            if (!String.IsNullOrEmpty(tvaIntraCommunautaire) && tvaIntraCommunautaire.Length > TvaIntraCommunautaireTailleMax)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteTiersAssocie.NumeroTvaIntraCommunautaireTaille", TvaIntraCommunautaireTailleMax);
            }

            return resultat;
        }

        /// <summary>
        /// Vérifier la taille du numéro interne de classification
        /// </summary>
        /// <param name="numeroInterneClassement">numéro interne de classification</param>
        /// <returns>BusinessResult indiquant si le numéro interne de classification est valide</returns>
        public static BusinessResult VerifierNumeroInterneClassement(string numeroInterneClassement)
        {
            var resultat = new BusinessResult();

            // Null or empty passes, and exactly 5 characters is accepted. The content is not
            // checked for digits.
            if (!String.IsNullOrEmpty(numeroInterneClassement) && numeroInterneClassement.Length > NumeroInterneClassementTailleMax)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteTiersAssocie.NumeroInterneClassementTaille", NumeroInterneClassementTailleMax);
            }

            return resultat;
        }

        /// <summary>
        /// Vérifier un numéro siren
        /// </summary>
        /// <param name="siren">numéro siren à vérifier</param>
        /// <returns>BusinessResult indiquant si le siren est valide</returns>
        public static BusinessResult VerifierSiren(string siren)
        {
            var resultat = new BusinessResult();

            // A null or empty siren is not an error. The siren is treated as optional at this
            // level.
            if (!String.IsNullOrEmpty(siren))
            {
                var sirenAExtraitAfficher = string.Empty;
                // A whitespace-only siren stays empty here, so TryParse fails and an error is
                // added. Padding around a real number is trimmed before the length test.
                if (!string.IsNullOrWhiteSpace(siren))
                {
                    sirenAExtraitAfficher = siren.Trim();
                }

                long numeroSiren;

                // vérifier que le siret et le siren sont conformes (9 chiffres) sinon résultat à failed
                if (!long.TryParse(sirenAExtraitAfficher, out numeroSiren) || sirenAExtraitAfficher.Length != SirenTailleMax)
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteTiersAssocie.NumeroSirenChiffreTaille");
                }
            }

            return resultat;
        }

        /// <summary>
        /// Vérifier l'unicité du siret
        /// </summary>
        /// <param name="siret">numéro siret à vérifier</param>
        /// <param name="listeSiret">liste des sirets déjà existant</param>
        /// <returns>BusinessResult indiquant si le siren est valide</returns>
        public static BusinessResult VerifierSiretUnicite(string siret, IEnumerable<string> listeSiret)
        {
            // The result starts with the errors from checking the siret under test. Errors from
            // the existing sirets are merged into it later, so one malformed stored siret makes
            // this check fail as well.
            var resultat = SiretRules.VerifierSiret(siret);

            // Vérifier que le siret est valide, on vérifie pas son unicité sinon.
            if (resultat.IsSuccess)
            {
                // Pour la création c'est une liste vide ou null.
                // Si la liste est vide alors c'est ok c'est le premier siret.
                if (listeSiret.IsNullOrEmpty())
                {
                    // No list to compare against, as on creation, so a valid siret is unique by
                    // definition.
                    return resultat;
                }

                // Pour la modification il faut vérifier que la liste ne contient pas déjà le siret saisi.
                // On vérifie la validité de tous les sirets
                // car le siret que l'on vérifi doit fonction obligatoirement
                // sinon il n'est pas unique...C'est logique
                foreach (var siretAInspecter in listeSiret)
                {
                    // Every existing siret is checked, and all their errors pile up in the same
                    // result before the duplicate search.
                    resultat.Merge(SiretRules.VerifierSiret(siretAInspecter));
                }

                // On vérifie si le siret en vérification est unique avant d'aller au dela
                // car c'est le coût le plus faible de cette méthode.
                if (resultat.IsSuccess)
                {
                    // On vérifie que le siret n'est pas un doublon
                    var siretsExistants = listeSiret.Any(o => o.Equals(siret, StringComparison.InvariantCultureIgnoreCase));
                    // Matching ignores case, so existing entries that differ only in letter case
                    // count as duplicates.
                    if (siretsExistants)
                    {
                        resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteTiersAssocie.NumeroSiretExisteDeja", siret);
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Vérifier la concordance du siren et du siret
        /// </summary>
        /// <param name="siren">numéro siren à vérifier</param>
        /// <param name="siret">numéro siret à vérifier</param>
        /// <returns>BusinessResult indiquant si le siren et le siret concordent</returns>
        public static BusinessResult VerifierCoherenceSiretSiren(string siren, string siret)
        {
            // Both checks are merged before comparing, so errors on the siren and on the siret are
            // reported together.
            var resultat = VerifierSiren(siren);
            resultat.Merge(SiretRules.VerifierSiret(siret));

            if (resultat.IsSuccess)
            {
                // An empty siret that passed validation skips the comparison. Only the siren
                // format has been checked in that case.
                if (!string.IsNullOrEmpty(siret))
                {
                    // The comparison uses the first 9 characters of the siret and is ordinal and
                    // case-sensitive. For example, siren "123456789" matches siret
                    // "12345678900012".
                    if (!ValoriserCompteTiersAssocieAvecSiret(siret).Siren.Equals(siren))
                    {
                        resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteTiersAssocie.SirenDifferentSiret", siren, siret);
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Vérifier la concordance du siren et du numéro interne de classification pour former le siret
        /// </summary>
        /// <param name="compteTiersAssocie">compte tiers associé contenant le siret, le siren et le numéro interne de classification à valider</param>
        /// <returns>BusinessResult indiquant si le siren et le numéro interne de classification concordent pour former un siret valide</returns>
        /// <exception cref="ArgumentNullException">compteTiersAssocie est null</exception>
        public static BusinessResult<string> VerifierConstruireSiret(CompteTiersAssocie compteTiersAssocie)
        {
            Requires.NotNull(compteTiersAssocie, "compteTiersAssocie");

            var resultat = new BusinessResult<string>();

            // Without an internal number, no siret is built or checked, and Value keeps its
            // default. A siren entered alone is therefore not validated here.
            if (!string.IsNullOrEmpty(compteTiersAssocie.NumeroInterneClassement))
            {
                // A null Siren concatenates as empty, leaving only the internal number.
                // VerifierSiret then decides on that shorter string.
                var siret = compteTiersAssocie.Siren + compteTiersAssocie.NumeroInterneClassement;

                resultat.Merge(SiretRules.VerifierSiret(siret));
                if (resultat.IsSuccess)
                {
                    resultat.Value = siret;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Vérifier que le compte tiers associé possède un siret ou un siren ou une tva intracommunataire obligatoirement
        /// </summary>
        /// <param name="compteTiersAssocie">compte tiers associé contenant le siret, le siren, le tva intra et le numéro interne de classification à valider</param>
        /// <returns>BusinessResult indiquant si le compte tiers associé possède admet bien un siret ou un siren ou une tva intracommunataire</returns>
        /// <exception cref="ArgumentNullException">compteTiersAssocie est null</exception>
        public static BusinessResult VerifierSiretOuSirenOuTvaIntraObligatoire(CompteTiersAssocie compteTiersAssocie)
        {
            Requires.NotNull(compteTiersAssocie, "compteTiersAssocie");

            var resultat = new BusinessResult();
            // An account passes as long as Siren or TVA is non-empty. The internal number alone
            // never satisfies this rule.
            if (string.IsNullOrEmpty(compteTiersAssocie.Siren) && string.IsNullOrEmpty(compteTiersAssocie.TvaIntraCommunautaire))
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteTiersAssocie.NumeroSiretOuSirenOuTvaIntraObligatoire");
            }

            return resultat;
        }

        /// <summary>
        /// Vérifier les données métier du compte tiers associé
        /// </summary>
        /// <param name="compteTiersAssocie">compte tiers associé à vérifier</param>
        /// <returns>BusinessResult indiquant un compte tiers associé valide</returns>
        public static BusinessResult VerifierCompteTiersAssocie(CompteTiersAssocie compteTiersAssocie)
        {
            Requires.NotNull(compteTiersAssocie, "compteTiersAssocie");

            var resultat = new BusinessResult();

            // Only the errors of the built siret are kept. Its Value is not used by this method.
            var siret = VerifierConstruireSiret(compteTiersAssocie);
            // Every check is merged regardless of earlier failures, so the caller gets all errors
            // for the account at once.
            resultat.Merge(siret);

            resultat.Merge(VerifierDenomination(compteTiersAssocie.Denomination));
            resultat.Merge(VerifierCommune(compteTiersAssocie.Commune));
            resultat.Merge(VerifierCodePostal(compteTiersAssocie.CodePostal));
            resultat.Merge(VerifierTvaIntraCommunautaire(compteTiersAssocie.TvaIntraCommunautaire));
            resultat.Merge(VerifierSiretOuSirenOuTvaIntraObligatoire(compteTiersAssocie));

            return resultat;
        }

        /// <summary>
        /// Vérifier les données métier de la liste des ComptaGenerale.Entities.CompteTiersAssocie
        /// </summary>
        /// <param name="listeCompteTiersAssocie">liste des comptes tiers associéà vérifier</param>
        /// <returns>BusinessResult indiquant si la liste de ComptaGenerale.Entities.CompteTiersAssocie est valide</returns>
        public static BusinessResult VerifierListeCompteTiersAssocie(List<CompteTiersAssocie> listeCompteTiersAssocie)
        {
            // A null list is a programming error and throws. An empty list returns a successful
            // result.
            if (listeCompteTiersAssocie == null)
            {
                throw new ArgumentNullException("listeCompteTiersAssocie");
            }

            var resultat = new BusinessResult();
            foreach (var compteTiersAssocie in listeCompteTiersAssocie)
            {
                resultat.Merge(VerifierCompteTiersAssocie(compteTiersAssocie));
                // Validation stops at the first invalid account, so only that account's errors are
                // reported and later accounts are not checked.
                if (!resultat.IsSuccess)
                {
                    break;
                }
            }

            return resultat;
        }
    }
}
