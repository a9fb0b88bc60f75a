using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    public class RapportTransfPSUI
    {
        #region Proprietes
        
		#region CodeDossier
		/// <summary>
		/// Code du dossier
		/// </summary>
        public string CodeDossier
        {
			get;
			set;
		}
		#endregion
        
		#region Statut
		/// <summary>
		/// Statut de l'opération
		/// </summary>
        public TypeStatutRapportTransfPS Statut
        {
			// An enum, so an unset status holds the member equal to 0.
			get;
			set;
		}
		#endregion		

		#region TypeMiseAJour
		/// <summary>
		/// Type de mise à jour
		/// </summary>
        public string TypeMiseAJour
        {
			get;
			set;
		}
		#endregion
        
		#region Destination
		/// <summary>
		/// Destination de l'opération
		/// </summary>
        public string Destination
        {
			get;
			set;
		}
		#endregion   
     
		#region Origine
		/// <summary>
		/// Origine de l'opération
		/// </summary>
        public string Origine
        {
			get;
			set;
		}
		#endregion
        
		#region Commentaire
		/// <summary>
		/// Commentaires repris du TAG TechInfo dans le fichier W2D ou en cas d'erreur, le message d'erreur
		/// </summary>
        public string Commentaire
        {
			// Holds either extracted technical info or an error message.
			get;
			set;
		}
		#endregion		
        #endregion // Proprietes
    }
}
