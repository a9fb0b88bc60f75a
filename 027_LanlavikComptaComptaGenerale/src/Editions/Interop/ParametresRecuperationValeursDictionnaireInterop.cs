using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Editions.Interop;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    /// <summary>
    /// Interop class component for Editions calls
    /// </summary>
    [DataContract(Namespace = "")]
    public class ParametresRecuperationValeursDictionnaireInterop
    {
		#region methodes publiques

		#region Propriétes 
		/// <summary>
		/// Collection d'expression de valeurs de libellés de Variables de Dictionnaire
		/// </summary>
        [DataMember(Order = 0)]
		public List<VariableDictionnaireInterop> Items
        {
			// Not initialized; null until a caller assigns a list.
			get;
			set;
		}
		#endregion
		#endregion
	}
}
