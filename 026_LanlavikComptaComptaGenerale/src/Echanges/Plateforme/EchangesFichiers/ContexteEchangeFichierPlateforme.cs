using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    /// <summary>
    /// Contexte d'un échange de fichier avec la plateforme
    /// </summary>
    public class ContexteEchangeFichierPlateforme
    {
        #region Propriétés Données
        /// <summary>
        /// Domain of the caller; also the default recipient when no provider domain applies.
        /// </summary>
        public int DomaineId { get; set; }

        public string CodeUtilisateur { get; set; }

        public string NomPoste { get; set; }

        public Version VersionCourante { get; set; }

        /// <summary>
        /// True on the provider side; this reverses the recipient and which trust key is used.
        /// </summary>
        public bool EstVersionPrestataire { get; set; }

        /// <summary>
        /// Id de l'utilisateur
        /// </summary>
        public Guid UtilisateurId { get; set; }
        #endregion
    }
}
