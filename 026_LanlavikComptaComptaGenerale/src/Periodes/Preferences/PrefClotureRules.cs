/*
 * Parses and rebuilds the closing preference that lists account transfer-reversal entries, each
 * holding a radical flag, an old account and a new account. SepareCptTransfExt splits the stored
 * string into entries and hands each one to ConstruireCptTransfExt, while ConcateneCptTransfExt
 * writes a list back into one string using the ComptaRules separators.
 * ControleValiditeCptTransfExt checks a single entry by merging the completeness check with the
 * numeric-radical check. All of the entry-level logic is static and keeps no state; the instance
 * override only defers to the preference base class.
 */
using System.Linq;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Preferences
{
    public class PrefClotureRules : PreferenceRulesBase<TypePrefCloture>
    {
        protected override PreferenceConfigAccessibilite ObtenirConfigAccessibilitePreference(TypePrefCloture preferenceEnum)
        {
            return base.ObtenirConfigAccessibilitePreference(preferenceEnum);
        }

        public static BusinessResult<List<CptTransfExtourne>> SepareCptTransfExt(string chaineCptTransfExt)
        {
            BusinessResult<List<CptTransfExtourne>> resultat = new BusinessResult<List<CptTransfExtourne>>();
            List<CptTransfExtourne> retour = new List<CptTransfExtourne>();
            char[] delimiteur = new char[] { ';' };

            // A null or empty string is not an error: the result carries an empty list.
            if (!chaineCptTransfExt.IsNullOrEmpty())
            {
                // A string without ';' is read as one entry and must hold exactly two commas.
                // Otherwise an error is added, but Value is still set to the empty list below.
                if (!chaineCptTransfExt.ContainsOneAtLeast(delimiteur) && chaineCptTransfExt.ToArray().Count(element => element == ',') != 2)
                {
                    resultat.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Periodes.Preferences.SaisieCptTransfExtourneForm.FormatChaineIncorrect", chaineCptTransfExt);
                }
                else
                {

                    // With ';' present, each non-empty chunk is parsed, and chunks that did not
                    // yield both accounts are dropped without raising an error. For example,
                    // "1,401,402;0,6,7" gives two entries: radical 401→402 and non-radical 6→7.
                    if (chaineCptTransfExt.ContainsOneAtLeast(delimiteur))
                    {
                        foreach (string itemChaineCpt in chaineCptTransfExt.Split(delimiteur, System.StringSplitOptions.RemoveEmptyEntries))
                        {
                            CptTransfExtourne cptTransfExt = ConstruireCptTransfExt(itemChaineCpt);
                            if (cptTransfExt.AncienCompte != null && cptTransfExt.NouveauCompte != null)
                            {
                                retour.Add(cptTransfExt);
                            }
                        }
                    }
                    else
                    {
                        // ConstruireCptTransfExt always returns an object, so this single entry is
                        // added as built.
                        CptTransfExtourne cptTransfExt = ConstruireCptTransfExt(chaineCptTransfExt);
                        if (cptTransfExt != null)
                        {
                            retour.Add(cptTransfExt);
                        }
                    }
                }
            }
            resultat.Value = retour;

            return resultat;
        }

        /// <summary>
        /// Builds an entry from "flag,old,new". Empty parts are removed before counting, so
        /// "1,,402" gives two parts and leaves both accounts null.
        /// </summary>
        private static CptTransfExtourne ConstruireCptTransfExt(string ATransfomer)
        {
            CptTransfExtourne NouvCompte = new CptTransfExtourne();
            char[] delimiteurModel = new char[] { ',' };
            if (ATransfomer.ContainsOneAtLeast(delimiteurModel))
            {
                string[] objetcptTransf = ATransfomer.Split(delimiteurModel, System.StringSplitOptions.RemoveEmptyEntries);
                // Any part count other than three leaves the object empty, with AncienCompte and
                // NouveauCompte null and EstRadical false.
                if (objetcptTransf.Count() == 3)
                {
                    // Only the exact text "1" marks a radical entry; "0" or any other value gives
                    // false.
                    NouvCompte.EstRadical = (objetcptTransf[0] == "1");
                    NouvCompte.AncienCompte = objetcptTransf[1];
                    NouvCompte.NouveauCompte = objetcptTransf[2];
                }
            }

            return NouvCompte;
        }

        public static string ConcateneCptTransfExt(List<CptTransfExtourne> listCptTransfExtourne)
        {
            StringBuilder costr = new StringBuilder();
            // An empty list produces an empty string, with no separator at all.
            if (listCptTransfExtourne.HasElement())
            {
                foreach (CptTransfExtourne cptTransfExtourne in listCptTransfExtourne)
                {
                    // Each entry is written as flag, old account and new account separated by
                    // ComptaRules.Virgule, then closed with ComptaRules.PointVirgule.
                    costr.Append(cptTransfExtourne.EstRadical == true ? "1" : "0");
                    costr.Append(ComptaRules.Virgule);
                    costr.Append(cptTransfExtourne.AncienCompte);
                    costr.Append(ComptaRules.Virgule);
                    costr.Append(cptTransfExtourne.NouveauCompte);
                    costr.Append(ComptaRules.PointVirgule);
                }
                // Drops the last character appended after the final entry, so the string does not
                // end with a separator.
                costr.Remove(costr.Length - 1, 1);
            }
            return costr.ToString();
        }

        public static BusinessResult ControleValiditeCptTransfExt(CptTransfExtourne cptTransfExt)
        {
            BusinessResult resultat = new BusinessResult();
            // Both checks always run and are merged, so one call can report a missing account and
            // a non-numeric radical together.
            resultat.Merge(EstCptTransfExtComplet(cptTransfExt));
            resultat.Merge(EstRadicalNumerique(cptTransfExt));

            return resultat;
        }

        public static BusinessResult EstCptTransfExtComplet(CptTransfExtourne cptTransfExt)
        {
            BusinessResult resultat = new BusinessResult();

            // Both the old and the new account must be non-empty. A default entry from
            // ConstruireCptTransfExt, whose accounts are null, fails here.
            if (cptTransfExt.AncienCompte.IsNullOrEmpty() || cptTransfExt.NouveauCompte.IsNullOrEmpty())
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Preferences.Erreurs.AncienNouveauCptObligatoire");
            }

            return resultat;
        }

        public static BusinessResult EstRadicalNumerique(CptTransfExtourne cptTransfExt)
        {
            BusinessResult resultat = new BusinessResult();

            // Non-radical entries skip this check. For radical entries, neither account may be
            // alphanumeric as judged by CompteRules.EstCompteAlpha.
            if (cptTransfExt.EstRadical)
            {
                if (CompteRules.EstCompteAlpha(cptTransfExt.AncienCompte) || CompteRules.EstCompteAlpha(cptTransfExt.NouveauCompte))
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Preferences.Erreurs.RadicalNumerique");
                }
            }

            return resultat;
        }
    }
}
