using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Lanlavik.Compta.ComptaGenerale
{
	/// <summary>
	/// Rules pour les intervalles de comptes
	/// </summary>
	public static class IntervalleDeCompteRules
	{
		#region Méthodes Statiques

		/// <summary>
		/// méthode permettant d'organiser une liste d'intervalle de compte
		/// </summary>
		/// <param name="listeIntervalle">la liste des intervalles de compte à organiser</param>
		/// <returns>une liste d'intervalle de compte organisée</returns>
		public static List<IntervalleDeCompte> OrganiserListeIntervalle(IEnumerable<IntervalleDeCompte> listeIntervalle)
		{
			// The input is copied, so the caller's sequence is never changed.
			List<IntervalleDeCompte> listeOrganiseeIntervalle = new List<IntervalleDeCompte>(listeIntervalle);
			bool isIntervalleRegroupe;

			do
			{
				isIntervalleRegroupe = false;

				for (int i = 0; i < listeOrganiseeIntervalle.Count - 1; i++)
				{
					IntervalleDeCompte intervalle1 = listeOrganiseeIntervalle[i];

					for (int j = i + 1; j < listeOrganiseeIntervalle.Count; j++)
					{
						IntervalleDeCompte intervalle2 = listeOrganiseeIntervalle[j];

						IntervalleDeCompte intervalleRegroupe = RegrouperIntervalle(intervalle1, intervalle2);

						if (intervalleRegroupe != null)
						{
							// The merged interval takes i's place and both sources are removed.
							// The decrement cancels the loop's increment, so the new interval is
							// compared again against all later ones.
							listeOrganiseeIntervalle.Insert(i, intervalleRegroupe);
							listeOrganiseeIntervalle.Remove(intervalle1);
							listeOrganiseeIntervalle.Remove(intervalle2);
							i--;
							isIntervalleRegroupe = true;
							break;
						}
					}
				}
				//On sort de la boucle que quand on n'a pas réalisé de regroupement
			} while (isIntervalleRegroupe);

			// The result is ordered by start, then end, using default string comparison. Account
			// numbers are compared as text, not as numbers.
			return listeOrganiseeIntervalle.OrderBy(i => i.CompteDebut).ThenBy(i => i.CompteFin).ToList();
		}

		/// <summary>
		/// Méthode qui regroupe les deux intervalles de compte si leurs bornes sont simultanément à l'intérieur des comptes de l'autre
		/// </summary>
		/// <param name="intervalle1">premier intervalle de compte</param>
		/// <param name="intervalle2">deuxième intervalle de compte</param>
		/// <returns>un objet d'interval de compte si un regroupement a été fait, sinon null</returns>
		public static IntervalleDeCompte RegrouperIntervalle(IntervalleDeCompte intervalle1, IntervalleDeCompte intervalle2)
		{
			//Si un des compte de l'intervalle 1 se trouve dans l'intervalle 2, alors on utilise l'intervalle 2 et on calcule le min et le max avec les deux intervalles
			//Et inversement.
			IntervalleDeCompte interval = null;
			// Intervals merge only when a bound of one falls inside the other. Whether touching
			// but non-overlapping ranges merge depends on TesterAppartenanceCompteAIntervalle. For
			// example [401,409] and [405,420] give [401,420].
			if (IntervalleRules.TesterAppartenanceCompteAIntervalle(intervalle1.CompteDebut, intervalle1.CompteFin, intervalle2.CompteDebut)
				|| IntervalleRules.TesterAppartenanceCompteAIntervalle(intervalle1.CompteDebut, intervalle1.CompteFin, intervalle2.CompteFin)
				|| IntervalleRules.TesterAppartenanceCompteAIntervalle(intervalle2.CompteDebut, intervalle2.CompteFin, intervalle1.CompteDebut)
				|| IntervalleRules.TesterAppartenanceCompteAIntervalle(intervalle2.CompteDebut, intervalle2.CompteFin, intervalle1.CompteFin))
			{
				//Calcul du min et du max avec les comptes de l'interval1 et 2
				List<string> listeTriableCompte = new List<string>{intervalle1.CompteDebut, intervalle1.CompteFin, intervalle2.CompteDebut, intervalle2.CompteFin};

				// Min and Max use default string ordering over all four bounds. This also covers
				// one interval entirely containing the other.
				interval = new IntervalleDeCompte()
				{
					CompteDebut = listeTriableCompte.Min(),
					CompteFin = listeTriableCompte.Max()
				};
			}

			return interval;
		}

		/// <summary>
		/// Méthode qui vérifie si un compte est inclut dans un interval
		/// </summary>
		/// <param name="compte">le compte</param>
		/// <param name="intervalle">l'intervalles de compte</param>
		/// <returns>true si le compte est dans l'interval</returns>
		public static bool CompteEstDansIntervalle(string compte, IntervalleDeCompte intervalle) => IntervalleRules.TesterAppartenanceCompteAIntervalle(intervalle.CompteDebut, intervalle.CompteFin, compte);		

		/// <summary>
		/// Compare deux intervalles de compte entre eux, ignore la case
		/// </summary>
		/// <param name="intervalle1">Premier intervalle de compte</param>
		/// <param name="intervalle2">Second intervalle de compte</param>
		/// <returns>True si les deux éléments sont identiques</returns>
		public static bool ComparerIntervalleDeCompte(IntervalleDeCompte intervalle1, IntervalleDeCompte intervalle2)
			=> intervalle1.CompteDebut.Equals(intervalle2.CompteDebut, StringComparison.OrdinalIgnoreCase)
				&& intervalle1.CompteFin.Equals(intervalle2.CompteFin, StringComparison.OrdinalIgnoreCase);

		#endregion
	}
}
