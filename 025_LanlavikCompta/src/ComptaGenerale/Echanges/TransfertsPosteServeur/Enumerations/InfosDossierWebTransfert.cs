using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Dossier à recevoir par le transfert web : code, fichier déposé et état du dossier envoyé.
    /// </summary>
    public class InfosDossierWebTransfert
    {
        /// <summary>
        /// Code du dossier.
        /// </summary>
        public string CodeDossier { get; set; }

        /// <summary>
        /// Identifiant du fichier de transfert déposé.
        /// </summary>
        public long? IdentifiantFichierTransfert { get; set; }

        /// <summary>
        /// Taille du fichier de transfert.
        /// </summary>
        public int? TailleFichierTransfert { get; set; }

        /// <summary>
        /// Collaborateur détenteur du dossier.
        /// </summary>
        public string NomCollaborateurDetenteur { get; set; }

        /// <summary>
        /// Etat du dossier envoyé (dossier complet, modifications...).
        /// </summary>
        public TypeDossierTransfert etatDossierWebTransfert { get; set; }
    }
}
