namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    /// <summary>
    /// Entité métier qui stock les informations de lancement de l'édition de pilotage
    /// </summary>
    public class ParametresExportationPilotagePointNetEditionInterop
    {
		#region methodes publiques

		#region Propriétes 
		#region NomFichier
		/// <summary>
		/// Permet de spécifier le nom du fichier à exporter
		/// </summary>
		public string NomFichier
        {
			// This class has no DataContract or DataMember attributes, so any serializer used on
			// it sees every public property.
			get;
			set;
		}
		#endregion

		#region TypeExportation
		/// <summary>
		/// Permet de spécifier le type d'export de l'édition (Valeurs possibles : NonEvalue, PDF, Excel, WordOuvert, WordEnregistre, ExcelAvecGraphique, Permanent)
		/// </summary>
		public int TypeExportation
        {
			// Stored as int rather than an enum, so nothing here restricts the value to the listed
			// options.
			get;
			set;
		}
		#endregion

		#region StockageEdition
		/// <summary>
		/// Permet de spécifier le type de stockage (Valeurs possibles : NonEvalue, SystemeFichier, GED, Analyse200)
		/// </summary>
		public int StockageEdition
        {
			// Same as TypeExportation: an int with no validation against the listed storage types.
			get;
			set;
		}
		#endregion

		#region RepriseExcelGED
		/// <summary>
		/// Permet de spécifier une reprise ExcelGED
		/// </summary>
		public bool RepriseExcelGED
        {
			get;
			set;
		}
		#endregion
		#endregion

		#endregion
	}
}
