using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Classe de définissant les information necessaire à la suppréssion d'une feuille de travail
	/// </summary>
	[DataContract()]
	public class InfoSuppressionFeuilTrv
	{
		///<summary>
		///Code du programme de travail.
		///</summary>
		[DataMember()]
		public string ProgTrvCode { get; set; }

		///<summary>
		///Libéllé du programme de travail.
		///</summary>
		[DataMember()]
		public string ProgTrvLibelle { get; set; }

		///<summary>
		///Id du périmétré du programme de travail.
		///</summary>
		[DataMember()]
		public Guid ProgTrvPerimetreId { get; set; }

		///<summary>
		///Numéro de la version du programme de travail.
		///</summary>
		[DataMember()]
		public string ProgTrvVersionNumero { get; set; }

		///<summary>
		///Code de la branche de la version du programme de travail.
		///</summary>
		[DataMember()]
		public string ProgTrvBrancheCode { get; set; }

		///<summary>
		///Libéllé de la branche de la version du programme de travail.
		///</summary>
		[DataMember()]
		public string ProgTrvBrancheLibelle { get; set; }
	}
}
