using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Entité métier pour les paramètres de publication des fichiers
    /// </summary>
    public class ParamPublicationFichierUI 
    {        
		#region Methodes publiques 

		#region Proprietes 

		#region Code
		/// <summary>
		/// Code du paramétrage
		/// </summary>
        [DataMember()]        
		[Key()]
		public string Code
        {
			// This class has no DataContract, so these DataMember attributes are not an opt-in
			// list for DataContractSerializer; Key marks Code as identity.
			get;
			set;
		}
		#endregion

		#region Libelle
		/// <summary>
		/// Libellé du paramétrage
		/// </summary>
        [DataMember()]        
		public string Libelle
        {
			get;
			set;
		}
		#endregion

		#region ListeRepertoireATraiter
		/// <summary>
		/// Liste des répertoires à traiter 
		/// </summary>
        [DataMember()]        
		public List<RepertoireATraiterUI> ListeRepertoireATraiter
        {
			// Not initialized; null until assigned.
			get;
			set;
		}
		#endregion
        
		#region RepertoireArchivage
		/// <summary>
		/// Répertoire d'archivage
		/// </summary>
        [DataMember()]        
		public string RepertoireArchivage
        {
			get;
			set;
		}
		#endregion

		#region ListeTypeFluxFichier
		/// <summary>
		/// Liste des TypeFluxFichier liés à la procedure d'import
		/// Vaut null si tous les types de fichiers doivent être publiés
		/// </summary>
		[DataMember()]
		public List<TypeFluxFichier> ListeTypeFluxFichier
        {
			// Null means every file type is published, so an empty list and null do not mean the
			// same thing.
			get;
			set;
		}
		#endregion

		#region EstEnvoiMailComptable
        /// <summary>
        /// Est-ce que l'envoi de mail au cabinet comptable est actif
        /// </summary>
        [DataMember()]
		public bool EstEnvoiMailComptable
        {
			get;
			set;
		}
		#endregion

		#region EstEnvoiMailClient
		/// <summary>
		/// Est-ce que l'envoi de mail au client est actif
		/// </summary>
        [DataMember()]
		public bool EstEnvoiMailClient
        {
			get;
			set;
		}
		#endregion
        #endregion // Proprietes 

        #endregion //Methodes publiques
    }
}
