using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    /// <summary>
    /// Entité métier qui stock les paramètres de lancement d'édition
    /// </summary>
    [DataContract(Namespace = "")]  
	public class ParametresEditionInterop  
    {
		#region methodes publiques

		#region Propriétes 

		#region CodeEtat
		/// <summary>
		/// Code de l'état
		/// </summary>
        [DataMember(Order = 0)]
		public string CodeEtat
        {
			// The Order values 0 to 6 fix the element order in the serialized contract;
			// renumbering changes the wire format expected by the other side.
			get;
			set;
		}
		#endregion

		#region TypeEtat
		/// <summary>
		/// Type état 
		/// </summary>
        [DataMember(Order = 1)]
		public TypeEtat TypeEtat
        {
			// TypeEtat is an enum, so the serialized form carries the member name and an unknown
			// name fails deserialization.
			get;
			set;
		}
		#endregion

		#region PropEtat
		/// <summary>
		/// Propriété de l'état  
		/// </summary>
        [DataMember(Order = 2)]
		public string PropEtat
        {
			get;
			set;
		}
		#endregion

		#region DtDeb
		/// <summary>
		/// Date de début de la période de d'exécution de l'état
		/// </summary>
        [DataMember(Order = 3)]
		public DateTime DtDeb
        {
			// DateTime is not nullable here, so an unset date travels as DateTime.MinValue rather
			// than being absent.
			get;
			set;
		}
		#endregion

		#region DtFin
		/// <summary>
		/// Date de fin de la période de d'exécution de l'état
		/// </summary>
        [DataMember(Order = 4)]
		public DateTime DtFin
        {
			get;
			set;
		}
		#endregion

		#region TypeQualiteEdition
		/// <summary>
		/// Permet de spécifier la qualité d'édition. 
		/// </summary>
        [DataMember(Order = 5)]
		public int TypeQualiteEdition
        {
			// Plain int with no range check; interpretation of the value is left to the consumer.
			get;
			set;
		}
		#endregion 

		#region TypeRenduGraphique
		/// <summary>
		/// Permet de spécifier le rendu graphique. 
		/// </summary>
        [DataMember(Order = 6)]
		public int TypeRenduGraphique
        {
			get;
			set;
		}
		#endregion

		#endregion

		#endregion 
	}
}
