/*
 * Carries a single free-text comment for a bank statement operation, serialized under the data
 * member name A.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
	using System.Runtime.Serialization;
	[DataContract] 
	public class OperationReleveBancaireCommentaire
	{
		#region Les propriétés universelles
        private string _commentaire;


        [DataMember(Name = "A")]
        public string Commentaire
        {
            get { return _commentaire; }
            set { _commentaire = value; }
        }

        #endregion
    }
}
