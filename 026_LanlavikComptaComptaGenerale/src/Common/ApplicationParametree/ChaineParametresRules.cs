using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Lanlavik.Compta.ComptaGenerale.Common.ApplicationParametree
{
	/// <summary>
	/// Classe qui contient les règles métiers pour la gestion des chaînes paramétrées (querystring)
	/// </summary>
	public static class ChaineParametresRules
	{
		#region Variables

		/// <summary>
		/// Séparateur de paramêtres dans la chaine des paramètres 
		/// </summary>
		public static readonly string SeparateurDeParametre = ";";

		/// <summary>
		/// Séparateurs des clé des valeurs dans la chaine des paramètres 
		/// </summary>
		public static readonly string SeparateurCleValeur = "=";


		/// <summary>
		/// Séparateurs des valeurs du paramêtre 
		/// </summary>
		public static readonly string SeparateurDeValeur = ",";

		/// <summary>
		/// Titre de l'écran dédié à l'édition des préférence Etalon (classe paramétrée CLASSE_VAL1)
		/// </summary>
		public static readonly string EcranPreferenceEtalonTitre = "ApplicationParametree.Exploiter.SaisieClasseParametreeEtalonForm.FormTitle";

		/// <summary>
		/// Titre de l'écran d'impression des états financiers
		/// </summary>
		public static readonly string EcranImpressionEtatFinancierTitre = "ComptaGenerale.Editions.EtatsFinanciers.ImpressionEtatFinancierForm.FormTitle";

		/// <summary>
		/// Titre de l'écran de contrôle de cohérences
		/// </summary>
		public static readonly string EcranControleCoherencesTitre = "Me remplacer par le titre de l'écran de contrôle de cohérences";

		/// <summary>
		/// Nom du paramètre pour le nom du processus
		/// </summary>
		public static readonly string CleParametreProcessus = "Processus";
		
		/// <summary>
		/// nom du paramètre pour l'identifiant de la classe métier
		/// </summary>
		public static readonly string CleParametreClasseMetier = "Classe";

		/// <summary>
		/// nom du paramètre pour le type d'état
		/// </summary>
		public static readonly string CleParametreTypeEtat = "TypeEtat";

		/// <summary>
		/// Nom du paramètre de l'état de contrôle de cohérence
		/// </summary>
		public static readonly string CleParametreEtatCtrlCoherence = "EtatCtrlCoherence";

		/// <summary>
		/// Nom du paramètre pour la ligne 8 des AutoParam
		/// </summary>
		public static readonly string CleParametrePrg = "Prg";

		/// <summary>
		/// Nom du paramètre pour le logiciel source utilisé lors de la conversion à la nouvelle ligne 90
		/// </summary>
		public static readonly string CleParametreCycle = "Cycle";

		/// <summary>
		/// Nom du paramètre pour la maj utilisée lors de la conversion à la nouvelle ligne 90
		/// </summary>
		public static readonly string CleParametreDonneeMaj = "DonneeMaj";

		/// <summary>
		/// Nom du paramètre pour le nom de l'Etat
		/// </summary>
		public static readonly string CleParametreEtat = "Etat";

		/// <summary>
		/// nom du paramètre pour le Code de l'état
		/// </summary>
		public static readonly string CleParametreCodeEtat = "CodeEtat";
		
		/// <summary>
		/// Nom du paramêtre pour le titre d'un élément
		/// </summary>
		public static readonly string CleParametreTitre = "Titre";

		/// <summary>
		/// Nom du paramêtre pour le Code de la catégorie de revenu
		/// </summary>
		public static readonly string CleParametreCodeCategorieRevenu = "CodeCategorieRevenu";

		#endregion

		#region Méthodes

		/// <summary>
		/// Méthode qui récupère la liste des paramêtres contenus dans une chaine de caractères (format querystring) décomposée pour chaque paramêtre
		/// </summary>
		/// <param name="chaineParametrage">chaine contenant la liste des paramêtres</param>
		/// <returns>La liste des paramêtres décomposée</returns>
		public static List<string> ObtenirListeParametres(string chaineParametrage)
		{
			List<string> listeParametres = new List<string>();

			if (!string.IsNullOrEmpty(chaineParametrage))
			{
				// Empty segments and segments made only of spaces are dropped. For example "a=1;
				// ;b=2;" gives ["a=1", "b=2"]. A null or empty string gives an empty list, never
				// null.
				listeParametres = chaineParametrage.Split(new string[] { SeparateurDeParametre }, StringSplitOptions.RemoveEmptyEntries)
													.Select(p => p.Trim())
													.Where(p => !string.IsNullOrEmpty(p))
													.ToList();
			}

			return listeParametres;
		}

		/// <summary>
		/// Méthode retournant la valeur du paramètre dont on passe la clé en paramêtre
		/// </summary>
		/// <param name="chaineParametrage">chaine contenant la liste des paramêtres et leurs valeurs</param>
		/// <param name="cleParametre">clé du paramêtre</param>
		/// <returns>la valeur du paramêtre</returns>
		public static string ObtenirValeurParametre(string chaineParametrage, string cleParametre)
		{
			return ObtenirValeurParametre(ObtenirListeParametres(chaineParametrage), cleParametre);
		}

		/// <summary>
		/// Méthode retournant la valeur du paramètre dont on passe la clé en paramêtre
		/// </summary>
		/// <param name="listeParametres">liste des paramêtres et leurs valeurs</param>
		/// <param name="cleParametre">clé du paramêtre</param>
		/// <returns>la valeur du paramêtre</returns>
		public static string ObtenirValeurParametre(IEnumerable<string> listeParametres, string cleParametre)
		{
			string valeurParametre = string.Empty;
			
			// The key must start the parameter and is matched case-sensitively. Spaces are allowed
			// before '='.
			IEnumerable<string> parmetresRecherche = listeParametres.Where(p => ParametreCorrespondACle(p, cleParametre));

			// A key that is absent or present more than once yields an empty string, not the first
			// match.
			if(parmetresRecherche.Count() == 1)
			{
				valeurParametre = ExtraireValeurParametre(parmetresRecherche.First());
			}

			return valeurParametre;
		}

		/// <summary>
		/// Méthode qui détermine les valeurs des clés passées en paramêtre pour les lister dans un dictionnaire
		/// Si plusieurs paramêtres ont  la même clé ou s'il l'un d'eux n'a pas de valeur renseignée, la méthode renvoi false ainsi que le dictionnaire vide 
		/// </summary>
		/// <param name="listeParametres">liste des paramêtres à tester </param>
		/// <param name="listeClesAutorisees">liste des clés autorisées</param>
		/// <param name="dicoCleValeur">dictionnaire contenant les clés autorisées trouvées et leurs valeurs</param>
		/// <returns>Vrai si toutes les clés sont trouvées, faux sinon</returns>
		public static bool TenterObtenirValeursPourCles(IEnumerable<string> listeParametres, HashSet<string> listeClesAutorisees , out Dictionary<string, string> dicoCleValeur)
		{
			bool toutesLesClesTrouvees = true;
			dicoCleValeur = new Dictionary<string, string>();
			// Returns false as soon as a parameter has no authorised key or repeats a key already
			// seen. The dictionary then keeps the entries added before that point rather than
			// being emptied. An empty parameter list returns true with an empty dictionary.
			foreach (string parametre in listeParametres)
			{
				// When several authorised keys match, the one the set enumerates first wins. Set
				// order is not guaranteed.
				string cleTrouvee = listeClesAutorisees.FirstOrDefault(cle => ParametreCorrespondACle(parametre, cle)); 

				if (!string.IsNullOrEmpty(cleTrouvee) && !dicoCleValeur.ContainsKey(cleTrouvee))
				{
					dicoCleValeur.Add(cleTrouvee, ExtraireValeurParametre(parametre));
				}
				else
				{
					return false;
				}
			}

			return toutesLesClesTrouvees;
		}

		/// <summary>
		/// Méthode retournant la liste des valeurs une fois la valeur du paramêtre passée en paramêtre découpée en entier en fonction du <see cref="SeparateurDeValeur"/>
		/// Utilisé lors de la récupération des valeurs de paramêtres de type liste d'entier
		/// </summary>
		/// <param name="valeur">paramêtre contenant la liste des valeurs sous forme de liste concaténée par le<see cref="SeparateurDeValeur"/></param>
		/// <returns>la liste des valeurs du paramêtre sous forme de liste concaténée par le<see cref="SeparateurDeValeur"/></returns>
		public static IEnumerable<string> DecouperValeurEnListe(string valeur)
		{
			// Empty items are removed, so "1,,2," gives ["1", "2"]. The items are not trimmed. A
			// null value throws.
			return valeur.Split(new string[] { SeparateurDeValeur }, StringSplitOptions.RemoveEmptyEntries).ToList();
		}

		/// <summary>
		/// Méthode retournant la valeur du sous paramêtre passée en paramêtre, en fonction d'une liste de sous paramêtres possible et du paramêtre parent
		/// </summary>
		/// <param name="listeParametres">Liste des sous paramêtres possibles pour un paramètre un parent donné</param>
		/// <param name="parametre">paramêtre parent contenant normalement le sous paramètre</param>
		/// <param name="cleParametre">Clé du sous paramêtre</param>
		/// <returns>la valeur du sous paramêtre </returns>
		public static string ObtenirValeurCleParametre(IEnumerable<string> listeParametres, string parametre, string cleParametre)
		{
			//Le sous paramêtre doit se trouver dans la liste des paramêtres possibles pour ce parametre et se trouver éxactement 1 fois 
			//Le paramêtre passé en paramêtre doit bien commencer par la clé du sous paramêtre et un caractère de séparation clé et valeur
			if(listeParametres.Count(p=>p.StartsWith(cleParametre + SeparateurCleValeur, StringComparison.OrdinalIgnoreCase))!=1
				|| !parametre.StartsWith(cleParametre + SeparateurCleValeur, StringComparison.OrdinalIgnoreCase))
			{
				return string.Empty;
			}

			//On renvoi la valeur pour ce paramêtre
			return parametre?.Substring((cleParametre.Length + 1));
		}

		/// <summary>
		/// Méthode qui indique si un paramêtre correspond à une clé donnée, si au niveau du paramètre la clé le caractère de séparation des clés et valeurs est respectée
		/// </summary>
		/// <param name="parametre">Paramètre testé</param>
		/// <param name="cle">Clé attendue pour le paramêtre</param>
		/// <returns>Vrai si le paramêtre est de la forme CLE=Valeur, false sinon </returns>
		public static bool ParametreCorrespondACle(string parametre, string cle)
		{
			// The key is inserted into the pattern as written, so characters in it keep their
			// regex meaning. The match is anchored only at the start, so "Etat" does not match
			// "EtatCtrlCoherence=..." because '=' must follow.
			return Regex.IsMatch(parametre, "^" + cle + " *" + SeparateurCleValeur, RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout);
		}

		/// <summary>
		/// Méthode retournant la valeur du paramêtre passé en paramêtre
		/// Il est nécessaire que le paramêtre soit de la forme CleParametre = Valeur
		/// </summary>
		/// <param name="parametre">paramêtre dont on veut extraire la <see cref="SeparateurCleValeur"/></param>
		/// <returns>La valeur du paramêtre</returns>
		private static string ExtraireValeurParametre(string parametre)
		{
			// The split is at the first '=' only, so the value may itself contain '='. For example
			// "Titre = a=b " gives "a=b". The result is trimmed.
			return parametre.Substring(parametre.IndexOf(SeparateurCleValeur, StringComparison.OrdinalIgnoreCase) + 1).Trim();
		}

		#endregion
	}
}
