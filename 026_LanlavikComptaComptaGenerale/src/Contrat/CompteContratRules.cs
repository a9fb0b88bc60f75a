using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Class mettant en oeuvre les règles métiers des contrats
    /// </summary>
    public static class CompteContratRules
    {
        /// <summary>
        /// Libellé : longueur maximale
        /// </summary>
        public static readonly int LibelleLongueurMaximale = ComptaRules.LibelleCourtLongueurMaximale;

        /// <summary>
        /// Initialiser un compte contrat a partir du numero du compte
        /// </summary>
        /// <param name="compte">compte a initialiser (nouveau new si null)</param>
        /// <param name="numeroCompteContrat">numero de compte a controler</param>
        /// <param name="dicoRadicaux">dico des radicaux du dossier</param>
        /// <param name="tailleNumeroCompte">taille des comptes du dossier</param>
        /// <param name="radicauxNonControles">radicaux non controles</param>
        /// <returns>le compte contrat initialisé</returns>
        public static CompteContrat InitialiserCompteContratSuivantNumero(CompteContrat compte, string numeroCompteContrat, Dictionary<string, Guid> dicoRadicaux, int tailleNumeroCompte, string[] radicauxNonControles, ref BusinessResult br)
        {
            // A null account is replaced by a new one, but the method returns null whenever the
            // code check finds a violation.
            if (compte == null)
            {
                compte = new CompteContrat();
            }
            VerifierCode(numeroCompteContrat, dicoRadicaux, tailleNumeroCompte, radicauxNonControles, ref br);
            // Any violation already in br when the check returns also stops initialisation here.
            if (br.HasViolations())
            {
                return null;
            }
            // The number is padded with zeros to the dossier account size only after the check, so
            // the check runs on the number as entered.
            numeroCompteContrat = CompteRules.CompleterCompte(numeroCompteContrat, CaractereCompletionCompte.Zero, tailleNumeroCompte);
            // The characteristic is always replaced, so any values already held on an existing
            // account's characteristic are lost.
            compte.CaracteristiqueCompteContrat = new CaracteristiqueCompteContrat();
            compte.CaracteristiqueCompteContrat.Compte = numeroCompteContrat;
            return compte;
        }


        /// <summary>
        /// Vérifier la cohérence d'un libellé de compte
        /// </summary>
        /// <param name="libelle">Libelle du compte à vérifier</param>
        public static void VerifierLibelle(string libelle, ref BusinessResult br)
        {
            // Null and empty labels are both reported as missing; the length check runs only on a
            // non-empty label.
            if (string.IsNullOrEmpty(libelle))
            {
                BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.LibelleCompteObligatoire, BusinessViolationLevel.Error, ContratsErrorsCodes.LibelleCompteObligatoire);
            }
            else if (libelle.Length > LibelleLongueurMaximale)
            {
                BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.LibelleCompteLongeurMaxi, BusinessViolationLevel.Error, ContratsErrorsCodes.LibelleCompteLongeurMaxi);
            }
        }

        /// <summary>
        /// Vérifier la cohérence d'un code de compte
        /// </summary>
        /// <param name="code">Numéro du compte à vérifier</param>
        /// <param name="radicauxLanlavik">Liste des radicaux existant</param>
        /// <param name="tailleNumeroCompte">Taille du numero du compte</param>
        /// <param name="radicauxNonControles">Liste des radicaux non contrôlés</param>
        public static void VerifierCode(string code, Dictionary<string, Guid> radicauxLanlavik, int tailleNumeroCompte, string[] radicauxNonControles, ref BusinessResult br)
        {
            if (radicauxLanlavik == null)
            {
                throw new ArgumentNullException("radicauxLanlavik");
            }
            if (tailleNumeroCompte <= 0)
            {
                throw new ArgumentException("tailleNumeroCompte <= 0", "tailleNumeroCompte");
            }
            // br is an out parameter of this validation, so whatever br held before is replaced by
            // its result.
            CompteGeneralRules.ValiderCompteEntite(code, tailleNumeroCompte, out br);
            if (br.HasViolations())
            {
                return;
            }
            // An empty code is reported only when the general validation above did not already
            // report a violation.
            if (string.IsNullOrEmpty(code))
            {
                BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.CodeCompteObligatoire, BusinessViolationLevel.Error, ContratsErrorsCodes.CodeCompteObligatoire);
            }
            else
            {
                EnumRadicalOrigine radicalOrigine;
                // br is overwritten again by the radical search, so a violation from this search
                // is the only one kept before the checks below.
                Guid? radicalId = ConsultationModuleRules.RechercherRadicalCompteLePlusProche(code, tailleNumeroCompte, null, null, radicauxLanlavik, out radicalOrigine, out br)?.Value;
                // A code with no matching radical among the dossier's radicals is rejected.
                if (radicalId == null)
                {
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.CodeSaisieDoitAvoirRadical, BusinessViolationLevel.Error, ContratsErrorsCodes.CodeSaisieDoitAvoirRadical);
                }
                // This check also runs when no radical was found, so both violations can be
                // reported together.
                if (radicauxNonControles != null && radicauxNonControles.Length > 0)
                {
                    // Matching is a case-insensitive prefix test on the code as entered; empty or
                    // null entries in the list are ignored.
                    if (radicauxNonControles.Any(r => !string.IsNullOrEmpty(r) && code.StartsWith(r, StringComparison.OrdinalIgnoreCase)))
                    {
                        BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.NumeroAppartientRadicauxNonControles, BusinessViolationLevel.Error, ContratsErrorsCodes.NumeroAppartientRadicauxNonControles);
                    }
                }
            }
        }
    }
}
