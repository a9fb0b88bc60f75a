using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    /// <summary>
    /// Carries the code, type and property triple that identifies a state, in Order 0 to 2.
    /// </summary>
    [DataContract(Namespace = "")]  
	public class ParametresPilotageInteropEditionEtat
    {
		#region Proprietes

		#region EtatCode
		/// <summary>
		/// Code de l'état : <see cref="Lanlavik.Compta.ComptaGenerale.Entities.Etat.Code"/>
		/// </summary>
        [DataMember(Order = 0)]
		public string EtatCode
        {
			// Plain string; null or empty is not rejected here.
			get;
			set;
		}
		#endregion

		#region EtatType
		/// <summary>
		/// Type de l'état : <see cref="Lanlavik.Compta.ComptaGenerale.Entities.Etat.TypeEdi"/>
		/// </summary>
        [DataMember(Order = 1)]
		public string EtatType
        {
			get;
			set;
		}
		#endregion

		#region EtatProp
		/// <summary>		
		/// Propriété de l'état : <see cref="Lanlavik.Compta.ComptaGenerale.Entities.Etat.Propriete"/>
		/// </summary>
        [DataMember(Order = 2)]
		public string EtatProp
        {
			get;
			set;
		}
		#endregion 
		#endregion
	}
}
