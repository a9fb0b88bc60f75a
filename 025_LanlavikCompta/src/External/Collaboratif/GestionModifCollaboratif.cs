using System;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;
using System.Security;
using System.Runtime.InteropServices;

namespace Lanlavik.Compta.External.Collaboratif
{
    /// <summary>
    /// MessageContract pour la récupération des modifications collaboratifs
    /// </summary>
    [MessageContract]
    public class ObtenirModifCollaboratifStreamParameters 
    {
        /// <summary>
        /// Code Collaborateur présent en DB (injection collaborateur)
        /// </summary>
        [MessageHeader]
        public string CodeCollaborateur { get; set; }

        /// <summary>
        /// Devise collaborateur
        /// </summary>
        [MessageHeader]
        public string Devise { get; set; }

        /// <summary>
        /// Identifiant du dossier ciblé.
        /// </summary>
        [MessageHeader]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Dernière date de synchronisation avec le dossier collaboratif
        /// </summary>
        [MessageHeader]
        public DateTime DtDerniereSynchroDepuisCollaboratif { get; set; }

        /// <summary>
        /// Identifiant de la demande en cours.
        /// </summary>
        [MessageHeader]
        public Guid TraitementId { get; set; }

        /// <summary>
        /// Type du dossier collaboratif 
        /// </summary>
        [MessageHeader]
        public string TypeDossier { get; set; }

        /// <summary>
        /// Echanger les déclarations de TVA.
        /// </summary>
        [MessageHeader]
        public Boolean EchangeDeclTVA { get; set; }

        /// <summary>
        /// Echanger les tiers.
        /// </summary>
        [MessageHeader]
        public Boolean EchangeTiers { get; set; }

        /// <summary>
        /// Echanger les tableau d'activité
        /// </summary>
        [MessageHeader]
        public Boolean EchangeTableauActivite { get; set; }

        /// <summary>
        /// Le mode d'échange de la Synchro
        /// </summary>
        [MessageHeader]
        public Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ModeEchangeSynchro ModeEchange { get; set; }

        /// <summary>
        /// Code du dossier de la synchro
        /// </summary>
        [MessageHeader]
        public String CodeDossier { get; set; }
    }

    /// <summary>
    /// Paramètres d'entrée du WebService Intégration du dossier collaboratif.
    /// </summary>
    [MessageContract]
    public class ModifCollaboratifStreamParameters : StreamParameters
    {
        /// <summary>
        /// Code Collaborateur présent en DB (injection collaborateur)
        /// </summary>
        [MessageHeader]
        public string CodeCollaborateur { get; set; }
        
        /// <summary>
        /// Date de la synchro
        /// </summary>
        [MessageHeader]
        public DateTime DateSynchro { get; set; }

        /// <summary>
        /// Devise du collaboratif
        /// </summary>
        [MessageHeader]
        public String Devise { get; set; }

        /// <summary>
        /// Id du dossier Iagc participant à la synchronisation
        /// </summary>
        [MessageHeader]
        public Guid DossierId { get; set; }


        /// <summary>
        /// Identifiant GUID de l'utilisateur propriétaire des dossiers.
        /// </summary>
        [MessageHeader]
        public String Identifiant { get; set; }

        /// <summary>
        /// Identifiant de l'échange
        /// </summary>
        [MessageHeader]
        public Guid IdentifiantEchange { get; set; }

        /// <summary>
        /// Mot de passe en clair de l'utilisateur propriétaire
        /// </summary>
        public SecureString MotDePasse { get; set; }

        /// <summary>
        /// Valeur transmise en en-tête pour MotDePasse
        /// </summary>
        [MessageHeader(Name = "MotDePasse")]
        private String MotDePasseEnTete
        {
            get
            {
                if (MotDePasse == null)
                    return null;
                IntPtr ptr = Marshal.SecureStringToGlobalAllocUnicode(MotDePasse);
                try
                {
                    return Marshal.PtrToStringUni(ptr);
                }
                finally
                {
                    Marshal.ZeroFreeGlobalAllocUnicode(ptr);
                }
            }
            set
            {
                if (value == null)
                {
                    MotDePasse = null;
                    return;
                }
                SecureString motDePasse = new SecureString();
                foreach (char c in value)
                    motDePasse.AppendChar(c);
                MotDePasse = motDePasse;
            }
        }

        /// <summary>
        /// Type du dossier Iagc participant à la synchronisation
        /// </summary>
        [MessageHeader]
        public String TypeDossier { get; set; }

        /// <summary>
        /// Pour le service web externe
        /// </summary>
        [MessageHeader]
        public String CodeDossier { get; set; }
    }

    /// <summary>
    /// Paramètres de retour du WebService Intégration du dossier collaboratif.
    /// </summary>
    [MessageContract]
    public class ModifCollaboratifStreamResponse : StreamResponse
    {
        /// <summary>
        /// Date de retour de la Synchro
        /// </summary>
        [MessageHeader]
        public DateTime DateSynchro { get; set; }
        
        /// <summary>
        /// Identifiant de l'échange
        /// </summary>
        [MessageHeader]
        public Guid IdentifiantEchange { get; set; }
        
        /// <summary>
        /// Contenu du rapport à l'issue du traitement
        /// </summary>
        [MessageHeader]
        public String ContenuRapportTraitement { get; set; }
    }

    /// <summary>
    /// Paramètres d'entrée du WebService synchro Collaboratif.
    /// </summary>
    [MessageContract]
    public class PublicationCollaboratifStreamParameters : StreamParameters
    {
        /// <summary>
        /// Code du dossier de la synchro
        /// </summary>
        [MessageHeader]
        public String CodeDossier { get; set; }


        /// <summary>
        /// Code Collaborateur présent en DB (injection collaborateur)
        /// </summary>
        [MessageHeader]
        public String CodeCollaborateur { get; set; }

        /// <summary>
        /// Date de la synchro
        /// </summary>
        [MessageHeader]
        public DateTime DateSynchro { get; set; }

        /// <summary>
        /// Id de l'entreprise
        /// </summary>
        [MessageHeader]
        public Guid DossierEntrepriseId { get; set; }

        /// <summary>
        /// Id du dossier Iagc participant à la synchronisation.
        /// </summary>
        [MessageHeader]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Est-on l'étalon ?
        /// </summary>
        [MessageHeader]
        public Boolean EstEtalon { get; set; }

        /// <summary>
        /// l'échange ayant généré le traitement
        /// </summary>
        [MessageHeader]
        public Guid IdentifiantEchange { get; set; }

        /// <summary>
        /// Identifiant du rapport de traitement
        /// </summary>
        [MessageHeader]
        public Guid RapportId { get; set; }

        /// <summary>
        /// Ne pas traiter la co-profession si non trouvé sinon on lève une exception
        /// </summary>
        [MessageHeader]
        public Boolean NePasTraiterCoProfiSiNonPresent { get; set; }

    }

    /// <summary>
    /// Paramètres de retour du WebService Intégration du dossier collaboratif.
    /// </summary>
    [MessageContract]
    public class PublicationCollaboratifStreamResponse : StreamResponse
    { 
        /// <summary>
        /// Identifiant de l'échange
        /// </summary>
        [MessageHeader]
        public Guid IdentifiantEchange { get; set; }

        /// <summary>
        /// Liste des dossiers étalon
        /// </summary>
        [MessageHeader]
        public System.Collections.Generic.List<Guid> ListeDossierEtalonId { get; set; }
    }

    /// <summary>
    /// Response of the collaborative file integration. Unlike ModifCollaboratifStreamResponse it
    /// has no StreamResponse base, so there is no streamed body and every value below travels as a
    /// message header. Unlike the streamed response, it also carries EntrepriseId and EstSucces.
    /// Header names default to the property names, so renaming a property changes the wire contract
    /// for every client. The report text also travels in a header, so a long report enlarges the
    /// buffered headers and counts against the binding's size quotas. Value-type headers left unset
    /// arrive with their defaults: DateTime.MinValue for DateSynchro, Guid.Empty for the
    /// identifiers, and false for EstSucces.
    /// </summary>
    [MessageContract]
    public class IntegrationModifCollaboratifResponse
    {
        /// <summary>
        /// Date à renvoyer pour la synchro
        /// </summary>
        [MessageHeader]
        public DateTime DateSynchro { get; set; }
        /// <summary>
        /// Id du dossier modifié
        /// </summary>
        [MessageHeader]
        public Guid EntrepriseId { get; set; }
        /// <summary>
        /// Le traitement s'est passé sans problème
        /// </summary>
        [MessageHeader]
        public Boolean EstSucces { get; set; }
        /// <summary>
        /// Identifiant de l'échange
        /// </summary>
        [MessageHeader]
        public Guid IdentifiantEchange { get; set; }
        /// <summary>
        /// Le contenu du rapport
        /// </summary>
        [MessageHeader]
        public String ContenuRapportTraitement { get; set; }
    }
}
