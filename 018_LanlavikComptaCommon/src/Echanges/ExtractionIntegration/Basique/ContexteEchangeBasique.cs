using Lanlavik.Data.Transfer;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
	/// <summary>
	/// Contexte de transfert de données (Import/Export) concrétisant le contrat de base de serialisation
	/// L'utilisation fait intervenir la classe <c>BaseOperator</c>
	/// </summary>
	/// <typeparam name="TSource">Type des éléments de la source de transfert de donnée</typeparam>
	/// <typeparam name="TDestination">Type des éléments de la destination de transfert de donnée</typeparam>
	/// <typeparam name="TDefinition">Définition du transfert (paramètres + état d’avancement et contexte fonctionnel)</typeparam>
	[DataContract]
	public class ContexteEchangeBasique<TSource, TDestination, TDefinition> : DataTransferContextBase<TSource, TDestination, TDefinition> where TSource : IVersionProvider where TDestination : IVersionProvider where TDefinition : DefinitionEchangeBasique
	{
		#region - Constructors -

		/// <summary>
		/// Initialise une nouvelle instance de la classe <c>DataTransferContextBase</c>.
		/// </summary>
		/// <param name="source">Elements de la source de donnée</param>
		/// <param name="destination">Elements de la destination de donnée</param>
		/// <param name="definition">Définition du transfert de base</param>
		public ContexteEchangeBasique(TSource source, TDestination destination, TDefinition definition)
			: base(source, destination, definition)
		{ }
		#endregion
		/// <summary>
		/// Effectue la vérification des membres pour savoir si le contexte est utilisable.
		/// </summary>
		/// <returns>
		/// S’il est vrai, le contexte est utilisable; dans le cas contraire il doit être reconstruit
		/// </returns>
		protected override bool CheckContext()
		{
			// No member is inspected: a basic exchange context is always reported usable, whatever
			// source, destination or definition it holds. So CheckContext never asks for a
			// rebuild, and any check on the definition must be made by the code building the
			// context.
			return true;
		}
	}
}
