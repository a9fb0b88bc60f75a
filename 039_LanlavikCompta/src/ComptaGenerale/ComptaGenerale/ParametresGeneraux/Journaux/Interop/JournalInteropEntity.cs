/*
 * Flat data contract describing a journal for exchange: scalar settings come first, followed by
 * three id lists wrapped in the interop id types.
 */
#region

using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Interop;


[DataContract(Namespace = "")]
public class JournalInteropEntity
	{
	#region ACCESSEURS

	#region ENUMERABLES

	#region ECRITURE

	/// <summary>
	/// The explicit Order values fix the element sequence from 0 to 11, and DataContractSerializer
	/// expects that sequence when reading, so renumbering or reordering changes the wire format.
	/// </summary>
	[DataMember(Order = 0)]
	public string Code { get; set; }

	[DataMember(Order = 1)]
	public string Socie { get; set; }

	[DataMember(Order = 2)]
	public int CodeExo { get; set; }

	[DataMember(Order = 3)]
	public int CtrleAutoModif { get; set; }

	[DataMember(Order = 4)]
	public int AutoCreat { get; set; }

	[DataMember(Order = 5)]
	public bool Etalon { get; set; }

	[DataMember(Order = 6)]
	public int Mensuel { get; set; }

	[DataMember(Order = 7)]
	public int NoMess { get; set; }

	[DataMember(Order = 8)]
	public int NoRetourCtrl { get; set; }

	/// <summary>
	/// Nothing here initializes the lists, so a missing element leaves the list null on
	/// deserialization and callers must check before iterating.
	/// </summary>
	[DataMember(Order = 9)]
	public List<IdTypeIntInterop> ListeClassesEcritureId { get; set; }

	[DataMember(Order = 10)]
	public List<IdTypeIntInterop> ListeTypesJournalId { get; set; }
	/// <summary>
	/// This list carries string ids, unlike the two lists above, which carry integers.
	/// </summary>
	[DataMember(Order = 11)]
	public List<IdTypeStringInterop> ListeSelectionJournalId { get; set; }

	#endregion

	#endregion

	#endregion
	}
