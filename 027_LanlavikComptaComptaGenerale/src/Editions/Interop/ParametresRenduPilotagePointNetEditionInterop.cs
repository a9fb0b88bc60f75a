namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    /// <summary>
    /// Entité métier qui stock les informations de lancement de l'édition de pilotage
    /// </summary>
    public class ParametresRenduPilotagePointNetEditionInterop
    {
		#region methodes publiques

		#region Propriétes 
		#region CopiePDF
		/// <summary>
		/// Permet de spécifier si le fichier PDF comporte les marques de confidentialités pour la réimpression
		/// </summary>
		public bool CopiePDF
        {
			// No DataContract attributes on this class; every public property is visible to a
			// serializer.
			get;
			set;
		}
		#endregion
        
		#region NbCopie
			/// <summary>
			/// Nombre de copie
			/// </summary>
			public int NbCopie
			{
				// Plain int with no lower bound; 0 or negative values are not rejected here.
				get;
				set;
			}
		#endregion

		#region NoPageDebut
		/// <summary>
		/// Permet de spécifier la page de depart au départ de l'édition
		/// </summary>
		public int NoPageDebut
        {
			// Plain int; no check against the page count.
			get;
			set;
		}
		#endregion
        #region Qualite
        /// <summary>
        /// Permet de spécifier la qualité d'édition. 
        /// </summary>
        public int Qualite
        {
            get;
            set;
        }
        #endregion 

		#endregion

		#endregion
	}
}
