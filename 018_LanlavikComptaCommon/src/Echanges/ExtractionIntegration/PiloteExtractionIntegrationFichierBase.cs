using System;
using System.IO;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
	/// <summary>
	/// Classe de base pour la création de pilotes de transfert de données en mode fichier en extraction et intégration
	/// </summary>
	/// <typeparam name="TContexte">Le type de contexte d'échange</typeparam>
	/// <typeparam name="TSource">Le type de source d'échange</typeparam>
	/// <typeparam name="TDestination">Le type de destination d'échange</typeparam>
	/// <typeparam name="TDefinition">Le type de définition d'échange</typeparam>
	/// <typeparam name="TNotification">Le type de notification d'échange</typeparam>
	public abstract class PiloteExtractionIntegrationFichierBase<TContexte, TSource, TDestination, TDefinition, TNotification> : PiloteExtractionIntegrationBase<TContexte, TSource, TDestination, TDefinition, TNotification>
		where TContexte : DataTransferContextBase<TSource, TDestination, TDefinition>
		where TSource : IVersionProvider
		where TDestination : IVersionProvider
		where TDefinition : class
		where TNotification : DataTransferNotificationBase, new()
	{
		/// <summary>
		/// Propriété d'instance permettant de savoir si application est paramétrée pour un service distant (mode streaming, répertoire temporaire à créer)
		/// </summary>
		protected bool estApplicationParametreeServiceDistant { get; set; }

		/// <summary>
		/// Propriété virtuelle retournant le nom complet du fichier set à générer côté client
		/// </summary>
		protected virtual string FullNameFileSet
		{
			// With the default name, a working folder W gives W\DataTransfer.ifs.
			// RepertoireTravail must already be set, or this throws.
			get { return Path.Combine(this.RepertoireTravail.FullName, this.FileSetName); }
		}

		/// <summary>
		/// Propriété virtuelle retournant le nom du fichier set à générer côté client
		/// </summary>
		protected virtual string FileSetName
		{
			// Overriding this name also changes FullNameFileSet.
			get { return "DataTransfer.ifs"; }
		}

		/// <summary>
		/// Propriété d'instance indiquant le répertoire de travail associé au prrocessus
		/// </summary>
		public DirectoryInfo RepertoireTravail { get; protected set; }

		/// <summary>
		/// Méthode exécutée avant l'échange
		/// </summary>
		protected sealed override void AvantExecutionExtractionIntegration()
		{
			// Hooks nest: base first on entry, and the file hook first on exit, so the file layer
			// wraps the exchange symmetrically.
			base.AvantExecutionExtractionIntegration();
			this.AvantExecutionExtractionIntegrationFichier();
		}

		/// <summary>
		/// Obtient la notification d'erreur associé à pilote notifieur
		/// </summary>
		/// <returns>La valeur par défaut du type de notification</returns>
		protected override TNotification ObtenirNotificationErreur()
		{
			// TNotification derives from a class, so this default is null.
			return default(TNotification);
		}


		/// <summary>
		/// Méthode exécutée après l'échange
		/// </summary>
		protected sealed override void ApresExecutionExtractionIntegration()
		{
			// The file hook runs before the base hook, the reverse of the order used before the
			// exchange.
			this.ApresExecutionExtractionIntegrationFichier();
			base.ApresExecutionExtractionIntegration();
		}

		/// <summary>
		/// Méthode virtuelle à surcharger pour exécution particulière lors de l'intégration ou de l'extraction avant l'exécution de
		/// l'échange avec le service de transfert de données
		/// </summary>
		protected virtual void AvantExecutionExtractionIntegrationFichier()
		{
		}

		/// <summary>
		/// Méthode virtuelle à surcharger pour exécution particulière lors de l'intégration ou de l'extraction après l'exécution de
		/// l'échange avec le service de transfert de données
		/// </summary>
		protected virtual void ApresExecutionExtractionIntegrationFichier()
		{
		}

		/// <summary>
		/// Méthode permetant de définir le répertoire de travail
		/// </summary>
		/// <param name="directoryProvider">Fournisseur du répertoire de travail</param>
		/// <param name="idTraitement">Identifiant du traitement en cours</param>
		protected void DefinirRepertoireTravail(IDirectoryProvider directoryProvider, Guid idTraitement)
		{
			// This is reset on each call, so the flag only reflects the latest provider.
			this.estApplicationParametreeServiceDistant = false;
			// A missing folder is treated as remote service mode, and a per-run folder is derived
			// instead.
			if (directoryProvider.WorkDirectory == null)
			{
				// The path is temp\RepertoireLanlavik\guid, so runs with different identifiers
				// never share a folder. A DirectoryInfo does not create the folder on disk.
				// Storing it on the provider lets the destination and this class use the same
				// instance.
				directoryProvider.WorkDirectory = new DirectoryInfo(Path.Combine(Path.GetTempPath(), CstExtractionIntegration.RepertoireLanlavik, idTraitement.ToString()));
				this.estApplicationParametreeServiceDistant = true;
			}
			// This is the provider's own instance, whether it was supplied or derived just above.
			this.RepertoireTravail = directoryProvider.WorkDirectory;
		}
		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="contexte">Contexte de transfert de données</param>
		/// <param name="identifiantTraitement">Identifiant du traitement en cours</param>
		protected PiloteExtractionIntegrationFichierBase(TContexte contexte, Guid identifiantTraitement)
			: base(contexte, identifiantTraitement)
		{
		}
		#endregion
	}
}
