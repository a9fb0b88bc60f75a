using System;
using System.Linq;
using System.Text.RegularExpressions;
using static Lanlavik.Constants;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages {
    /// <summary>
    /// Utilitaires fonctionnels permettant de gérer les <see cref="CodeActivite"/>
    /// </summary>
    public static class CodeActiviteRules {
        /// <summary>
        /// La taille du code d'un découpage d'activité.
        /// </summary>
        public static readonly int TAILLECODE = 6;

        /// <summary>
        /// La taille de la découpe d'un code activité.
        /// </summary>
        public static readonly int TAILLEDECOUPE = 2;

        /// <summary>
        /// Le séparateur entre la partie code et partie découpe pour un <see cref="CodeActivite"/>
        /// </summary>
        public static readonly char SEPARATEURDECOUPE = '.';

        /// <summary>
        /// Le filtre de caractère par défaut.
        /// </summary>
        public static readonly string FILTERCHARDEFAUT = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// Caractère de saisie d'affectatation pour une activité (saisie "code activité à créer") 
        /// </summary>
        public static readonly char CARACTERESAISIEAFFECTATION = '%';

        /// <summary>
        /// Assembler un code avec une découpe.
        /// </summary>
        /// <param name="codeActivite">Le code de l'activité</param>
        /// <returns>Retourne un code activité comme une chaine de caractère.</returns>
        public static string AssemblerCodeActivite(ICodeActivite codeActivite) {
            if (codeActivite != null) {
                return AssemblerCodeActivite(codeActivite.Code, codeActivite.Decoupe);
            }

            return null;
        }

        /// <summary>
        /// Assembler un code avec une découpe.
        /// </summary>
        /// <param name="code">Code activité</param>
        /// <param name="decoupe">Découpe de l'activité.</param>
        /// <returns>Retourne un code activité comme une chaine de caractère.</returns>
        public static string AssemblerCodeActivite(string code, string decoupe) {
            string resultat = code;

            if (!string.IsNullOrEmpty(decoupe)) {
                resultat += SEPARATEURDECOUPE + decoupe;
            }

            return resultat;
        }

        /// <summary>
        /// Retourne la taille en nombre de caractères maximum si le code activité est codé en total.
        /// </summary>
        /// <param name="gererDecoupe">Indique si la découpe est géré dans le context courant</param>
        /// <returns>Retourne la taille maximum d'un code activité.</returns>
        public static int DonnerTailleMax(bool gererDecoupe) {
            int taille = TAILLECODE;

            //totalise notre taille max si on a une découpe.
            if (gererDecoupe) {
                // The extra 1 counts the separator. With the current constants this gives 6 + 2 +
                // 1 = 9 characters.
                taille += TAILLEDECOUPE + 1;
            }

            return taille;
        }

        /// <summary>
        /// Retourne la liste des caractères filtrés autorisés.
        /// </summary>
        /// <param name="gererDecoupe">Indique si le module gère la découpe</param>
        /// <param name="autoriserMasque">Indique si le module autorise le masque(* ou ?)</param>
        /// <param name="autoriserMasque2">Indique si on autorise les masques de type "?".(Ignoré si autoriserMasque n'est pas à true)</param>
        /// <param name="pourContexteRepartition">indique si le filtre est pour ne saisie d'un code activité dans le contexte répartition</param>
        public static string DonnerFilterChar(bool gererDecoupe, bool autoriserMasque, bool autoriserMasque2, bool pourContexteRepartition) {
            var resultat = FILTERCHARDEFAUT;

            if (gererDecoupe) {
                resultat += SEPARATEURDECOUPE;
            }

            if (autoriserMasque) {
                resultat += MasqueActiviteRules.MASQUE1;

                if (autoriserMasque2) {
                    resultat += MasqueActiviteRules.MASQUE2;
                }
            }

            if (pourContexteRepartition) {
                resultat += CARACTERESAISIEAFFECTATION;
            }

            return resultat;
        }

        /// <summary>
        /// Cette méthode permet de Valider un <paramref name="codeActivite"/> en fonction de certaines caractéristiques passé en paramètre.
        /// </summary>
        /// <param name="codeActivite">Le <paramref name="codeActivite"/> d'activité que l'on souhaite valider.</param>
        /// <param name="gererDecoupe">la découpe est utilisée.</param>
        /// <param name="autoriserMasque">Le masque d'activité est utilisable.</param>
        /// <param name="autoriserMasque2">Masque d'activité avec le "?" est utilisable.</param>
        /// <param name="pourContexteRepartition">Utilisation du contexte répartition.</param>
        /// <returns>Retourne <see cref="true"/> si le  <paramref name="codeActivite"/> est conforme à le norme.</returns>
        public static bool ValiderCodeActivite(string codeActivite, bool gererDecoupe, bool autoriserMasque, bool autoriserMasque2, bool pourContexteRepartition) {
            return DonnerFilterCharRegex(gererDecoupe, autoriserMasque, autoriserMasque2, pourContexteRepartition).IsMatch(codeActivite);
        }

        /// <summary>
        /// Retourne les filtres de caractères autorisés sous forme d'expression régulière.
        /// </summary>
        /// <param name="gererDecoupe">Indique si le module gère la découpe</param>
        /// <param name="autoriserMasque">Indique si le module autorise le masque(* ou ?)</param>
        /// <param name="autoriserMasque2">Indique si on autorise les masques de type "?".(Ignoré si autoriserMasque n'est pas à true)</param>
        /// <param name="pourContexteRepartition">Indique si le filtre est pour ne saisie d'un code activité dans le contexte de répartition</param>
        /// <returns>Retourne une expression régulière du filtre de caractères autorisés.</returns>
        public static Regex DonnerFilterCharRegex(bool gererDecoupe, bool autoriserMasque, bool autoriserMasque2, bool pourContexteRepartition) {
            // gererDecoupe is forced to false here so the separator is not a member of the
            // character class; the separator is instead allowed only through the optional group
            // built below.
            var filtreTexte = DonnerFilterChar(false, autoriserMasque, autoriserMasque2, pourContexteRepartition);
            // The affectation character is replaced by '\0' rather than removed, so the class
            // keeps a NUL member. '%' is then accepted only alone, through the alternative added
            // below.
            filtreTexte = filtreTexte.Replace(CARACTERESAISIEAFFECTATION, '\0');

            // No quantifier escaping is needed because the masks '*' and '?' are literal inside a
            // character class.
            var resultat = "^[" + filtreTexte + "]{1," + TAILLECODE + "}";

            if (gererDecoupe) {
                // The Decoupe part may be empty, so "ABC." is valid. For example, with a mask the
                // pattern accepts up to 6 characters, then optionally '.' followed by 0 to 2
                // characters.
                resultat += "(\\" + SEPARATEURDECOUPE + "{1}[" + filtreTexte + "]{0," + TAILLEDECOUPE + "})?";
            }

            resultat += "$";

            if (pourContexteRepartition) {
                // The alternative is added after "$", so only a code made of the single '%'
                // character passes it.
                resultat += "|^\\" + CARACTERESAISIEAFFECTATION + "$";
            }

            return new Regex(resultat, RegexOptions.None, RegexDefaultMatchTimeout);
        }

        /// <summary>
        /// Méthode qui permet de découper un code activité en <see cref="CodeActivite"/>
        /// </summary>
        /// <param name="codeActivite">Le <paramref name="codeActivite"/> d'activité que l'on souhaite decouper.</param>
        /// <returns>Retourne le <see cref="CodeActivite"/> découpé, ou null si <paramref name="codeActivite"/> est vide.</returns>
        public static CodeActivite DecouperCodeActivite(this string codeActivite) {
            CodeActivite resultat = null;

            if (!string.IsNullOrEmpty(codeActivite)) {
                resultat = new CodeActivite();
                // Only the first separator splits the code. "AB.C.D" gives Code "AB" and Decoupe
                // "C.D".
                int idxSeparateur = codeActivite.IndexOf(SEPARATEURDECOUPE);
                if (idxSeparateur == -1) {
                    resultat.Code = codeActivite;
                }
                else {
                    resultat.Code = codeActivite.Substring(0, idxSeparateur);
                    string decoupe = codeActivite.Substring(idxSeparateur + 1);
                    // A trailing separator leaves Decoupe null. "AB." and "AB" therefore split to
                    // the same value.
                    if (!string.IsNullOrEmpty(decoupe)) {
                        resultat.Decoupe = decoupe;
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Indique si un code est masqué (contient un masque)
        /// </summary>
        /// <param name="codeActivite">la cible</param>
        /// <returns>le résultat de la vérification</returns>
        public static bool EstCodeMasque(ICodeActivite codeActivite) {
            if (codeActivite == null) {
                return false;
            }

            // Code is dereferenced without a null check. A CodeActivite with a null Code throws
            // here, unlike the null-object case handled above.
            if (codeActivite.Code.Contains(MasqueActiviteRules.MASQUE1) || codeActivite.Code.Contains(MasqueActiviteRules.MASQUE2)) {
                return true;
            }

            if (!string.IsNullOrEmpty(codeActivite.Decoupe)
                && (codeActivite.Decoupe.Contains(MasqueActiviteRules.MASQUE1) || codeActivite.Decoupe.Contains(MasqueActiviteRules.MASQUE2))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Indique si un code est masqué (contient un masque)
        /// </summary>
        /// <param name="codeActivite">la cible</param>
        /// <returns>le résultat de la vérification</returns>
        public static bool EstCodeMasque(string codeActivite) {
            if (string.IsNullOrEmpty(codeActivite)) {
                return false;
            }
            // The decomposed code is never null at this point, because empty input was rejected
            // above.
            return EstCodeMasque(DecouperCodeActivite(codeActivite));
        }

        /// <summary>
        /// Indique si un code est une saisie à insérer pour la création d'une nouvelle activité
        /// </summary>
        /// <param name="codeActivite">la cible</param>
        /// <returns>le résultat de la vérification</returns>
        public static bool EstCodeSaisieAffectation(ICodeActivite codeActivite) {
            if (codeActivite == null)
                return false;

            return EstCodeSaisieAffectation(AssemblerCodeActivite(codeActivite));
        }

        /// <summary>
        /// Indique si un code est une saisie à insérer pour la création d'une nouvelle activité
        /// </summary>
        /// <param name="codeActivite">la cible</param>
        /// <returns>le résultat de la vérification</returns>
        public static bool EstCodeSaisieAffectation(string codeActivite) {
            if (!string.IsNullOrEmpty(codeActivite) && codeActivite.Contains(CARACTERESAISIEAFFECTATION)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Permet de comparer deux <see cref="CodeActivite"/>
        /// </summary>
        /// <param name="x">Le premier <see cref="CodeActivite"/> que l'on souhaite comparé.</param>
        /// <param name="y">Le deuxième <see cref="CodeActivite"/> que l'on souhaite comparé.</param>
        /// <returns>Retourne -1 si x est inférieur à y, 0 si les codes des activités sont identique et 1 si x est supérieur à y</returns>
        public static int Compare(ICodeActivite x, ICodeActivite y) {
            if (x == null && y == null) {
                return 0;
            }

            if (x == null) {
                return -1;
            }
            if (y == null) {
                return 1;
            }

            int resultat;
            // on procéde manuellement à la comparaison de chaque partie du code
            if (string.IsNullOrEmpty(x.Code) && string.IsNullOrEmpty(y.Code)) {
                resultat = 0;
            }
            else if (x.Code == null) {
                resultat = -1;
            }
            else if (y.Code == null) {
                resultat = 1;
            }
            else {
                // Both sides are trimmed and compared ordinally, ignoring case. " ab" and "AB"
                // compare equal.
                resultat = x.Code.Trim().CompareTo(y.Code.Trim(), StringComparison.OrdinalIgnoreCase);
            }

            if (resultat == 0) {

                // Decoupe is compared only when the Codes are equal. "A" therefore sorts before
                // "A.01", and a missing Decoupe sorts first.
                if (string.IsNullOrEmpty(x.Decoupe) && string.IsNullOrEmpty(y.Decoupe)) {
                    resultat = 0;
                }
                else if (x.Decoupe == null) {
                    resultat = -1;
                }
                else if (y.Decoupe == null) {
                    resultat = 1;
                }
                else {
                    resultat = x.Decoupe.Trim().CompareTo(y.Decoupe.Trim(), StringComparison.OrdinalIgnoreCase);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Indique si deux code sont égaux. Gere les null.
        /// </summary>
        /// <param name="codeActiviteA">code A</param>
        /// <param name="codeActiviteB">code B</param>
        /// <returns>Resultat de la vérification</returns>
        public static bool AreEquals(ICodeActivite codeActiviteA, ICodeActivite codeActiviteB) {
            if (codeActiviteA == null && codeActiviteB == null) {
                return true;
            }

            if (codeActiviteA != null && codeActiviteB != null && Compare(codeActiviteA, codeActiviteB) == 0) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Indique si le code est entre codeActiviteDebut et codeActiviteFin.  Si codeActiviteFin est null la borne maximum n'est pas prise en compte
        /// </summary>
        /// <param name="codeActivite"> Code activité.</param>
        /// <param name="codeActiviteDebut"> Champs activite Debut.</param>
        /// <param name="codeActiviteFin">Champs activité fin.</param>
        /// <returns> Retourne vrai si code activité est entre Debut et Fin, false sinon.</returns>
        public static bool IsBetween(ICodeActivite codeActivite, ICodeActivite codeActiviteDebut, ICodeActivite codeActiviteFin) {
            // Both bounds are inclusive. Equality is tested first so that a null end bound still
            // matches when the code itself is null.
            if (AreEquals(codeActivite, codeActiviteDebut) || AreEquals(codeActivite, codeActiviteFin)) {
                return true;
            }

            if (Compare(codeActivite, codeActiviteDebut) > 0) {
                // A null or empty end bound means there is no upper limit. The start bound must
                // not be null for the test to be meaningful, because Compare ranks a null start
                // below every code.
                if (IsNullOrEmpty(codeActiviteFin) || Compare(codeActivite, codeActiviteFin) < 0) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Duplique un code activité
        /// </summary>
        /// <param name="codeActivite"> code activité à dupliquer</param>
        /// <returns> Retourne un nouveau code activité renseigné </returns>
        public static CodeActivite Dupliquer(ICodeActivite codeActivite) {
            if (codeActivite != null) {
                return new CodeActivite {
                    Code = codeActivite.Code,
                    Decoupe = codeActivite.Decoupe,
                };
            }

            return null;
        }

        /// <summary>
        /// Test si le code et null ou vide.
        /// </summary>
        /// <param name="codeActivite">Le code à tester</param>
        /// <returns>Retourne True si le code activité n'est pas renseigné</returns>
        public static bool IsNullOrEmpty(ICodeActivite codeActivite) {
            return codeActivite == null || string.IsNullOrEmpty(codeActivite.Code);
        }

        /// <summary>
        /// Test si le code possède une decoupe
        /// </summary>
        /// <param name="codeActivite">Le code à tester</param>
        /// <returns>Retourne True si le code activité possede une découpe</returns>
        public static bool PossedeDecoupe(ICodeActivite codeActivite) {
            return codeActivite != null && !string.IsNullOrEmpty(codeActivite.Decoupe);
        }
    }
}
