/*
 * Carries one transfer server's settings across the V1 services as a data contract. Each property
 * is a DataMember with no explicit Name, so renaming a property also renames the element the other
 * side expects.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Paramètres d'un serveur de transfert, dans le format des services V1.
    /// </summary>
    [DataContract]
    public class ServeurTransfertV1
    {
        [DataMember]
        public string NomServeur { get; set; }

        [DataMember]
        public string LibelleServeur { get; set; }

        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public string EtiquetteBdd { get; set; }

        [DataMember]
        public string RepertoireMaj { get; set; }

        [DataMember]
        public string RepertoireSauvegardeDossier { get; set; }

        /// <summary>
        /// A plain int rather than an enum, so serialization passes any number unchecked.
        /// </summary>
        [DataMember]
        public int ModeTransfertAgence { get; set; }

        [DataMember]
        public bool EstEnvoiMaj { get; set; }

        /// <summary>
        /// Nullable, so a missing count travels as null rather than 0; DelaiEntreEssais below works
        /// the same way.
        /// </summary>
        [DataMember]
        public int? NbEssaisConnexion { get; set; }

        [DataMember]
        public int? DelaiEntreEssais { get; set; }
    }
}
