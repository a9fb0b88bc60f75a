using Lanlavik.Data;
using Lanlavik.Notify;
using Lanlavik.Progiciel.Data.Treatment;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
	/// <summary>
	/// Pilote exécutable (notifié) pour la migration de schémas BDD.
	/// Attention : la classe <see cref="FabriqueMigrationBdd"/> doit être overridé dans les applications utilisatrices
	/// car la fabrique dépend de la base et de l'applicatif.
	/// </summary>
	public abstract class PiloteMigrationBddBase : PiloteNotifieurExecutableBase<NotifiableMigrationBdd, NotificationSchemaMigrationBdd>, IDisposable
	{
		#region Constructeurs

		#region Abstract

		protected abstract BusinessResult EnregistrerRapport(TreatmentReport rapport);

		protected abstract BusinessResult<TreatmentReport> LireRapport();
		protected abstract BusinessResult<bool> IntegreListeRefSiNecessaire();
		protected abstract int ReportDomainId { get; }
		protected abstract string ReportUserCode { get; }
		protected abstract string ReportComputerName { get; }

		protected abstract List<DescriptionSchemaPourMigration> DonnerListeSchema();

		protected abstract IExecuteMigration DonnerExecuteMigration();

		protected abstract IFournisseurDonneesMigration DonnerFournisseurDonneesMigration();

		protected TypeMigrationBdd TypeMigration { get; private set; }

		#endregion

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		protected PiloteMigrationBddBase(Guid identifiantTraitement)
			: this(identifiantTraitement, TypeMigrationBdd.Complet)
		{
		}

		protected PiloteMigrationBddBase(Guid identifiantTraitement, TypeMigrationBdd typeMigration) : base(identifiantTraitement)
		{
			TypeMigration = typeMigration;
			Notifiable.LinkedId = identifiantTraitement;
		}

		#endregion

		#region Methodes publiques

		/// <summary>
		/// Méthode d'exécution de migration des bases de données
		/// </summary>
		public BusinessResult ExecuteMigration()
		{
			// When there is nothing to execute, the current result is returned without creating a
			// report.
			if (!Executable.NeedExecute)
			{
				return Notifiable.BusinessResult;
			}

			TreatmentReport rapportMigration = MigrationBddRules.InitialiseRapportMigration(ReportDomainId, IdentifiantTraitement, ReportUserCode, ReportComputerName);

			BusinessResult resultatPreparation = PreparationMigration();

			Notifiable.BusinessResult.Merge(resultatPreparation);

			// The start report is recorded only when preparation succeeded. A failed preparation
			// leaves no report and skips execution, because the merged result is then in error.
			if (resultatPreparation.IsSuccess)
			{
				Notifiable.BusinessResult.Merge(EnregistrerRapport(rapportMigration));
			}

			// This checks the merged result, so an earlier error or a failed save of the start
			// report also prevents execution.
			if (Notifiable.BusinessResult.IsSuccess)
			{
				Execute();

				BusinessResult<TreatmentReport> resultatLecture = LireRapport();

				Notifiable.BusinessResult.Merge(resultatLecture);

				// If the report cannot be read back or is null, it keeps no end date and is not
				// saved again.
				if (resultatLecture.IsSuccess && resultatLecture.Value != null)
				{
					rapportMigration = resultatLecture.Value;
					rapportMigration.EndDate = DateTime.Now;

					// Error and Canceled are final states set during execution and are kept
					// as they are. Any other state is closed as Success once the report has been
					// read back.
					if (rapportMigration.TreatmentState != TreatmentState.Error && rapportMigration.TreatmentState != TreatmentState.Canceled)
					{
						rapportMigration.TreatmentState = TreatmentState.Success;
					}

					Notifiable.BusinessResult.Merge(EnregistrerRapport(rapportMigration));

					// An Error report is saved first and then turned into an error. The report
					// comment becomes the message, so the treatment ends as failed even though the
					// report is stored.
					if (rapportMigration.TreatmentState == TreatmentState.Error)
					{
						BusinessResult result = new BusinessResult();
						result.AddError(0, new string(rapportMigration.Comment));
						Notifiable.OnError(result);
					}
				}
			}


			return this.Notifiable.BusinessResult;
		}

		#endregion

		#region Methodes redéfinies

		/// <summary>
		/// Méthode de preparer la migration.
		/// </summary>
		protected virtual BusinessResult PreparationMigration()
		{
			return this.DonnerExecuteMigration().PrepareMigration(null);
		}

		protected virtual IFabriqueMigrationsSupplementaires FabriqueMigrationsSupplementaires()
		{
			// By default no supplementary factory is given, and the factory receives null.
			return null;
		}

		/// <summary>
		/// Méthode à redéfinir dans chaque applicatif
		/// </summary>
		protected override IExecutableProvider ObtenirFournisseurExecutable()
		{
			// A new factory is built on each call from the current schema list, data provider and
			// executor.
			return new FabriqueMigrationBdd(this.DonnerListeSchema(), this.DonnerFournisseurDonneesMigration(), this.DonnerExecuteMigration(), this.Notifiable, TypeMigration, FabriqueMigrationsSupplementaires());
		}

		/// <summary>
		/// A redéfinir dans les applications utilisatrices
		/// </summary>
		protected override INotifiable<NotificationSchemaMigrationBdd> CreerNotifiable()
		{
			return this.DonneNouvelleInstanceNotifiable();
		}

		/// <summary>
		/// Méthode de création
		/// </summary>
		protected virtual NotifiableMigrationBdd DonneNouvelleInstanceNotifiable()
		{
			NotifiableMigrationBdd eplNotifiable = new NotifiableMigrationBdd();

			eplNotifiable.PrefixeFileName = "MigrationBdd";
			return eplNotifiable;
		}

		/// <summary>
		/// A redéfinir dans les applications utilisatrices
		/// <para>Méthode appelée AVANT Executable.Execute()</para>
		/// </summary>
		protected override void AvantExecutionDerivee()
		{
			// MAJ de l'id de liaison avec les données notification
			Notifiable.LinkedId = IdentifiantTraitement;

			// The migration error state is reset before pre-treatments, on every execution.
			this.DonnerExecuteMigration().ResetSetErreurMigration();

			this.DonnerExecuteMigration().ExecutePrePostTraitements(PrePostTraitements.PreTraitement,this.ObtientRadicauxApplications(PrePostTraitements.PreTraitement),this.IdentifiantTraitement);
		}

		/// <summary>
		/// A redéfinir dans les applications utilisatrices
		/// <para>Méthode appelée APRÈS Executable.Execute()</para>
		/// </summary>
		protected override void ApresExecutionDerivee()
		{
			this.DonnerExecuteMigration().ExecutePrePostTraitements(PrePostTraitements.PostTraitement, this.ObtientRadicauxApplications(PrePostTraitements.PostTraitement), this.IdentifiantTraitement);
		}

		private IEnumerable<string> ObtientRadicauxApplications(PrePostTraitements typeTraitements)
		{
			// Distinct keeps the first occurrence of each application in schema-list order.
			// Post-treatments follow that order, and pre-treatments run in reverse. For example,
			// A, B, A gives Post A, B and Pre B, A.
			var rslt = this.DonnerListeSchema().Select(s=>s.Application.GetDataValue()).Distinct().ToList();
			if (typeTraitements==PrePostTraitements.PreTraitement)
				rslt.Reverse();
			return rslt;
		}

		protected bool MigrationNecessaire(string schema, Lanlavik.CFGIP.Common.Application application)
		{
			IFournisseurDonneesMigration fournisseurDonnees = this.DonnerFournisseurDonneesMigration();
			Version actuelle;
			if (fournisseurDonnees.DonneVersionsActuellesSchemas().TryGetValue(schema, out actuelle))
			{
				// The greatest major version is used. For example, 2.0 and 3.1 give 3.1.
				var versionMajeure = fournisseurDonnees.DonneListeVersionsMajeures().OrderByDescending(item => item).FirstOrDefault();
				if (versionMajeure == null)
				{
					// No known major version is an error rather than a silent choice.
					throw new Exception("PiloteMigrationBddBase.MoulinetteNecessaire : impossible de déterminer la version majeure");
				}
				if (versionMajeure != null)
				{
					var versionMax = fournisseurDonnees.DonneVersionAttendue(versionMajeure, schema, application);
					// Si la version est inférieure à la version max attendue, on retourne vrai => migration nécessaire
					return versionMax > actuelle;
				}
			}

			// A schema with no current version is treated as needing migration.
			return true;
		}

		#endregion

		#region Methodes virtuelles protegees
		/// <summary>
		/// Methode de dispose
		/// </summary>
		protected virtual void Dispose(bool dispose)
		{
			if (dispose)
			{
				Notifiable.Dispose();
			}
		}
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		#endregion
	}
}
