/*
 * Import row for an attachment, holding only its full path, declared through Import as the first,
 * mandatory column.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Imports
{
    [DataContract]
    public class PieceJointeImport
    {
        #region Champs obligatoires ou non de type string 

        [DataMember]
        [Import(Order = 1, IsObligatoire = true)]
        public string CheminComplet { get; set; }

        #endregion
    }
}
