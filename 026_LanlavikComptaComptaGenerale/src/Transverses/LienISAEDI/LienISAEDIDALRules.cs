/*
 * Derives EDI declaration codes, types and processing states from raw codes, control flags and
 * dates, and merges GM tax return results into the matching GT ones. The methods are static and
 * share no state. The merge method changes the GT items it is given in place and returns that same
 * list.
 */
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.Constantes;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.LienISAEDI
{
    public static class LienISAEDIDALRules
    {
        /// <summary>
        /// Returns Declaration2058 only when no declaration code is given and carev is CarevGM or
        /// CarevGT. Otherwise it returns codeDeclaration unchanged, including a null or empty one.
        /// </summary>
        public static string DeterminerCodeDeclaLiasseFiscale(string codeDeclaration, string carev)
        {

            // The carev comparison here is ordinal and case-sensitive, while
            // DeterminerGroupeLiasseFiscale ignores case, so the two methods can disagree on a
            // lower-case carev.
            return (string.IsNullOrEmpty(codeDeclaration) && (string.Equals(carev, CstLienBellatroEDI.CarevGM) ||
                 string.Equals(carev, CstLienBellatroEDI.CarevGT))) ?
                 CstLienBellatroEDI.Declaration2058 : codeDeclaration;
        }

        public static bool DeterminerGroupeLiasseFiscale(string carev)
        {
            bool groupee = false;
            // True for CarevGM or CarevGT in any casing. A null carev gives false.
            if (string.Equals(carev, CstLienBellatroEDI.CarevGM, StringComparison.OrdinalIgnoreCase) ||
               string.Equals(carev, CstLienBellatroEDI.CarevGT, StringComparison.OrdinalIgnoreCase))
            {
                groupee = true;
            }

            return groupee;
        }

        /// <summary>
        /// Never adds a violation. Result.Value is the GT list passed in, with its TraitementEDI
        /// items modified in place. The GM list is only read.
        /// </summary>
        public static BusinessResult<List<Compta.ComptaGenerale.Transverses.LienBellatroEDI.LiasseFiscaleEDI>>
            MajLiasseFiscaleGTavecLiasseFiscaleGM(List<Compta.ComptaGenerale.Transverses.LienBellatroEDI.LiasseFiscaleEDI> listLiasseFiscaleGTEDI, List<Compta.ComptaGenerale.Transverses.LienBellatroEDI.LiasseFiscaleEDI> listLiasseFiscaleGMEDI)
        {

            // This empty list is replaced at the end by the GT list itself, so callers receive the
            // caller's own list.
            BusinessResult<List<Compta.ComptaGenerale.Transverses.LienBellatroEDI.LiasseFiscaleEDI>> result = new BusinessResult<List<Compta.ComptaGenerale.Transverses.LienBellatroEDI.LiasseFiscaleEDI>>()
            {
                Value = new List<Compta.ComptaGenerale.Transverses.LienBellatroEDI.LiasseFiscaleEDI>()
            };

            foreach (Compta.ComptaGenerale.Transverses.LienBellatroEDI.LiasseFiscaleEDI liasseFiscaleGTEDI in listLiasseFiscaleGTEDI)
            {
                foreach (Compta.ComptaGenerale.Transverses.LienBellatroEDI.LiasseFiscaleEDI liasseFiscaleGMEDI in listLiasseFiscaleGMEDI)
                {

                    // Object.Equals treats two null codes or two null dates as equal, so GT and GM
                    // returns that both lack them are paired.
                    if (object.Equals(liasseFiscaleGTEDI.CodeDeclaration, liasseFiscaleGMEDI.CodeDeclaration) &&
                        object.Equals(liasseFiscaleGTEDI.DateImposition, liasseFiscaleGMEDI.DateImposition))
                    {
                        foreach (Compta.ComptaGenerale.Transverses.LienBellatroEDI.TraitementEDI itemGlobalTraitementEDI in liasseFiscaleGTEDI.ListeTraitementEDI)
                        {
                            foreach (Compta.ComptaGenerale.Transverses.LienBellatroEDI.TraitementEDI itemTraitementEDI in liasseFiscaleGMEDI.ListeTraitementEDI)
                            {
                                // Every GM treatment with the same interchange number is appended.
                                // Two such GM treatments append two texts, and calling the method
                                // again appends them again.
                                if (object.Equals(itemGlobalTraitementEDI.NumInterchange, itemTraitementEDI.NumInterchange))
                                {
                                    // GT text comes first, then GM text. For example, "A" followed
                                    // by "B" gives "AB", with no separator.
                                    itemGlobalTraitementEDI.CompteRenduEDI.Texte = itemGlobalTraitementEDI.CompteRenduEDI.Texte + itemTraitementEDI.CompteRenduEDI.Texte;
                                    // A GM return whose Crt2 is EtatControleN marks every GT
                                    // treatment of the paired GT return as an error, not only the
                                    // matched one. This runs once for each matching interchange.
                                    if (object.Equals(liasseFiscaleGMEDI.Crt2, CstLienBellatroEDI.EtatControleN))
                                    {
                                        foreach (Compta.ComptaGenerale.Transverses.LienBellatroEDI.TraitementEDI itemTraitementEDIInvalide in liasseFiscaleGTEDI.ListeTraitementEDI)
                                        {
                                            itemTraitementEDIInvalide.Etat = Compta.ComptaGenerale.Transverses.LienBellatroEDI.TypeEtatEDI.Erreur;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            result.Value = listLiasseFiscaleGTEDI;
            return result;
        }

        /// <summary>
        /// Resolves the state by priority. The control flags are checked before any date, and the
        /// dates are checked in the order send, transfer, generation. For example, crt1 and crt2
        /// null with dtGener and dtEnvoi both set gives Envoye. Every result carries no violation.
        /// </summary>
        public static BusinessResult<Compta.ComptaGenerale.Transverses.LienBellatroEDI.TypeEtatEDI?> DeterminerEtatDeTraitementEDI(DateTime? dtTransf, DateTime? dtEnvoi, DateTime? dtGener, string crt1, string crt2)
        {
            BusinessResult<Compta.ComptaGenerale.Transverses.LienBellatroEDI.TypeEtatEDI?> businessResult = new BusinessResult<Compta.ComptaGenerale.Transverses.LienBellatroEDI.TypeEtatEDI?>();

            // A crt1 of EtatControleN wins even when crt2 is EtatControleO.
            if (string.Equals(crt1, CstLienBellatroEDI.EtatControleN, StringComparison.OrdinalIgnoreCase))
            {
                businessResult.Value = Compta.ComptaGenerale.Transverses.LienBellatroEDI.TypeEtatEDI.Erreur;
            }
            else if (string.Equals(crt2, CstLienBellatroEDI.EtatControleO, StringComparison.OrdinalIgnoreCase))
            {
                businessResult.Value = Compta.ComptaGenerale.Transverses.LienBellatroEDI.TypeEtatEDI.Controle;
            }
            else if (string.Equals(crt2, CstLienBellatroEDI.EtatControleN, StringComparison.OrdinalIgnoreCase))
            {
                businessResult.Value = Compta.ComptaGenerale.Transverses.LienBellatroEDI.TypeEtatEDI.Erreur;
            }
            else if (dtEnvoi.HasValue)
            {
                businessResult.Value = Compta.ComptaGenerale.Transverses.LienBellatroEDI.TypeEtatEDI.Envoye;
            }
            else if (dtTransf.HasValue)
            {
                businessResult.Value = Compta.ComptaGenerale.Transverses.LienBellatroEDI.TypeEtatEDI.AEnvoyer;
            }
            else if (dtGener.HasValue)
            {
                businessResult.Value = Compta.ComptaGenerale.Transverses.LienBellatroEDI.TypeEtatEDI.Genere;
            }
            else
            {
                // A null value means no flag or date was usable.
                businessResult.Value = null;
            }

            return businessResult;
        }


        /// <summary>
        /// Normalises a raw declaration code into a canonical code and its declaration type.
        /// </summary>
        public static void DeterminerCodeTypeDeclaration(string codeDecla, out string codeDeclaration, string typeDecla, out string typeDeclaration)
        {
            // The outputs default to the inputs, so a null, empty or unmatched code comes back
            // untouched.
            codeDeclaration = codeDecla;
            typeDeclaration = typeDecla;

            if (!string.IsNullOrEmpty(codeDecla))
            {
                // The branches are tested in order, and the first match wins. The bare
                // Declaration3517 prefix comes after the 3517B, 3517AGR and 3517D tests, so a code
                // matching one of those never reaches it.
                if (codeDecla.StartsWith(CstLienBellatroEDI.Declaration3310, StringComparison.OrdinalIgnoreCase))
                {
                    codeDeclaration = CstLienBellatroEDI.Declaration3310;
                    typeDeclaration = CstLienBellatroEDI.DeclarationCA3;
                }
                else if (codeDecla.StartsWith(CstLienBellatroEDI.Declaration3517B, StringComparison.OrdinalIgnoreCase) || codeDecla.StartsWith(CstLienBellatroEDI.Declaration3517AGR, StringComparison.OrdinalIgnoreCase))
                {
                    // 3517B and 3517AGR codes both collapse to Declaration3517AGR.
                    codeDeclaration = CstLienBellatroEDI.Declaration3517AGR;
                    typeDeclaration = CstLienBellatroEDI.DeclarationCA12A;
                }
                else if (codeDecla.StartsWith(CstLienBellatroEDI.Declaration3517D, StringComparison.OrdinalIgnoreCase))
                {
                    // Le code et le type de déclaration restent inchangés
                }
                else if (codeDecla.StartsWith(CstLienBellatroEDI.Declaration3517S, StringComparison.OrdinalIgnoreCase) || codeDecla.StartsWith(CstLienBellatroEDI.Declaration3517, StringComparison.OrdinalIgnoreCase))
                {
                    // The type is set only in the 3310, 3517AGR and 3517S branches. The later
                    // branches change the code alone and keep the given type.
                    codeDeclaration = CstLienBellatroEDI.Declaration3517S;
                    typeDeclaration = CstLienBellatroEDI.DeclarationCA12;
                }
                else if (string.Equals(codeDecla, CstLienBellatroEDI.Declaration3515SD, StringComparison.OrdinalIgnoreCase) && codeDecla.Length >= 6)
                {
                    // Unlike its neighbours, this branch needs an exact, case-insensitive match,
                    // not a prefix. It replaces the code with the constant's own casing.
                    codeDeclaration = CstLienBellatroEDI.Declaration3515SD;
                }
                else if (codeDecla.StartsWith(CstLienBellatroEDI.Declaration3519, StringComparison.OrdinalIgnoreCase) && codeDecla.Length >= 4)
                {
                    // For 3519, 3525 and 3514, a prefix match with at least four characters maps
                    // any longer code to the bare constant.
                    codeDeclaration = CstLienBellatroEDI.Declaration3519;
                }

                else if (codeDecla.StartsWith(CstLienBellatroEDI.Declaration3525, StringComparison.OrdinalIgnoreCase) && codeDecla.Length >= 4)
                {
                    codeDeclaration = CstLienBellatroEDI.Declaration3525;
                }

                else if (codeDecla.StartsWith(CstLienBellatroEDI.Declaration3514, StringComparison.OrdinalIgnoreCase) && codeDecla.Length >= 4)
                {
                    codeDeclaration = CstLienBellatroEDI.Declaration3514;

                }

            }

        }
    }
}
