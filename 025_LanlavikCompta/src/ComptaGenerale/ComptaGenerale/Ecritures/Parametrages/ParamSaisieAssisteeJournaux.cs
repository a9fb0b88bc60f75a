/*
 * Same shape as the account-root setting, but keyed by a journal type enum and without the screen
 * comment: debit and credit labels plus a mandatory flag per dossier. The data member letters run
 * A to E here, so they do not match the letters that the account-root class uses for members with
 * the same names.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
	using System.Runtime.Serialization;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;

	[DataContract] 
	public class ParamSaisieAssisteeJournaux
	{
		#region Les propriétés universelles
        private TypeJournal _typeJournal;
        private string _libelleDebit;
        private string _libelleCredit;
        /// <summary>
        /// Null means unset, which is distinct from false.
        /// </summary>
        private bool? _valeurObligatoire;
        private System.Guid _dossierId;

		/// <summary>
		/// Clé primaire
		/// </summary>
		[Lanlavik.Data.Key]
        [DataMember(Name = "A")]
        public TypeJournal TypeJournal
        {
			get { return _typeJournal; }
			set { _typeJournal = value; }
		}

        [DataMember(Name = "B")]
        public string LibelleDebit
        {
			get { return _libelleDebit; }
			set { _libelleDebit = value; }
		}

        [DataMember(Name = "C")]
        public string LibelleCredit
        {
			get { return _libelleCredit; }
			set { _libelleCredit = value; }
		}

        [DataMember(Name = "D")]
        public bool? ValeurObligatoire
        {
			get { return _valeurObligatoire; }
			set { _valeurObligatoire = value; }
		}

		/// <summary>
		/// Dossier
		/// </summary>
        [DataMember(Name = "E")]
        public System.Guid DossierId
        {
			get { return _dossierId; }
			set { _dossierId = value; }
		}
		#endregion
	}
}
