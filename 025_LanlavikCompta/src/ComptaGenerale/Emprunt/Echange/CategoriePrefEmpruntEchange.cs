/*
 * Data contract carrying one category as a plain int, which is 0 when the sender never sets it.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Echange
{
	[DataContract]
	public class CategoriePrefEmpruntEchange
	{
		[DataMember]
		public int CategorieEmprunt{get;set;}
	}
}
