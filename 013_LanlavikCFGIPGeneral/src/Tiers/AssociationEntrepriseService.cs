using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Gère les WCF associations entre tiers et entreprise
    /// </summary>
    public class AssociationEntrepriseService : IAssociationEntrepriseService, IServiceBase
    {
        /// <summary>
        /// renvoi les informations d'une association entre un tiers et une entreprise
        /// </summary>
        /// <param name="tiersId">id d'un tiers</param>
        /// <param name="entrepriseId">id d'une entrteprise</param>
        /// <returns>informations d'une association entre un tiers et une entreprise</returns>
        public BusinessResult<AssociationEntrepriseTiers> LireAssociationEnterprise(Guid tiersId, Guid entrepriseId)
        {
            // A null connection is passed on to the data layer, which then works without a
            // caller-supplied connection.
            return this.LireAssociationEnterprise(tiersId, entrepriseId, null);
        }
        /// <summary>
        /// renvoi les informations d'une association entre un tiers et une entreprise
        /// </summary>
        /// <param name="connexion">la connexion à utilisé</param>
        /// <param name="tiersId">id d'un tiers</param>
        /// <param name="entrepriseId">id d'une entrteprise</param>
        /// <returns>informations d'une association entre un tiers et une entreprise</returns>
        public BusinessResult<AssociationEntrepriseTiers> LireAssociationEnterprise(Guid tiersId, Guid entrepriseId, ConnectBase connexion)
        {
            // Returns an empty result with no main value when no link exists for this pair of ids.
            return AssociationEntrepriseDalSql.LireAssociationEntreprise(tiersId, entrepriseId, connexion);
        }
        /// <summary>
        /// Lire la liste des tiers associés
        /// </summary>
        /// <param name="entrepriseId">Id de l'entreprise</param>
        /// <param name="connexion">Connexion</param>
        /// <returns>Objet métier</returns>
        public BusinessResult<List<AssociationEntrepriseTiers>> LireAssociationEnterpriseTiers(Guid entrepriseId, ConnectBase connexion)
        {
            return AssociationEntrepriseDalSql.LireAssociationEnterpriseTiers(entrepriseId, connexion);
        }

        /// <summary>
        /// enregistre les informations d'une association entre un tiers et une entreprise
        /// </summary>
        /// <param name="associe">informations d'une association entre un tiers et une entreprise</param>
        /// <returns>résultat des actions de la méthode</returns>
        public BusinessResult EnregistreAssociationEnterprise(AssociationEntrepriseTiers associe)
        {
            return this.EnregistreAssociationEnterprise(associe, null);
        }
        /// <summary>
        /// enregistre les informations d'une association entre un tiers et une entreprise
        /// </summary>
        /// <param name="connexion">la connexion à utilisé</param>
        /// <param name="associe">informations d'une association entre un tiers et une entreprise</param>
        /// <returns>résultat des actions de la méthode</returns>
        public BusinessResult EnregistreAssociationEnterprise(AssociationEntrepriseTiers associe, ConnectBase connexion)
        {
            return AssociationEntrepriseDalSql.EnregistreAssociationEntreprise(associe, connexion);
        }

        /// <summary>
        /// supprime les informations d'une association entre un tiers et une entreprise
        /// </summary>
        /// <param name="associeTiers">informations d'une association entre un tiers et une entreprise</param>
        /// <returns>résultat des actions de la méthode</returns>
        public BusinessResult SupprimerAssociationEnterprise(AssociationEntrepriseTiers associeTiers)
        {
            return this.SupprimerAssociationEnterprise(associeTiers, null);
        }
        /// <summary>
        /// supprime les informations d'une association entre un tiers et une entreprise
        /// </summary>
        /// <param name="connexion">la connexion à utilisé</param>
        /// <param name="associeTiers">informations d'une association entre un tiers et une entreprise</param>
        /// <returns>résultat des actions de la méthode</returns>
        public BusinessResult SupprimerAssociationEnterprise(AssociationEntrepriseTiers associeTiers, ConnectBase connexion)
        {
            BusinessResult result = new BusinessResult();
            // The session is opened before either delete so both run as one unit; it is committed
            // only when Complete is called, so a failure in either step leaves the link and its
            // agreement types as they were.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, result))
            {
                // Agreement types are deleted before the link itself; reversing the order would
                // try to remove the link while its agreement type rows still point at it.
                result.Merge(AssociationEntrepriseDalSql.SupprimeTypeConvention(connexion,associeTiers));

                // The link is only deleted when removing its agreement types succeeded, so a
                // failed first step never leaves a link stripped of nothing but half its data.
                if (result.IsSuccess)
                {
                    result.Merge(AssociationEntrepriseDalSql.SupprimerAssociationEntreprise(associeTiers, connexion));
                }
                // Checked again after the merge so an error from the link delete also prevents the
                // commit.
                if (result.IsSuccess)
                {
                    // Without this call the session is disposed uncommitted, so every early
                    // failure path simply falls through to the end of the using block.
                    session.Complete();
                }
            }
            return result;
        }


        /// <summary>
        /// Liste des associés d'un tiers pour un type automatique TSH (Tiers Simplifiés en Hiérarchie) (CRM 1871)
        /// </summary>
        /// <param name="criteresListeCarnetAdresses">Critere de recherche</param>
        /// <param name="connexion">Connexion supplementaire</param>
        /// <returns></returns>
        public BusinessResult<List<TiersCarnetAdresses>> LireListeAssocie(ConnectBase connexion, CriteresListeCarnetAdresses criteresListeCarnetAdresses = null)
        {
            // A null criteria object yields an empty, successful list rather than an error; the
            // check is done in the data layer.
            return AssociationEntrepriseDalSql.LireListeAssocie(connexion, criteresListeCarnetAdresses);
        }

        /// <summary>
        /// Liste des conventions tiers id
        /// </summary>
        /// <param name="associationEntrepriseTiers">associationEntrepriseTiers</param>
        /// <returns></returns>
        public BusinessResult<List<AssociationEntrepriseTiersTypeConvention>> LireListeTypeConvention(AssociationEntrepriseTiers associationEntrepriseTiers)
        {
            // Passing null lets the data layer run the read without a caller-supplied connection.
            return this.LireListeTypeConvention(null, associationEntrepriseTiers);
        }

        /// <summary>
        /// Liste des conventions tiers id
        /// </summary>
        /// <param name="connexion">connexion SQL</param>
        /// <param name="associationEntrepriseTiers">associationEntrepriseTiers</param>
        /// <returns></returns>
        public BusinessResult<List<AssociationEntrepriseTiersTypeConvention>> LireListeTypeConvention(ConnectBase connexion, AssociationEntrepriseTiers associationEntrepriseTiers)
        {
            return AssociationEntrepriseDalSql.LireListeTypeConvention(connexion, associationEntrepriseTiers);
        }
    }
}
