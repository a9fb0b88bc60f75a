/*
 * Bundles a batch of account comments with the dossier, period and collaborator code they belong
 * to.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class ImportCptCommentaireInteropContainer
    {
        #region Proprietes

        [DataMember(Order = 0)]
        public Guid DossierId { get; set; }
        [DataMember(Order = 1)]
        public Guid PeriodeId { get; set; }
        /// <summary>
        /// Orders jump from 1 to 3; only relative order matters to the serializer, so the gap does
        /// not change the element sequence.
        /// </summary>
        [DataMember(Order = 3)]
        public String CodeCollaborateur { get; set; }
        [DataMember(Order = 4)]
        public List<ImportCptCommentaireInterop> Items { get; set; }

        #endregion Proprietes

    }
}
