using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    /// <summary>
    /// Interop class component for Editions calls
    /// </summary>
    [DataContract(Namespace = "")]  
    public class VariableDictionnaireInterop
    {
		#region methodes publiques

		#region Propriétes 

		#region Expression
		/// <summary>
		/// Expression de l'élément à récupérer dans la variable de dictionnaire
		/// </summary>
        [DataMember(Order = 0)]        
		public string Expression
        {
			// Order 0 and 1 fix Expression before Valeur in the serialized contract.
			get;
			set;
		}
		#endregion

		#region Valeur
		/// <summary>
		/// Permet de spécifier l'ID ou le CODE de l'élément voulu de la libellé de la Variable de Dictionnaire
		/// ex: 141 - Folio pour formatage page ou 
		/// ID pour le champ dont on veut le libellé 
		/// ex: LibelleEcriture 
		/// </summary>
        [DataMember(Order = 1)]        
		public string Valeur
        {
			// A string, so both numeric IDs and codes travel as text.
			get;
			set;
		}
		#endregion
		#endregion

		#endregion
	}
}
