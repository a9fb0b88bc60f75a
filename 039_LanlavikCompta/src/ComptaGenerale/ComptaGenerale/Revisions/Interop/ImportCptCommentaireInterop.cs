/*
 * Pairs one account number with a comment text; instances are grouped in the Items list of
 * ImportCptCommentaireInteropContainer.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class ImportCptCommentaireInterop
    {
        #region Proprietes

        [DataMember(Order = 0)]
        public String Compte { get; set; }
        [DataMember(Order = 1)]
        public String Commentaire { get; set; }

        #endregion Proprietes

    }
}
