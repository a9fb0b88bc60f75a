using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Fournit les services pour la gestion des coordonnées
    /// </summary>
    [ServiceProfiling]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class CoordonneesService : ServiceBase, ICoordonneesService
    {
        /// <summary>
        /// Ajoute des coordonnées
        /// </summary>
        /// <param name="coordonnee">Instance de <monodfCode>CFGIP.General.Tiers.Coordonnees</monodfCode> à ajouter</param>
        /// <param name="businessResult">Objet <code>BusinessResult</code> contenant les informations pour le retour de l'appel au service</param>
        public void AjouterCoordonnee(Coordonnees coordonnee, out BusinessResult businessResult)
        {
            // The out overload exists for callers that need the result through a parameter; it
            // always assigns a new result.
            businessResult = AjouterCoordonnee(coordonnee);
        }

        /// <summary>
        /// Ajoute des coordonnées
        /// </summary>
        /// <param name="coordonnee">Instance de <monodfCode>CFGIP.General.Tiers.Coordonnees</monodfCode> à ajouter</param>
        /// <returns>Objet <code>BusinessResult</code> contenant les informations pour le retour de l'appel au service</returns>
        public BusinessResult AjouterCoordonnee(Coordonnees coordonnee)
        {
            // A null connection means the data layer works without a caller-supplied connection.
            return AjouterCoordonnee(coordonnee, null);
        }

        /// <summary>
        /// Met à jour des coordonnées
        /// </summary>
        /// <param name="coordonnee">Instance de <monodfCode>CFGIP.General.Tiers.Coordonnees</monodfCode> à mettre à jour</param>
        /// <param name="businessResult">Objet <code>BusinessResult</code> contenant les informations pour le retour de l'appel au service</param>
        public void ModifierCoordonnee(Coordonnees coordonnee, out BusinessResult businessResult)
        {
            // Same pattern as AjouterCoordonnee: assigns the out parameter from the returning
            // overload.
            businessResult = ModifierCoordonnee(coordonnee);
        }

        /// <summary>
        /// Met à jour des coordonnées
        /// </summary>
        /// <param name="coordonnee">Instance de <monodfCode>CFGIP.General.Tiers.Coordonnees</monodfCode> à mettre à jour</param>
        /// <returns>Objet <code>BusinessResult</code> contenant les informations pour le retour de l'appel au service</returns>
        public BusinessResult ModifierCoordonnee(Coordonnees coordonnee)
        {
            // Runs without a caller connection; pass one through the two-argument overload to
            // share an open connection.
            return ModifierCoordonnee(coordonnee, null);
        }

        /// <summary>
        /// Supprime des coordonnées
        /// </summary>
        /// <param name="coordonneeId">Id des coordonnées à supprimer</param>
        /// <param name="businessResult">Objet <code>BusinessResult</code> contenant les informations pour le retour de l'appel au service</param>
        public void SupprimerCoordonnee(Guid coordonneeId, out BusinessResult businessResult)
        {
            // Always replaces businessResult; the caller's earlier result is not kept.
            businessResult = SupprimerCoordonnee(coordonneeId);
        }

        /// <summary>
        /// Supprime des coordonnées
        /// </summary>
        /// <param name="coordonneeId">Id des coordonnées à supprimer</param>
        /// <returns>Objet <code>BusinessResult</code> contenant les informations pour le retour de l'appel au service</returns>
        public BusinessResult SupprimerCoordonnee(Guid coordonneeId)
        {
            // Null connection, the same as the other single-argument overloads.
            return SupprimerCoordonnee(coordonneeId, null);
        }

        /// <summary>
        /// Ajoute des coordonnées
        /// </summary>
        /// <param name="coordonnee">Instance de <monodfCode>CFGIP.General.Tiers.Coordonnees</monodfCode> à ajouter</param>
        /// <param name="connexion">Connexion à utiliser pour l'exécution de cette méthode</param>
        /// <param name="businessResult">Objet <code>BusinessResult</code> contenant les informations pour le retour de l'appel au service</param>
        public void AjouterCoordonnee(Coordonnees coordonnee, ConnectBase connexion, BusinessResult businessResult)
        {
            // Merges into the caller's result instead of replacing it, so errors from earlier
            // steps on the same connection are kept. businessResult must not be null.
            businessResult.Merge(AjouterCoordonnee(coordonnee, connexion));
        }

        /// <summary>
        /// Ajoute des coordonnées
        /// </summary>
        /// <param name="coordonnee">Instance de <monodfCode>CFGIP.General.Tiers.Coordonnees</monodfCode> à ajouter</param>
        /// <param name="connexion">Connexion à utiliser pour l'exécution de cette méthode</param>
        /// <returns>Objet <code>BusinessResult</code> contenant les informations pour le retour de l'appel au service</returns>
        public BusinessResult AjouterCoordonnee(Coordonnees coordonnee, ConnectBase connexion)
        {
            // The connection is passed straight through, so work done here joins the caller's open
            // connection when one is given.
            return CoordonneesDalSql.AjouteCoordonnee(coordonnee, connexion);
        }

        /// <summary>
        /// Met à jour des coordonnées
        /// </summary>
        /// <param name="coordonnee">Instance de <monodfCode>CFGIP.General.Tiers.Coordonnees</monodfCode> à mettre à jour</param>
        /// <param name="connexion">Connexion à utiliser pour l'exécution de cette méthode</param>
        /// <param name="businessResult">Objet <code>BusinessResult</code> contenant les informations pour le retour de l'appel au service</param>
        public void ModifierCoordonnee(Coordonnees coordonnee, ConnectBase connexion, BusinessResult businessResult)
        {
            // Merges rather than assigns, unlike the out overload; businessResult must be
            // non-null.
            businessResult.Merge(ModifierCoordonnee(coordonnee, connexion));
        }

        /// <summary>
        /// Met à jour des coordonnées
        /// </summary>
        /// <param name="coordonnee">Instance de <monodfCode>CFGIP.General.Tiers.Coordonnees</monodfCode> à mettre à jour</param>
        /// <param name="connexion">Connexion à utiliser pour l'exécution de cette méthode</param>
        /// <returns>Objet <code>BusinessResult</code> contenant les informations pour le retour de l'appel au service</returns>
        public BusinessResult ModifierCoordonnee(Coordonnees coordonnee, ConnectBase connexion)
        {
            // Only the contact fields and the id reach the data layer; the domain is taken there
            // from the service context.
            return CoordonneesDalSql.ModifieCoordonnee(coordonnee, connexion);
        }

        /// <summary>
        /// Supprime des coordonnées
        /// </summary>
        /// <param name="coordonneeId">Id des coordonnées à supprimer</param>
        /// <param name="connexion">Connexion à utiliser pour l'exécution de cette méthode</param>
        /// <returns>Objet <code>BusinessResult</code> contenant les informations pour le retour de l'appel au service</returns>
        public BusinessResult SupprimerCoordonnee(Guid coordonneeId, ConnectBase connexion)
        {
            // Goes through the list delete, so one id is removed with the same procedure used for
            // bulk deletes.
            return CoordonneesDalSql.SupprimeCoordonnee(coordonneeId, connexion);
        }
    }
}
