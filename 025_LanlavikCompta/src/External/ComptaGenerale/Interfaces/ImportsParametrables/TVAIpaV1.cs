using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.TVAs;
namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables
{
	 /// <summary>
	/// Représente une TVA
	/// </summary>
	[DataContract]
	public class TVAIpaV1
	{
	
		/// <summary>
		/// Code de la TVa 
		/// </summary>
		[DataMember]
        public string Code { get; set; }

		/// <summary>
		/// Compte de la TVA
		/// </summary>
		[DataMember]
        public string Compte { get; set; }

		/// <summary>
		/// Si c'est la TVA 0
		/// </summary>
		[DataMember]
        public bool EstTVA0 { get; set; }

		/// <summary>
		/// Detemine si le parametrage de LA TVA rattache ou non a un code TVA de nature Autoliquidation(Facturation en France)
		/// </summary>
		[DataMember]
		public bool EstRattacheCodeTvaAutoLiquidation { get; set; }

		/// <summary>
		/// La collection des taux de TVA de la TVA courante
		/// </summary>
		[DataMember]
		public List<ValeurTauxTVAV1> ListeValeurTaux { get; set; }
	}
}
