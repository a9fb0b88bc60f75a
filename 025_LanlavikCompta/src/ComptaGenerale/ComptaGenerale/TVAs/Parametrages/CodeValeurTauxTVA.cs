/*
 * Pairs a TVA Code with its list of ValeurTauxTVA entries as a DataContract; the list is not
 * created here, so it starts null.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
	using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	[DataContract]
	public class CodeValeurTauxTVA
	{
		[DataMember]
		public string Code { get; set; }
		[DataMember]
		public List<ValeurTauxTVA> ListeValeurTauxTVA { get; set; }
	}
}
