using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif
{
    /// <summary>
    /// Filter for the connection history. DateDebut and DateFin are not nullable, so a filter whose
    /// dates were never set holds DateTime.MinValue for both. The two lists stay null until
    /// assigned.
    /// </summary>
    public class FiltreHistoriqueConnexionUI
    {
        #region Propriétés publiques
        /// <summary>
        /// Date de début de la plage horaire
        /// </summary>
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Date de fin de la plage horaire
        /// </summary>
        public DateTime DateFin { get; set; }

        /// <summary>
        /// Liste des codes des dossiers
        /// </summary>
        public List<string> ListeCodeDossier { get; set; }

        /// <summary>
        /// Nom de l'utilisateur.
        /// </summary>
        public string NomUtilisateur { get; set; }

        /// <summary>
        /// Prenom de l'utilisateur.
        /// </summary>
        public string PrenomUtilisateur { get; set; }

        /// <summary>
        /// Liste des modules sélectionnées pour le filtre de l'historique de connexion
        /// </summary>
        public List<TypeModuleCollaboratif> ListeModule { get; set; }
        #endregion
    }
}
