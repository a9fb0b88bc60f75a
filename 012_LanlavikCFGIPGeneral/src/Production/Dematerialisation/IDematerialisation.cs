using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture;
using EFactureTiers = Lanlavik.EInvoicing.Entities.EFacture.EFactureTiers;
using EFactureFile = Lanlavik.EInvoicing.Entities.EFacture.EFactureFile;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation
{
    /// <summary>
    /// Interface IDematerialisation
    /// </summary>
    public interface IDematerialisation
    {
        /// <summary>
        /// Dépose un fichier ou plusieurs fichiers d'un lot EDI dans le répertoire de base de Demat.
        /// </summary>
        BusinessResult<string> DeposerDocuments(Dictionary<string, string> documents, string solution, string reference, string codePays, string typeReference);


        /// <summary>
        /// Dépose un fichier ou plusieurs fichiers d'un lot EDI dans le répertoire de base de Demat.
        /// </summary>
        BusinessResult<string> DeposerDocuments(Dictionary<EFactureFile, string> documents, string solution, string reference, string codePays, string typeReference);

        /// <summary>
        /// Dépose un fichier ou plusieurs fichiers d'un lot EDI dans le répertoire de base de Demat.
        /// </summary>
        BusinessResult<string> DeposerDocuments(Dictionary<EFactureFile, byte[]> documents, string solution, string reference, string codePays, string typeReference);

        /// <summary>
        /// Reads the status of a deposit from the identifier returned when the documents were
        /// deposited.
        /// </summary>
        BusinessResult<string> LireStatutDepot(string identifiantDepot);

        /// <summary>
        /// Permet de vérifier l'authentification auprès du service de dématérialisation
        /// </summary>
        /// <returns>Retourne vrai si l'authentification est un succès</returns>
        BusinessResult VerifieAuthentification(string identifiant, string motDePasse, string cleApi);

        /// <summary>
        /// Permet de vérifier que l'abonnemnt peut être récupéré en fonction de l'id donné lors de l'init
        /// </summary>
        /// <returns>Retourne vrai si l'abonnement peut être trouvé</returns>
        BusinessResult VerifierAbonnementId();

        /// <summary>
        /// permet de envoyer un tiers a la plateform
        /// </summary>
        /// <param name="tiers">le tiers a envoyer à la plateforme</param>
        /// <returns>L'EntryID du tiers ou null</returns>
        BusinessResult<Guid?> EnvoyerTiers(EFactureTiers tiers);

        /// <summary>
        /// permet de rechercher un tiers sur la plateforme e-facture
        /// </summary>
        /// <param name="tiers">le tiers que l'ont recherche</param>
        /// <param name="identifier">le type de donnée qui est dans le tiers et que l'ont cherche parmis la plateforme</param>
        /// <returns>le tiers trouver sur la plateforme</returns>
        BusinessResult<Guid?> RechercherTiers(EFactureTiers tiers, Api.DirectoryEntryIdentifier identifier);
    }
}
