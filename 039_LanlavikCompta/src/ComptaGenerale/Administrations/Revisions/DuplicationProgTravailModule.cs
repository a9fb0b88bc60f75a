/*
 * Collects the fields needed to copy a work programme version into a new programme and, when the
 * form is saved, calls the duplication service with them. The constructor hooks the module to
 * static property and lookup events, so only the latest instance stays attached. Selecting a
 * source programme clears the version cache and the chosen version. The two lookup initializers
 * filter the programme and version pickers by the user's domain and the source programme. On a
 * successful save, the id of the new programme is kept in NouveauProgrammeCreeId.
 */
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.DuplicationProgTravail;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	public class DuplicationProgTravailModule : UIItemModule<DuplicationProgTravailUI, DuplicationProgTravailUIView>
	{
		/// <summary>
		/// Each read asks the perimeter provider for the perimeter of the current client domain, so
		/// it is not cached here. It throws InvalidOperationException when the lookup fails or
		/// returns no perimeter.
		/// </summary>
		public Guid UtilisateurPerimetreId
		{
			get
			{
				BusinessResult<Lanlavik.CFGIP.Common.Perimetre> lanlavikCFGIPCommonPerimetre =
					this.InstanceFor<Lanlavik.CFGIP.Common.PerimetreDataProvider>(Lanlavik.CFGIP.Common.PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId);

				this.CheckBusinessResult(lanlavikCFGIPCommonPerimetre);
				// The result of CheckBusinessResult is not relied on, so success and a non-null
				// value are tested again before the id is used.
				if (lanlavikCFGIPCommonPerimetre.IsSuccess && (lanlavikCFGIPCommonPerimetre.Value != null))
				{
					return lanlavikCFGIPCommonPerimetre.Value.Id;
				}

				throw new InvalidOperationException();
			}
		}

		public static int UtilisateurDomaineId
		{
			get { return Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId; }
		}
		#region Constructeur

		/// <summary>
		/// Holds the most recently built module, the one whose handlers are attached to the static
		/// descriptors; the next constructor uses it to detach them.
		/// </summary>
		private static DuplicationProgTravailModule instanceAbonnee;

		/// <summary>
		/// The handlers below are attached through static members, so those of the previously
		/// created module are detached before this one attaches its own.
		/// </summary>
		public DuplicationProgTravailModule()
		{
			if (instanceAbonnee != null)
			{
				((UpdatablePropertyDescriptor<DuplicationProgTravailUI, DuplicationProgTravailUIView, Guid>)DuplicationProgTravailUIView.ProgrammeSrceIdProperty).Changed -= instanceAbonnee.ProgrammeSrceIdProperty_Changed;
				ProgrammeTravailLookupModule.LookupEvents[DuplicationProgTravailUIView.ProgrammeSrceIdProperty].Initialize -= instanceAbonnee.DuplicationProgTravailModule_Initialize;
				VersionLookupModule.LookupEvents[DuplicationProgTravailUIView.VersionSrceIdProperty].Initialize -= instanceAbonnee.CopieVersionProgTravailModule_Initialize;
			}
			instanceAbonnee = this;
			((UpdatablePropertyDescriptor<DuplicationProgTravailUI, DuplicationProgTravailUIView, Guid>)DuplicationProgTravailUIView.ProgrammeSrceIdProperty).Changed += ProgrammeSrceIdProperty_Changed;
			ProgrammeTravailLookupModule.LookupEvents[DuplicationProgTravailUIView.ProgrammeSrceIdProperty].Initialize += DuplicationProgTravailModule_Initialize;
			VersionLookupModule.LookupEvents[DuplicationProgTravailUIView.VersionSrceIdProperty].Initialize += CopieVersionProgTravailModule_Initialize;

			Manager.SaveExecuted += Manager_SaveExecuted;
		}

		#endregion Constructeur

		#region Méthodes

		public override void OnInitialized()
		{
			base.OnInitialized();

			// A fresh entity with a new key starts each session empty.
			this.CurrentEntity = new DuplicationProgTravailUI() { Key = Guid.NewGuid() };
		}

		private void ProgrammeSrceIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DuplicationProgTravailUI, DuplicationProgTravailUIView, Guid> e)
		{
			// Clearing the versions cache and the selected version means the version lookup
			// reloads for the new programme, and a version of the previous programme is not kept.
			this.InstanceFor<ParamProgTravailDataProvider>(ParamProgTravailDataProvider.Description).ViderCacheVersions();
			this.CurrentItem.VersionSrceId = Guid.Empty;
		}

		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			Lanlavik.Wait.EnableWaitStatus();
			// The source programme is read in the user's domain, and its domain-specific id is
			// then used to fetch the chosen source version.
			BusinessResult<ProgTravailDomaine> progTravailDomaine =
				this.InstanceFor<ParamProgTravailDataProvider>(ParamProgTravailDataProvider.Description).DonnerProgTravailParId(this.CurrentItem.ProgrammeSrceId, UtilisateurDomaineId);
			if (progTravailDomaine.IsSuccess && progTravailDomaine.Value != null)
			{
				BusinessResult<VersionProgTravail> verProgTrvSrc =
					this.InstanceFor<ParamProgTravailDataProvider>(ParamProgTravailDataProvider.Description).DonnerVersionParId(this.CurrentItem.VersionSrceId, this.CurrentItem.ProgrammeSrceId, progTravailDomaine.Value.ProgTravailDomaineId);
				if (this.CheckBusinessResult(verProgTrvSrc) && (verProgTrvSrc.Value != null))
				{
					// The destination programme and version get new Guids here, so every save that
					// reaches this point requests a distinct new programme.
					InfoDuplicationProgTravail infoDupl = new InfoDuplicationProgTravail()
					{
						DomaineIdProgrammeSrce = progTravailDomaine.Value.ProgTravailDomaineId,
						PerimetreIdProgrammeSource = verProgTrvSrc.Value.PerimetreId,
						DomaineIdVersionSrce = verProgTrvSrc.Value.DomaineId,
						InfoProgrammeDest = progTravailDomaine.Value.Infos,
						NoVersionDest = this.CurrentItem.NoVersionDest,
						ProgrammeDestId = Guid.NewGuid(),
						ProgrammeSrceId = this.CurrentItem.ProgrammeSrceId,
						VersionDestId = Guid.NewGuid(),
						VersionSrceId = this.CurrentItem.VersionSrceId,
					};
					// The destination code, label and perimeter come from the form and the current
					// user, and they replace the source programme's infos assigned just above.
					infoDupl.InfoProgrammeDest = new InfosProgTravail
					{
						Code = this.CurrentItem.CodeProgrammeDest,
						Libelle = this.CurrentItem.LibProgrammeDest,
						PerimetreId = this.UtilisateurPerimetreId
					};
					// The service result is merged into the programme result, so the check below
					// covers the duplication call.
					progTravailDomaine.Merge(Lanlavik.ServiceModel.ServiceProviderHelper<IParamProgTravailService>.Instance.DupliquerProgTravail(infoDupl));
					if (this.CheckBusinessResult(progTravailDomaine))
					{
						// Set only when the duplication succeeded; otherwise it keeps its previous
						// value.
						NouveauProgrammeCreeId = infoDupl.ProgrammeDestId;
					}
				}
			}
			// Reached on every path without an exception, whether or not the programme or version
			// was found.
			Lanlavik.Wait.DisableWaitStatus();
		}
		/// <summary>
		/// The version picker is filtered by the source programme's perimeter, the user's perimeter
		/// and the programme ids. If the programme is not found, its parameters are left unchanged.
		/// </summary>
		private void CopieVersionProgTravailModule_Initialize(object sender, InitializeLookupModuleEventArgs<VersionACopierLookupParam> e)
		{
			BusinessResult<ProgTravailDomaine> progTravailDomaine =
					this.InstanceFor<ParamProgTravailDataProvider>(ParamProgTravailDataProvider.Description).DonnerProgTravailParId(this.CurrentItem.ProgrammeSrceId, UtilisateurDomaineId);

			if (this.CheckBusinessResult(progTravailDomaine) && (progTravailDomaine.Value != null))
			{
				e.Params.ProgTravailPerimetreId = progTravailDomaine.Value.Infos.PerimetreId;
				e.Params.UtilisateurCourantPerimetreId = this.UtilisateurPerimetreId;
				e.Params.ProgTravailId = progTravailDomaine.Value.ProgTravailId;
				e.Params.ProgTravailDomaineId = progTravailDomaine.Value.ProgTravailDomaineId;
			}
		}

		private void DuplicationProgTravailModule_Initialize(object sender, InitializeLookupModuleEventArgs<ProgTravailFilter> e)
		{
			// The programme picker uses cached data and is restricted to the user's domain.
			e.Params.EstEnCache = true;
			e.Params.DomaineUtilisateurId = UtilisateurDomaineId;
		}

		#endregion Méthodes

		#region Propriétés

		public Guid NouveauProgrammeCreeId { get; set; }

		#endregion Propriétés
	}
}
