using System;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
	public static class FiltreListeCodesTVAUIRules
	{
		#region Méthodes de filtrage
		/// <summary>
		/// Méthode fitrant les codes de TVA active à la date de clôture du lot.
		/// </summary>
		public static BusinessResult<bool> FiltrerListCodesTVA(FiltreCodeTVAUI filtreCodeTVAUI, DateTime? dateFinDeValidite, TypeTauxTVA typeTauxTVA)
		{
		    // A code is shown when the active-code filter is unchecked, when there is no
		    // end-of-validity date, or when that date is on or after the chosen date; a checked
		    // filter with no chosen date hides it.
		    var resultat = new BusinessResult<bool>();
			resultat.Value = false;

			if (filtreCodeTVAUI.EstCodeTVAActifCoche)
			{
				if (dateFinDeValidite == null)
				{
					resultat.Value = true;
				}
				else if(filtreCodeTVAUI.DateCodeTVAActif.HasValue && dateFinDeValidite.Value.CompareTo(filtreCodeTVAUI.DateCodeTVAActif.Value) >= 0)
				{
					resultat.Value = true;
				}
			}
			else
			{
				resultat.Value = true;
			}

            // The rate check can only turn a true result to false, and only when both validity
            // dates and the filter date are set.
            if (filtreCodeTVAUI.EstTauxActifCoche && typeTauxTVA != null)
			{
                if (typeTauxTVA.DateDebutValidite.HasValue && typeTauxTVA.DateFinValidite.HasValue && filtreCodeTVAUI.DateTauxActif.HasValue && !filtreCodeTVAUI.DateTauxActif.Value.IsBetween(typeTauxTVA.DateDebutValidite.Value, typeTauxTVA.DateFinValidite.Value))
				{
					// On retourne false si ce type de taux ne fait pas partie de la période du code tva actif 
					resultat.Value = false;
				}
			}
			
			return resultat;
		}
		#endregion

		#region Méthodes publiques
		/// <summary>
		/// Permet de récupérer une ressource liée à la fenêtre ParametrageTVA
		/// </summary>
		/// <param name="nomRessourceCourt">La clé de la ressource sans la racine</param>
		/// <returns>La chaîne du dictionnaire représentant la ressource recherchée</returns>
		public static string GetResource(string nomRessourceCourt)
		{
            // The key is built by adding the short name to the fixed prefix of the VAT setup form.
            return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ParametrageTVAForm." + nomRessourceCourt);
        }

	    /// <summary>
	    /// Permet de construire le texte affichant la sélection du filtre courant pour la forme de sélection des codes TVA.
	    /// </summary>
		/// <param name="filtreCodeTVAUI">Le filtre de sélection en provenance de l'utilisateur</param>
	    /// <returns>La chaîne résumant le filtre de sélection courant</returns>
		public static string ConstruireTitreFiltreCodesTVAFerme(FiltreCodeTVAUI filtreCodeTVAUI)
		{
			// Produces a summary such as "<active codes label><date> et <active rates
			// label><date>"; a checked filter without a date adds nothing to it.
			string titreFiltre = string.Empty;
			if (filtreCodeTVAUI.EstCodeTVAActifCoche)
			{
				if(filtreCodeTVAUI.DateCodeTVAActif.HasValue)
				{
					titreFiltre = titreFiltre + GetResource("DateCodesTVAActifsRenseignee") + filtreCodeTVAUI.DateCodeTVAActif.ToShortDateString();
				}
			}
			if (filtreCodeTVAUI.EstTauxActifCoche)
			{
				if(filtreCodeTVAUI.DateTauxActif.HasValue)
				{
					if(!titreFiltre.IsEmpty())
					{
						// The joining word is a literal and is not taken from the resources.
						titreFiltre += " et ";
					}
					titreFiltre = titreFiltre + GetResource("DateTauxActifsRenseignee") + filtreCodeTVAUI.DateTauxActif.ToShortDateString();
				}
			}
			// When no dated filter is active, the title falls back to the resource meaning that no
			// filter is selected.
			if(titreFiltre.IsEmpty())
			{
				titreFiltre = GetResource("TitreAucunFiltreSelectionne");
			}
			return titreFiltre;
		}

		#endregion
	}
}
