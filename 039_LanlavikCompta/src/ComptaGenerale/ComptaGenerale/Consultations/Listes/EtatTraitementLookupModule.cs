using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Listes
{
	/// <summary>
	/// Le Lookup sur les états de traitement.
	/// </summary>
	public class EtatTraitementLookupModule : EnumLookupModule<EtatTraitementLookupModule, EtatTraitement, EtatTraitementLookupParams>
	{
		/// <summary>
		/// Permet de charger les valeurs.
		/// </summary>
		/// <returns>Les entités.</returns>
		protected override IEnumerable<EtatTraitement> LoadValues()
		{
			// The list is built in one of two ways according to the lookup parameters; both paths
			// return a materialized list.
			List<EtatTraitement> etatTraitement;

			// When FiltrerValeurTous is true the "all" entry is left out, so the user must choose
			// a concrete state.
			if (this.Params.Entity.FiltrerValeurTous)
			{
				etatTraitement = ConsultationRapportTraitementUIRules.ListeEtatTraitementSaufValeurTous();
			}
			else
			{
				// Otherwise every member of EtatTraitement is offered, the "all" entry included,
				// in declaration order.
				etatTraitement = Enum.GetValues(typeof(EtatTraitement)).Cast<EtatTraitement>().ToList();
			}

			return etatTraitement;
		}
	}

	/// <summary>
	/// Les paramètres de chargement passés au Lookup de l'état de traitement.
	/// </summary>
	public class EtatTraitementLookupParams
	{
		/// <summary>
		///  paramètre permettant de filtrer ou non sur la valeur "Tous"
		/// </summary>
		public bool FiltrerValeurTous
		{
			get;
			set;
		}
	}
}
