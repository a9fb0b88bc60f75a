using System;
using System.IO;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Paquet de transfert d'un dossier (fichier .svgx) trouvé dans un répertoire de transfert,
    /// avec les informations lues dans sa description.
    /// </summary>
    public class PaquetTransfert
    {
        /// <summary>
        /// Code du dossier transféré.
        /// </summary>
        public string CodeDossier { get; set; }

        /// <summary>
        /// Type du transfert qui a créé le paquet.
        /// </summary>
        public TypeDossierTransfert TypeTransfert { get; set; }

        /// <summary>
        /// Identifiant du transfert qui a créé le paquet.
        /// </summary>
        public Guid IdentifiantTransfert { get; set; }

        /// <summary>
        /// Date de création du paquet.
        /// </summary>
        public DateTime DateCreation { get; set; }

        /// <summary>
        /// Fichier du paquet.
        /// </summary>
        public FileInfo InfosPaquet { get; set; }
    }
}
