using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.MigrationBase;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.AuditeurClient;
using Lanlavik.Compta.Common;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.MigrationBase
{
	/// <summary>
	/// Classe représentant le pilote génerique pour le client dédié à la migration de base de données
	/// </summary>
	public class PiloteCoMigrationBdd : PiloteClientMigrationBddBase
	{
		#region Champs
		/// <summary>
		/// Set before the run in AvantExecutionDerivee and read afterwards to choose between the
		/// post-migration processing and the table update alone.
		/// </summary>
		private bool _moulinetteAJouer = false;
		/// <summary>
		/// True only when the database was switched from ON to OFF for the migration, so that
		/// RestoreConfigDatabase switches it back ON.
		/// </summary>
		private bool _estRCSIOptimisePendantMigration = false;
		private bool _estLockEscalationOptimisePendantMigration = false;
		#endregion
		#region Constructeur
		public PiloteCoMigrationBdd() : base(Guid.NewGuid(), true)
		{
		}
		#endregion
		#region Méthodes protégées

		protected sealed override List<DescriptionSchemaPourMigration> DonnerListeSchema()
		{
			return MigrationSchemaFabrique.ConstruireSchemasAMigrer();
		}

		/// <summary>
		/// retourne le fournisseur executable 
		/// </summary>
		/// <returns>la fabrique executable</returns>
		protected override IExecutableProvider ObtenirFournisseurExecutable()
		{
			return new FabriqueMigrationBddCO(DonnerListeSchema(), DonnerFournisseurDonneesMigration(), DonnerExecuteMigration(), Notifiable, TypeMigration,this.FabriqueMigrationsSupplementaires());
		}

		protected override IFournisseurDonneesMigration DonnerFournisseurDonneesMigration()
		{
			return new FournisseurDonneesMigrationCO();
		}
		#region Avant Execution 
		protected override void AvantExecutionDerivee()
		{
			base.AvantExecutionDerivee();
			// Evaluated before execution, because once the migration has run this check could no
			// longer report that the CO schemas needed it.
			_moulinetteAJouer = MigrationNecessaire("CO", Application.Tortalia) ||
					MigrationNecessaire("CO_COLLABORATIF", Application.Tortalia);
		}

		#endregion
		#region Apres Execution
		protected override void ApresExecutionDerivee()
		{
			base.ApresExecutionDerivee();
			if (_moulinetteAJouer)
			{//Les inversions d'index doivent être effectuées
				// The index inversion is skipped for an individual install with its own GC base,
				// but the follow-up processing below still runs.
				if (!ApplicationGCHelper.EstIndivBaseGC())
				{
					//si on est en individuel avec sa base GC, on ne lance pas les moulinettes
					this.Notifiable.BusinessResult.Merge(ServiceProviderHelper<IMoulinetteService>.Instance.InverserFKs());
				}
				// The follow-up processing runs only if nothing merged so far, including the
				// inversion, has failed.
				if (Notifiable.BusinessResult.IsSuccess)
				{
					this.Notifiable.BusinessResult.Merge(ServiceProviderHelper<IMoulinetteService>.Instance.LancerTraitementsApresMoulinettes());
				}
			}
			else
			{
				//#37338 - Robustesse - Commandes SQL - Sujet eco-conception
				this.Notifiable.BusinessResult.Merge(ServiceProviderHelper<IMoulinetteService>.Instance.MettreAJourTables(false));
			}

		}

		protected override void ApresExecutionMoulinette()
		{
			base.ApresExecutionMoulinette();
			if (_moulinetteAJouer)
			{
				//#291181 Cloud - Mettre en production plusieurs jeux de test
				//Désactivé pour simplifier la prod, en particulier sous FAH.
				//Les données de la nuit TORTALIALIVE seront reprises pour simplifier la mise en prod
				//Réactiver l'audit si retour arrière souhaité
				if (!CommandLineHelper.GetBooleanFlag(CstLigneCommandeTechnique.FORCEMIGRATIONINDIVFAH, false)
					&& !ApplicationHelper.EstTortaliaLive())
				{
					ObjectContext contexte = new ObjectContext(this);
					contexte.InstanceFor<IAuditeurClientDataProvider>(AuditeurClientDataProviderHelper.AudtieurClientDataProviderHelperDescription).AuditerApplication();
				}
			}
		}

		#endregion
		#region Surcharge RestoreConfigDatabase
		protected override void RestoreConfigDatabase()
		{
			base.RestoreConfigDatabase();
			IExecuteMigration eM = this.DonnerExecuteMigration();
			// Only settings that this pilot itself turned off are turned back on; settings left as
			// found are not touched.
			if (_estLockEscalationOptimisePendantMigration)
				eM.ChangeLockEscalationMode("ON", ClientContext.Current.DataBaseName);
			if (_estRCSIOptimisePendantMigration)
				eM.ChangeRCSIMode("ON", ClientContext.Current.DataBaseName);
		}
		#endregion
		#region Surcharge InitConfig
		protected override void InitConfigDatabase()
		{
			base.InitConfigDatabase();
			IExecuteMigration eM = this.DonnerExecuteMigration();
			// Any value other than "ON" or "OFF" leaves the database mode unchanged and the
			// restore flag false.
			if (String.Equals(MigrationBddRules.RCSIModeBeforeMigration, "OFF") || String.Equals(MigrationBddRules.RCSIModeBeforeMigration, "ON"))
			{
				// Only an OFF request counts as an optimisation to undo later; ON is applied but
				// never reverted.
				_estRCSIOptimisePendantMigration = String.Equals(MigrationBddRules.RCSIModeBeforeMigration, "OFF");
				eM.ChangeRCSIMode(MigrationBddRules.RCSIModeBeforeMigration, ClientContext.Current.DataBaseName);
			}
			if (String.Equals(MigrationBddRules.LockEscalationModeBeforeMigration, "ON") || String.Equals(MigrationBddRules.LockEscalationModeBeforeMigration, "OFF"))
			{
				_estLockEscalationOptimisePendantMigration = String.Equals(MigrationBddRules.LockEscalationModeBeforeMigration, "OFF");
				eM.ChangeLockEscalationMode(MigrationBddRules.LockEscalationModeBeforeMigration, ClientContext.Current.DataBaseName);
			}
		}
		#endregion
		#endregion
	}
}
