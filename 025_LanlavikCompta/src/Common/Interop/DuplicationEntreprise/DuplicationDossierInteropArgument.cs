using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Interop.DuplicationEntreprise
{
    /// <summary>
    /// Classe correspondant à l'argument d'entré pour la dupplication d'un dossier
    /// </summary>
	[DataContract(Namespace = "")]
    public class DuplicationDossierInteropArgument
    {
		#region Proprietes

		/// <summary>
		/// Donnée correspondant au guid de l'entreprise à dupliquer
		/// </summary>
		[DataMember(Order = 0)]
        public Guid IdEntrepriseOld { get; set; }

		/// <summary>
		/// Donnée correspondant au guid de l'entreprise créée par duplication
		/// </summary>
		[DataMember(Order = 1)]
        public Guid IdEntrepriseNew { get; set; }

		/// <summary>
		/// Donnée correspondant au type de module (module TP ou module complet)
		/// </summary>
		[DataMember(Order = 2)]
        public int TypeDossier { get; set; }

		#endregion
    }
}
