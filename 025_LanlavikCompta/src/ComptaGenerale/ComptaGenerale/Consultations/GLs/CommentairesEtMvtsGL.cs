using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Container regroupant la liste des commentaires
    /// et mouvements pour une consultation GL.
    /// </summary>
    [DataContract()]
    public class CommentairesEtMvtsGL
    {
        #region Propriétés

        /// <summary>
        /// Liste de Mouvement à modifier
        /// </summary>
        [DataMember()]
        public List<Mouvement> ListeMouvement { get; set; }
        
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember()]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Donnees des commentaires a enregistrer
        /// </summary>
        [DataMember()]
        public DonneesCommentaires DonneesCommentaires { get; set; }
        #endregion
    }
    /// <summary>
    /// Donnees des commentaires destinees a etre sauvees en base
    /// </summary>
    [DataContract()]
    public class DonneesCommentaires
    {
        /// <summary>
        /// Liste des compteCommentairePeriode a enregistrer
        /// </summary>
        [DataMember()]
        public List<CompteCommentairePeriode> ListeCompteCommentairePeriode { get; set; }
        /// <summary>
        /// Periode a laquelle sera associe le commentaire
        /// </summary>
        [DataMember()]
        public Guid PeriodeId { get; set; }
        /// <summary>
        /// Compte sur lequel un commentaire devrait porter.
        /// </summary>
        [DataMember()]
        public Guid CompteId { get; set; }
        /// <summary>
        /// Type de commentaire concerne par les changements.
        /// </summary>
        [DataMember()]
        public TypeCommentaireAttendu TypeCommentaire { get; set; }
    }
}
