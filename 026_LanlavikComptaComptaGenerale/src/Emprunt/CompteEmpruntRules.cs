using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.Common;
namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Rules métier pour les comptes d'emprunts
    /// </summary>
    public static class CompteEmpruntRules
    {
        /// <summary>
        /// Initialisation de comptes d'emprunt.
        /// </summary>
        /// <param name="compte">Compte emprunt à initialier</param>
        /// <param name="numeroCompteEmprunt">Code du compte d'emprunt</param>
        /// <param name="dicoRadicaux">Dictionnaire des radicaux du dossier</param>
        /// <param name="tailleNumeroCompte">Taille du numéro de compte technique</param>
        /// <param name="br">BusinessResult retourné contenant toutes les violations</param>
        /// <param name="radicauxNonControles">radicaux non controles</param>
        /// <returns>Le compte emprunt complété.</returns>
        public static CompteEmprunt InitialiserCompteEmpruntSuivantNumero(CompteEmprunt compte, string numeroCompteEmprunt, Dictionary<string, Guid> dicoRadicaux, int tailleNumeroCompte, string[] radicauxNonControles, ref BusinessResult br)
        {
            if (compte == null)
            {
                compte = new CompteEmprunt();
            }
            // The code is checked before it is padded, so the checks see the number as entered.
            // Any violation makes this return null, even when a compte was passed in.
            VerifierCode(numeroCompteEmprunt, dicoRadicaux, tailleNumeroCompte, radicauxNonControles, ref br);
            if (br.HasViolations())
            {
                return null;
            }
            // CaractereCompletionCompte.Aucun is passed with tailleNumeroCompte, so the stored
            // number is brought to the technical account length.
            numeroCompteEmprunt = CompteRules.CompleterCompte(numeroCompteEmprunt, CaractereCompletionCompte.Aucun, tailleNumeroCompte);
            compte.CaracteristiqueCompteEmprunt = new CaracteristiqueCompteEmprunt();
            compte.CaracteristiqueCompteEmprunt.Compte = numeroCompteEmprunt;
            return compte;
        }

        /// <summary>
        /// Fonction de vérification du code d'un compte d'emprunt.
        /// </summary>
        /// <param name="code"> Code emprunt a vefifier.</param>
        /// <param name="radicauxLanlavik">Dictionnaire radicaux.</param>
        /// <param name="tailleNumeroCompte">Taille du numéro de compte technique.</param>
        /// <param name="br">BusinessResult retourné contenant toutes les violations.</param>
        public static void VerifierCode(string code, Dictionary<string, Guid> radicauxLanlavik, int tailleNumeroCompte, string[] radicauxNonControles, ref BusinessResult br)
        {
            if (radicauxLanlavik == null)
            {
                throw new ArgumentNullException("radicauxLanlavik");
            }
            // br is replaced here by the result of ValiderCompteEntite, so any violations the
            // caller had already put in br are dropped. The remaining checks only run when this
            // first validation passes.
            CompteGeneralRules.ValiderCompteEntite(code, tailleNumeroCompte, out br);
            if (!br.HasViolations())
            {
                //Vérification sur le vide
                if (string.IsNullOrEmpty(code))
                {
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Emprunts.CodeCompteObligatoire, BusinessViolationLevel.Error, EmpruntsErrorsCodes.CodeCompteObligatoire);
                    return;
                }

                // origine is only needed as an out argument and is not read afterwards.
                EnumRadicalOrigine origine;
                //Vérification sur la pertinence
                if (ConsultationModuleRules.RechercherRadicalCompteLePlusProche(code, tailleNumeroCompte, null, null, radicauxLanlavik, out origine, out br) == null)
                {
                    // br is overwritten again by RechercherRadicalCompteLePlusProche before this
                    // line, so this violation is added to the search's result and not to the
                    // entity validation's.
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Emprunts.RadicalLePlusProcheNonTrouve, BusinessViolationLevel.Error, EmpruntsErrorsCodes.RadicalLePlusProcheNonTrouve, code);
                }

                //Vérification de l'appartenance du numero de compte aux radicaux non controlés
                if ((radicauxNonControles != null && radicauxNonControles.Length != 0) && radicauxNonControles.Any(r => !string.IsNullOrEmpty(r) && code.StartsWith(r, StringComparison.OrdinalIgnoreCase)))
                {
                    // Null or empty entries are skipped, because every string starts with an empty
                    // prefix and would flag every code. The prefix match ignores case.
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Emprunts.NumeroAppartientRadicauxNonControles, BusinessViolationLevel.Error, EmpruntsErrorsCodes.NumeroAppartientRadicauxNonControles);
                }
            }
        }
        /// <summary>
        /// La longueur maximale du libellé
        /// </summary>
        public static readonly int LibelleLongueurMaximale = ComptaRules.LibelleCourtLongueurMaximale;

        /// <summary>
        /// Fonction de vérification du libellé d'un compte d'emprunt.
        /// </summary>
        /// <param name="libelle"> Libelle emprunt a vefifier.</param>
        /// <param name="br">BusinessResult retourné contenant toutes les violations.</param>
        public static void VerifierLibelle(string libelle, ref BusinessResult br) {

            //Le libellé est obligatoire

            if (string.IsNullOrEmpty(libelle))
            {
                BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Emprunts.LibelleCompteObligatoire, BusinessViolationLevel.Error, EmpruntsErrorsCodes.LibelleCompteObligatoire);
                // An empty label stops here, so at most one label violation is reported.
                return;
            }

            // Le libellé doit ne pas excéder la taille maximale
            if (libelle.Length > LibelleLongueurMaximale)
            {
                BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Emprunts.LibelleCompteLongeurMaxi, BusinessViolationLevel.Error, EmpruntsErrorsCodes.LibelleCompteLongeurMaxi);
            }
        }

        /// <summary>
        /// Fonction de vérification du code d'un compte d'emprunt dans un plan comptable.
        /// </summary>
        /// <param name="code">Code du compte d'emprunt.</param>
        /// <param name="planComptable">Plan comptable associé</param>
        /// <param name="tailleNumeroCompte">Taille du compte technique</param>
        /// <param name="br">BusinessResult retourné contenant toutes les violations</param>
        public static void VerifierCodeDossier(string code, List<string> planComptable, int tailleNumeroCompte, out BusinessResult br)
        {
            CompteGeneralRules.ValiderCompteEntite(code, tailleNumeroCompte, out br);
            // The code is padded the same way as when an account is created, so it can match the
            // stored chart entries exactly.
            code = CompteRules.CompleterCompte(code, CaractereCompletionCompte.Aucun, tailleNumeroCompte);

            int i = 0;
            bool existe = false;
            // Only the first match is reported, so duplicates in planComptable still give a single
            // violation. The loop throws if planComptable is null.
            for (; i < planComptable.Count && !existe; i++)
            {
                // Equals is ordinal and case-sensitive here, unlike the case-insensitive prefix
                // test in VerifierCode.
                if (planComptable[i] != null && planComptable[i].Equals(code))
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.CodeCompteExisteDejaDansPlanComptable, BusinessViolationLevel.Error, EmpruntsErrorsCodes.CodeCompteExisteDejaDansPlanComptable);

                    existe = true;
                }
            }
        }

        /// <summary>
        /// Fonction de vérification du code d'un compte d'emprunt dans un trois radicaux générés et un plan comptable dossier.
        /// </summary>
        /// <param name="code">Code du compte d'emprunt.</param>
        /// <param name="radicauxEtalon">Liste radicaux établlon </param>
        /// <param name="tailleNumeroCompte">Taille du compte technique</param>
        /// <param name="br">BusinessResult retourné contenant toutes les violations</param>
        public static void VerifierCodeRadicalEtalonOuDossier(string code, List<string> radicauxEtalon, int tailleNumeroCompte, out BusinessResult br)
        {
            CompteGeneralRules.ValiderCompteEntite(code, tailleNumeroCompte, out br);

            int i = 0;
            bool existe = false;
            // The code is compared without padding, so it only matches roots of the same length
            // and case.
            for (; i < radicauxEtalon.Count && !existe; i++)
            {
                if (radicauxEtalon[i] != null && radicauxEtalon[i].Equals(code))
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.CodeCompteExisteDejaDansPlanComptable, BusinessViolationLevel.Error, EmpruntsErrorsCodes.CodeCompteExisteDejaDansPlanComptable);
                    existe = true;
                }
            }
        }

        /// <summary>
        /// Rules permettant de vérifier si un compte est complet
        /// </summary>
        public static bool EstCompteComplet(CompteEmprunt compteEmprunt)
        {
            // Every one of the twelve linked posting accounts must be filled in; the first null or
            // empty one gives false. Throws if compteEmprunt is null.
            if (string.IsNullOrEmpty(compteEmprunt.CompteAttente))
            {
                return false;
            }
            if (string.IsNullOrEmpty(compteEmprunt.CompteBanque))
            {
                return false;
            }
            if (string.IsNullOrEmpty(compteEmprunt.CompteCapital))
            {
                return false;
            }
            if (string.IsNullOrEmpty(compteEmprunt.CompteChgeAPAssurance))
            {
                return false;
            }
            if (string.IsNullOrEmpty(compteEmprunt.CompteChgeAPFrais))
            {
                return false;
            }
            if (string.IsNullOrEmpty(compteEmprunt.CompteChgeAPInteret))
            {
                return false;
            }
            if (string.IsNullOrEmpty(compteEmprunt.CompteChgeAssurance))
            {
                return false;
            }
            if (string.IsNullOrEmpty(compteEmprunt.CompteChgeCAAssurance))
            {
                return false;
            }
            if (string.IsNullOrEmpty(compteEmprunt.CompteChgeCAFrais))
            {
                return false;
            }
            if (string.IsNullOrEmpty(compteEmprunt.CompteChgeCAInteret))
            {
                return false;
            }
            if (string.IsNullOrEmpty(compteEmprunt.CompteChgeFrais))
            {
                return false;
            }
            if (string.IsNullOrEmpty(compteEmprunt.CompteChgeInteret))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Méthode permettant de trier les comptes par ordre alphabétique au niveau du code compte 
        /// </summary>
        /// <param name="comptes"></param>
        public static void TrierListeComptes(List<CompteEmprunt> comptes)
        {
            // A null list is left as it is. List.Sort is not stable, so accounts with equal
            // numbers may come out in any order.
            if (comptes != null)
                comptes.Sort(new CompteEmpruntComparer());
        }
    }
    /// <summary>
    /// Comparer pour ordonner les comptes emprunt
    /// </summary>
    public class CompteEmpruntComparer : IComparer<CompteEmprunt>
    {
        public int Compare(CompteEmprunt x, CompteEmprunt y)
        {
            // An account without CaracteristiqueCompteEmprunt compares equal to every other
            // account, which can leave the sort order inconsistent. A null Compte on x would
            // throw.
            if (x.CaracteristiqueCompteEmprunt != null && y.CaracteristiqueCompteEmprunt != null)
                return x.CaracteristiqueCompteEmprunt.Compte.CompareTo(y.CaracteristiqueCompteEmprunt.Compte, StringComparison.OrdinalIgnoreCase);
            return 0;
        }
    }
}
