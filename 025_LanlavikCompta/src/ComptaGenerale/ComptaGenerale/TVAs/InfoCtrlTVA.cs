using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	/// <summary>
	/// Informations de contrôle sur écart TVA pour une ligne d'écriture
	/// </summary>
	[DataContract]
	public class InfoCtrlTVA
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public InfoCtrlTVA()
		{
			// This only runs on direct construction. DataContractSerializer does not call
			// constructors when it deserializes. On the receiving side the list can therefore
			// still be null if the member was absent, so readers should null-check it.
			this.ListeInfoCtrlTVATVA = new List<InfoCtrlTVATVA>();
		}

		/// <summary>Code de la TVA présente sur la ligne</summary>
		[DataMember]
		public string CodeTVA { get; set; }

		/// <summary>
		/// Tri-state flag. Null means the exclusion status is unknown, which is distinct from an
		/// explicit false.
		/// </summary>
		[DataMember]
		public bool? EstExcluDeclTVA { get; set; }

		/// <summary>Code d'information si ligne TVA0</summary>
		[DataMember]
		public bool? EstTVA0 { get; set; }

		/// <summary>Identifiant de l'écriture</summary>
		[DataMember]
        [Key]
		public Guid Id { get; set; }

		/// <summary>Montant crédit de la ligne</summary>
		[DataMember]
		public decimal? MontantCredit { get; set; }

		/// <summary>Montant débit de la ligne</summary>
		[DataMember]
		public decimal? MontantDebit { get; set; }

		/// <summary>Numéro du compte</summary>
		[DataMember]
		public string NumeroCompte { get; set; }

		/// <summary>Code de la TVA pour la déclaration de référence</summary> 
		[DataMember]
		public string NumeroCentralisateur { get; set; }

		/// <summary>Taux de la TVA détaillée présente sur la ligne</summary>
		[DataMember]
		public decimal? TauxTVA { get; set; }

		///<summary>Liste des codes TVA associés au compte de TVA</summary>
		[DataMember]
		public List<InfoCtrlTVATVA> ListeInfoCtrlTVATVA { get; set; }
	}
}
