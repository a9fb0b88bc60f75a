using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Modèle de la grille de liaison entre l'import et le dossier. Contient les infos supplémentaires relatifs
	/// à ce couple, à mettre dans le fichier de flux (_InfosImportDossier.csv).
	/// </summary>
	[DataContract]
	public class ImportDossierFlux
	{
		/// <summary>
		/// Accesseur de la localisation du fichier à importer.
		/// </summary>
		[DataMember]
		public string LocalisationFichier { get; set; }

		/// <summary>
		/// Indique si l'on possède un fichier de flux.
		/// </summary>
		[DataMember]
		public bool PossedeFichierFlux { get; set; }

		/// <summary>
		/// Indicateur d'utilisation du presse-papiers à l'import pour le dossier.
		/// </summary>
		[DataMember]
		public bool? EstSelectionPressePapier { get; set; }

		/// <summary>
		/// Identifiant d'exercice pour un dossier import.
		/// </summary>
		[DataMember]
		public Guid? ExerciceId { get; set; }

		/// <summary>
		/// Code Journal sélectionné pour l'import en cours.
		/// </summary>
		[DataMember]
		public string CodeJournal { get; set; }

		/// <summary>
		/// Données d'import générées sous forme CSV.
		/// </summary>
		[DataMember]
		public List<string> DonneeFichierSortie { get; set; }

		/// <summary>
		/// Date début pour un import Journaux.
		/// </summary>
		[DataMember]
		public DateTime? JnlDateDebut { get; set; }

		/// <summary>
		/// Date fin pour un import Journaux.
		/// </summary>
		[DataMember]
		public DateTime? JnlDateFin { get; set; }

		/// <summary>
		/// Date pour un import de balance.
		/// </summary>
		[DataMember]
		public DateTime? BalanceDate { get; set; }

		/// <summary>
		/// Indique s'il on utilise un fichier prétraité.
		/// </summary>
		[DataMember]
		public bool PossedeFichierPreTraitement { get; set; }

		/// <summary>
		/// Nom du fichier prétraité.
		/// </summary>
		[DataMember]
		public string NomFichierPreTraitement { get; set; }
	}
}
