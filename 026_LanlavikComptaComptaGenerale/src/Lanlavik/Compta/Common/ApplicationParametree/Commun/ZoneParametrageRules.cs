using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Gère les opérations pour extraire les valeurs de paramètres de la zone de paramétrage des commandes
    /// d'exécution externes.
    /// </summary>
    public static class ZoneParametrageRules
    {
        /// <summary>
        /// Extrait de la zone de paramétrage la liste des paramètres entrés.
        /// </summary>
        /// <param name="zoneParametrage">La zone de paramétrage</param>
        /// <returns>La liste des paramètres trouvés dans la zone de paramétrage</returns>
        public static List<string> ObtenirListeParametres(string zoneParametrage)
        {
            List<string> listeParametres = new List<string>();

            // A null or empty zone gives an empty list and never null, so callers can enumerate
            // the result without a check.
            if (!string.IsNullOrEmpty(zoneParametrage))
            {
                // Split drops empty pieces, and Trim then Where also drops pieces made only of
                // spaces. For example "A=1; ;B=2;" gives ["A=1", "B=2"].
                listeParametres = zoneParametrage.Split(new string[] { SeparateurDeParametre }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(p => p.Trim())
                    .Where(p => !string.IsNullOrEmpty(p))
                    .ToList();
            }

            return listeParametres;
        }

        /// <summary>
        /// Retourne la valeur associée à la clé si elle est entrée
        /// </summary>
        /// <param name="zoneParametrage">La zone de paramétrage contenant les valeurs ayant cours</param>
        /// <param name="cleParametre">La clé de paramétrage recherchée</param>
        /// <returns>La valeur associée à la clé ou vide si la clé n'est pas trouvée ou trouvée plusieurs fois.</returns>
        public static string ObtenirValeurParametre(string zoneParametrage, string cleParametre)
        {
            return ObtenirValeurParametre(ObtenirListeParametres(zoneParametrage), cleParametre);
        }

        /// <summary>
        /// Retourne la valeur associée à la clé passée en paramètre s'il elle est entrée
        /// </summary>
        /// <param name="listeParametres">La liste des paramètres à vérifier pour obtenir la valeur recherchée</param>
        /// <param name="cleParametre">La clé à rechercher dans la liste de paramètres</param>
        /// <returns>La valeur associée à la clé ou vide si la clé n'est pas trouvée ou trouvée plusieurs fois.</returns>
        public static string ObtenirValeurParametre(IEnumerable<string> listeParametres, string cleParametre)
        {
            string valeurParametre = string.Empty;
            // This query is deferred. Count() and First() each run the regex over the whole list
            // again.
            var parametresTrouves = listeParametres.Where(p => ParametreCorrespondACle(p, cleParametre));

            // A key that is absent or entered more than once both give an empty string. Callers
            // cannot tell these cases from a key entered with an empty value.
            if (parametresTrouves.Count() == 1)
            {
                valeurParametre = ExtraireValeurParametre(parametresTrouves.First());
            }

            return valeurParametre;
        }

        /// <summary>
        /// Retourne un dictionnaire des valeurs de paramètres trouvées pour chacune des clés demandées.
        /// Si une clé n'est pas trouvée, ou que plusieurs sont trouvées, la méthode retourne false.
        /// </summary>
        /// <param name="listeParametres">La liste des paramètres de la zone de paramétrage</param>
        /// <param name="listeClesAutorisees">La liste des clés autorisées à être cherchées</param>
        /// <param name="dicoCleValeur">Le dictionnaire des valeurs (en sortie)</param>
        /// <returns>Indique si toutes les valeurs ont pu être obtenues correctement</returns>
        public static bool TenterObtenirValeursPourCles(IEnumerable<string> listeParametres, HashSet<string> listeClesAutorisees, out Dictionary<string, string> dicoCleValeur)
        {
            bool valeursCorrectesTrouvees = true;
            dicoCleValeur = new Dictionary<string, string>();

            foreach (var parametre in listeParametres)
            {
                // The key is matched as a regex with IgnoreCase, so the dictionary stores the
                // allowed key's spelling, not the user's spelling.
                var cleTrouvee = listeClesAutorisees.FirstOrDefault(cle => ParametreCorrespondACle(parametre, cle));

                // Any parameter whose key is not allowed makes the whole call fail. Allowed keys
                // that are absent do not make it fail.
                if (!string.IsNullOrEmpty(cleTrouvee))
                {
                    // A key entered twice makes the call fail. The dictionary keeps what was read
                    // before the stop, so callers should look only at the return value.
                    if (!dicoCleValeur.ContainsKey(cleTrouvee))
                    {
                        dicoCleValeur.Add(cleTrouvee, ExtraireValeurParametre(parametre));
                    }
                    else
                    {
                        valeursCorrectesTrouvees = false;
                        break; // On ne vérifie pas les autres paramètre désormais
                    }
                }
                else
                {
                    valeursCorrectesTrouvees = false;
                    break; // On ne vérifie pas les autres paramètre désormais
                }
            }

            return valeursCorrectesTrouvees;
        }

        /// <summary>
        /// Découpe la valeur passée en paramètres selon le séparateur de valeurs connu 
        /// et la reconstitue sous forme de liste
        /// </summary>
        /// <param name="valeur">La valeur à découper</param>
        /// <returns>Retourne les morceaux définis par le séparateur de valeur</returns>
        public static IEnumerable<string> DecouperValeurEnListe(string valeur)
        {
            // Empty pieces are dropped but not trimmed. For example "a, ,b" gives ["a", " ", "b"].
            return valeur.Split(new string[] { SeparateurDeValeur }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// Extrait la valeur d'un paramètre dans une liste de paramètres selon le cas de la clé.
        /// Par exemple, depuis le paramètre "CLE=VALEUR", elle extrait "VALEUR".
        /// </summary>
        /// <param name="listeParametres">La liste des paramètres à parcourir</param>
        /// <param name="parametre">Le paramètre dont il faut extraire la valeur</param>
        /// <param name="cleParametre">La clé cherchée</param>
        /// <returns>La valeur associée à la clé ou vide si la clé n'est pas retrouvée dans la liste</returns>
        public static string ObtenirValeurCleParametre(IEnumerable<string> listeParametres, string parametre, string cleParametre)
        {
            // This check allows no space before "=", unlike ParametreCorrespondACle. "CLE =X" is
            // therefore not found here but is matched there.
            if (listeParametres.Count(p => p.StartsWith(cleParametre + SeparateurCleValeur, StringComparison.OrdinalIgnoreCase)) != 1 ||
                !parametre.StartsWith(cleParametre + SeparateurCleValeur, StringComparison.OrdinalIgnoreCase))
            {
                return string.Empty;
            }

            // This skips the key plus one character for "=". The value is not trimmed. For
            // example, with key "Prg", "Prg= 5" gives " 5".
            return parametre?.Substring(cleParametre.Length + 1);
        }

        /// <summary>
        /// Retourne si oui ou non le paramètre commence bien par la clé + le signe "="
        /// tout en gérant les espaces potentiels "CLE =VALEUR" ou "CLE = VALEUR"
        /// </summary>
        /// <param name="parametre">Le paramètre à vérifier</param>
        /// <param name="cle">La clé qui doit être en début de paramètre</param>
        /// <returns>Oui ou non le paramètre correspond à la clé</returns>
        private static bool ParametreCorrespondACle(string parametre, string cle)
        {
            // The key is concatenated into the pattern without escaping, so regex metacharacters
            // in a key change the match. The pattern is anchored at the start only, so "Etat" does
            // not match "CodeEtat=...".
            return Regex.IsMatch(parametre, "^" + cle + " *" + SeparateurCleValeur, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Extrait la valeur du parametre sous la forme "CLE=VALEUR" sans connaitre la clé
        /// </summary>
        /// <param name="parametre">Le parametre à interpréter</param>
        /// <returns>La valeur du paramètre</returns>
        private static string ExtraireValeurParametre(string parametre)
        {
            // The cut is made at the first "=", so a value can itself contain "=". For example
            // "Titre = a=b" gives "a=b".
            return parametre.Substring(parametre.IndexOf(SeparateurCleValeur, StringComparison.OrdinalIgnoreCase) + 1).Trim();
        }

        /// <summary>
        /// Le séparateur de paramètre utilisé pour la zone de paramétrage
        /// </summary>
        public static readonly string SeparateurDeParametre = ";";

        /// <summary>
        /// Le séparateur de valeurs de paramètre utilisé pour la zone de paramétrage
        /// </summary>
        public static readonly string SeparateurCleValeur = "=";

        /// <summary>
        /// Le séparateur de valeur au sein d'une paire id valeur
        /// </summary>
        public static readonly string SeparateurDeValeur = ",";

        /// <summary>
        /// Le titre connu de l'écran de saisie de préférence étalon
        /// </summary>
        public static readonly string EcranPreferenceEtalonTitre = "ApplicationParametree.Exploiter.SaisieClasseParametreeEtalonForm.FormTitle";

        /// <summary>
        /// Le titre connu de l'écran d'impression d'un état financier
        /// </summary>
        public static readonly string EcranImpressionEtatFinancierTitre = "ComptaGenerale.Editions.EtatsFinanciers.ImpressionEtatFinancierForm.FormTitle";

        /// <summary>
        /// Le titre connu de l'écran de contrôle de cohérence
        /// </summary>
        public static readonly string EcranControleCoherencesTitre = "Me remplacer par le titre de l'écran de contrôle de cohérences";

        /// <summary>
        /// La clé de paramètre indiquant le processus à utiliser pour obtenir les données
        /// </summary>
        public static readonly string CleParametreProcessus = "Processus";

        /// <summary>
        /// La clé de paramètre indiquant une classe métier dont une méthode pourra être appelée
        /// </summary>
        public static readonly string CleParametreClasseMetier = "Classe";

        /// <summary>
        /// La clé de paramètre indiquant le type d'état pour déduire le prg et le cycle à lancer
        /// </summary>
        public static readonly string CleParametreTypeEtat = "TypeEtat";

        /// <summary>
        /// La clé de paramètre indiquant le type d'état pour déduire le prg et le cycle à lancer
        /// </summary>
        public static readonly string CleParametreEtatCtrlCoherence = "EtatCtrlCoherence";

        /// <summary>
        /// La clé de paramètre indiquant le prg
        /// </summary>
        public static readonly string CleParametrePrg = "Prg";

        /// <summary>
        /// La clé de paramètre indiquant le cycle
        /// </summary>
        public static readonly string CleParametreCycle = "Cycle";

        /// <summary>
        /// La clé de paramètre indiquant la DonneeMAJ
        /// </summary>
        public static readonly string CleParametreDonneeMaj = "DonneeMaj";

        /// <summary>
        /// La clé de paramètre indiquant le code de l'état financier
        /// </summary>
        public static readonly string CleParametreEtat = "Etat";

        /// <summary>
        /// La clé de paramètre indiquant le code de l'état financier
        /// </summary>
        public static readonly string CleParametreCodeEtat = "CodeEtat";

        /// <summary>
        /// La clé de paramètre indiquant le titre de l'état personnalisé
        /// </summary>
        public static readonly string CleParametreTitre = "Titre";
    }
}
