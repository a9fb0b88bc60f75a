using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Permet d'indiquer les attributs de l'enregistrement d'un rapport de traitement
    /// </summary>
    [DataContract]
    public class OptionsEnregistrementRapportTraitement
    {
        /// <summary>
        /// L'identifiant existe mais le rapport demandé n'existe pas.
        /// Indiquer True pour enregistrer le rapport ET ignorer l'erreur.
        /// Dans le cas du False, l'appelant doit être conscient du traitement.
        /// S'il est error safe ... il lui est fourni de savoir qu'on lui a ecrasé le rapport destiné à un autre appelant.
        /// </summary>
        [DataMember]
        public bool GererRapportInexistant { get; set; }

        /// <summary>
        /// Indique si le texte est ajouté à la fin.
        /// Par défaut il est ajouté à la fin.
        /// </summary>
        [DataMember]
        public bool AjouterMessageFinal { get; set; }

        /// <summary>
        /// Indique si l'ecriture écrase le contenu existant (ce qui ne devrait pas arriver).
        /// </summary>
        [DataMember]
        public bool EcraserContenuExistant { get; set; }

        /// <summary>
        /// Indique si un rapport vide doit être enregistré.
        /// Par défaut on doit l'ignorer.
        /// </summary>
        [DataMember]
        public bool IgnorerRapportVide { get; set; }
    }
}
