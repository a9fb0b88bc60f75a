/*
 * Holds a folder's code, its assigned server name and four transfer dates as a serializable data
 * contract.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Dates de transfert d'un dossier et son serveur d'affectation.
    /// </summary>
    [DataContract]
    public class DossierTransfert
    {
        [DataMember]
        public string CodeDossier { get; set; }

        [DataMember]
        public string NomServeurAffectation { get; set; }

        /// <summary>
        /// The four dates below are nullable, so null means no date is set, unlike the non-nullable
        /// bounds of FiltreMiseAjour.
        /// </summary>
        [DataMember]
        public DateTime? DateDernierEnvoi { get; set; }

        [DataMember]
        public DateTime? DateDerniereReception { get; set; }

        [DataMember]
        public DateTime? DateFichierDerniereReception { get; set; }

        [DataMember]
        public DateTime? DateFichierDistant { get; set; }
    }
}
