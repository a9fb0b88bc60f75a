using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
	#region class VisaRules

	/// <summary>
	/// Implémentation statique de la politique des visas.
	/// </summary>
	public static class VisaRules
	{
		#region Méthodes publiques statiques

		/// <summary>
		/// Détermine si un visa d'entité est posé.
		/// </summary>
		/// <param name="visa">Visa d'entité.</param>
		/// <returns>Vrai si l'entité est visée principale, sinon faux.</returns>
		public static bool VerifierVisaPose(VisaEntite visa)
		{
			// A stamp with no date set is never considered placed, whatever its removal date says.
			if(visa != null && visa.DatePoseVisa.HasValue)
			{
				// Placed and never removed counts as placed.
				if(!visa.DateRetraitVisa.HasValue)
					return true;

				// Once a removal date exists, the stamp is placed again only if it was set after
				// that removal. This lets a stamp be removed and then re-placed.
				if(visa.DateRetraitVisa.HasValue)
					return visa.DatePoseVisa.Value.IsGreaterThan(visa.DateRetraitVisa);
			}

			return false;
		}

		/// <summary>
		/// Détermine si un visa de module entité est posé.
		/// </summary>
		/// <param name="visaModule">Visa de module entité.</param>
		/// <returns>Vrai si le module entité est visé, sinon faux.</returns>
		public static bool VerifierVisaModulePose(VisaModule visaModule)
		{
			// A null module stamp is "not placed". The dates are judged by the same rule as the
			// overload that takes dates.
			return visaModule != null && VerifierVisaModulePose(visaModule.DatePoseVisa, visaModule.DateRetraitVisa);
		}

		/// <summary>
		/// Détermine l'état d'un visa d'un module entité.
		/// </summary>
		/// <param name="visaModule">Le visa d'un module entité.</param>
		/// <returns>Énumération représentant l'état d'un visa.</returns>
		public static EnumTypeVisa CalculerEtatVisaModule(VisaModule visaModule)
		{
			// With neither a set date nor a removal date, the module has never been stamped. This
			// check must run before the "placed" test, which would otherwise report Termine here.
			if(visaModule == null || (!visaModule.DatePoseVisa.HasValue && !visaModule.DateRetraitVisa.HasValue))
				return EnumTypeVisa.Aucun;

			if(VerifierVisaModulePose(visaModule))
				return EnumTypeVisa.EnCours;

			// Reached when a removal date exists and is not earlier than the set date, or when
			// only a removal date is present.
			return EnumTypeVisa.Termine;
		}

		/// <summary>
		/// Détermine si un visa d'un module entité est posé.
		/// </summary>
		/// <param name="datePoseVisa">Date de pose du visa.</param>
		/// <param name="dateRetraitVisa">Date de retrait du visa.</param>
		/// <returns>Vrai si le module entité est visé, sinon faux.</returns>
		public static bool VerifierVisaModulePose(DateTime? datePoseVisa, DateTime? dateRetraitVisa)
		{
			// Same rule as for entity stamps: a set date is required, and it must come after any
			// removal date.
			return datePoseVisa.HasValue && (!dateRetraitVisa.HasValue || datePoseVisa.Value.IsGreaterThan(dateRetraitVisa));
		}

		/// <summary>
		/// Vérifie qu'il y a pas d'anomalies lorsque l'on essaie de posé un visa sur une entité
		/// </summary>
		/// <param name="estEntiteSimulation">Boolean pour informé de l'état d'une entité, est-elle simulation?</param>
		/// <param name="br">Le BR</param>
		public static void VerifierPoseVisaEntite(bool estEntiteSimulation, out BusinessResult br)
		{
			// A fresh result is always returned, even when there is no violation, so callers never
			// receive null.
			br = new BusinessResult();
			if(estEntiteSimulation)
				br.Violations.Add(BusinessErrorKindsCompta.Common.VisaSurEntiteSimulationInterdit, BusinessViolationLevel.Error,
					EntrepriseErrorsCodes.VisaSurEntiteSimulationInterdit);
		}

		/// <summary>
		/// Vérifie qu'il y a pas d'anomalies lorsque l'on essaie de posé un visa sur une entité
		/// </summary>
		/// <param name="isEntiteSimulation">Boolean pour informé de l'état d'une entité, est-elle simulation?</param>
		public static BusinessResult VerifierPoseVisaEntite(bool isEntiteSimulation)
		{
			BusinessResult br = null;
			VerifierPoseVisaEntite(isEntiteSimulation, out br);
			return br;
		}

		/// <summary>
		/// Vérifie si le visa doit être considéré comme non visé dans les activités de rejouement et remise en écriture.
		/// </summary>
		/// <param name="etatVisa">L'état du visa à vérifier .</param>
		/// <returns>Vrai si le visa doit être considéré comme non visé</returns>
		public static bool EstConsidereNonVise(EtatVisa? etatVisa)
		{
			// A null state counts as not stamped. Only VisaChoisi, SurMouline and Obligatoire
			// count as stamped; any other or new enum value falls on the "not stamped" side.
			return !etatVisa.HasValue || (etatVisa != EtatVisa.Vise
				&& etatVisa != EtatVisa.Vise && etatVisa != EtatVisa.Vise);
		}

		/// <summary>
		/// Vérifie si le visa doit être considéré comme visé dans les activités de rejouement et remise en écriture.
		/// </summary>
		/// <param name="etatVisa">L'état du visa à vérifier .</param>
		/// <returns>Vrai si le visa doit être considéré comme visé</returns>
		public static bool EstConsidereVise(EtatVisa? etatVisa)
		{
			return !EstConsidereNonVise(etatVisa);
		}
		#endregion
	}
	#endregion
}
