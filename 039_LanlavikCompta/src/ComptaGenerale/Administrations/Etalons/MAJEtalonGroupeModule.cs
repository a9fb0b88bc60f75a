/*
 * Runs a group update that links standard template files to several company files at once. The
 * constructor subscribes to SaveExecuted, and OnInitialized calls Manager.Add, so a new item
 * exists before any command touches CurrentItem. The two commands fill that item: one edits the
 * template links in a dialog, the other picks company files through a multi-select lookup. On
 * save, the link with NoOrdre 0 must be valid and point to a company-perimeter standard template.
 * The edited links are then copied for each chosen file and written in one service call. After
 * that, each file gets an optional interop update, cache invalidation and a rights refresh, and a
 * report is shown.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.MAJEtalonGroupe;
using Lanlavik.Compta.ComptaGenerale.Administrations.UIRules;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.Fenetres;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Progiciel;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
	public class MAJEtalonGroupeModule : UIItemModule<MAJEtalonGroupeUI, MAJEtalonGroupeUIView>
	{
		public static readonly ViewCommandProperty<MAJEtalonGroupeModule> ParamtreDeLienEtalonCommandProperty = new ViewCommandProperty<MAJEtalonGroupeModule>("ParamtreDeLienEtalonCommand", ParamtreDeLienEtalonCommandProperty_Execute);
		public static readonly ViewCommandProperty<MAJEtalonGroupeModule> ChoixDossierCommandProperty = new ViewCommandProperty<MAJEtalonGroupeModule>("ChoixDossierCommand", ChoixDossierCommandProperty_Execute);
		public MAJEtalonGroupeModule()
			: base()
		{
			// Every save passes through this handler, which both validates the links and writes
			// them to the several files.
			Manager.SaveExecuted += Manager_SaveExecuted;
		}

		public override void OnInitialized()
		{
			base.OnInitialized();
			// Manager.Add creates the item whose UpdatingEntity is edited; the commands and the
			// save handler all read CurrentItem.
			Manager.Add();
		}

		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			BusinessResult lResult = new BusinessResult();
			// The link with NoOrdre 0 is the first link. If it is absent or not EstValide, the
			// else branch rejects the save with the same error.
			LienDossierEtalonUI lTmp = CurrentItem.UpdatingEntity.ListeLienDossierEtalon.Find(et => et.NoOrdre == 0);
			if (lTmp != null && lTmp.EstValide)
			{
				var lResultPremierLienEstEtalonStandard = InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description).ChargerDossierEtalon(CurrentItem.UpdatingEntity.ListeLienDossierEtalon.Find(et => et.NoOrdre == 0).DossierEtalonId.Value);

				// Any one failure rejects the save: the load fails, the perimeter is not
				// TypePerimetre.Entreprise, or the code is not a standard template.
				if (!lResultPremierLienEstEtalonStandard.IsSuccess || lResultPremierLienEstEtalonStandard.Value.PerimetreDossier != TypePerimetre.Entreprise || !Common.EtalonRules.EstEtalonStandardAvecIntervalle(lTmp.DossierEtalonCode))
				{
					lResult.AddError(() => e, BusinessErrorKindsCompta.Administrations.DossierEtalon.PremierLienEstEtalonStandard,
						 BusinessErrorResCompta.Administrations.DossierEtalon.PermierLienEstEtalonStandard);
					// The added error is passed through CheckBusinessResult, and its outcome
					// becomes the save's success flag.
					e.Success = CheckBusinessResult(lResult);
				}
			}
			else
			{
				lResult.AddError(() => e, BusinessErrorKindsCompta.Administrations.DossierEtalon.PremierLienEstEtalonStandard,
						 BusinessErrorResCompta.Administrations.DossierEtalon.PermierLienEstEtalonStandard);
				e.Success = CheckBusinessResult(lResult);
			}

			// lResult fails if either validation branch added an error, so nothing is written
			// then.
			if (lResult.IsSuccess)
			{
				List<LienDossierEtalon> lListeLienDossierEtalon = new List<LienDossierEtalon>();
				// The same edited UI links are converted once per selected company file, each time
				// tagged with that file's DossierId, and gathered into one list.
				foreach (var lDossierCodeIdentifiant in CurrentItem.ListeEntreprise)
				{
					lListeLienDossierEtalon.AddRange(DossierEtalonTransformation.
								ListeLienDossierEtalonUIVersLienDossierEtalon(CurrentItem.UpdatingEntity.ListeLienDossierEtalon,
								lDossierCodeIdentifiant.DossierId));
				}

				// A single call stores the links for all selected files; lResult is replaced by
				// the service's result.
				lResult = ServiceProviderHelper<IDossierEtalonService>.Instance.EnregistrerListeLienDossierEtalonMultiDossier(lListeLienDossierEtalon);

				e.Success = CheckBusinessResult(lResult);
				if (e.Success)
				{
					foreach (var lDossierCodeIdentifiant in CurrentItem.ListeEntreprise)
					{
						// The interop update is sent only when
						// ApplicationHelper.EstInteropAutorise is set. Its entity is built per
						// file from the file's DossierCode.
						if (ApplicationHelper.EstInteropAutorise)
						{
							LienDossierEtalonInterop lXmlParamLienCompta = LienDossierEtalonUIRules.
								ConstruireEntiteInteropMaj(CurrentItem.UpdatingEntity.ListeLienDossierEtalon,
								lDossierCodeIdentifiant.DossierCode, this);

							DossierEtalonInteropService lDossierEtalonInteropService = new DossierEtalonInteropService();
							// The using block disposes the interop service once the update call
							// returns.
							using (lDossierEtalonInteropService)
							{
								lDossierEtalonInteropService.MajLienDossierEtalon(lXmlParamLienCompta);
							}
						}

						// These invalidations and the rights refresh sit inside the loop, so they
						// run once for each selected file.
						InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description).InvaliderCache();
						InstanceFor<DossierDataProvider>(DossierDataProvider.Description).InvaliderCacheDossierCourant();
						COCacheHelper.InvaliderCachesEtalon(this);
						ManagerDroitsCompta.MettreAJourDroits(this);
					}

					// The report is shown read-only with an OK button. It joins a resource header
					// to a text built from UpdatingEntity.ListeEntreprise.
					UIFormProxy<CommentaireFormProxy>.Instance.ShowModalWithButtonOKActivatedAndTitle(new
						 CommentaireVisuel
					{
						Commentaire =
							ApplicationResources.Instance.GetString(
								"ComptaGenerale.Administrations.Etalons.MAJEtalonGroupeForm.RapportMAJ")
								+ DossierCodeIdentifiantUIRules.CreerRapportMiseAjourEtalon(
								CurrentItem.UpdatingEntity.ListeEntreprise)
					}, RightType.ReadOnly, ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.MAJEtalonGroupeForm.TitreRapportMAJ"));
				}
			}
		}

		/// <summary>
		///   commande de paramétrage des liens vers les dossiers étalons.
		/// </summary>
		public ViewCommand ParamtreDeLienEtalonCommand
		{
			get
			{
				return GetValue(ParamtreDeLienEtalonCommandProperty);
			}
		}

		/// <summary>
		/// Static handler: it reaches the module through e.EntityView. It opens the link-entry
		/// dialog with the current links.
		/// </summary>
		private static void ParamtreDeLienEtalonCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<MAJEtalonGroupeModule> e)
		{
			var lListeLienSaisie = new List<LienDossierEtalonUI>();

			if (UIFormProxy<SaisieLienDossierEtalonFormProxy>.Instance.ShowDialogAvecPassageDeParametre(
				e.EntityView.CurrentItem.UpdatingEntity.ListeLienDossierEtalon, out lListeLienSaisie) == DialogResult.OK)
			{
				// The list is replaced wholesale, and only on OK, so cancelling the dialog keeps
				// the previous links.
				e.EntityView.CurrentItem.ListeLienDossierEtalon.Clear();
				e.EntityView.CurrentItem.ListeLienDossierEtalon.AddRangeEntityWithoutMove(lListeLienSaisie);
			}
		}

		/// <summary>
		///   commande de sélection des dossiers à mettre à jour.
		/// </summary>
		public ViewCommand ChoixDossierCommand
		{
			get
			{
				return GetValue(ChoixDossierCommandProperty);
			}
		}

		private static void ChoixDossierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<MAJEtalonGroupeModule> e)
		{
			// Static command handlers cannot use instance members, so this one forwards to the
			// module instance.
			e.EntityView.SelectionnerListeDossier();
		}

		private void SelectionnerListeDossier()
		{
			// The IDs of files chosen earlier become the lookup's SelectedKeys, so reopening the
			// lookup shows them already ticked.
			var lListeId = new List<Guid>();
			//On recupere la liste des ID des dossiers deja selectionnes lors de la precedente selection
			foreach (var lDossierCodeIdentifiant in CurrentItem.ListeEntreprise)
			{
				lListeId.Add(lDossierCodeIdentifiant.DossierId);
			}

			//ON cree le lookup
			var lLookup = LookupHelper.CreateHelper();
			lLookup.KindId = "CO.ChoixEntreprise.ChoixEntrepriseLookupKind";
			lLookup.SelectedKeys = lListeId;
			lLookup.IsMultiSelection = true;

			//On configure les filtres utilisateurs sur le lookup de sélection des dossiers
			ChoixEntrepriseLookupModule.LookupEvents[lLookup].Initialize += ChoixEntrepriseFiltre_Initialize;

			// On cancel or an empty selection, the previous ListeEntreprise is left untouched; it
			// is cleared only after a non-empty OK.
			if (lLookup.ShowDialog() == DialogResult.OK && lLookup.SelectedKeys.Count > 0)
			{
				//On vide la liste precedente
				CurrentItem.ListeEntreprise.Clear();
				//On recupere la liste des guid des dossiers selectionnes
				List<DossierCodeIdentifiantUI> lListeDossierCodeIdentifiant = new List<DossierCodeIdentifiantUI>();
				foreach (var lGuid in lLookup.SelectedKeys)
				{
					// Each selected key is read one at a time. Keys whose read fails or returns
					// null are dropped, so the new list can be shorter than the selection.
					var lResult = InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).
						LireEntiteChoixEntreprise((Guid)lGuid);
					if (CheckBusinessResult(lResult))
					{
						if (lResult.Value != null)
						{
							lListeDossierCodeIdentifiant.Add(DossierCodeIdentifiantUIRules.
								ConvChoixEntVersDossierCodeIdUI(lResult.Value));
						}
					}
				}
				//on ajoute la liste des Dossiers ainsi selectionnes
				CurrentItem.ListeEntreprise.AddRangeEntityWithoutMove(lListeDossierCodeIdentifiant);
			}
		}

		/// <summary>
		/// Paramétrage des filtres du lookup ChoixEntrepriseLookup
		/// </summary>
		/// <param name="sender">envoyeur</param>
		/// <param name="e">événement</param>
		private void ChoixEntrepriseFiltre_Initialize(object sender, InitializeLookupModuleEventArgs<ChoixEntrepriseFiltre> e)
		{
			// Only original company files that are not hidden and are kept on Tortalia are
			// offered; copies are left out.
			e.Params.AfficherUniquementCopie = false;
			e.Params.AfficherUniquementOriginal = true;
			e.Params.TypeDossierACharger = TypeDossierChoixEntreprise.DossierCourant;
			e.Params.VisibiliteEntreprises = ChoixEntrepriseVisible.DossierNonMasquee;
			e.Params.VoirEntreprisesMasquees = false;
			e.Params.VoirUniquementEtalons = false;
			e.Params.UniquementEntreprisesTenuesSurTortalia = true;
			// External selection and pagination are enabled for this lookup.
			e.Params.AutoriserSelectionExterne = true;
			e.Params.GererPagination = true;
		}

		/// <summary>
		///   Droit d'accès au paramétrage
		/// </summary>
		public RightType ParamAccessible
		{
			get
			{

				// Access is ReadOnly only when the mode is OffreBIGIntegree and EstModeFAH is true
				// at the same time. Every other combination gives None.
				if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.OffreBIGIntegree && ApplicationHelper.EstModeFAH)
				{

					return RightType.ReadOnly;
				}
				return RightType.None;
			}
		}
	}
}
