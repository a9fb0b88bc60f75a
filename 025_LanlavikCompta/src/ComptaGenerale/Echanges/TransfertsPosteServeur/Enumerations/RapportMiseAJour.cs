using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Compte rendu d'une mise à jour reçue par transfert poste serveur.
    /// </summary>
    public class RapportMiseAJour
    {
        /// <summary>
        /// Identifiant de la mise à jour.
        /// </summary>
        public string IdMiseAJour { get; set; }

        /// <summary>
        /// Etat de la mise à jour.
        /// </summary>
        public EtatMiseAJour EtatMiseAJour { get; set; }

        /// <summary>
        /// Statut du rapport.
        /// </summary>
        public TypeStatutRapportTransfPS Statut { get; set; }

        /// <summary>
        /// Commentaire.
        /// </summary>
        public string Commentaire { get; set; }
    }
}
