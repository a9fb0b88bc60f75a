using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
    /// <summary>
    /// WCF message contract where every member is a SOAP header and there is no body member, so the
    /// selected identifiers and the full ListeFeuilTrv list all travel in headers.
    /// </summary>
    [MessageContract()]
    public class DiffusionParametrageParametres
    {
        /// <summary>
        /// Chemin dans lequelle le fichier d'export est créé
        /// </summary>
        [MessageHeader]
        public string CheminDestinationFichier { get; set; }

        /// <summary>
        /// Identifiant du domaine cible
        /// </summary>
        [MessageHeader]
        public int DomaineDestination { get; set; }

        /// <summary>
        /// Liste de 'Guid' de FeuilleTravaille à diffuser
        /// </summary>
        [MessageHeader]
        public List<Guid> ListeIdFeuilTrvSelectionnees { get; set; }

        /// <summary>
        /// Liste de 'Guid' de ProgTravail à diffuser
        /// </summary>
        [MessageHeader]
        public List<Guid> ListeIdProgTrvSelectionnes { get; set; }

        /// <summary>
        /// Nom du compte utilisateur qui diffuse
        /// </summary>
        [MessageHeader]
        public string NomCompteUtilisateur { get; set; }

        /// <summary>
        /// Identifiant unique du périmètre à qui appartient le paramétrage
        /// </summary>
        [MessageHeader]
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Version du fichier d'export à créer
        /// </summary>
        [MessageHeader]
        public int VersionFichierDestination { get; set; }

        /// <summary>
        /// Indicateur de proprieteaire
        /// </summary>
        [MessageHeader]
        public bool EstProprietaireParametrageADiffuser { get; set; }

        /// <summary>
        /// Liste des feuilles sélectionnées
        /// </summary>
        [MessageHeader]
        public List<FeuilleTravail> ListeFeuilTrv { get; set; }
    }
}
