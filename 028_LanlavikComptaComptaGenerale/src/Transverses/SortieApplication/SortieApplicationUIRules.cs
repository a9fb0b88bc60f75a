/*
 * Builds the exit-screen model for a folder from the age of its last backup. It picks one of four
 * resource messages. Only a backup under a day old makes quitting the default, and only one 30 or
 * more days old shows the danger icon.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.SortieApplication
{
	public static class SortieApplicationUIRules
	{
		/// <summary>
		/// Constitue la forme SortieApplicationUI
		/// </summary>
		/// <param name="dossier">Le dossier</param>
		/// <returns>SortieApplicationUI</returns>
		public static SortieApplicationUI ConstituerSortieApplicationUI(Dossier dossier)
		{
			var sortieApplication = new SortieApplicationUI();
			sortieApplication.EstBoutonQuitterDefaut = false;
			sortieApplication.DoitAfficherIconeDanger = false;

			if (dossier.DateDerniereSauvegarde.HasValue) //Dernière sauvegarde visible
			{
				DateTime maintenant = DateTime.Today;
				// The gap is measured from today's midnight. A backup yesterday at 18:00 gives
				// 0.25 days, and a backup earlier today gives a negative gap, so both take the
				// under-one-day branch.
				TimeSpan ecart = (maintenant - dossier.DateDerniereSauvegarde.Value);
				var nombreDeJourSansSauvegarde = ecart.TotalDays;
				if (nombreDeJourSansSauvegarde < 1) //moins d'un jour
				{
					sortieApplication.Message = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.SortieApplication.SortieApplicationForm.MessageSeuilMini", dossier.Code, dossier.DateDerniereSauvegarde);
					sortieApplication.EstBoutonQuitterDefaut = true;
				}
				else if (nombreDeJourSansSauvegarde >= 1 && nombreDeJourSansSauvegarde < 30) //moins d'un mois
				{
					sortieApplication.Message = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.SortieApplication.SortieApplicationForm.MessageSeuilMoyen", dossier.Code, dossier.DateDerniereSauvegarde);
				}
				else  //plus d'un mois
				{
					sortieApplication.Message = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.SortieApplication.SortieApplicationForm.MessageSeuilMaxi", dossier.Code, dossier.DateDerniereSauvegarde);
					sortieApplication.DoitAfficherIconeDanger = true;
				}
			}
			else
			{
				sortieApplication.Message = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.SortieApplication.SortieApplicationForm.MessageAucuneSauvegarde", dossier.Code);
			}

			return sortieApplication;
		}
	}
}
