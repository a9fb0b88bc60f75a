using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Interop;
using Lanlavik.Compta.ComptaGenerale.Transverses.EDIs.Interop;

namespace Lanlavik.Compta.Common.EDI.Interop
{
    /// <summary>
    /// Interopérable réprésentant la donnée paramétrée d'une télétransmission EDI.
    /// </summary>
    [DataContract(Namespace = "")]
    public class DonneeParametreeInterop
    {
        /// <summary>
        /// Nom de la variable de la donnée paramétrée.
        /// </summary>
        [DataMember(Order = 0)]
        public string NomVariable { get; set; }

        /// <summary>
        /// Type de la variable (chaîne de caractères, date...)
        /// </summary>
        [DataMember(Order = 1)]
        public EnumTypeDonneeInterop TypeVariable { get; set; }

        /// <summary>
        /// Valeur de la variable.
        /// </summary>
        [DataMember(Order = 2)]
        public object Valeur { get; set; }

        /// <summary>
        /// Valeur de la variable envoyée en tant que chaîne de caractères (qu'elle soit une chaîne de caracètères à la base ou non).
        /// </summary>
        [DataMember(Order = 3)]
        public string ValeurString { get; set; }

        /// <summary>
        /// Indique si la donnée paramétrée contient une liste de données paramétrées associées.
        /// </summary>
        [DataMember(Order = 4)]
        public bool EstIterable { get; set; }

        /// <summary>
        /// Liste de données paramétrées associées à une variable de bouclage (exemple : bloc comptes du fichier FEC).
        /// Sans objet si EstIterable = false.
        /// </summary>
        [DataMember(Order = 5)]
        public List<DonneeParametreeIterableInterop> ListeDonneeParametreeIterable { get; set; }
    }
}
