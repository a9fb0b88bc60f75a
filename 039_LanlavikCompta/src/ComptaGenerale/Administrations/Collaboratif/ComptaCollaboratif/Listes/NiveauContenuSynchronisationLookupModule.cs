/*
 * Supplies the NiveauContenuSynchronisation values shown in a lookup list. A caller can restrict
 * the choices through NiveauContenuSynchronisationLookupParams; otherwise the list comes from
 * SelectionNiveauContenuSynchronisationRules.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Listes
{
	/// <summary>Liste paramétrable des niveaux de contenu de la synchronisation.</summary>
	public class NiveauContenuSynchronisationLookupModule : EnumLookupModule<NiveauContenuSynchronisationLookupModule, NiveauContenuSynchronisation,
		NiveauContenuSynchronisationLookupParams>
	{
		#region EnumLookupModule Methods

		/// <inheritdoc />
		protected override IEnumerable<NiveauContenuSynchronisation> LoadValues()
		{
			// A null or empty list in the parameters counts as no restriction.
			if (!Params.Entity.ListeNiveauContenuSynchronisation.IsNullOrEmpty())
			{
				return Params.Entity.ListeNiveauContenuSynchronisation;
			}

			// Fallback used when the caller supplied no values.
			return SelectionNiveauContenuSynchronisationRules.ChargerListeNiveauContenuSynchronisation();
		}

		#endregion
	}

	/// <summary>Paramètre d'ouverture de la liste <see cref="NiveauContenuSynchronisationLookupModule" />.</summary>
	public class NiveauContenuSynchronisationLookupParams
	{
		#region Properties

		#region ListeNiveauContenuSynchronisation

		/// <summary>Liste des niveaux de contenu possibles.</summary>
		public List<NiveauContenuSynchronisation> ListeNiveauContenuSynchronisation { get; set; }

		#endregion

		#endregion
	}
}
