/*
 * Wraps a single integer identifier in a data contract with an empty namespace, so lists of ids
 * serialize as plain elements.
 */
#region

using System.Runtime.Serialization;

using Lanlavik.Data;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Interop;


[DataContract(Namespace = "")]
public class IdTypeIntInterop
	{
	#region ACCESSEURS

	#region ENUMERABLES

	#region ECRITURE

	[DataMember]
	[Key]
	public int Id { get; set; }

	#endregion

	#endregion

	#endregion
	}
