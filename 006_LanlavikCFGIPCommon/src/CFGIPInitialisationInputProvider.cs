using System.Linq;
using System.Collections.Generic;
using System.Globalization;

using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Data;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.Data.Authentication;
using Lanlavik.Progiciel.Startup;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Windows.Configuration;
using Lanlavik.Progiciel.Windows.Startup.Providers;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ServiceModel;
using Lanlavik.CFGIP.Common.MigrationBase;

namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Fournisseur d'informations d'initialisation, version CFGIP. Actuellement utilisé pour déclencher la migration de base.
	/// </summary>
	public abstract class CFGIPInitialisationInputProvider<TInfosBase> : UIInitializationInputProvider
		where TInfosBase : InfosBase, new()
	{

		private List<TInfosBase> _listeBasesParadox;

		public virtual bool ActiverModeSimplifie { get { return false; } }
		public bool ForcerOuvertureMemeSiAucuneBaseAMigrer { get; set; }

		/// <summary>
		/// Redéfinir la méthode pour retourner la liste de bases paradox.
		/// </summary>
		/// <returns></returns>
		public abstract BusinessResult<IEnumerable<TInfosBase>> DonneListeBasesParadox();

		/// <summary>
		/// Retourne la liste des bases qui peuvent être migrer.
		/// </summary>
		protected List<TInfosBase> ListeBasesParadox
		{
			get
			{
				// The list is fetched once and cached until RafraichirListeBasesParadox clears it.
				// On failure the field stays null, so the next access fetches again and shows the
				// error again.
				if (_listeBasesParadox == null)
				{
					var listBR = DonneListeBasesParadox();
					if (listBR.IsSuccess && listBR.Value != null)
					{
						_listeBasesParadox = listBR.Value.ToList<TInfosBase>();
					}
					else
					{
						DialogBox.ShowCriticalError(listBR.GetAllViolationMessages());
					}
				}
				// After a failed fetch an empty list is returned, without being cached.
				return _listeBasesParadox ?? new List<TInfosBase>();
			}
		}

		/// <summary>
		/// Indique s'il faut sélectionner une base précise dans le cas où aucune base n'est à migrer, mais qu'il existe des domaines.
		/// </summary>
		/// <returns></returns>
		public virtual BusinessResult<TInfosBase> DefinitBasePourMigrationAutomatique()
		{
			return new BusinessResult<TInfosBase>();
		}

        /// <summary>
        /// Permet de définir l'administrateur du domaine.
        /// </summary>
        /// <param name="baseAMigree">Base migrée ou sélectionné pour la migration</param>
        /// <returns></returns>
        public virtual BusinessResult<User> DefinitAdministrateurDuDomaine(TInfosBase baseAMigree)
        {
            return new BusinessResult<User>();
        }


        /// <summary>
        /// Indique si l'initialisation du programme peut aboutir si aucun domaine n'est disponible.
        /// </summary>
        /// <param name="br">Retourne les erreurs de la routine.</param>
        /// <returns>True si des domaines sont disponibles, sinon false</returns>
        public override DomainCreationResponse GetDomainCreationMode(out BusinessResult br)
        {
            br = new BusinessResult();

			MasterInformations mi = Lanlavik.Progiciel.Windows.Application.Current.MasterInformations;

			// The export table is added for the country code before any domain decision, on every
			// call.
			ServiceProviderHelper<IDomaineService>.Instance.AjouterTableExport(mi.CountryCode);

			// Uniquement utile en 1250
			if (ListeBasesParadox.Count > 0)
			{
				return DomainCreationResponse.ConfigureFromBaseWizard;
			}
			else
			{
				return DomainCreationResponse.OpenSelectionForm;
			}
        }

        public virtual DomainInitializationInfo SilentDomainInitializationInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Renvoie des informations supplémentaires concernant le domaine à utiliser pour la connexion.
        /// </summary>
        /// <param name="usersManagementMode">Mode de gestion de la liste des utilisateurs.</param>
		/// <param name="br">L'instance de BusinessResult.</param>
        /// <returns>Informations d'initialisation du domaine.</returns>
        public override DomainInitializationInfo GetDomainInitializationInfo(UsersManagementMode usersManagementMode, out BusinessResult br)
        {

            br = new BusinessResult();
            DomainInitializationInfo domaineInitialisationInfo = null;
            TInfosBase baseAMigree = default(TInfosBase);

            // Only the single-administrator mode goes through migration. Other modes use the
            // silent info when set, otherwise the framework default.
            if (usersManagementMode != UsersManagementMode.SingleAdministratorSecurityProviderUsers)
            {
                domaineInitialisationInfo = SilentDomainInitializationInfo ;
                if (domaineInitialisationInfo == null)
                  domaineInitialisationInfo = base.GetDomainInitializationInfo(usersManagementMode, out br);
            }
			else
			{
				BusinessResult br1;
                StartupGeneralConfiguration sgc = Lanlavik.Progiciel.Windows.Application.Current.StartupManager.DomainsProvider.GetStartupGeneralConfiguration(Lanlavik.Progiciel.Windows.Application.Current.StartupManager.ApplicationInfoProvider.ApplicationInfo, out br1);


                br.Merge(br1);
                if (!br.IsSuccess)
                    return null;
				List<DomainContextInformation> domaines;
				if (sgc.ApplicationDomainsList != null)
				{
					domaines = sgc.ApplicationDomainsList.ToList();
				}
				else
				{
					domaines = new List<DomainContextInformation>();
				}

				// With no existing domain, one migratable database is picked automatically. With
				// several or none, the derived provider decides through
				// DefinitBasePourMigrationAutomatique.
				if (domaines.Count == 0)
				{
					// Pas de base dispo
					if (ListeBasesParadox.Count == 1)
					{
						baseAMigree = ListeBasesParadox[0];
					}
					else
					{
						BusinessResult<TInfosBase> brBasePourMigrationAutomatique = this.DefinitBasePourMigrationAutomatique();
						br.Merge(brBasePourMigrationAutomatique);
						if (br.IsSuccess)
						{
							if (brBasePourMigrationAutomatique.Value != null)
								baseAMigree = brBasePourMigrationAutomatique.Value;
						}
					}

					// Si il le provider décide qu'il faut faire une base
					if (br.IsSuccess && baseAMigree != null)
					{
                        // On y passe aussi dans le cas d'un mode silencieux.
						domaineInitialisationInfo = SilentDomainInitializationInfo;
						if (domaineInitialisationInfo == null)
						{
							BusinessResult brDomaine;
							domaineInitialisationInfo = base.GetDomainInitializationInfo(usersManagementMode, out brDomaine);
							br.Merge(brDomaine);
							if (domaineInitialisationInfo == null)
							{
								br.AddError(FrameworkBusinessErrorKinds.DomainRef.StartupCanceled, "Startup.UIInitializationInputProvider.StartupCanceled");
							}
							else if (domaineInitialisationInfo.LicenceInfo != null && domaineInitialisationInfo.LicenceInfo.Licence != null && domaineInitialisationInfo.LicenceInfo.Licence.Domain != null)
							{
								// The licence's domain must match the chosen database. An
								// incoherent licence cancels startup and clears the info so that
								// no migration follows.
								BusinessResult<bool> brCompatibilite = ServiceProviderHelper<IDomaineService>.Instance.EstLicenceDomaineCompatible(domaineInitialisationInfo.LicenceInfo.Licence.Domain.Id, baseAMigree.NomLogique);
								if (brCompatibilite.HasViolations(BusinessErrorKindsCFGIP.LicenceIncoherente))
								{
									br.Merge(brCompatibilite);
									br.AddError(FrameworkBusinessErrorKinds.DomainRef.StartupCanceled, "Startup.UIInitializationInputProvider.StartupCanceled");
									DialogBox.Warning(brCompatibilite.GetAllViolationMessages());
									domaineInitialisationInfo = null;
								}
							}
						}
						if (br.IsSuccess)
						{
							// The target database is attached only when every step so far
							// succeeded, so domaineInitialisationInfo is never null here when br
							// succeeded.
							domaineInitialisationInfo.DataBaseInitializationInfo = new DatabaseInitializationInfo()
							{
								LogicalDataBaseName = baseAMigree.NomLogique,
								DataSetLabel = ObtenirDataSetLabel(baseAMigree),
								RenameAfterInitialization = false,
							};
						}
					}
				}
				
				bool nouveauDomaineOuvertureSansDossier = this.ForcerOuvertureMemeSiAucuneBaseAMigrer;
				
                // On recherche les nouveaux domaines à partir des bases migrables qui n'ont pas de domaine.
				IEnumerable<string> listeBases = domaines.Select(item => item.DomainLocation.DataBaseName.ToUpper(CultureInfo.CurrentCulture));
				// Names are compared in upper case with the current culture. A migratable database
				// whose name has no domain means a new domain must be created, which forces the
				// migration dialog.
				bool listeBaseAMigrerContientNouveauDomaine = ListeBasesParadox.Where(item => !listeBases.Contains(item.NomLogique.ToUpper(CultureInfo.CurrentCulture))).Any();
				nouveauDomaineOuvertureSansDossier |= listeBaseAMigrerContientNouveauDomaine;

				// Il n'y a pas d'informations de domaine mais c'est un mode silencieux.
                if ((br.IsSuccess) && nouveauDomaineOuvertureSansDossier && (domaineInitialisationInfo == null))
				{
					// Nouveaux dossiers trouvés
					SaisieMigrationDeBasesFormProxy dialog;
					ParamBaseMigration paramETitre = new ParamBaseMigration();
					paramETitre.ListeBases = ListeBasesParadox.OfType<InfosBase>().ToList();
					paramETitre.ModeSimplifie = this.ActiverModeSimplifie;

					ReponseBaseMigration res;

					if (!paramETitre.ModeSimplifie)
					{
						dialog = UIFormProxy<SaisieMigrationDeBasesFormProxy>.Instance;
						res = dialog.OuvrirModale(paramETitre);
					}
					else
					{
						// On informe l'utilisateur des basesmigrées
						using (SaisieMigrationDeBasesForm newDialog = new SaisieMigrationDeBasesForm())
						{
							newDialog.DefaultDialogHostButton = DialogHostButton.OK;
							newDialog.SpecificButtonDescriptions.Add(new DialogButtonDescription { Button = DialogHostFlags.OK });
							newDialog.SpecificButtonDescriptions.Add(new DialogButtonDescription { Button = DialogHostFlags.Cancel });
							newDialog.SpecificButtonDescriptions.Add(
								new DialogButtonDescription
								{
									Button = DialogHostFlags.Custom1,
									Content = ApplicationResources.Instance.GetString("CFGIP.MigrationDeBase.AccesDossiersDejaConvertis"),
									IsCancel = true,
									IsDefault = true,
									WindowDialogResult = true,
								});

							res = newDialog.OuvrirModale(paramETitre);
						}
					}

					if (!res.SaisieAnnulee)
					{
						// On cherche la base liée au domaine
						if (res.Action.HasFlag(ActionBaseMigration.OuvrirDossierDemarrage))
						{
							// The chosen database is looked up by exact, case-sensitive logical
							// name. If none matches, baseAMigree becomes null and migration is
							// skipped.
							baseAMigree = ListeBasesParadox.Where(b => string.Equals(b.NomLogique, res.DomaineInitialisationInfo.DataBaseInitializationInfo.LogicalDataBaseName)).FirstOrDefault();
							domaineInitialisationInfo = res.DomaineInitialisationInfo;
                            if(ActiverModeSimplifie && baseAMigree != null)
                            {
                                domaineInitialisationInfo.DataBaseInitializationInfo.DataSetLabel = ObtenirDataSetLabel(baseAMigree);
                            }
						}
					}
					else
					{
						// Cancelling only aborts startup when no domain exists to fall back on.
						if (!domaines.Any())
						{
							br.AddError(FrameworkBusinessErrorKinds.DomainRef.StartupCanceled, "Startup.UIInitializationInputProvider.StartupCanceled");
						}
					}
				}

				if (domaineInitialisationInfo != null && baseAMigree != null)
				{
					// The administrator is set only after a successful migration. The derived
					// value replaces the current admin only when it is not null.
					BusinessResult brMigrationBase = MigrationBaseVers1250(baseAMigree);
					br.Merge(brMigrationBase);

					if (br.IsSuccess)
					{
						BusinessResult<User> brAdmin = DefinitAdministrateurDuDomaine(baseAMigree);
						br.Merge(brAdmin);

						if (br.IsSuccess)
						{
							domaineInitialisationInfo.DomainAdmin = brAdmin.Value ?? domaineInitialisationInfo.DomainAdmin;
						}


						// Dans le mode silencieux.
						// On créé le domaine en forçant sa remontée dans les paramètres de connexion 
						if (!CommandLineHelper.GetValueFlag("P").IsNullOrEmpty())
						{
							CFGIPLigneCommandeInterpreteur.AffecteDomaineIdEtDatasetLabel(domaineInitialisationInfo.LicenceInfo.Licence.Domain.Id, domaineInitialisationInfo.DataBaseInitializationInfo.DataSetLabel);
						}	
					}
				}

				else
				{
                    // Reached whenever no migration took place, including after errors. br is
                    // passed along so the derived class can add to it.
                    domaineInitialisationInfo = this.CreationDomaine(br) ;
				}
			}

			if (domaineInitialisationInfo != null && domaineInitialisationInfo.DataBaseInitializationInfo != null && baseAMigree != null)
			{
				// Résolution du domainLocation
				string dataSource;
				// The data source is resolved from the logical name for every migrated or selected
				// database, in either branch.
				ServiceProviderHelper<IDataSourceResolverService>.Instance.FindDataSource(baseAMigree.NomLogique, out dataSource);
				domaineInitialisationInfo.DataBaseInitializationInfo.DataSource = dataSource;
			}

            return domaineInitialisationInfo;
        }


		protected virtual DomainInitializationInfo CreationDomaine(BusinessResult br)
		{
			// normalement on arrive il jamais ici ou s'il y a des domaines à migrer
            return null ;
		}

        #region - public void RafraichirListeBasesParadox()

        /// <summary>
        /// Rrafrachir la liste des bases paradox.
        /// </summary>
        public virtual void RafraichirListeBasesParadox()
        {
            _listeBasesParadox = null;
        }
        #endregion



		/// <summary>
		/// Permet de définir le libellé d'ensemble de données à utiliser.
		/// </summary>
		/// <param name="infosBase"></param>
		/// <returns></returns>
		virtual protected string ObtenirDataSetLabel(TInfosBase infosBase)
		{
			// By default the dataset label equals the logical database name.
			return infosBase.NomLogique;
		}

		public abstract BusinessResult MigrationBaseVers1250(TInfosBase baseAMigree);
    }
}
