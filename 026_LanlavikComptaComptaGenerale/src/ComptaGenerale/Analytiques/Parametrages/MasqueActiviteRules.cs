using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages {
    /// <summary>
    /// Utilitaires fonctionnels permettant de gérer les masques d'activité.
    /// </summary>
    public static class MasqueActiviteRules {
        /// <summary>
        /// Masque 1.
        /// </summary>
        public static readonly char MASQUE1 = '*';

        /// <summary>
        /// Masque 2.
        /// </summary>
        public static readonly char MASQUE2 = '?';

        /// <summary>
        /// Méthode indiquant si la ".Decoupe" d'une <see cref="IActivite"/> correspond au masque passé en paramètre.
        /// </summary>
        /// <param name="activite">Activité concernée.</param>
        /// <param name="masqueCodeActivite">Le masque visé.</param>
        /// <returns>Retourne <value>true</value> si l'activité match avec le masque.</returns>
        public static BusinessResult<bool> EstActiviteCorrespondMasque(IActivite activite, ICodeActivite masqueCodeActivite) {
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            // masqueCodeActivite is dereferenced directly, so a null mask throws, while a null
            // Code is reported as a business error.
            BusinessResult<Regex> regex = ExtractRegex(masqueCodeActivite.Code, masqueCodeActivite.Decoupe);
            resultat.Merge(regex);

            if(resultat.IsSuccess) {
                resultat.Value = EstActiviteCorrespondMasque(activite, regex.Value);
            }

            return resultat;
        }

        /// <summary>
        /// Méthode indiquant si la ".Decoupe" d'une <see cref="IActivite"/> correspond à l'expression régulière passée en paramètre.
        /// </summary>
        /// <param name="activite">Activité concernée.</param>
        /// <param name="regex">L'expression régulière visée.</param>
        /// <returns>Retourne <value>true</value> si la  <paramref name="activite"/> correspond à l'expression régulière passée en paramètre.</returns>
        private static bool EstActiviteCorrespondMasque(IActivite activite, Regex regex) {
            return regex.IsMatch(CodeActiviteRules.AssemblerCodeActivite(activite.CodeActivite));
        }

        /// <summary>
        /// Recherches et traduits le masque d'une ".Decoupe" d'un <see cref="CodeActivite"/> en une expression régulière.
        /// </summary>
        /// <param name="masqueCode">Le masque visé sur le <see cref="ICodeActivite.Code"/> d'activité.</param>
        /// <param name="masqueDecoupe">Le masque visé sur le <see cref="ICodeActivite.Decoupe"/> d'activité.</param>
        /// <returns>Retourne  <see cref="Regex"/> permettant de vérifier un <see cref="ICodeActivite"/>.</returns>
        private static BusinessResult<Regex> ExtractRegex(string masqueCode, string masqueDecoupe) {
            BusinessResult<Regex> resultat = new BusinessResult<Regex>();

            if(masqueCode == null) {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.ErreurGroupeActivite");
            }
            else {
                string match = "^";

                string masque1 = string.Empty;
                masque1 += MasqueActiviteRules.MASQUE1;

                string masque2 = string.Empty;
                masque2 += MasqueActiviteRules.MASQUE2;

                //indique si le masque n'a pas de découpe
                bool hasMasqueDecoupe = string.IsNullOrEmpty(masqueDecoupe);

                //Gestion des masques
                if(masqueCode.Contains(MASQUE1) || masqueCode.Contains(MASQUE2)) {
                    string remplaceCaractereMasque = "";
                    if(hasMasqueDecoupe) {
                        // When the mask has no Decoupe, wildcards in Code must not cross the
                        // separator. "A*" then matches "AB" but not "AB.01".
                        remplaceCaractereMasque =  "[^\\" + CodeActiviteRules.SEPARATEURDECOUPE + "]";
                    }
                    else {
                        remplaceCaractereMasque = ".";
                    }
                    // Only the wildcards are translated. Other characters go into the pattern
                    // unescaped, so regex metacharacters in a mask keep their regex meaning.
                    match += masqueCode.Replace(masque1, remplaceCaractereMasque + "*").Replace(masque2, remplaceCaractereMasque + "{1}");
                }
                else {
                    // The "{1}" quantifies only the last character, so it changes nothing. For
                    // example "AB" becomes "^AB{1}$".
                    match = match + masqueCode + "{1}";
                }

                //gestion de la découpe.
                if(!string.IsNullOrEmpty(masqueDecoupe)) {
                    // A Decoupe made only of '*' also matches codes with no Decoupe. For example
                    // "A.*" matches both "A" and "A.01".
                    if(!masqueDecoupe.Any(c => c != MASQUE1)) {
                        match += "((\\" + CodeActiviteRules.SEPARATEURDECOUPE + "{1}.*)|$)";
                    }
                    else if(masqueDecoupe.Contains(MASQUE1) || masqueDecoupe.Contains(MASQUE2)) {
                        match += "\\" + CodeActiviteRules.SEPARATEURDECOUPE + masqueDecoupe.Replace(masque1, ".*").Replace(masque2, ".{1}");
                    }
                    else {
                        match += "\\" + CodeActiviteRules.SEPARATEURDECOUPE + masqueDecoupe + "{1}";
                    }
                }

                // The pattern is anchored at both ends and ignores case. Without a mask Decoupe,
                // "AB" matches only "AB" and never "AB.01".
                match += "$";
                resultat.Value = new Regex(match, RegexOptions.IgnoreCase, TimeSpan.FromSeconds(2));

            }

            return resultat;
        }


        /// <summary>
        /// Méthode permettant de filtrer une liste d'<see cref="IActivite"/> avec un masque.
        /// </summary>
        /// <typeparam name="T">Une liste des objets concrets qui implémentant l'interface <see cref="ICodeActivite"/>.</typeparam>
        /// <param name="masqueCodeActivite">Masque d'activité à utiliser pour filtrer.</param>
        /// <param name="listeActivites">Liste des éléments à filtrer.</param>
        /// <returns>Retourne la liste d'éléments filtrés par le masque passé en paramètre.</returns>
        public static BusinessResult<IEnumerable<T>> DonnerListeActivites<T>(ICodeActivite masqueCodeActivite, IEnumerable<T> listeActivites) where T : IActivite {
            BusinessResult<IEnumerable<T>> resultat = new BusinessResult<IEnumerable<T>>();

            var listeResultat = new List<T>();

            BusinessResult<Regex> regex = ExtractRegex(masqueCodeActivite.Code, masqueCodeActivite.Decoupe);
            resultat.Merge(regex);

            if(resultat.IsSuccess) {
                // The original order of the list is kept. On a mask error the list is not
                // enumerated and an empty list is returned.
                foreach(var activite in listeActivites) {
                    if(EstActiviteCorrespondMasque(activite, regex.Value)) {
                        listeResultat.Add(activite);
                    }
                }
            }
            // Value is always set, empty on error, so callers can enumerate it without checking
            // IsSuccess.
            resultat.Value = listeResultat;
            return resultat;
        }

        /// <summary>
        /// Méthode permettant de filtrer une liste d'<see cref="IActivite"/> avec plusieurs masques.
        /// </summary>
        /// <typeparam name="T">Une liste des objets concrets qui implémentant l'interface <see cref="ICodeActivite"/>.</typeparam>
        /// <param name="listeMasqueCodeActivite">Liste des masques à utiliser pour filtrer.</param>
        /// <param name="listeActivites">Liste des d'éléments à filtrer.</param>
        /// <returns>Retourne la <see cref="BusinessResult"/> contenant la liste d'éléments filtrés par les masques passé en paramètre.</returns>
        public static BusinessResult<IEnumerable<T>> DonnerListeActivites<T>(IEnumerable<ICodeActivite> listeMasqueCodeActivite, IEnumerable<T> listeActivites) where T : IActivite {
            BusinessResult<IEnumerable<T>> resultat = new BusinessResult<IEnumerable<T>>();
            BusinessResult<IEnumerable<T>> resultatMasque;

            List<T> listeResultat = new List<T>();

            // Each mask's results are appended as they come. An activity matched by several masks
            // appears once per matching mask.
            foreach(var masqueCodeActivite in listeMasqueCodeActivite) {
                resultatMasque = DonnerListeActivites(masqueCodeActivite, listeActivites);
                resultat.Merge(resultatMasque);

                // The first invalid mask stops the loop. Activities gathered from earlier masks
                // stay in Value alongside the error.
                if(!resultat.IsSuccess) {
                    break;
                }
                else {
                    listeResultat.AddRange(resultatMasque.Value);
                }
            }

            resultat.Value = listeResultat;
            return resultat;
        }        
    }
}
