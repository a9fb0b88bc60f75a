using System.Runtime.Serialization;

namespace Lanlavik.Data.Transfer
{
	/// <summary>
	/// Contexte d'un transfert de données : sa source, sa destination et la définition du transfert.
	/// </summary>
	[DataContract]
	public abstract class DataTransferContextBase<TSource, TDestination, TDefinition>
		where TSource : IVersionProvider
		where TDestination : IVersionProvider
		where TDefinition : class
	{
		protected DataTransferContextBase(TSource source, TDestination destination)
			: this(source, destination, null)
		{
		}

		protected DataTransferContextBase(TSource source, TDestination destination, TDefinition definition)
		{
			Source = source;
			Destination = destination;
			Definition = definition;
		}

		[DataMember]
		public TSource Source { get; set; }

		[DataMember]
		public TDestination Destination { get; set; }

		[DataMember]
		public TDefinition Definition { get; set; }

		/// <summary>
		/// Vrai si le transfert peut être lancé dans ce contexte.
		/// </summary>
		public bool Check()
		{
			return CheckContext();
		}

		/// <summary>
		/// Contrôle propre à chaque contexte.
		/// </summary>
		protected abstract bool CheckContext();
	}
}
