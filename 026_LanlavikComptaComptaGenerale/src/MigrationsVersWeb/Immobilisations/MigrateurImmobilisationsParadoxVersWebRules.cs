using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.MigrationsVersWeb.Immobilisations.Interop;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Enums;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
	/// <summary>
	/// Fonction métier de <see cref="MigrateurImmobilisationsParadoxVersWeb"/>.
	/// </summary>
	public static class MigrateurImmobilisationsParadoxVersWebRules
	{
		#region Methodes publiques

		/// <summary>
		/// Calcul de la clé numéro d'ordre de l'immobilisation à partir du numéro d'immo et de la subdivision.
		/// </summary>
		/// <param name="numeroImmo">Le numéro d'immobilisation.</param>
		/// <param name="subdivision">La subdivision de l'immoblisation.</param>
		/// <returns>Un string de la clé Numéro d'ordre de l'immoblisation, avec subdivision si renseigné</returns>
		public static string ConstruireNumeroOrdreImmobilisation(int numeroImmo, string subdivision)
		{
			// A subdivision of only spaces counts as absent, so 12 with "  " gives "12" and 12
			// with " A " gives "12-A". A null subdivision is not accepted, because Trim is called
			// before the check.
			if(!string.IsNullOrEmpty(subdivision.Trim()))
			{
				return string.Concat(numeroImmo.ToString().Trim(), "-", subdivision.Trim());
			}
			else
			{
				return numeroImmo.ToString().Trim();
			}
		}

		/// <summary>
		/// Obtenir le type de mode d'acquisition (4c)
		/// </summary>
		/// <param name="iMMOMigrationVersWebInterop">L'entité Immobilisation d'import</param>
		/// <param name="businessResult">Retour Métier</param>
		/// <returns>Le type du mode d'acquisition</returns>
		public static AcquisitionTypeImport ObtenirModeAcquisition(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop, BusinessResult businessResult)
		{
			switch(iMMOMigrationVersWebInterop.Modacq)
			{
				case "ap":
					return AcquisitionTypeImport.InProgressAcquisition;
				case "cb":
					return AcquisitionTypeImport.Aggregation;
				case "oc":
					return AcquisitionTypeImport.ImmobilisationInProgress;
				case "av":
					return AcquisitionTypeImport.StationToStationTransfer;
				case "ac":
					return AcquisitionTypeImport.Purchase;
				default:
					// An unrecognised or empty acquisition code falls back to Acquisition and is
					// reported. The "ac" case gives the same value with no warning.
					businessResult.AddWarning(COBusinessErrorKinds.DonneExportableAvecAvertissement, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageModificationModeAcquisition", ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
					return AcquisitionTypeImport.Purchase;
			}
		}
		/// <summary>
		/// Obtenir l'identité de l'immobilisation pour les messages d'avertissement ou d'erreurs.
		/// Format : Cpte - Immo : Lib
		/// </summary>
		/// <param name="iMMOMigrationVersWebInterop">L'entité Immobilisation d'import</param>
		/// <returns>L'identité de l'immobilisation sous le format : utilisé pour les message d'avertissements ou d'erreurs</returns>
		public static string ObtenirIdentiteImmobilisation(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop)
		{
			return string.Format("{0} - {1} : {2}", iMMOMigrationVersWebInterop.Cpte, iMMOMigrationVersWebInterop.Immo, iMMOMigrationVersWebInterop.Lib);
		}

		/// <summary>
		/// Obtenir la catégorie V4 de l'immobilisation 
		/// </summary>
		/// <param name="categorieVehicule">La catégorie dans L60</param>
		/// <returns>La catégroie selon la V4</returns>
		public static VehicleCategoryImport? ObtenirCategorieVehicule(string categorieVehicule)
		{
			// Codes are matched case-sensitively. Several source categories collapse onto the same
			// target, and an unknown or null code returns null without a warning.
			switch(categorieVehicule)
			{
				case "av":
					return VehicleCategoryImport.UsedCar;
				case "cm":
					return VehicleCategoryImport.OtherVehicles;
				case "m1":
					return VehicleCategoryImport.Category1;
				case "m2":
					return VehicleCategoryImport.Category2;
				case "n1":
					return VehicleCategoryImport.Category3;
				case "n2":
					return VehicleCategoryImport.OtherVehicles;
				case "tc":
					return VehicleCategoryImport.Category2;
				case "tm":
					return VehicleCategoryImport.OtherVehicles;
				case "tp":
					return VehicleCategoryImport.Category2;
				case "vp":
					return VehicleCategoryImport.Category1;
				case "vr":
					return VehicleCategoryImport.UsedCar;
				case "vu":
					return VehicleCategoryImport.Category3;
				default:
					return null;
			}
		}

		/// <summary>
		/// Récupération des immoblisations de type véhicules non cédées
		/// </summary>
		/// <param name="fixedAssets">Les immobilisations.</param>
		/// <returns>Une liste d'immobilisations véhicules et véhicule de tourisme non cédées</returns>
		public static List<FixedAssetImport> ObtenirImmobilisationsVehiculesNonCedees(IEnumerable<FixedAssetImport> fixedAssets)
		{
			// Only vehicles that have not been disposed of (no Assignement) and are of the two
			// vehicle types are kept. The result is a new list, so changes to the list do not
			// affect the source sequence.
			return fixedAssets.Where(x => x.Assignement == null && (x.Type == PropertyTypeImport.Vehicles || x.Type == PropertyTypeImport.CarsIfMoreThanSeven)).ToList();
		}

		/// <summary>
		/// Obtenir le type d'état du bien
		/// C18 : "État du bien" (état général depuis la dernière subvention)
		/// </summary>
		/// <param name="etatBien">L'état du bien</param>
		/// <returns>Le type état du bien</returns>
		public static PropertyStateImport? ObtenirEtatBien(string etatBien)
		{
			// Only "ne" and "oc" are mapped. Anything else, including null, gives null.
			switch(etatBien)
			{
				case "ne":
					return PropertyStateImport.New;
				case "oc":
					return PropertyStateImport.Used;
				default:
					return null;
			}
		}

		/// <summary>
		/// Transformation du mode d'amortissement au format Interop vers WEB.
		/// </summary>
		/// <param name="iMMOMigrationVersWebInterop">L'immobilisation interop en cours de migration.</param>
		/// <param name="businessResult">Le retour des résultats métier.</param>
		/// <returns>Le mode d'amortissement pour une entité web.</returns>
		public static DepreciationModeImport ObtenirModeAmortissement(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop, BusinessResult businessResult)
		{
			switch(iMMOMigrationVersWebInterop.Modamt)
			{
				case "dd":
					// "dd" is converted to Droit with a warning here.
					// EstImmobilisationEligibleSelonModeAmortissement excludes "dd" assets, so
					// this branch only matters if that check is skipped.
					businessResult.AddWarning(COBusinessErrorKinds.DonneExportableAvecAvertissement, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageModificationModeAmortissementDegressif", ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
					return DepreciationModeImport.Descreasing;

				case "de":
					return DepreciationModeImport.Descreasing;

				case "lb":
					businessResult.AddWarning(COBusinessErrorKinds.DonneExportableAvecAvertissement, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageModificationModeAmortissementLineaire", ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
					return DepreciationModeImport.Linear;

				case "li":
					return DepreciationModeImport.Linear;

				case "na":
					return DepreciationModeImport.NoDepreciable;

				// Unrecognised modes, including "at", map to Unknown with no warning. The
				// eligibility check is what excludes "at".
				default:
					return DepreciationModeImport.Unknown;
			}
		}

		/// <summary>
		/// Transformation du type d'amortissement au format Interop vers WEB.
		/// </summary>
		/// <param name="iMMOMigrationVersWebInterop">L'immobilisation interop en cours de migration.</param>
		/// <param name="businessResult">Le retour des résultats métier.</param>
		/// <returns>Le type d'amortissement pour une entité web.</returns>
		public static DepreciationTypeImport ObtenirTypeAmortissement(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop, BusinessResult businessResult)
		{
			switch(iMMOMigrationVersWebInterop.Typamt)
			{
				case "fi":
					return DepreciationTypeImport.Fiscal;

				case "fg":
					// "fg" and "fc" keep their fiscal type, but a warning records that the double
					// depreciation plan is not carried over.
					businessResult.AddWarning(COBusinessErrorKinds.DonneExportableAvecAvertissement, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageAvertissementDoublePlanAmortissementNonRepris", ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
					return DepreciationTypeImport.FiscalBudgeted;

				case "fc":
					businessResult.AddWarning(COBusinessErrorKinds.DonneExportableAvecAvertissement, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageAvertissementDoublePlanAmortissementNonRepris", ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
					return DepreciationTypeImport.FiscalUsed;

				case "ge":
					return DepreciationTypeImport.Goodwill;

				case "co":
					return DepreciationTypeImport.Component;

				// "ma" and any unrecognised code both map to Accountant silently.
				case "ma":
				default:
					return DepreciationTypeImport.Accounting;
			}
		}

		/// <summary>
		/// Transformation du mode de cession en type de cession au format WEB.
		/// </summary>
		/// <param name="iMMOMigrationVersWebInterop">L'immobilisation interop en cours de migration.</param>
		/// <param name="businessResult">Le retour des résultats métier.</param>
		/// <returns>Le type d'une cession du format web.</returns>
		public static AssignementTypeImport ObtenirTypeCession(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop, BusinessResult businessResult)
		{
			// This must stay ahead of the switch. Otherwise a deposit account with a known Modcess
			// code would take that code's type instead of Reimbursement.
			if(EstImmobilisationCedeeTypeDepotCautionnement(iMMOMigrationVersWebInterop))
			{
				businessResult.AddWarning(COBusinessErrorKinds.DonneExportableAvecAvertissement, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageModificationTypeCessionRemboursement", ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
				return AssignementTypeImport.Reimbursement;
			}

			switch(iMMOMigrationVersWebInterop.Modcess)
			{
				case "re":
					return AssignementTypeImport.HalfTaxReduction;

				case "va":
					return AssignementTypeImport.SaleCaution;

				case "vb":
					return AssignementTypeImport.SaleDeposit;

				case "vd":
					return AssignementTypeImport.SalePro;

				case "vg":
					return AssignementTypeImport.SaleVAT;

				case "ym":
					return AssignementTypeImport.ExchangeMortgage;

				case "yn":
					return AssignementTypeImport.ExchangeWithoutMortgage;

				case "ce":
					return AssignementTypeImport.Sale;

				default:
					// An unknown or empty disposal code still migrates, as StandardSale, with a
					// warning. Only "ce" maps there silently.
					businessResult.AddWarning(COBusinessErrorKinds.DonneExportableAvecAvertissement, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageModificationTypeCession", ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
					return AssignementTypeImport.Sale;
			}
		}

		/// <summary>
		/// Contrôle qu'une immobilisation est une immobilisation cédée de type "Dépôt - cautionnement"
		/// </summary>
		/// <param name="iMMOMigrationVersWebInterop">L'immobilisation interop en cours de migration.</param>
		/// <returns>Vrai : est cédée de type "Dépôt - cautionnement"</returns>
		public static bool EstImmobilisationCedeeTypeDepotCautionnement(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop)
		{
			// A disposal (Modcess set) on a 274, 275 or 276 account is handled as a
			// deposit/guarantee. ObtenirTypeCession checks it first, so it overrides any Modcess
			// code in the switch. Cpte must not be null here, since StartsWith is called on it
			// unguarded.
			return iMMOMigrationVersWebInterop.Modcess.IsNotNullOrEmpty()
			   && (iMMOMigrationVersWebInterop.Cpte.StartsWith("274")
			   || iMMOMigrationVersWebInterop.Cpte.StartsWith("275")
			   || iMMOMigrationVersWebInterop.Cpte.StartsWith("276"));
		}

		/// <summary>
		/// Obtient la date de fin de l'exercice du rattachement de l'immobilisation par son Code de base, à partir d'une liste d'exercice actif.
		/// </summary>
		/// <param name="codeExercice">Le code de l'exercice à récupérer dans la liste.</param>
		/// <param name="listeExercicesActifs">Une liste des exercices immobilisations ouverts.</param>
		/// <returns>La date de fin de l'exercice. Si l'exercice n'existe pas dans l'environnement : retourne la date de fin du premier exercice ouvert.</returns>
		public static DateTimeOffset? ObtenirDateFinExerciceRattachementImmobilisation(int? codeExercice, List<Exercice> listeExercicesActifs)
		{
			// A null code or a null or empty list gives null, so First and OrderBy below never run
			// on an empty list.
			if(codeExercice.HasValue && listeExercicesActifs.IsNotNullOrEmpty())
			{
				// L'exercice du rattachement de l'immobilisation n'existe pas dans la nouvelle version
				if(listeExercicesActifs.FirstOrDefault(exo => exo.Code == codeExercice) == null)
				{
					// Date de fin exercice du premier exercice ouvert
					var valeur = listeExercicesActifs.OrderBy(exo => exo.DtFin).First().DtFin;
					// When the asset's exercice code is not among the active exercices, the
					// earliest-ending active exercice is used instead. With active exercices
					// ending 2022-12-31 and 2023-12-31 and an unknown code, the result is
					// 2022-12-31.
					return new DateTimeOffset(DateTime.SpecifyKind(valeur, DateTimeKind.Utc), TimeSpan.Zero);
				}

				// Date de fin exercice du rattachement
				var result = listeExercicesActifs.First(exo => exo.Code == codeExercice).DtFin;
				return new DateTimeOffset(DateTime.SpecifyKind(result, DateTimeKind.Utc), TimeSpan.Zero);
			}

			return null;
		}

		/// <summary>
		/// Convertir une date interop au format nuallable de la V4
		/// </summary>
		/// <param name="dateTimeInterop">Une date interop</param>
		/// <returns>Une DateTimeOffset nuallable</returns>
		public static DateTimeOffset? ObtenirNullableDateTime(DateTime? dateTimeInterop)
		{
			// 1899-12-30 is treated as "no date", like null, so ObtenirNullableDateTime is the
			// single gate that the eclatement and cession checks both rely on to recognise an
			// absent date. Comparing the nullable with Equals only matches when the stored time of
			// day is exactly midnight.
			if(!dateTimeInterop.HasValue || dateTimeInterop.Equals(new DateTime(1899, 12, 30)))
			{
				return null;
			}
			else
			{
				// SpecifyKind relabels the same clock reading as UTC without shifting it, and the
				// offset is zero, so 2021-03-31 00:00 in the source stays 2021-03-31 00:00 +00:00
				// whatever the server time zone.
				return new DateTimeOffset(DateTime.SpecifyKind(dateTimeInterop.Value, DateTimeKind.Utc), TimeSpan.Zero);
			}
		}

		/// <summary>
		/// Régle de gestion : Détermine si une immobilisation importée dans la base Web est éligible selon le type d'amortissement.
		/// </summary>
		/// <param name="iMMOMigrationVersWebInterop">L'immobilisation interop en cours de migration.</param>
		/// <param name="businessResult">Le retour métier.</param>
		/// <returns>Est éligible à l'importation.</returns>
		public static bool EstImmobilisationEligibleSelonTypeAmortissement(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop, BusinessResult businessResult)
		{
			// Only these four type codes may be migrated. Note that "ge" and "co", which
			// ObtenirTypeAmortissement maps, are excluded here with a non-exportable warning.
			switch(iMMOMigrationVersWebInterop.Typamt)
			{
				case "fi":
				case "ma":
				case "fg":
				case "fc":
					return true;
				default:
					businessResult.AddWarning(COBusinessErrorKinds.DonneNonExportable, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageNonIntegreePlanAmortissement", ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
					return false;
			}
		}

		/// <summary>
		/// Régle de gestion : Détermine si une immobilisation importée dans la base Web est éligible selon le mode d'amortissement.
		/// </summary>
		/// <param name="iMMOMigrationVersWebInterop">L'immobilisation interop en cours de migration.</param>
		/// <param name="businessResult">Le retour métier.</param>
		/// <returns>Est éligible à l'importation.</returns>
		public static bool EstImmobilisationEligibleSelonModeAmortissement(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop, BusinessResult businessResult)
		{
			switch(iMMOMigrationVersWebInterop.Modamt)
			{
				case "dd":
					businessResult.AddWarning(COBusinessErrorKinds.DonneNonExportable, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageNonIntegreeAmortissementDerogatoire", ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
					return false;
				case "at":
					businessResult.AddWarning(COBusinessErrorKinds.DonneNonExportable, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageNonIntegreeAmortissementAttente", ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
					return false;
				default:
					return true;
			}
		}

		/// <summary>
		/// Régle de gestion : Détermine si une immobilisation importée dans la base Web est éligible selon le compte.
		/// Le compte ne doit pas appartenir à l'intervalle.
		/// </summary>
		/// <param name="iMMOMigrationVersWebInterop">L'immobilisation interop en cours de migration.</param>
		/// <param name="numeroCompte">Le numéro du compte d'immobilisation.</param>
		/// <param name="intervalleCompte">L'intervalle du compte d'immobilisation.</param>
		/// <param name="businessResult">Le retour métier.</param>
		/// <returns>Est éligible à l'importation.</returns>
		public static bool EstImmobilisationEligibleSelonCompte(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop, string numeroCompte, IntervalleCompte intervalleCompte, BusinessResult businessResult)
		{
			// Here being inside the interval means exclusion.
			// EstImmobilisationEligibleSelonIntervalle applies the opposite rule using the same
			// message key.
			var estNonEligible = IntervalleRules.EstDansIntervalle(numeroCompte, intervalleCompte);
			if(estNonEligible)
			{
				businessResult.AddWarning(COBusinessErrorKinds.DonneNonExportable, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageNonIntegreeDansIntervalleComptes", ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
				return false;
			}

			return true;
		}

		/// <summary>
		/// Régle de gestion : Détermine si une immobilisation importée dans la base Web est éligible selon le numéro de compte.
		/// Le compte doit appartenir à l'intervalle.
		/// </summary>
		/// <param name="iMMOMigrationVersWebInterop">L'immobilisation interop en cours de migration.</param>
		/// <param name="numeroCompte">Le numéro du compte d'immobilisation.</param>
		/// <param name="intervalleCompte">L'intervalle du compte d'immobilisation.</param>
		/// <param name="businessResult">Le retour métier.</param>
		/// <returns>Est éligible à l'importation.</returns>
		public static bool EstImmobilisationEligibleSelonIntervalle(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop, string numeroCompte, IntervalleCompte intervalleCompte, BusinessResult businessResult)
		{
			// The variable name reads inverted: true means the account is inside the interval,
			// which is the eligible case here.
			var estNonEligible = IntervalleRules.EstDansIntervalle(numeroCompte, intervalleCompte);
			if(!estNonEligible)
			{
				businessResult.AddWarning(COBusinessErrorKinds.DonneNonExportable, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageNonIntegreeDansIntervalleComptes", ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
				return false;
			}

			return true;
		}

		/// <summary>
		/// Régle de gestion : Détermine si une immobilisation importée dans la base Web est éligible.
		/// </summary>
		/// <param name="iMMOMigrationVersWebInterop">L'immobilisation interop en cours de migration.</param>
		/// <param name="businessResult">Le retour métier.</param>
		/// <returns>Est éligible à l'importation.</returns>
		public static bool EstImmobilisationEligibleSelonPlanAmortissement(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop, BusinessResult businessResult)
		{
			// An amortisable asset (any mode except "na") must carry at least one depreciation
			// line. Modamt must not be null, since Equals is called on it.
			if(!iMMOMigrationVersWebInterop.Modamt.Equals("na") &&
				iMMOMigrationVersWebInterop.ListeIMAMTMigrationVersWebInterop.IsNullOrEmpty())
			{
				businessResult.AddWarning(COBusinessErrorKinds.DonneNonExportable, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageNonIntegreImmoAmortissableSansValeurAAmortir", ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
				return false;
			}

			return true;
		}

		/// <summary>
		/// Régle de gestion : Détermine si une immobilisation importée dans la base Web est éligible. Cas où
		/// l'immobilisation appartient à intervalle 3 de comptes d'immobilisations, son type d'amortissement doit
		/// obligatoirement être égal à "na" dans Paradox. Dans le cas contraire, l'immobilisation est exclue de l'import.
		/// </summary>
		/// <param name="iMMOMigrationVersWebInterop">L'immobilisation interop en cours de migration.</param>
		/// <param name="businessResult">Le retour métier.</param>
		/// <returns>Est éligible à l'importation.</returns>
		public static bool EstImmobilisationEligibleSelonTypeImmobilisationEtTypeAmortissement(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop, BusinessResult businessResult)
		{
			// Accounts starting 23, 26 or 27 can migrate only as non-depreciated ("na"). A null
			// Cpte skips the rule, but a null Modamt would throw.
			if(iMMOMigrationVersWebInterop.Cpte != null
				&& Regex.IsMatch(iMMOMigrationVersWebInterop.Cpte, "^(23|26|27).*$", RegexOptions.None, Constants.RegexDefaultMatchTimeout)
				&& !iMMOMigrationVersWebInterop.Modamt.Equals("na"))
			{
				businessResult.AddWarning(COBusinessErrorKinds.DonneNonExportable, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageNonIntegreeTypeImmobilisationEtTypeAmortissement", ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
				return false;
			}

			return true;
		}

		/// <summary>
		/// Régle de gestion : Détermine si une immobilisation importée dans la base Web est éligible selon le compte.
		/// </summary>
		/// <param name="iMMOMigrationVersWebInterop">L'immobilisation interop en cours de migration.</param>
		/// <param name="numeroCompte">Le numéro du compte d'immobilisation.</param>
		/// <param name="intervalleCompte">L'intervalle du compte d'immobilisation.</param>
		/// <returns>Est éligible à l'importation.</returns>
		public static bool EstImmobilisationEligibleSelonIntervalle(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop, string numeroCompte, IntervalleCompte intervalleCompte)
		{
			// This overload returns the raw interval test and adds no warning, so the caller must
			// report exclusions itself.
			return IntervalleRules.EstDansIntervalle(numeroCompte, intervalleCompte);
		}

		/// <summary>
		/// Régle de gestion : Détermine si une immobilisation importée dans la base Web est éligible.
		/// </summary>
		/// <param name="iMMOMigrationVersWebInterop">L'immobilisation interop en cours de migration.</param>
		/// <param name="exercices">La liste des exercices.</param>
		/// <returns>Est éligible à l'importation.</returns>
		public static bool EstImmobilisationEligibleSeloncListeExercice(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop, List<Exercice> exercices)
		{
			// An asset is eligible only when its Exo code matches an exercice in the list. An
			// empty list excludes everything.
			return exercices.Any(x => x.Code == iMMOMigrationVersWebInterop.Exo);
		}

		/// <summary>
		/// Régle de gestion : Détermine si une immobilisation importée dans la base Web est éligible selon sa date de cession.
		/// </summary>
		/// <param name="dateCession">Date cession du bien.(DTECES)</param>
		/// <param name="dateDebExercice">Date début de l'exercice.</param>
		/// <returns>Est éligible à l'importation.</returns>
		public static bool EstImmobilisationEligibleSelonDateCession(DateTime? dateCession, DateTime dateDebExercice)
		{
			// A missing or 1899-12-30 disposal date means the asset has not been disposed of, so
			// it is eligible.
			if(!ObtenirNullableDateTime(dateCession).HasValue)
			{
				return true;
			}

			// A disposal on or after the exercice start keeps the asset, compared by date only. A
			// disposal the day before the start excludes it.
			return DateHelper.ComparesDates(dateCession, dateDebExercice, DateComparisonType.DateOnly) >= 0;
		}

		/// <summary>
		/// Exercice immobilisation clos (1° exercice ouvert dont l'état Immo est égal à clos).
		/// </summary>
		/// <param name="listeExercice">Liste des exercices de la base Immobilisation.</param>
		/// <returns>L'exercice immobilisation clos. Retourne null s'il n'existe pas d'exercice clos.</returns>
		public static Exercice ExisteExerciceImmoClos(List<Exercice> listeExercice)
		{
			// This searches only among open exercices, for the first one whose fixed-asset state
			// is Clos. The boolean method below repeats the same query.
			return ExerciceRules.ObtenirListeExerciceOuverts(listeExercice)
				.FirstOrDefault(exo => exo.EtatImmoId == EtatExercice.Clos);
		}

		/// <summary>
		/// Contrôle la présence d'un exercice clos.
		/// </summary>
		/// <param name="listeExercice">Liste des exercices immobilisations.</param>
		/// <returns>Vrai : exercice immo clos.</returns>
		public static bool EstExerciceImmoClos(List<Exercice> listeExercice)
		{
			return ExerciceRules.ObtenirListeExerciceOuverts(listeExercice)
				.FirstOrDefault(exo => exo.EtatImmoId == EtatExercice.Clos) != null;
		}

		/// <summary>
		/// Récupérer l'état du dossier à valider avant migration. L'état du dossier doit être renseigné et différent de restauré.
		/// </summary>
		/// <param name="etatDossier">Etat dossier.</param>
		/// <returns>L'indicateur d'un message d'erreur pour l'état du dossier.</returns>
		public static string EstEtatDossierCompatiblePourMigration(TypeDossierTransfert? etatDossier)
		{
			// A missing state and Restaure both yield the error text. An empty string means the
			// file is compatible.
			if(etatDossier.HasValue && !etatDossier.Equals(TypeDossierTransfert.Restaure))
			{
				return string.Empty;
			}

			return ApplicationResources.Instance.GetString("MigrationsVersWeb.MigrationImmobilisationsVersWeb.EstEtatDossierIncompatible");
		}

		/// <summary>
		/// Vérifie si le compte comptable paradox d'immobilisation est valide.
		/// Le compte doit exister pour le premier exercice.
		/// </summary>
		/// <param name="listeCompteIntervalle3">Liste des comptes immobilisations intervalle 3 en V4.</param>
		/// <param name="premierExerciceOuvert">Premier exercice ouvert.</param>
		/// <param name="compteDelphi">Compte d'immobilisation à l'origine du Paradox.</param>
		/// <param name="listeCodeExo">Liste des codes exercices code de base pour une immobilisation avec son compte comptable.</param>
		/// <returns>Retourne le message d'erreur (compte, premier exercice), vide si le compte existe.</returns>
		public static string VerifierExistenceCompteImmobilisationInteropSurPremierExerciceOuvert(
			List<Compte> listeCompteIntervalle3,
			Exercice premierExerciceOuvert,
			string compteDelphi,
			List<int?> listeCodeExo)
		{
			var message = string.Empty;

			if(ExisteCodeExoPourPremierExercice(premierExerciceOuvert, listeCodeExo))
			{
				if(!ExisteCompteImmobilisationSurExercice(listeCompteIntervalle3, premierExerciceOuvert, compteDelphi))
				{
					message = ApplicationResources.Instance.GetString("MigrationsVersWeb.MigrationImmobilisationsVersWeb.CompteImmoInexistant", compteDelphi, premierExerciceOuvert.CodeAlpha);
				}
			}

			return message;
		}

		/// <summary>
		/// Vérifie si le compte comptable paradox d'immobilisation est valide.
		/// Le compte doit exister pour le deuxième exercices.
		/// </summary>
		/// <param name="listeCompteIntervalle3">Liste des comptes immobilisations intervalle 3 en V4.</param>
		/// <param name="premierExerciceOuvert">Premier exercice ouvert.</param>
		/// <param name="deuxiemeExerciceOuvert">Deuxième exercice ouvert.</param>
		/// <param name="compteDelphi">Compte d'immobilisation à l'origine du Paradox.</param>
		/// <param name="listeCodeExo">Liste des codes exercices code de base pour une immobilisation avec son compte comptable.</param>
		/// <returns>Retourne le message d'erreur (compte, deuxième exercice), vide si le compte existe.</returns>
		public static string VerifierExistenceCompteImmobilisationInteropSurDeuxiemeExerciceOuvert(
			List<Compte> listeCompteIntervalle3,
			Exercice premierExerciceOuvert,
			Exercice deuxiemeExerciceOuvert,
			string compteDelphi,
			List<int?> listeCodeExo)
		{
			var message = string.Empty;

			// When the first and second open exercices are the same one, the check was already
			// made for the first, so no message is produced.
			if(!premierExerciceOuvert.Id.Equals(deuxiemeExerciceOuvert.Id))
			{
				if(ExisteCodeExoPourDeuxiemeExercice(deuxiemeExerciceOuvert, listeCodeExo))
				{
					if(!ExisteCompteImmobilisationSurExercice(listeCompteIntervalle3, deuxiemeExerciceOuvert, compteDelphi))
					{
						message = ApplicationResources.Instance.GetString("MigrationsVersWeb.MigrationImmobilisationsVersWeb.CompteImmoInexistant", compteDelphi, deuxiemeExerciceOuvert.CodeAlpha);
					}
				}
			}

			return message;
		}

		/// <summary>
		/// Vérifie que le deuxième exercice ouvert soit présent dans la liste des codes exercices.
		/// </summary>
		/// <param name="deuxiemeExerciceOuvert">Deuxième exercice ouvert.</param>
		/// <param name="listeCodeExo">Liste des codes exercices code de base pour une immobilisation avec son compte comptable.</param>
		/// <returns>Vrai : le code est présent dans liste.</returns>
		public static bool ExisteCodeExoPourDeuxiemeExercice(Exercice deuxiemeExerciceOuvert, List<int?> listeCodeExo)
		{
			// Every code must have a value. A null entry throws at .Value, and a null list is not
			// accepted here, unlike the first-exercice variant.
			return listeCodeExo.Count(code => code.Value.Equals(deuxiemeExerciceOuvert.Code)) > 0;
		}

		/// <summary>
		/// Vérifie que le compte d'immobilisation existe dans la base pour l'exercice donné en paramètre.
		/// </summary>
		/// <param name="listeCompteIntervalle3">Liste des comptes immobilisations intervalle 3 en V4.</param>
		/// <param name="exercice">L'exercice à valider.</param>
		/// <param name="compteDelphi">Compte d'immobilisation à l'origine du Paradox.</param>
		/// <returns>Vrai : le compte existe pour l'exercice.</returns>
		public static bool ExisteCompteImmobilisationSurExercice(List<Compte> listeCompteIntervalle3, Exercice exercice, string compteDelphi)
		{
			// A null account list makes the comparison with 0 false, which reads as "account
			// missing".
			return listeCompteIntervalle3?.Count(cpt => cpt.CompteInfosBase.Compte.Equals(compteDelphi) && cpt.ExerciceId.Equals(exercice.Id)) > 0;
		}

		/// <summary>
		/// Vérifie que le premier exercice ouvert soit présent dans la liste des codes exercices.
		/// </summary>
		/// <param name="premierExerciceOuvert">Premier exercice ouvert.</param>
		/// <param name="listeCodeExo">Liste des codes exercices code de base pour une immobilisation avec son compte comptable.</param>
		/// <returns>Vrai : au moins un code est inférieur ou égale au code premier exercice.</returns>
		public static bool ExisteCodeExoPourPremierExercice(Exercice premierExerciceOuvert, List<int?> listeCodeExo)
		{
			// This tests for a code less than or equal to the first exercice's code, not an exact
			// match, so assets from earlier exercices also require the account. With a null list
			// the comparison is false.
			return listeCodeExo?.Count(code => code.Value <= premierExerciceOuvert.Code) > 0;
		}

		/// <summary>
		/// Contrôle le flag eclate pour empêcher la migration des biens éclatés.
		/// </summary>
		/// <param name="iMMOMigrationVersWebInterop">Immobilisations d'import.</param>
		/// <param name="businessResult">Le retour des résultats métier.</param>
		/// <returns>Vrai : Bien éclaté.</returns>
		public static bool EstImmobilisationIssueEclatement(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop, BusinessResult businessResult)
		{
			// Any real split date marks the asset as split, and it is excluded. A missing date or
			// 1899-12-30 does not count.
			if(ObtenirNullableDateTime(iMMOMigrationVersWebInterop.Dteclate).HasValue)
			{
				businessResult.AddWarning(COBusinessErrorKinds.DonneNonExportable, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageNonIntegreImmoEclatement", ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
				return true;
			}

			return false;
		}

		/// <summary>
		/// Contrôle le flag flsim pour empêcher la migration des biens de situation.
		/// </summary>
		/// <param name="iMMOMigrationVersWebInterop">Immobilisations d'import.</param>
		/// <param name="businessResult">Le retour des résultats métier.</param>
		/// <returns>Vrai : Bien de situation.</returns>
		public static bool EstImmobilisationSimulation(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop, BusinessResult businessResult)
		{
			// Only an explicit true excludes the asset. Null and false both allow it.
			if(iMMOMigrationVersWebInterop.Flsim.HasValue)
			{
				if(iMMOMigrationVersWebInterop.Flsim.Value)
				{
					businessResult.AddWarning(COBusinessErrorKinds.DonneNonExportable, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageNonIntegreImmoSituation", ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Ajouter un avertissement sur la migration partielle si aucune immo à migrer.
		/// </summary>
		/// <returns>Le résultat métier formaté.</returns>
		public static BusinessResult AjouterAvertissementAucuneImmobilisation()
		{
			BusinessResult businessResult = new BusinessResult();
			// The warning is exportable, so an empty migration is reported but not blocked.
			businessResult.AddWarning(COBusinessErrorKinds.DonneExportableAvecAvertissement, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.ErreurAucuneImmoAMigrer");

			return businessResult;
		}

		/// <summary>
		/// Vérifier si l'immobilisation d'import est de type Véhicule (compte comptable commençant par 2182)
		/// </summary>
		/// <param name="accountNumber">Le numero de compte de l'immo à tester.</param>
		/// <returns>VRAI si l'immobilisation est de type Véhicule</returns>
		public static bool EstImmobilisationCompteTypeVehicule(string accountNumber)
		{
			// The regex only requires the account to start with 2182. A 5 ms timeout bounds the
			// match, and a null account is not accepted.
			return Regex.IsMatch(accountNumber, "^2182.*", RegexOptions.None, TimeSpan.FromMilliseconds(5));
		}

		/// <summary>
		/// Ajoute un avertissement sur la migration si jamais le type d'immo a changé dans l'interface d'import (Ex : type Véhicules vers Transport en Commun).
		/// </summary>
		/// <param name="item">Le paramètre Interop à tester</param>
		/// <param name="assetImport">Immobilisation d'import à controler.</param>
		/// <param name="typeImmo">Le type d'immobilisation d'import Paradox S60.TYPIMMO.</param>
		/// <returns>Le résultat métier formaté.</returns>
		public static BusinessResult AjouterAvertissementTypeImmoVehiculeModifie(IMMOMigrationVersWebInterop item, FixedAssetImport assetImport, string typeImmo)
		{
			BusinessResult businessResult = new BusinessResult();
			switch(assetImport.Type)
			{
				case PropertyTypeImport.Vehicles:
					// The warning is raised when the type chosen in the import screen no longer
					// matches the source code "ve" or "vt". Other asset types never produce a
					// warning.
					if(!typeImmo.Equals("ve"))
					{
						businessResult.AddWarning(COBusinessErrorKinds.DonneExportableAvecAvertissement, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.WarningImportTypeImmoVehiculeHasChanged", ObtenirIdentiteImmobilisation(item), "Véhicules");
					}

					break;
				case PropertyTypeImport.CarsIfMoreThanSeven:
					if(!typeImmo.Equals("vt"))
					{
						businessResult.AddWarning(COBusinessErrorKinds.DonneExportableAvecAvertissement, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.WarningImportTypeImmoVehiculeHasChanged", ObtenirIdentiteImmobilisation(item), "Véhicules de tourisme");
					}

					break;
			}

			return businessResult;
		}

		/// <summary>
		/// Régle de gestion : Détermine si une immobilisation importée dans la base Web est éligible.
		/// </summary>
		/// <param name="iMMOMigrationVersWebInterop">L'immobilisation interop en cours de migration.</param>
		/// <param name="businessResult">Le retour métier.</param>
		/// <returns>Est éligible à l'importation.</returns>
		public static bool EstImmobilisationEligibleSiPlanAmortissementCoherent(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop, BusinessResult businessResult)
		{
			if(!iMMOMigrationVersWebInterop.Modamt.Equals("na") &&
				iMMOMigrationVersWebInterop.ListeIMAMTMigrationVersWebInterop.IsNotNullOrEmpty())
			{
				// An amortisable asset is rejected if any of its depreciation lines has both Mteco
				// and Mtecoa equal to zero. Assets with no lines are left to
				// EstImmobilisationEligibleSelonPlanAmortissement.
				if(iMMOMigrationVersWebInterop.ListeIMAMTMigrationVersWebInterop
					.FirstOrDefault(x => x.Mteco == 0 && x.Mtecoa == 0) != null)
				{
					businessResult.AddWarning(COBusinessErrorKinds.DonneNonExportable, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageNonIntegrePlanAmortissementIncoherent", ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
					return false;
				}
			}

			return true;
		}

		#endregion Methodes publiques
	}
}
