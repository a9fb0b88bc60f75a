/*
 * Same shape as the integer wrapper but holds a string identifier; the journal's selection id list
 * is built from it.
 */
#region

using System.Runtime.Serialization;

using Lanlavik.Data;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Interop;


[DataContract(Namespace = "")]
public class IdTypeStringInterop
	{
	#region ACCESSEURS

	#region ENUMERABLES

	#region ECRITURE

	[DataMember]
	[Key]
	public string Id { get; set; }

	#endregion

	#endregion

	#endregion
	}
