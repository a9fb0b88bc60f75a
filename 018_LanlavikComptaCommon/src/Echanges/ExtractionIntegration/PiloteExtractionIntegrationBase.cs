using System;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
	/// <summary>
	/// Classe de base pour la création de pilotes de transfert de données en extraction et intégration
	/// </summary>
	/// <typeparam name="TContexte">Le type de contexte d'échange</typeparam>
	/// <typeparam name="TSource">Le type de source d'échange</typeparam>
	/// <typeparam name="TDestination">Le type de destination d'échange</typeparam>
	/// <typeparam name="TDefinition">Le type de définition d'échange</typeparam>
	/// <typeparam name="TNotification">Le type de notification d'échange</typeparam>
	public abstract class PiloteExtractionIntegrationBase<TContexte, TSource, TDestination, TDefinition, TNotification> : PiloteNotifieurExecutableBase<TNotification>
		where TContexte : DataTransferContextBase<TSource, TDestination, TDefinition>
		where TSource : IVersionProvider
		where TDestination : IVersionProvider
		where TDefinition : class
		where TNotification : DataTransferNotificationBase, new()
	{
		#region Propriétés d'instance

		/// <summary>
		/// Obtient ou définit le contexte de traitement
		/// </summary>
		public TContexte Contexte { get; private set; }
		#endregion

		#region Implémentation des méthodes abstraites

		/// <summary>
		/// Méthode exécutée avant l'échange, après vérification du contexte
		/// </summary>
		protected sealed override void AvantExecutionDerivee()
		{
			// When Check returns false, every before-hook is skipped, including the file and
			// integration hooks of derived classes, and no exception is raised here.
			if (this.Contexte.Check())
			{
				this.AvantExecutionExtractionIntegration();
			}
		}

		/// <summary>
		/// Méthode exécutée après l'échange
		/// </summary>
		protected sealed override void ApresExecutionDerivee()
		{
			// This does not depend on Check, so after-hooks also run for a context that failed
			// checking and must not assume the before-hooks ran.
			this.ApresExecutionExtractionIntegration();
		}
		#endregion

		#region Méthodes virtuelles

		/// <summary>
		/// Méthode virtuelle à surcharger pour exécution particulière lors de l'intégration ou de l'extraction avant l'exécution de l'échange avec le service de transfert de données
		/// </summary>
		protected virtual void AvantExecutionExtractionIntegration()
		{
		}

		/// <summary>
		/// Méthode virtuelle à surcharger pour exécution particulière lors de l'intégration ou de l'extraction après l'exécution de l'échange avec le service de transfert de données
		/// </summary>
		protected virtual void ApresExecutionExtractionIntegration()
		{
		}
		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="contexte">Contexte de transfert de données</param>
		/// <param name="identifiantTraitement">Identifiant du traitement en cours</param>
		protected PiloteExtractionIntegrationBase(TContexte contexte, Guid identifiantTraitement)
			: base(identifiantTraitement)
		{
			// This is the only place Contexte is assigned. It is stored as given, with no null
			// check.
			this.Contexte = contexte;
		}
		#endregion
	}
}
