/*
 * Sets up the general administration preferences screen at workstation level. It supplies the data
 * provider and gives the two mask enum data kinds and the FEC backup location their own data and
 * cell types. After loading, it trims the preference list according to the application's operating
 * mode, and it validates the FEC backup location only in the modes where that preference stays
 * visible. A transfer mask identifier is kept in a field and updated when a parameter carries a
 * different one. That mask, together with the current rubric, decides whether the command that
 * copies the current workstation's values is shown; the command fills three known preferences from
 * a service summary.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.Constantes;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Rights;
using Lanlavik.Compta.Common.UIEntities;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    public class AdministrationGeneralesPrefModule : PreferencePosteModuleBase<CO_PrefAdminGenerales, AdminGeneralesPrefDataProvider, ParametrageAdminGeneralesPrefAttribute, TypePrefAdminGenerales>
    {
		/// <summary>
		/// Last mask received through ChangementMasque, read back through IdMasque. Only a value
		/// different from the stored one counts as a change.
		/// </summary>
		private MasqueTransfert _idMasque;

		#region  DataProvider

		public override PreferenceDataProviderBase<AdminGeneralesPrefDataProvider, CO_PrefAdminGenerales, ParametrageAdminGeneralesPrefAttribute, TypePrefAdminGenerales, string> DataProvider
		{
			get
			{
				// Resolves the provider through InstanceFor, keyed by its Description, on each
				// access instead of keeping it in a field.
				return InstanceFor<AdminGeneralesPrefDataProvider>(AdminGeneralesPrefDataProvider.Description);
			}
		}

		#endregion
		
		#region GererRegroupement

		protected override bool GererRegroupement
		{
			get
			{ return true; }
		}

		#endregion

		#region methodes	

		public override DynamicDataType ObtenirDataTypeDepuisTypeDonnee(TypeDonneePreference typeDonnee)
		{
			DynamicDataType dynamicDataType;

			// Only the two mask enum kinds get a data type chosen here. Every other kind falls
			// back to the base mapping.
			if (typeDonnee == TypeDonneePreference.EnumMasqueExport || typeDonnee == TypeDonneePreference.EnumMasqueImport)
			{
				dynamicDataType = (DynamicDataType)12;
			}
			else
			{
				dynamicDataType = base.ObtenirDataTypeDepuisTypeDonnee(typeDonnee);
			}

			return dynamicDataType;
		}

		public override TypeCellulePref DonnerTypeCelluleCustom(TypePrefAdminGenerales EnumIdentifiant)
		{
			TypeCellulePref TypeCellule;
			// The FEC backup location is the only identifier given a custom cell type here. All
			// other identifiers defer to the base class.
			if (EnumIdentifiant == TypePrefAdminGenerales.EmplacementSvgFichierFEC)
			{
				TypeCellule = TypeCellulePref.Dump;
			}
			else
			{
				TypeCellule = base.DonnerTypeCelluleCustom(EnumIdentifiant);
			}

			return TypeCellule;
		}

		protected override bool ChangementDeRubrique(PreferenceParametreBase parametre)
		{
			bool result = base.ChangementDeRubrique(parametre);
			// Context and mandatory-column settings are reset only when the base reports that the
			// rubric actually changed.
			if (result)
			{
				InitialiserContexte();
				// The mandatory checkbox right is cast from 0 when the master level is read-only
				// and from 2 otherwise. The mandatory value is hidden when the editable level is
				// the workstation level.
				DroitCaseObligatoire = (RightType)(DroitNiveauMaitre == RightType.ReadOnly ? 0 : 2);
				MasquerValeurObligatoire = NiveauModifiable == TypeNiveauPreference.NiveauPoste;
			}

			// Recomputed on every call, whether or not the rubric changed. The copy command shows
			// only in the export rubric when IdMasque is not 0. For an int?, a null IdMasque also
			// passes this test.
			VisibiliteReprendrePreferencePosteCourant = RightTypeHelper.VisibilityToRightType(RubriqueCourante.Equals(CstIdRubriquesPreference.RubriqueAdminGeneralesExport) && IdMasque != 0);
			return result;
		}


		protected override void ApresChargementListePreferenceCompta(List<PreferenceCompta<TypePrefAdminGenerales>> listePreference)
		{
			// Both filters edit the same list in place, so the list keeps only the preferences the
			// current mode may show.
			MasquerPeferenceFecSiVersionIndivOuPartenaire(listePreference);
			MasquerPeferenceStructureAgricoleSiVersionNonIndiv(listePreference);
		}

		private static void MasquerPeferenceStructureAgricoleSiVersionNonIndiv(List<PreferenceCompta<TypePrefAdminGenerales>> listePreference)
		{
			// The agricultural structure preference is kept only in Individuel mode. The Count
			// check skips RemoveRange when nothing matched.
			if (ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Individuel)
			{
				var structureAgricolePrefs = listePreference.FindAll(preferenceCompta => preferenceCompta.EnumIdentifiant == TypePrefAdminGenerales.StructureAgricole);
				if (structureAgricolePrefs.Count > 0)
				{
					listePreference.RemoveRange(structureAgricolePrefs);
				}
			}
		}

		private static void MasquerPeferenceFecSiVersionIndivOuPartenaire(List<PreferenceCompta<TypePrefAdminGenerales>> listePreference)
		{
			// In Individuel or Partenaire mode, the FEC backup location and the
			// document-management copy preference are removed together.
			if (!EstPrefFecVisible())
			{
				var prefToDelete = listePreference.FindAll(e => e.EnumIdentifiant == TypePrefAdminGenerales.EmplacementSvgFichierFEC ||
																e.EnumIdentifiant == TypePrefAdminGenerales.CopieGED);
				listePreference.RemoveRange(prefToDelete);
			}
		}

		private static bool EstPrefFecVisible()
		{
			// Shared by the load filter and Controler, so a preference removed from the list is
			// never validated. For example, Individuel mode gives false.
			return ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Individuel && ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Partenaire;
		}

		protected override BusinessResult Controler(IEnumerable<PreferenceCompta<TypePrefAdminGenerales>> listePreference)
		{
			var result = new BusinessResult();
			if (EstPrefFecVisible())
			{
				// Only the first FEC backup location entry is checked, and an absent entry
				// produces no error.
				var emplacementSvgFec = listePreference.FirstOrDefault(p => p.EnumIdentifiant == TypePrefAdminGenerales.EmplacementSvgFichierFEC);
				if (emplacementSvgFec != null)
				{
					result.Merge(CheckValueOfRepSvgFichierFec(emplacementSvgFec));
				}
			}
			return result;
		}

		private static BusinessResult CheckValueOfRepSvgFichierFec(PreferenceCompta<TypePrefAdminGenerales> valeurRepSvgFichierFEC)
		{
			var result = new BusinessResult();
			// The three branches are exclusive and add at most one error. Null and blank values
			// share the empty-location message. A value such as C:\Fec without the %DOSSIER%
			// placeholder gets the missing-placeholder message, while C:\Fec\%DOSSIER% passes.
			// Contains is case-sensitive, so %dossier% fails.
			if (valeurRepSvgFichierFEC.ValeurEsclave.Valeur == null)
			{
				result.AddError(() => TypePrefAdminGenerales.EmplacementSvgFichierFEC, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Administrations.Preferences.PreferencesFec.ErreurEmplacementSauvegardeFecEmpty");
			}
			else if (string.IsNullOrWhiteSpace(valeurRepSvgFichierFEC.ValeurEsclave.Valeur.ToString()))
			{
				result.AddError(() => TypePrefAdminGenerales.EmplacementSvgFichierFEC, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Administrations.Preferences.PreferencesFec.ErreurEmplacementSauvegardeFecEmpty");
			}
			else if (!valeurRepSvgFichierFEC.ValeurEsclave.Valeur.ToString().Contains("%DOSSIER%"))
			{
				result.AddError(() => TypePrefAdminGenerales.EmplacementSvgFichierFEC, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Administrations.Preferences.PreferencesFec.ErreurEmplacementSauvegardeFecSansJoker");
			}
			return result;
		}

		protected override int? IdMasque
		{
			get { return _idMasque.GetNumericValue(); }
		}

	    protected override bool ChangementMasque(PreferenceParametreBase parametre)
		{
			var parametreAdminGeneral = parametre as AdminGeneralesPrefParametre;
			// The as cast makes any other parameter type report no change and leave the stored
			// mask untouched.
			if (parametreAdminGeneral != null && _idMasque != parametreAdminGeneral.IdMasque)
			{
				_idMasque = parametreAdminGeneral.IdMasque;
				// Returning true tells the base that the mask changed; the new value is stored
				// first so IdMasque already reflects it.
				return true;
			}
			return false;
		}

		#endregion

		#region Command

		/// <summary>
		/// Binds the command name to the static execute handler below. The instance property reads
		/// the command through GetValue.
		/// </summary>
		public static readonly ViewCommandProperty<AdministrationGeneralesPrefModule> ReprendrePreferencePosteCourantCommandProperty =
				new ViewCommandProperty<AdministrationGeneralesPrefModule>("ReprendrePreferencePosteCourantCommand", ReprendrePreferencePosteCourantCommandProperty_Execute);

		public ViewCommand ReprendrePreferencePosteCourantCommand
		{
			get
			{
				return GetValue(ReprendrePreferencePosteCourantCommandProperty);
			}
		}

		private static void ReprendrePreferencePosteCourantCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrationGeneralesPrefModule> e)
		{
			// Loads the preference value summary for the module's concept. Nothing is written when
			// CheckBusinessResult rejects the result.
			var result = ServiceProviderHelper<IPrefAdminGeneralesService>.Instance.ChargerSynthesePreferenceValeur(e.EntityView.IdConcept);
			if (e.EntityView.CheckBusinessResult(result))
			{
				// Each item of the current rubric is made current and put into edit mode before
				// its value is set. Only the three identifiers below receive a value; other items
				// stay unchanged.
				foreach (var item in e.EntityView.CurrentItems.Where(ci=>ci.IdRubrique.IsEqual(e.EntityView.RubriqueCourante)))
				{
					e.EntityView.CurrentItems.MoveCurrentTo(item);
					item.ValeurMaitre.BeginEdit();
					switch (item.EnumIdentifiant)
					{
						case TypePrefAdminGenerales.EmplacementSvgFichierFEC:
							// The view value and its underlying entity value receive the same
							// summary value.
							item.ValeurMaitre.Valeur = result.Value.RepertoireStockageFicherFEC;
							item.ValeurMaitre.Entity.Valeur = result.Value.RepertoireStockageFicherFEC;
							break;
						case TypePrefAdminGenerales.CopieGED:
							item.ValeurMaitre.Valeur = result.Value.CopieGED;
							item.ValeurMaitre.Entity.Valeur = result.Value.CopieGED;
							break;
						case TypePrefAdminGenerales.StructureAgricole:
							item.ValeurMaitre.Valeur = result.Value.StructureAgricole;
							item.ValeurMaitre.Entity.Valeur = result.Value.StructureAgricole;
							break;
					}
				}
			}
		}

		#endregion
	}
}
