using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
    /// <summary>
    /// Not a DataContract: it is not marked for WCF, so if it is serialized at all it goes through
    /// the plain-type rules for every public property.
    /// </summary>
    public class HistoriqueConnexionWeb
    {

        /// <summary> Domaine </summary>        
        public int DomaineId { get; set; }

        /// <summary> Identifiant technique de la connexion </summary>        
        public Guid Id { get; set; }

        /// <summary> Date de la Connexion OrderBy </summary>
        public Nullable<DateTime> DtConnexion { get; set; }

        /// <summary> Adresse IP de la connexion </summary>
        public string IPConnexion { get; set; }

        /// <summary> Localisation de la connexion </summary>
        public string Localisation { get; set; }

        /// <summary> Système d'exploitation </summary>
        public string SystemeExploitation { get; set; }

        /// <summary> Navigateur </summary>
        public string Navigateur { get; set; }

        /// <summary> Résolution de l'écran </summary>
        public string ResolutionEcran { get; set; }

        /// <summary> Nom de l'utilisateur </summary>
        public string NomUtilisateur { get; set; }
        /// <summary> Prénom de l'utilisateur </summary>
        public string PrenomUtilisateur { get; set; }

        /// <summary> Code du dossier </summary>
        public string CodeDossier { get; set; }
        /// <summary>
        /// Module Collaboratif
        /// </summary>
        public Nullable<int> ModuleCollaboratif { get; set; }


    }
}
