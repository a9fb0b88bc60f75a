using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
	/// <summary>
	/// Classe de paramètres d'exportation.
	/// </summary>
	[DataContract]
	public class ParametresExportationEdition
	{
	    /// <summary>
		/// Propriétée qui stocke si le fichier Excel est modifiable
		/// </summary>
		[DataMember]
		public bool EstFichierExcelModifiable { get; set; }

		/// <summary>
		/// Propriétée qui stocke si le format RTF est exporté
		/// </summary>
		[DataMember]
		public bool EstFormatRTFAutorise { get; set; }

		/// <summary>
		/// Propriétée qui stocke si le format XML est exporté
		/// </summary>
		[DataMember]
		public bool EstFormatXMLAutorise { get; set; }

		/// <summary>
		/// Détermine si la destination par défaut d'archivage en PDF est bien valide.
		/// </summary>
		[DataMember]
		public bool EstParamArchivagePDFValide { get; set; }

		/// <summary>
		/// Détermine si la destination par défaut de publication en PDF est bien valide.
		/// </summary>
		[DataMember]
		public bool EstParamPublicationPDFValide { get; set; }

		/// <summary>
		/// Propriétée contenant le nom du fichier
		/// </summary>
		[DataMember]
		public string NomFichierAutreEmplacement { get; set; }

		/// <summary>
		/// Propriété contenant le nom du fichier excel
		/// </summary>
		[DataMember]
		public string NomFichierExcel { get; set; }

		/// <summary>
		/// Propriétée qui dit qui faut reprendre le nom excel de la fiche GED
		/// </summary>
		[DataMember]
		public bool ReprendreExcelGED { get; set; }

		/// <summary>
		/// Identifie l'exportation, on peut le rajouter à la fin du nom du fichier
		/// </summary>
		[DataMember]
		public StockageEdition Stockage { get; set; }

		/// <summary>
		/// Type de fichier souhaitant être exporté
		/// </summary>
		[DataMember]
		public TypeExportationEdition TypeExportation { get; set; }

        /// <summary>
        /// Détermine si la destination par défaut pour la publication en pdf est vide
        /// </summary>
        [DataMember]
        public bool EstDestinataireParDefautVide { get; set; }
    }
}
