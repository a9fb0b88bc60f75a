/*
 * Holds one assisted-entry setting keyed by an account root: debit and credit labels, a
 * bottom-of-screen comment and a mandatory flag, scoped to a dossier. Each property only reads or
 * writes its private field. Every property is serialized under a one-letter data member name, so
 * the wire format depends on those letters rather than on the property names.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
	using System.Runtime.Serialization;
	[DataContract] 
	public class ParamSaisieAssisteeCompte
	{
		#region Les propriétés universelles
        private string _racineCompte;
        private string _libelleDebit;
        private string _libelleCredit;
        private string _commentaireBasEcran;
        /// <summary>
        /// Nullable, so three states exist: true, false, and null for a flag that was never set.
        /// </summary>
        private bool? _valeurObligatoire;
        private System.Guid _dossierId;

		/// <summary>
		/// Clé primaire
		/// </summary>
		[Lanlavik.Data.Key]
        [DataMember(Name = "A")]
        public string RacineCompte
        {
			get { return _racineCompte; }
			set { _racineCompte = value; }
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
        public string CommentaireBasEcran
        {
			get { return _commentaireBasEcran; }
			set { _commentaireBasEcran = value; }
		}

        [DataMember(Name = "E")]
        public bool? ValeurObligatoire
        {
			get { return _valeurObligatoire; }
			set { _valeurObligatoire = value; }
		}

		/// <summary>
		/// Dossier
		/// </summary>
        [DataMember(Name = "F")]
        public System.Guid DossierId
        {
			get { return _dossierId; }
			set { _dossierId = value; }
		}
		#endregion
	}
}
