using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Représente les caractéristiques de la branche.
	/// </summary>
	[DataContract()]
	public class ProgTrvBrancheCaracteristique
	{
		/// <summary>
		/// Obtient ou définit l'aide.
		/// </summary>
		[DataMember()]
		public string Aide { get; set; }

		/// <summary>
		/// Obtient ou définit le code.
		/// </summary>
		[DataMember()]
		public string Code { get; set; }

		/// <summary>
		/// Obtient ou définit les conditions d'affichages.
		/// </summary>
		[DataMember()]
		public FiltreEvolueCompta ConditionAffichage { get; set; }

		/// <summary>
		/// Obtient ou définit les conditions de visa automatiques de la branche.
		/// </summary>
		[DataMember()]
		public ProgTrvBrancheConditionVisa ConditionVisaAutomatique { get; set; }

		/// <summary>
		/// Obtient ou définit les conditions de visa manuel de la branche.
		/// </summary>
		[DataMember()]
		public ProgTrvBrancheConditionVisa ConditionVisaManuel { get; set; }

		/// <summary>
		/// Obtient ou définit les dictionnaires à calculer.
		/// </summary>
		[DataMember()]
		public List<string> DictionnairesACalculer { get; set; }

		/// <summary>
		/// Obtient ou définit le domaine de la branche.
		/// </summary>
		[DataMember()]
		public int DomaineId { get; set; }

		/// <summary>
		/// Obtient ou définit la feuille de travail associée à cette branche s'il y en a une.
		/// </summary>
		[DataMember()]
		public BrancheFeuilTrvProp FeuilleTrvAssociee { get; set; }

		/// <summary>
		/// Obtient ou définit le libellé de la branche.
		/// </summary>
		[DataMember()]
		public string Libelle { get; set; }

		/// <summary>
		/// Obtient ou définit l'origine des caractéristiques de la branche.
		/// </summary>
		[DataMember()]
		public OrigineVersionProgTravail OrigineCaractBranche { get; set; }

		/// <summary>
		/// Obtient ou définit l'id de la branche de programme de travail version associé. 
		/// </summary>
		[DataMember()]
		public Guid ProgTrvBrancheId { get; set; }

		/// <summary>
		/// Obtient ou définit l'id du programme de travail version associé. 
		/// </summary>
		[DataMember()]
		public Guid ProgTrvVersionId { get; set; }

		/// <summary>
		/// Obtient ou définit un identifiant aléatoire.
		/// </summary>
		[DataMember()]
		public Guid RaccourciBrancheId { get; set; }

		/// <summary>
		/// Obtient ou définit le type de visa de la branche
		/// </summary>
		[DataMember()]
		public TypeVisa? TypeVisa { get; set; }

		/// <summary>
		/// Obtient ou définit les propriétés de la branche.
		/// </summary>
		[DataMember()]
		public BrancheCaracteristiquesProprietes Proprietes { get; set; }

		/// <summary>
		/// Obtient ou définit les intervalles de comptes.
		/// </summary>
		[DataMember()]
		public List<ProgTrvBrancheIntervCpt> IntervalleCompte { get; set; }
	}
}
