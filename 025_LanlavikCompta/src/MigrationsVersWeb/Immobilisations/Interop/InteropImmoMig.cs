/*
 * Defines four data-contract classes that carry fixed-asset records as XML, each with no namespace
 * and an explicit element order for every member. They nest into a tree: an
 * IMCPTMigrationVersWebInterop holds a sequence of IMMOMigrationVersWebInterop, and each of those
 * holds sequences of IMAMTMigrationVersWebInterop and IMDocumentMigrationVersWebInterop, so
 * serializing one root object writes the whole tree. The classes hold only properties, so a writer
 * and a reader must agree on the Order numbers and the empty namespace. Fields such as Cpte recur
 * at each level, and nothing here ties a child's values to its parent's.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using System;

namespace Lanlavik.Compta.MigrationsVersWeb.Immobilisations.Interop
{
	/// <summary>
	/// Namespace = "" puts this type's elements in no XML namespace instead of one derived from the
	/// CLR namespace. The counterpart contract on the other side must use the same empty namespace
	/// for the elements to match.
	/// </summary>
	[DataContract(Namespace = "")]
	public class IMMOMigrationVersWebInterop
	{
		/// <summary>
		/// Order numbers start at 1 and rise by one per member in declaration order. The serializer
		/// writes elements in ascending Order and, on reading, skips an element that arrives out of
		/// sequence, so a new member gets a higher number rather than a renumbering.
		/// </summary>
		[DataMember(Order = 1)]
		public string Cpte { get; set; }
		/// <summary>
		/// Immo is a plain int, so an unset value is written as 0. The matching Immo on
		/// IMAMTMigrationVersWebInterop is int? and can be written as a nil element.
		/// </summary>
		[DataMember(Order = 2)]
		public int Immo { get; set; }
		[DataMember(Order = 3)]
		public string Immo2 { get; set; }
		/// <summary>
		/// Exo being int? keeps null and 0 distinct on the wire; a null is written as a nil
		/// element, not omitted.
		/// </summary>
		[DataMember(Order = 4)]
		public int? Exo { get; set; }
		[DataMember(Order = 5)]
		public string Lib { get; set; }
		[DataMember(Order = 6)]
		public string Codalph { get; set; }
		[DataMember(Order = 7)]
		public string Modacq { get; set; }
		/// <summary>
		/// Dtacq and Mtacqe are non-nullable, so every record carries a date and an amount, and an
		/// unset Dtacq goes out as DateTime.MinValue.
		/// </summary>
		[DataMember(Order = 8)]
		public DateTime Dtacq { get; set; }
		[DataMember(Order = 9)]
		public decimal Mtacqe { get; set; }
		[DataMember(Order = 10)]
		public decimal? Qt { get; set; }
		[DataMember(Order = 11)]
		public string Typamt { get; set; }
		[DataMember(Order = 12)]
		public string Modamt { get; set; }
		[DataMember(Order = 13)]
		public DateTime? Dtamt { get; set; }
		[DataMember(Order = 14)]
		public decimal? Mtamte { get; set; }
		/// <summary>
		/// Nbaamt and Nbmamt are plain int, while Nbaamtg and Nbmamtg (Order 20, 21) and Nbaamtc
		/// and Nbmamtc (Order 83, 84) are int?. Only this first pair falls back to 0 when unset.
		/// </summary>
		[DataMember(Order = 15)]
		public int Nbaamt { get; set; }
		[DataMember(Order = 16)]
		public int Nbmamt { get; set; }
		[DataMember(Order = 17)]
		public decimal? Txamt { get; set; }
		[DataMember(Order = 18)]
		public string Modamtg { get; set; }
		[DataMember(Order = 19)]
		public decimal? Mtamtge { get; set; }
		[DataMember(Order = 20)]
		public int? Nbaamtg { get; set; }
		[DataMember(Order = 21)]
		public int? Nbmamtg { get; set; }
		[DataMember(Order = 22)]
		public decimal? Txamtg { get; set; }
		/// <summary>
		/// The bool? flags such as Flcessim have three states on the wire: true, false, or nil when
		/// never set.
		/// </summary>
		[DataMember(Order = 23)]
		public bool? Flcessim { get; set; }
		[DataMember(Order = 24)]
		public string Modcess { get; set; }
		[DataMember(Order = 25)]
		public DateTime? Dtcess { get; set; }
		[DataMember(Order = 26)]
		public decimal? Mtcesse { get; set; }
		[DataMember(Order = 27)]
		public int? Ecricess { get; set; }
		[DataMember(Order = 28)]
		public bool? Ecridero { get; set; }
		/// <summary>
		/// Nbarest and Nbmrest are non-nullable like Nbaamt and Nbmamt, whereas their counterparts
		/// at Order 31–32 and 87–88 are int? and may be nil.
		/// </summary>
		[DataMember(Order = 29)]
		public int Nbarest { get; set; }
		[DataMember(Order = 30)]
		public int Nbmrest { get; set; }
		[DataMember(Order = 31)]
		public int? Nbarestg { get; set; }
		[DataMember(Order = 32)]
		public int? Nbmrestg { get; set; }
		[DataMember(Order = 33)]
		public decimal? Mtvene { get; set; }
		[DataMember(Order = 34)]
		public decimal? Mtdfie { get; set; }
		[DataMember(Order = 35)]
		public decimal? Mtpfre { get; set; }
		[DataMember(Order = 36)]
		public int? Nbapfr { get; set; }
		[DataMember(Order = 37)]
		public int? Nbmpfr { get; set; }
		[DataMember(Order = 38)]
		public string Cptfr { get; set; }
		[DataMember(Order = 39)]
		public string Nrfac { get; set; }
		[DataMember(Order = 40)]
		public string Cptlie { get; set; }
		[DataMember(Order = 41)]
		public string Nrlie { get; set; }
		[DataMember(Order = 42)]
		public string Nrlie2 { get; set; }
		[DataMember(Order = 43)]
		public string Etat { get; set; }
		[DataMember(Order = 44)]
		public string Tva { get; set; }
		[DataMember(Order = 45)]
		public decimal? Mtvae { get; set; }
		[DataMember(Order = 46)]
		public string Librmq { get; set; }
		[DataMember(Order = 47)]
		public bool? Fltaxp { get; set; }
		[DataMember(Order = 48)]
		public decimal? Mtaxpe { get; set; }
		[DataMember(Order = 49)]
		public decimal? Mtbtaxpe { get; set; }
		[DataMember(Order = 50)]
		public string Cataxp { get; set; }
		[DataMember(Order = 51)]
		public string Codetabl { get; set; }
		[DataMember(Order = 52)]
		public decimal? Mtleasinge { get; set; }
		[DataMember(Order = 53)]
		public decimal? Mtpvlse { get; set; }
		[DataMember(Order = 54)]
		public bool? Flpvlsamt { get; set; }
		[DataMember(Order = 55)]
		public int? Nbapvls { get; set; }
		[DataMember(Order = 56)]
		public int? Nbmpvls { get; set; }
		[DataMember(Order = 57)]
		public string Apporteur { get; set; }
		[DataMember(Order = 58)]
		public bool? Flsim { get; set; }
		[DataMember(Order = 59)]
		public int? Nrepart { get; set; }
		[DataMember(Order = 60)]
		public string Rmq { get; set; }
		[DataMember(Order = 61)]
		public bool? Fltaxf { get; set; }
		[DataMember(Order = 62)]
		public decimal? Mtbtaxfe { get; set; }
		[DataMember(Order = 63)]
		public bool? Temamt { get; set; }
		[DataMember(Order = 64)]
		public bool? Temamtg { get; set; }
		[DataMember(Order = 65)]
		public int? Ecricessg { get; set; }
		[DataMember(Order = 66)]
		public string Modamtpfr { get; set; }
		[DataMember(Order = 67)]
		public bool? Flmajor { get; set; }
		[DataMember(Order = 68)]
		public bool? Flscan { get; set; }
		[DataMember(Order = 69)]
		public string Cptimmo { get; set; }
		[DataMember(Order = 70)]
		public int? Nrimmo { get; set; }
		[DataMember(Order = 71)]
		public string Nrimmo2 { get; set; }
		[DataMember(Order = 72)]
		public decimal? Plafondamt { get; set; }
		[DataMember(Order = 73)]
		public DateTime? Dt1circul { get; set; }
		[DataMember(Order = 74)]
		public bool? Fldegrev { get; set; }
		[DataMember(Order = 75)]
		public string Groupe { get; set; }
		[DataMember(Order = 76)]
		public string Cptorigine { get; set; }
		[DataMember(Order = 77)]
		public int? Nrorigine { get; set; }
		[DataMember(Order = 78)]
		public string Nrorigine2 { get; set; }
		[DataMember(Order = 79)]
		public DateTime? Dteclate { get; set; }
		[DataMember(Order = 80)]
		public bool? Flstructprinc { get; set; }
		[DataMember(Order = 81)]
		public string Modamtc { get; set; }
		[DataMember(Order = 82)]
		public decimal? Mtamtce { get; set; }
		[DataMember(Order = 83)]
		public int? Nbaamtc { get; set; }
		[DataMember(Order = 84)]
		public int? Nbmamtc { get; set; }
		[DataMember(Order = 85)]
		public decimal? Txamtc { get; set; }
		[DataMember(Order = 86)]
		public decimal? Mtresice { get; set; }
		[DataMember(Order = 87)]
		public int? Nbarestc { get; set; }
		[DataMember(Order = 88)]
		public int? Nbmrestc { get; set; }
		[DataMember(Order = 89)]
		public bool? Temamtc { get; set; }
		[DataMember(Order = 90)]
		public int? Ecricessc { get; set; }
		[DataMember(Order = 91)]
		public decimal? Mtdedec { get; set; }
		[DataMember(Order = 92)]
		public bool? Fldedeccess { get; set; }
		[DataMember(Order = 93)]
		public decimal? Txlider { get; set; }
		[DataMember(Order = 94)]
		public bool? FlVtPolluant { get; set; }
		[DataMember(Order = 95)]
		public DateTime? Dtamtg { get; set; }
		[DataMember(Order = 96)]
		public DateTime? Dtamtc { get; set; }
		[DataMember(Order = 97)]
		public string Libfourn { get; set; }
		[DataMember(Order = 98)]
		public bool? Fllinvnc { get; set; }
		[DataMember(Order = 99)]
		public bool? Fllinvncg { get; set; }
		[DataMember(Order = 100)]
		public bool? Fllinvncc { get; set; }
		[DataMember(Order = 101)]
		public decimal? Txliderg { get; set; }
		[DataMember(Order = 102)]
		public bool? Flamtexcep { get; set; }
		[DataMember(Order = 103)]
		public string TypImmo { get; set; }
		[DataMember(Order = 104)]
		public string TypContrat { get; set; }
		[DataMember(Order = 105)]
		public decimal? LoyerMini { get; set; }
		[DataMember(Order = 106)]
		public decimal? LoyerMaxi { get; set; }
		[DataMember(Order = 107)]
		public decimal? MtAmtAvtMtVene { get; set; }
		[DataMember(Order = 108)]
		public bool? Immeuble { get; set; }
		[DataMember(Order = 109)]
		public bool? FlVehImmat { get; set; }
		[DataMember(Order = 110)]
		public string TypVehImmat { get; set; }
		[DataMember(Order = 111)]
		public bool? FlAssujettiTVTS { get; set; }
		[DataMember(Order = 112)]
		public string NrImmat { get; set; }
		[DataMember(Order = 113)]
		public string Marque { get; set; }
		[DataMember(Order = 114)]
		public string DesignComm { get; set; }
		/// <summary>
		/// FlReceptIntraComm is a string, unlike the bool? members whose names start with Fl, so
		/// its content passes through as text with no boolean conversion.
		/// </summary>
		[DataMember(Order = 115)]
		public string FlReceptIntraComm { get; set; }
		[DataMember(Order = 116)]
		public string TypCarosserie { get; set; }
		[DataMember(Order = 117)]
		public string SrcEnergie { get; set; }
		[DataMember(Order = 118)]
		public int? PuissFiscale { get; set; }
		[DataMember(Order = 119)]
		public decimal? TxCO2 { get; set; }
		[DataMember(Order = 120)]
		public DateTime? DtImmat { get; set; }
		[DataMember(Order = 121)]
		public string AcqRemplDe { get; set; }
		[DataMember(Order = 122)]
		public string Genre { get; set; }
		[DataMember(Order = 123)]
		public int? NbPlacesAss { get; set; }
		[DataMember(Order = 124)]
		public int? PoidsAVide { get; set; }
		[DataMember(Order = 125)]
		public int? ChgeMaxAuto { get; set; }
		[DataMember(Order = 126)]
		public int? PuissCV { get; set; }
		[DataMember(Order = 127)]
		public int? KmsCompteur { get; set; }
		[DataMember(Order = 128)]
		public int? HrsCompteur { get; set; }
		[DataMember(Order = 129)]
		public string RemplPar { get; set; }
		/// <summary>
		/// The four Guid members are non-nullable, so each is written on every record even when
		/// never assigned. A reader cannot tell an unset one from a set one by the element's
		/// presence.
		/// </summary>
		[DataMember(Order = 130)]
		public Guid EcriCessId { get; set; }
		[DataMember(Order = 131)]
		public Guid EcriCessCId { get; set; }
		[DataMember(Order = 132)]
		public Guid EcriCessGId { get; set; }
		[DataMember(Order = 133)]
		public Guid EcriDeroId { get; set; }

		/// <summary>
		/// The serializer enumerates this sequence when the object is written, so a deferred query
		/// assigned here runs at that moment. A null sequence is written as a nil element.
		/// </summary>
		[DataMember(Order = 134)]
		public IEnumerable<IMAMTMigrationVersWebInterop> ListeIMAMTMigrationVersWebInterop { get; set; }

		/// <summary>
		/// Documents hang off each record the same way. Each IMDocumentMigrationVersWebInterop
		/// carries only a file name and a modification date, no file bytes.
		/// </summary>
		[DataMember(Order = 135)]
		public IEnumerable<IMDocumentMigrationVersWebInterop> ListeIMDocumentMigrationVersWebInterop { get; set; }
	}

	/// <summary>
	/// This is the top of the nesting: it holds the records of ListeIMMOMigrationVersWebInterop
	/// alongside its own Cpte. Nothing here checks that each child's Cpte equals it.
	/// </summary>
	[DataContract(Namespace = "")]
	public class IMCPTMigrationVersWebInterop
	{
		[DataMember(Order = 1)]
		public string Cpte { get; set; }
		[DataMember(Order = 2)]
		public string Lib { get; set; }
		[DataMember(Order = 3)]
		public string Typcpti { get; set; }
		/// <summary>
		/// Every numeric member of this class is nullable, so an instance with nothing assigned
		/// serializes nil elements rather than zeros.
		/// </summary>
		[DataMember(Order = 4)]
		public int? Qta { get; set; }
		[DataMember(Order = 5)]
		public string Unqt { get; set; }
		[DataMember(Order = 6)]
		public string Libqt { get; set; }
		[DataMember(Order = 7)]
		public int? Nrimmo { get; set; }
		[DataMember(Order = 8)]
		public string Modamt { get; set; }
		[DataMember(Order = 9)]
		public string Modamtg { get; set; }
		[DataMember(Order = 10)]
		public int? Nrepart { get; set; }
		[DataMember(Order = 11)]
		public int? Affo { get; set; }
		[DataMember(Order = 12)]
		public int? Affp { get; set; }
		[DataMember(Order = 13)]
		public string Librmq { get; set; }
		/// <summary>
		/// Cptgen through Cptactc are eight plain strings. No format or length is enforced here, so
		/// any check on their content falls to whoever fills or reads them.
		/// </summary>
		[DataMember(Order = 14)]
		public string Cptgen { get; set; }
		[DataMember(Order = 15)]
		public string Cptamte { get; set; }
		[DataMember(Order = 16)]
		public string Cptdote { get; set; }
		[DataMember(Order = 17)]
		public string Cptamtd { get; set; }
		[DataMember(Order = 18)]
		public string Cptdotd { get; set; }
		[DataMember(Order = 19)]
		public string Cptrepd { get; set; }
		[DataMember(Order = 20)]
		public string Cptexc { get; set; }
		[DataMember(Order = 21)]
		public string Cptactc { get; set; }
		/// <summary>
		/// Each record in this sequence nests its own IMAMT and document sequences, so this one
		/// property decides how much of the tree is written.
		/// </summary>
		[DataMember(Order = 22)]
		public IEnumerable<IMMOMigrationVersWebInterop> ListeIMMOMigrationVersWebInterop { get; set; }
	}

	/// <summary>
	/// This child row of IMMOMigrationVersWebInterop repeats its Cpte, Immo, Immo2 and Exo fields.
	/// Here Immo is int?, unlike the int on the parent class.
	/// </summary>
	[DataContract(Namespace = "")]
	public class IMAMTMigrationVersWebInterop
	{
		[DataMember(Order = 1)]
		public string Cpte { get; set; }
		[DataMember(Order = 2)]
		public int? Immo { get; set; }
		[DataMember(Order = 3)]
		public string Immo2 { get; set; }
		[DataMember(Order = 4)]
		public int? Exo { get; set; }
		/// <summary>
		/// Dtexo, Mtresi, Mteco and Mtecoa, together with Nbaamt, Nbmamt and Flchgplan, are the
		/// only non-nullable members of this class. They are written even when unset, while the
		/// other amounts may be nil.
		/// </summary>
		[DataMember(Order = 5)]
		public DateTime Dtexo { get; set; }
		[DataMember(Order = 6)]
		public decimal Mtresi { get; set; }
		[DataMember(Order = 7)]
		public decimal? Mtresidfi { get; set; }
		[DataMember(Order = 8)]
		public decimal? Mtresipvls { get; set; }
		[DataMember(Order = 9)]
		public decimal Mteco { get; set; }
		[DataMember(Order = 10)]
		public decimal? Mtder { get; set; }
		[DataMember(Order = 11)]
		public decimal? Mtrder { get; set; }
		[DataMember(Order = 12)]
		public decimal? Mtexc { get; set; }
		[DataMember(Order = 13)]
		public decimal? Mtdfi { get; set; }
		[DataMember(Order = 14)]
		public decimal? Mtpvls { get; set; }
		[DataMember(Order = 15)]
		public decimal Mtecoa { get; set; }
		[DataMember(Order = 16)]
		public decimal? Mtdera { get; set; }
		[DataMember(Order = 17)]
		public decimal? Mtexca { get; set; }
		[DataMember(Order = 18)]
		public decimal? Mtdfia { get; set; }
		[DataMember(Order = 19)]
		public decimal? Mtpvlsa { get; set; }
		[DataMember(Order = 20)]
		public string Modcalc { get; set; }
		[DataMember(Order = 21)]
		public int Nbaamt { get; set; }
		[DataMember(Order = 22)]
		public int Nbmamt { get; set; }
		[DataMember(Order = 23)]
		public decimal? Mtrsubv { get; set; }
		[DataMember(Order = 24)]
		public decimal? Mtexced { get; set; }
		[DataMember(Order = 25)]
		public decimal? Mtexceda { get; set; }
		[DataMember(Order = 26)]
		public int? Nbaamtc { get; set; }
		[DataMember(Order = 27)]
		public int? Nbmamtc { get; set; }
		[DataMember(Order = 28)]
		public string Modamtc { get; set; }
		[DataMember(Order = 29)]
		public decimal? Txamtc { get; set; }
		[DataMember(Order = 30)]
		public decimal? Mtresidebc { get; set; }
		[DataMember(Order = 31)]
		public int? Nbarestc { get; set; }
		[DataMember(Order = 32)]
		public int? Nbmrestc { get; set; }
		/// <summary>
		/// Flchgplan is a plain bool, so an unset value goes out as false, and a reader cannot
		/// distinguish it from an explicit false.
		/// </summary>
		[DataMember(Order = 33)]
		public bool Flchgplan { get; set; }
		[DataMember(Order = 34)]
		public string Memo { get; set; }
		[DataMember(Order = 35)]
		public decimal? Txliderc { get; set; }
	}

	/// <summary>
	/// This class holds only metadata per document. DtModif is a non-nullable DateTime and is
	/// written even when never set, while a null NomFichier becomes a nil element.
	/// </summary>
	[DataContract(Namespace = "")]
	public class IMDocumentMigrationVersWebInterop
	{
		[DataMember(Order = 1)]
		public string NomFichier { get; set; }
		[DataMember(Order = 2)]
		public DateTime DtModif { get; set; }
	}

}
