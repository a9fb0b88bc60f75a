/*
 * Exposes the period tied to a folder's exercise to outside callers as a PeriodeV1. After copying
 * the external context into the current service context, it asks the IPeriodeService obtained
 * through ServiceProviderHelper for the period of the given folder and exercise. A static
 * converter maps that internal Periode onto the V1 contract, translating its state and
 * feeding-mode enums and its optional visa. A failed lookup is passed back through Merge, and a
 * successful one with no period also takes that path, so in both cases the returned result has no
 * Value.
 */
using System;

using Lanlavik.Data;
using Lanlavik.Compta.External.ComptaGenerale.Periodes;
using COCommonEtatPeriode = Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using COComptaGeneralePeriode = Lanlavik.Compta.ComptaGenerale.Periodes;
using COEcrituresEnumerations = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using CORevisionsEnumerations = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using COData = Lanlavik.Data;
using COExternalCommon = Lanlavik.Compta.External.Common;
using COMWC = Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Periodes
{
	/// <summary>
	/// Service pour les périodes.
	/// </summary>
	public class PeriodeServiceV1 : COMWC.ServiceBase, IPeriodeServiceV1
	{
		#region DonnerPeriodeExerciceSuivantDossier
		/// <summary>
		/// Permet de donner les informations de la période suivant l'exercice en cours.
		/// </summary>
		/// <param name="context">Le contexte.</param>
		/// <param name="dossierId">Identifiant du dossier.</param>
		/// <param name="exerciceId">Identifiant de l'exercice.</param>
		public COData.SimpleBusinessResultV2<PeriodeV1> DonnerPeriodeExerciceSuivantDossier(Progiciel.ServiceModel.ExternalContextV1 context, Guid dossierId, Guid exerciceId)
		{
			// Starts empty, and Value is set only when a period is actually found.
			var resultat = new COData.SimpleBusinessResultV2<PeriodeV1>();

			Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);

			var resultChercherPeriode = COMWC.ServiceProviderHelper<COComptaGeneralePeriode.IPeriodeService>.Instance.ChargerPeriodePourExercice(dossierId, exerciceId);

			// A successful lookup that returns no period lands in the else branch, so the caller
			// gets whatever Merge carries over and no Value.
			if (resultChercherPeriode.IsSuccess && resultChercherPeriode.Value != null)
			{
				resultat.Value = CreerPeriodeV1(resultChercherPeriode.Value);
			}
			else
			{
				resultat.Merge(resultChercherPeriode, COExternalCommon.COSimpleBusinessResultV2.Erreur);
			}

			return resultat;
		}

		/// <summary>
		/// Créer une "PeriodeV1" à partir d'une "Periode".
		/// </summary>
		/// <param name="periode">La période.</param>
		private static PeriodeV1 CreerPeriodeV1(COComptaGeneralePeriode.Periode periode)
		{
			// Plain fields are copied as-is; the enums and the visa are translated below because
			// their V1 types differ.
			var periodeV1 = new PeriodeV1
			{
				DossierId = periode.DossierId,
				DtFin = periode.DtFin,
				EstSituation = periode.EstSituation,
				ExerciceId = periode.ExerciceId,
				FonctionnelId = periode.FonctionnelId,
				Id = periode.Id,
				Libelle = periode.Libelle
			};

			// Only Ouverte and Close are handled, Close becoming Cloturee; any other EtatPeriodeId
			// leaves EtatPeriode at its default.
			switch (periode.EtatPeriodeId)
			{
				case COCommonEtatPeriode.EtatPeriode.Ouverte:
					periodeV1.EtatPeriode = EtatPeriodeV1.Ouverte;
					break;

				case COCommonEtatPeriode.EtatPeriode.Close:
					periodeV1.EtatPeriode = EtatPeriodeV1.Cloturee;
					break;
			}

			// A missing mode and an unrecognised mode both end as null, so callers cannot tell
			// these two cases apart.
			if (periode.ModeAlimentationSituId.HasValue)
			{
				switch (periode.ModeAlimentationSituId.Value)
				{
					case COEcrituresEnumerations.ModeAlimentationSituation.AlimentationAutomatique:
						periodeV1.ModeAlimentationSituation = ModeAlimentationSituationV1.AlimentationAutomatique;
						break;

					case COEcrituresEnumerations.ModeAlimentationSituation.AlimentationManuelle:
						periodeV1.ModeAlimentationSituation = ModeAlimentationSituationV1.AlimentationManuelle;
						break;

					default:
						periodeV1.ModeAlimentationSituation = null;
						break;
				}
			}
			else
			{
				periodeV1.ModeAlimentationSituation = null;
			}

			// PerioVisa stays unset on the V1 object when the source period has no visa.
			if (periode.PerioVisa != null)
			{
				periodeV1.PerioVisa = new PerioVisaV1
				{
					DossierId = periode.PerioVisa.DossierId,
					DtPoseVisa = periode.PerioVisa.DtPoseVisa,
					DtRetraitVisa = periode.PerioVisa.DtRetraitVisa,
					PeriodeId = periode.PerioVisa.PeriodeId,
					UtilisateurPoseVisa = periode.PerioVisa.UtilisateurPoseVisa,
					UtilisateurRetraitVisa = periode.PerioVisa.UtilisateurRetraitVisa
				};
				// Each visa state becomes a fixed integer code; for example VisaProvisoire gives 4
				// and Vise gives 6. Any state not listed falls to 1, the same code as NonVise.
				switch (periode.PerioVisa.EtatVisaId)
				{
					case CORevisionsEnumerations.EtatVisa.Bloque:
						periodeV1.PerioVisa.EtatVisaId = 3;
						break;
					case CORevisionsEnumerations.EtatVisa.NePasUtiliser:
						periodeV1.PerioVisa.EtatVisaId = 0;
						break;
					case CORevisionsEnumerations.EtatVisa.NonVise:
						periodeV1.PerioVisa.EtatVisaId = 1;
						break;
					case CORevisionsEnumerations.EtatVisa.NonVisee_Echue:
						periodeV1.PerioVisa.EtatVisaId = 2;
						break;
					case CORevisionsEnumerations.EtatVisa.VisaProvisoire:
						periodeV1.PerioVisa.EtatVisaId = 4;
						break;
					case CORevisionsEnumerations.EtatVisa.VisaReglementaire:
						periodeV1.PerioVisa.EtatVisaId = 5;
						break;
					case CORevisionsEnumerations.EtatVisa.Vise:
						periodeV1.PerioVisa.EtatVisaId = 6;
						break;
					case CORevisionsEnumerations.EtatVisa.VisaProvisoire_Echue:
						periodeV1.PerioVisa.EtatVisaId = 7;
						break;
					default:
						periodeV1.PerioVisa.EtatVisaId = 1;
						break;
				}
			}
			return periodeV1;
		}
		#endregion
	}
}
