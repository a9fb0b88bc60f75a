using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Interop.DuplicationEntreprise
{
    /// <summary>
    /// Classe correspondant au résultat de la duplication d'un dossier
    /// </summary>
	[DataContract(Namespace = "")]
    public class DuplicationDossierInteropResult
	{
        /// <summary>
        /// Liste des mappé des uidInstance entre les anciennes et nouvelles entreprise
        /// </summary>
        [DataMember]
        public List<EntityConversionInterop> Items { get; set; }
    }
}
