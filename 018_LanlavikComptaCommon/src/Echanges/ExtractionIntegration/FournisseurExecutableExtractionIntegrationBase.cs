using Lanlavik.CFGIP.Common;
using Lanlavik.Data.Transfer;
using Lanlavik.Executable;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
	/// <summary>
	/// Classe de base polymorphique permettant de fournir des exécutables dans le cadre d'une extraction ou intégration de données
	/// </summary>
	public abstract class FournisseurExecutableExtractionIntegrationBase<TContexte, TSource, TDestination, TDefinition> :
		IExecutableProvider
		where TContexte : DataTransferContextBase<TSource, TDestination, TDefinition>
		where TSource : IVersionProvider
		where TDestination : IVersionProvider
		where TDefinition : class
	{
		#region Propriétés d'instance

		/// <summary>
		/// Obtient ou définit défini le contexte qui englobe les informations de source, destination de l'échange.
		/// </summary>
		/// <value>
		/// Le contexte englobant les informations sur l'échange.
		/// </value>
		public TContexte Contexte { get; set; }
		#endregion

		#region Méthodes d'instance

		/// <summary>
		/// Obtient l'exécutable associé à la source et à la destination du contexte, c'est à dire le pilote de transfert
		/// de données en exécution locale (console ou serveur)
		/// </summary>
		/// <returns>L'exécutable à utiliser pour réaliser l'échange</returns>
		public abstract IExecutable ObtenirExecutable();
		#endregion
	}
}
