using System.Runtime.Serialization;

using Lanlavik.Data.FormatState;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
	#region InfosTvaClasseurInterop

	/// <summary>
	/// The empty namespace and the fixed member order determine the serialized form, so both must
	/// stay in step with what the native side expects.
	/// </summary>
	[DataContract(Namespace = "")]
	public class InfosTvaClasseurInterop
	{
		/// <summary>
		/// Obtient ou définit le Code du dossier.
		/// </summary>
		[DataMember(Order = 0)]
		public string CodeDossier
		{
			get;
			set;
		}
		/// <summary>
		/// Obtient ou définit le Code de TVA.
		/// </summary>
		[DataMember(Order = 1)]
		public string CodeTVA
		{
			get;
			set;
		}

		/// <summary>
		/// Obtient ou définit la date de synchro.
		/// </summary>
		[DataMember(Order = 2)]
		public string DateReference
		{
			get;
			set;
		}
		/// <summary>
		/// Compte
		/// </summary>
		[DataMember(Order = 3)]
		public string Compte
		{
			get;
			set;
		}
		/// <summary>
		/// Obtient ou définit le Taux de TVA.
		/// </summary>
		[DataMember(Order = 4)]
		public DecimalInteropNullable TauxTVA
		{
			get;
			set;
		}
	}
	#endregion InfosTVAClasseurInterop
}
