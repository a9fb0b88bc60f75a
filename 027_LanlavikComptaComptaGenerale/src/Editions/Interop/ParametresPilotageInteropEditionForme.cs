using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    /// <summary>
    /// Carries the code, type and property triple of a form plus grid and index values, in Order 0
    /// to 5.
    /// </summary>
    [DataContract(Namespace = "")]  
	public class ParametresPilotageInteropEditionForme  
    {
		#region Methodes publiques

		#region Proprietes

		#region FormeCode
		/// <summary>
		/// Code de la forme : <see cref="Lanlavik.Compta.ComptaGenerale.Entities.Forme.Code"/>
		/// </summary>
        [DataMember(Order = 0)]
		public string FormeCode
        {
			get;
			set;
		}
		#endregion 

		#region FormeType
		/// <summary>
		/// Type de la forme : <see cref="Lanlavik.Compta.ComptaGenerale.Entities.Forme.TypeEdi"/>
		/// </summary>
        [DataMember(Order = 1)]
		public string FormeType
        {
			get;
			set;
		}
		#endregion

		#region FormeProp
		/// <summary>
		/// Propriété de la forme : <see cref="Lanlavik.Compta.ComptaGenerale.Entities.Forme.Propriete"/>
		/// </summary>
        [DataMember(Order = 2)]
		public string FormeProp
        {
			get;
			set;
		}
		#endregion 

		#region FormeGrille
        [DataMember(Order = 3)]
		public int FormeGrille
        {
			// Plain int; defaults to 0 when not set.
			get;
			set;
		}
		#endregion 

		#region FormeIndex
        [DataMember(Order = 4)]
        public int FormeIndex
        {
            // Plain int; defaults to 0 when not set, with no range check.
            get;
            set;
        }
		#endregion

		#region FormeInfosPourCriteres
		/// <summary>
		/// Informations destinées aux critèred des états
		/// </summary>
        [DataMember(Order = 5)]
		public string FormeInfosPourCriteres
        {
			// Free text passed through unchanged.
			get;
			set;
		}
		#endregion
		#endregion // Proprietes

		#endregion // Methodes publiques
	}
}
