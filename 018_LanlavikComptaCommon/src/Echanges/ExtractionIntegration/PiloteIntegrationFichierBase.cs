using System;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
	/// <summary>
	/// Classe de base pour la création de pilotes de transfert de données en mode fichier en intégration
	/// </summary>
	/// <typeparam name="TContexte">Le type de contexte d'échange</typeparam>
	/// <typeparam name="TSource">Le type de source d'échange</typeparam>
	/// <typeparam name="TDestination">Le type de destination d'échange</typeparam>
	/// <typeparam name="TDefinition">Le type de définition d'échange</typeparam>
	/// <typeparam name="TNotification">Le type de notification d'échange</typeparam>
	public abstract class PiloteIntegrationFichierBase<TContexte, TSource, TDestination, TDefinition, TNotification> : PiloteExtractionIntegrationFichierBase<TContexte, TSource, TDestination, TDefinition, TNotification>
		where TContexte : DataTransferContextBase<TSource, TDestination, TDefinition>
		where TSource : IVersionProvider
		where TDestination : IVersionProvider, IDirectoryProvider
		where TDefinition : class
		where TNotification : DataTransferNotificationBase, new()
	{
		#region Implémentation des méthodes abstraites

		/// <summary>
		/// Méthode exécutée avant l'échange en mode fichier
		/// </summary>
		protected sealed override void AvantExecutionExtractionIntegrationFichier()
		{
			// The shared file step runs first, so the integration-specific hook can rely on it.
			base.AvantExecutionExtractionIntegrationFichier();
			this.AvantExecutionIntegrationFichier();
		}

		/// <summary>
		/// Méthode de génération du fichier set dans le répertoire de travail
		/// </summary>
		protected virtual void GenererFileSet()
		{
			// The file set is written inside RepertoireTravail, because FullNameFileSet is built
			// from that folder.
			DataTransferHelper.CreateFileSet(this.FullNameFileSet, this.RepertoireTravail);
		}

		/// <summary>
		/// Méthode exécutée après l'échange en mode fichier : génération du fichier set
		/// </summary>
		protected sealed override void ApresExecutionExtractionIntegrationFichier()
		{
			// The file set is written before both after-hooks, so they run with the file already
			// on disk. The shared base step runs last, mirroring the order used before the
			// exchange.
			this.GenererFileSet();
			this.ApresExecutionIntegrationFichier();
			base.ApresExecutionExtractionIntegrationFichier();
		}
		#endregion

		#region Méthodes virtuelles

		/// <summary>
		/// Méthode virtuelle à surcharger pour exécution particulière lors de l'intégration avant l'exécution de l'échange avec le service de transfert de données
		/// </summary>
		protected virtual void AvantExecutionIntegrationFichier()
		{
		}

		/// <summary>
		/// Méthode virtuelle à surcharger pour exécution particulière lors de l'intégration après l'exécution de l'échange avec le service de transfert de données
		/// </summary>
		protected virtual void ApresExecutionIntegrationFichier()
		{
		}
		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="contexte">Contexte de transfert de données</param>
		/// <param name="identifiantTraitement">Identifiant du traitement en cours</param>
		protected PiloteIntegrationFichierBase(TContexte contexte, Guid identifiantTraitement)
			: base(contexte, identifiantTraitement)
		{
			// This runs after the base constructors, so RepertoireTravail is still null while they
			// execute. It may write a working folder back into contexte.Destination.
			this.DefinirRepertoireTravail(contexte.Destination, identifiantTraitement);
		}
		#endregion
	}
}
