using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// L'entité qui sera passée au dll delphi
    /// </summary>
    [DataContract(Namespace = "")]
    public class LienDossierEtalonInterop
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public LienDossierEtalonInterop() { }

        /// <summary>
        /// Flag compte étalon 1
        /// </summary>
        [DataMember(Order = 0)]
        public bool CompteEtalon1 { get; set; }

        /// <summary>
        /// Flag compte étalon 2
        /// </summary>
        [DataMember(Order = 1)]
        public bool CompteEtalon2 { get; set; }

        /// <summary>
        /// Code du dossier etalon 1
        /// </summary>
        [DataMember(Order = 2)]
        public string Etalon1Code { get; set; }

        /// <summary>
        /// Code du dossier etalon 2
        /// </summary>
        [DataMember(Order = 3)]
        public string Etalon2Code { get; set; }

        /// <summary>
        /// Flag épurationn si étalon analytique exists ou pas
        /// </summary>
        [DataMember(Order = 4)]
        public bool EtalonAnalytique { get; set; }

        /// <summary>
        /// Code du dossier étalon analytique
        /// </summary>
        [DataMember(Order = 5)]
        public string EtalonAnalytiqueCode { get; set; }

        /// <summary>
        /// Flag épurationn si étalon emprunts et contrats exists ou pas
        /// </summary>
        [DataMember(Order = 6)]
        public bool EtalonEmprunt { get; set; }

        /// <summary>
        /// Flag épurationn si étalon immos exists ou pas
        /// </summary>
        [DataMember(Order = 7)]
        public bool EtalonImmobilisation { get; set; }

        /// <summary>
        /// Flag épurationn si étalon STKs exists ou pas
        /// </summary>
        [DataMember(Order = 8)]
        public bool EtalonStock { get; set; }

        /// <summary>
        /// Flag journaux étalon 1
        /// </summary>
        [DataMember(Order = 9)]
        public bool JournauxEtalon1 { get; set; }

        /// <summary>
        /// Flag TVA étalon 1
        /// </summary>
        [DataMember(Order = 10)]
        public bool TVAEtalon1 { get; set; }

        /// <summary>
        /// Code dossier courant
        /// </summary>
        [DataMember(Order = 11)]
        public string CodeDossier { get; set; }
    }
}
