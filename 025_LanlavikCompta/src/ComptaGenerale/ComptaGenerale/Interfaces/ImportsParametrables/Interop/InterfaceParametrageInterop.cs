/*
 * Describes one complete interface configuration as a single data contract. Scalar settings sit at
 * Order 0 to 32, and six container members at Order 33 to 38 nest the segment list and the five
 * correspondence lists. Each container wraps its list in an Items element, so the XML nests the
 * member element, then Items, then one element per entry. ListeInterfaceParametrageInterop carries
 * several of these configurations together.
 */
using System.Runtime.Serialization;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    [DataContract(Namespace = "")]
    public class InterfaceParametrageInterop
    {
        [DataMember(Order = 0)]
        [Lanlavik.Data.Key]
        public string Id { get; set; }

        [DataMember(Order = 1)]
        public int DomaineId { get; set; }

        [DataMember(Order = 2)]
        public string PerimetreId { get; set; }

        [DataMember(Order = 3)]
        public string Libelle { get; set; }

        /// <summary>
        /// This is a plain int here, while ParamEnregistrerFichierFlux carries the TypeInterface
        /// enumeration type in a message header.
        /// </summary>
        [DataMember(Order = 4)]
        public int TypeInterface { get; set; }

        [DataMember(Order = 5)]
        public string Version { get; set; }

        [DataMember(Order = 6)]
        public string Logiciel { get; set; }

        [DataMember(Order = 7)]
        public string Editeur { get; set; }

        [DataMember(Order = 8)]
        public bool EstValide { get; set; }

        [DataMember(Order = 9)]
        public string MotDePasse { get; set; }

        [DataMember(Order = 10)]
        public string Commentaire { get; set; }

        [DataMember(Order = 11)]
        public string LocalisationFichierDonnees { get; set; }

        [DataMember(Order = 12)]
        public bool EstPressePapier { get; set; }

        /// <summary>
        /// These two members travel as single strings, and this contract does not define how
        /// entries are separated inside them.
        /// </summary>
        [DataMember(Order = 13)]
        public string ListeRadicalAIgnorer { get; set; }

        [DataMember(Order = 14)]
        public string ListeSeparateurLigne { get; set; }

        /// <summary>
        /// NoLigneDebut and NoLigneFin are both ints, so they become 0 when their elements are
        /// missing, and 0 cannot be told apart from an absent value.
        /// </summary>
        [DataMember(Order = 15)]
        public int NoLigneDebut { get; set; }

        [DataMember(Order = 16)]
        public int NoLigneFin { get; set; }

        [DataMember(Order = 17)]
        public int TypeJeuCaractere { get; set; }

        [DataMember(Order = 18)]
        public int StructureFichier { get; set; }

        [DataMember(Order = 19)]
        public string NoCptContrepartie { get; set; }

        [DataMember(Order = 20)]
        public bool EstEcritureVerrouillee { get; set; }

        [DataMember(Order = 21)]
        public bool EstCreationJnx { get; set; }

        [DataMember(Order = 22)]
        public bool EstActive { get; set; }

        [DataMember(Order = 23)]
        public bool EstSuprEcri { get; set; }

        [DataMember(Order = 24)]
        public bool EstSupprLigneMontantsNuls { get; set; }

        [DataMember(Order = 25)]
        public bool EstModifiable { get; set; }

        [DataMember(Order = 26)]
        public bool EstLibCptFichierPrioSurEtalon { get; set; }

        [DataMember(Order = 27)]
        public int TypeBalance { get; set; }

        [DataMember(Order = 28)]
        public string NomFichierAide { get; set; }

        [DataMember(Order = 29)]
        public string NomFichierPreTraitement { get; set; }

        [DataMember(Order = 30)]
        public bool EstCreationJnxModifiable { get; set; }

        [DataMember(Order = 31)]
        public bool EstCptContrepartieJnl { get; set; }

        [DataMember(Order = 32)]
        public bool EstAffectationCodesTVA { get; set; }

        /// <summary>
        /// From here on the members are containers. Each one is null when its element is missing,
        /// and a container that is present can still hold a null Items list.
        /// </summary>
        [DataMember(Order = 33)]
        public ListeSegmentInteropContainer Segments { get; set; }

        [DataMember(Order = 34)]
        public ListeCorrespondanceActiviteInteropContainer CorrespondancesActivite { get; set; }

        [DataMember(Order = 35)]
        public ListeCorrespondanceCompteAuxiliaireInteropContainer CorrespondancesCompteAuxiliaire { get; set; }

        [DataMember(Order = 36)]
        public ListeCorrespondanceCompteInteropContainer CorrespondancesCompte { get; set; }

        [DataMember(Order = 37)]
        public ListeCorrespondanceJournalInteropContainer CorrespondancesJournal { get; set; }

        /// <summary>
        /// This is the highest Order in the type, so new members should take 39 or above to keep
        /// the position of every existing element.
        /// </summary>
        [DataMember(Order = 38)]
        public ListeCorrespondanceTVAInteropContainer CorrespondancesTVA { get; set; }
    }
}
