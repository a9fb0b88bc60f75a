using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	/// <summary>
	/// Règles d'évaluation des arguments des fonctions comptables (bornes de comptes, type ou classe de journaux).
	/// </summary>
	public static class EvaluateurRules
	{
		/// <summary>
		/// Vérifie que le compte de fin ne précède pas le compte de début ; l'erreur est ajoutée au résultat.
		/// </summary>
		/// <param name="compteDebut">Compte de début</param>
		/// <param name="compteFin">Compte de fin</param>
		/// <param name="resultat">Résultat recevant les erreurs</param>
		public static void VerifierComptes(string compteDebut, string compteFin, BusinessResult resultat)
		{
			resultat.Merge(ParseurRules.VerifierCompteFinSuperieurCompteDebut(compteDebut, compteFin));
		}

		/// <summary>
		/// Donne le type ou la classe de journaux du dernier argument d'une fonction comptable : aucun si l'argument
		/// est absent, sinon le membre de <see cref="EnumTypeOuClasseJournal"/> nommé par la constante ou par la valeur de la
		/// formule (évaluée par <paramref name="evaluerFormule"/>).
		/// </summary>
		/// <param name="typeOuClasseJournal">Argument de la fonction comptable (noeud constant, formule ou chaîne)</param>
		/// <param name="evaluerFormule">Évaluation d'une formule, qui ajoute ses erreurs au résultat donné</param>
		/// <returns>Le type ou la classe de journaux, ou null</returns>
		public static BusinessResult<EnumTypeOuClasseJournal?> ObtenirValeurTypeOuClasseJournal(object typeOuClasseJournal, Func<Noeud, BusinessResult, object> evaluerFormule)
		{
			BusinessResult<EnumTypeOuClasseJournal?> resultat = new BusinessResult<EnumTypeOuClasseJournal?>();
			if (typeOuClasseJournal == null)
			{
				return resultat;
			}

			object valeur;
			NoeudConstant constante = typeOuClasseJournal as NoeudConstant;
			Noeud formule = typeOuClasseJournal as Noeud;
			if (constante != null)
			{
				valeur = constante.Valeur;
			}
			else if (formule != null)
			{
				valeur = evaluerFormule(formule, resultat);
				if (!resultat.IsSuccess)
				{
					return resultat;
				}
			}
			else
			{
				valeur = typeOuClasseJournal;
			}

			string nom = valeur == null ? null : valeur.ToString();
			if (string.IsNullOrEmpty(nom))
			{
				return resultat;
			}

			resultat.Merge(ParseurRules.VerifierTypeJournal(nom));
			if (resultat.IsSuccess)
			{
				resultat.Value = (EnumTypeOuClasseJournal)Enum.Parse(typeof(EnumTypeOuClasseJournal), nom);
			}

			return resultat;
		}
	}
}
