using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    /// <summary>
    /// Order numbers here do not follow declaration order: Forme is 2 and Etat is 3, so Forme is
    /// serialized before Etat.
    /// </summary>
    [DataContract(Namespace = "")]  
	public class ParametresPilotageInteropEditionCriteres  
    {
		#region Proprietes
		#region Position
		/// <summary>
		/// Position des elements de la liste
		/// </summary>
        [DataMember(Order = 0)]
		public int Position
        {
			// No uniqueness or contiguity rule is enforced on Position; callers decide the
			// ordering.
			get;
			set;
		}
		#endregion 

		#region Criteres
		/// <summary>
		/// Critère de l'element de la liste
		/// </summary>
        [DataMember(Order = 1)]
		public string Criteres
        {
			get;
			set;
		}
		#endregion 

		#region Etat
		/// <summary>
		/// Entité d'état
		/// </summary>
        [DataMember(Order = 3)]
		public ParametresPilotageInteropEditionEtat Etat
        {
			// Order 3 places this after Forme despite being declared first.
			get;
			set;
		}
		#endregion

		#region Forme
		/// <summary>
		/// Entité de forme
		/// </summary>
        [DataMember(Order = 2)]
		public ParametresPilotageInteropEditionForme Forme
        {
			// Order 2 places this before Etat in the serialized form.
			get;
			set;
		}
		#endregion 
		#endregion // Proprietes 
	}
}
