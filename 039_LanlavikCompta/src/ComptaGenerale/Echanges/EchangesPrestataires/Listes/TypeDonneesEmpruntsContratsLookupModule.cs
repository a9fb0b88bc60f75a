/*
 * Offers one lookup row per value of the ModeMajModule enumeration, each labelled by
 * ReceptionEchangePrestUIRules from the parameter's start and end dates. LoadEntities and
 * KeyToEntity both build their rows through ConstruireDonneesEmpruntsContrats, so a key maps to a
 * newly built object rather than a stored one. ViewToText recomputes the same label from the
 * view's type and the current dates. The parameter entity has to be set before loading or
 * resolving a key, since only ViewToText checks it for null and the other two dereference it
 * directly.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Listes
{
	public class TypeDonneesEmpruntsContratsLookupModule : UICustomLookupModule<TypeDonneesEmpruntsContratsLookupModule, DonneesEmpruntsContrats, Lanlavik.Compta.ComptaGenerale.Common.Interop.ModeMajModule, TypeDonneesECLookupModuleParam>
	{
		protected override string ViewToText(EntityViewBase<DonneesEmpruntsContrats> view)
		{
			string resultat = string.Empty;

			// Without parameters there are no dates to build the label from, so the text stays
			// empty instead of failing.
			if (this.Params.Entity != null)
			{
				resultat = ReceptionEchangePrestUIRules.DonnerLibellePourTypeDonneesEmpruntContrat(view.Entity.TypeDonneesEmpruntsContrats, this.Params.Entity.DtDebut, this.Params.Entity.DtFin);
			}

			return resultat;
		}

		protected override DonneesEmpruntsContrats KeyToEntity(Lanlavik.Compta.ComptaGenerale.Common.Interop.ModeMajModule key)
		{
			return ConstruireDonneesEmpruntsContrats(key, this.Params.Entity.DtDebut, this.Params.Entity.DtFin);
		}

		protected override IEnumerable<DonneesEmpruntsContrats> LoadEntities()
		{
			// Enum.GetValues returns the values sorted by their underlying numbers, so rows appear
			// in that order, and they are produced lazily as the caller iterates.
			foreach (Lanlavik.Compta.ComptaGenerale.Common.Interop.ModeMajModule module in Enum.GetValues(typeof(Lanlavik.Compta.ComptaGenerale.Common.Interop.ModeMajModule)))
			{
				yield return ConstruireDonneesEmpruntsContrats(module, this.Params.Entity.DtDebut, this.Params.Entity.DtFin);
			}
		}

		/// <summary>
		/// Permet de construire un objet DonneesEmpruntsContrats en fonction des parametres.
		/// </summary>
		/// <param name="typeDonnees">le type de donnees.</param>
		/// <param name="dateDebut">la date de debut.</param>
		/// <param name="dateFin">La date de fin.</param>
		/// <returns>Le DonneesEmpruntsContrats</returns>
		private static DonneesEmpruntsContrats ConstruireDonneesEmpruntsContrats(Lanlavik.Compta.ComptaGenerale.Common.Interop.ModeMajModule typeDonnees, DateTime dateDebut, DateTime dateFin)
		{
			DonneesEmpruntsContrats donneesEmpruntsContrats = new DonneesEmpruntsContrats();
			donneesEmpruntsContrats.TypeDonneesEmpruntsContrats = typeDonnees;
			donneesEmpruntsContrats.Libelle = ReceptionEchangePrestUIRules.DonnerLibellePourTypeDonneesEmpruntContrat(typeDonnees, dateDebut, dateFin);

			return donneesEmpruntsContrats;
		}
	}
}
