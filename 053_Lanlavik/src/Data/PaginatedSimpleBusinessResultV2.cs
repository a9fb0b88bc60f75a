using System;
using System.Runtime.Serialization;

namespace Lanlavik.Data
{
	/// <summary>
	/// Permet d'encapsuler le résultat d'une méthode de service en mode pagination simple V2 et de lui associer les notifications métier.
	/// </summary>
	[Serializable]
	[DataContract]
	public class PaginatedSimpleBusinessResultV2<TKey, TValue>
		: SimpleBusinessResultV2<TValue>
	{
		#region member
		/// <summary>
		/// Default of TKey means no next page is known.
		/// </summary>
		private TKey _nextKey=default(TKey);

		#endregion member

		#region public properties
		/// <summary>
		/// Prochain clef 
		/// </summary>
		[DataMember()]
		public TKey NextKey
		{
			get { return _nextKey; }
			set {
                _nextKey = value;
            }
        }

		#endregion public properties
	}
}
