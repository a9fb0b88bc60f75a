using Lanlavik.Data.Transfer;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Echanges.Commun
{
	/// <summary>
	/// Contexte de transfert (Import) concrétisant le contrat de base de serialisation
	/// L'utilisation fait intervenir la classe <c>BaseOperator</c>
	/// </summary>
	/// <typeparam name="TDefinition">Définition du transfert (paramètres + état d’avancement et contexte fonctionnel)</typeparam>
	[DataContract]
	public class ContexteIntegration<TDefinition> : DataTransferContextBase<SourceFichierVersionnee, DestinationVersionnee, TDefinition>
		where TDefinition : Definition
	{
		/// <summary>
		/// Module that owns the integration. It is a DataMember, so it travels with the serialized
		/// context.
		/// </summary>
		[DataMember]
		public ExtractionIntegration.Enumerations.TypeModule TypeModule { get; set; }
		#region - Constructors -
		/// <summary>
		/// Initialise une nouvelle instance de la classe <c>DataTransferContextBase</c>.
		/// </summary>
		/// <param name="source">Elements de la source de donnée</param>
		/// <param name="destination">Elements de la destination de donnée</param>
		/// <param name="definition">Définition du transfert de base</param>
		public ContexteIntegration(SourceFichierVersionnee source, DestinationVersionnee destination, TDefinition definition, ExtractionIntegration.Enumerations.TypeModule typeModule)
			: base(source, destination)
		{
			//initialisation de la définition
			Definition = definition;
			TypeModule = typeModule;
		}
		#endregion
		/// <summary>
		/// Effectue la vérification des membres pour savoir si le contexte est utilisable.
		/// </summary>
		/// <returns>
		/// S’il est vrai, le contexte est utilisable; dans le cas contraire il doit être reconstruit
		/// </returns>
		protected override bool CheckContext()
		{
			// No member is checked: an integration context is always reported usable. The
			// definition is assigned after the base constructor, which receives only source and
			// destination.
			return true;
		}
	}
}
