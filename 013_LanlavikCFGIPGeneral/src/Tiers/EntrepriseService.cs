using Lanlavik.Data;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ServiceModel;
using System.ServiceModel;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.Common;
using Lanlavik.ServiceModel;
using Lanlavik;
using Lanlavik.Data;
using System.Collections.Generic;
using System;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Each public method either checks its required ids or hands straight off to EntrepriseDalSql;
    /// a ConnectBase passed in places the work on that transactional connection.
    /// </summary>
    public class EntrepriseService : ServiceBase, IEntrepriseService
    {
        #region EnregistreEntreprise
        /// <summary>
        /// Enrtegistre, avec un objet entreprise reçu.
        /// </summary>
        /// <param name="entreprise">Entreprise à enregistrer</param>
        /// <param name="businessResult">Permet de lever des erreurs métiers</param>
        public void EnregistreEntreprise(Entreprise entreprise, out BusinessResult businessResult)
        {
            // The out parameter always receives a new result from the save; anything the caller
            // held in it before is discarded.
            businessResult = this.EnregistreEntreprise(entreprise);
        }

        /// <summary>
        /// Enrtegistre, avec un objet entreprise reçu.
        /// </summary>
        /// <param name="entreprise">Entreprise à enregistrer</param>
        /// <param name="businessResult">Permet de lever des erreurs métiers</param>
        /// <param name="connexion">Connexion à la base transactionnée</param>
        public void EnregistreEntreprise(Entreprise entreprise, ConnectBase connexion, BusinessResult businessResult)
        {
            // Merge adds to the caller's result instead of replacing it, so errors already
            // gathered in the caller's transaction are kept.
            businessResult.Merge(this.EnregistreEntreprise(entreprise, connexion));
        }

        /// <summary>
        /// Contrôles puis enrtegistre, avec un objet entreprise reçu.
        /// </summary>
        /// <param name="entreprise">Entreprise à enregistrer</param>
        public BusinessResult EnregistreEntreprise(Entreprise entreprise)
        {
            // A single entreprise is wrapped in a one-element list so the list save below handles
            // both cases the same way.
            List<Entreprise> listEntreprise = new List<Entreprise>();
            listEntreprise.Add(entreprise);
            // A null connexion is passed on, so this overload does not join a caller's
            // transaction.
            return this.EnregistreEntreprises(listEntreprise, null);
        }

        /// <summary>
        /// Contrôles puis enrtegistre, avec un objet entreprise reçu.
        /// </summary>
        /// <param name="entreprise">Entreprise à enregistrer</param>
        /// <param name="connexion">Connexion à la base transactionnée</param>
        public BusinessResult EnregistreEntreprise(Entreprise entreprise, ConnectBase connexion)
        {
            List<Entreprise> listEntreprise = new List<Entreprise>();
            listEntreprise.Add(entreprise);
            return this.EnregistreEntreprises(listEntreprise, connexion);
        }

        /// <summary>
        /// Permet d'enregistrer une liste d'Entreprise
        /// </summary>
        /// <param name="entreprises">Liste d'Entreprise à enregistrer</param>
        /// <param name="connexion">Connexion à la base transactionnée</param>
        public BusinessResult EnregistreEntreprises(IList<Entreprise> entreprises, ConnectBase connexion)
        {
            return EntrepriseDalSql.EnregistreEntreprises(entreprises, connexion);
        }

        #endregion EnregistreEntreprise

        #region LireEntreprise
        /// <summary>
        /// Charge l'entreprise correspondant à l'id entreprise transmise
        /// </summary>
        public BusinessResult<Entreprise> LireEntreprise(Guid entrepriseId)
        {
            BusinessResult<Entreprise> result = new BusinessResult<Entreprise>();
            // A null connexion is passed on, so the read is not tied to a caller's transaction.
            result.Value = this.LireEntreprise(entrepriseId, null, result);
            return result;
        }

        /// <summary>
        /// Permet de charger une liste d'Entreprise depuis une liste de guid
        /// </summary>
        public BusinessResult<List<Entreprise>> LireListeEntreprise(List<Guid> listeEntrepriseId)
        {
            return EntrepriseDalSql.LireListeEntreprise(listeEntrepriseId);
        }

        /// <summary>
        /// Charge l'entreprise correspondant à l'identifiant passé en paramètre (renseigne le businessResult)
        /// </summary>
        public Entreprise LireEntreprise(Guid entrepriseId, ConnectBase connexion, BusinessResult businessResult)
        {
            BusinessResult<Entreprise> result = this.LireEntreprise(entrepriseId, connexion);
            // Messages from the read are merged before the value is tested, so the caller's result
            // records errors even when null is returned.
            businessResult.Merge(result);
            // A failed read and a successful read that finds nothing both return null; callers
            // tell them apart only through the merged businessResult.
            if (result.IsSuccess && result.Value != null)
            {
                return result.Value;
            }
            return null;
        }

        /// <summary>
        /// Charge l'entreprise correspondant à l'identifiant passé en paramètre
        /// </summary>
        public BusinessResult<Entreprise> LireEntreprise(Guid entrepriseId, ConnectBase connexion)
        {
            return EntrepriseDalSql.LireEntreprise(entrepriseId, connexion);
        }

        /// <summary>
        /// Permet de charger une liste d'entreprise Depuis une liste de siren
        /// </summary>
        public static BusinessResult<List<Entreprise>> LireEntreprisesDepuisSiren(List<string> listeSiren)
        {
            // Static unlike the other readers, so it can be called without a service instance.
            return EntrepriseDalSql.LireEntreprisesDepuisSiren(listeSiren);
        }
        #endregion

        #region SupprimeEntreprise
        /// <summary>
        /// Supprime l'entreprise correspondant à l'id transamis
        /// </summary>
        /// <param name="entrepriseId">Identifiant de l'entreprise à supprimer</param>
        /// <param name="connexion">Connexion à la base transactionnée</param>
        /// <param name="application">Application</param>
        public BusinessResult SupprimeEntreprise(Guid entrepriseId, ConnectBase connexion, CFGIP.Common.Application application)
        {
            // The data layer fills this result rather than returning one, so a new instance is
            // created for each call.
            BusinessResult result = new BusinessResult();
            EntrepriseDalSql.SupprimeEntreprise(entrepriseId, application, connexion, result);
            return result;
        }
        #endregion SupprimeEntreprise

        #region SupprimeAssociéSignataire
        /// <summary>
        /// Suppression de la référence d'un associé signataire à un tiers associé
        /// </summary>
        /// <param name="tiersId">Identifiant du tiers à mettre à null</param>
        /// <param name="connexion">Connexion à la base transactionnée</param>
        public BusinessResult SuppressionLienAssocieSignataire(Guid tiersId, Guid idAssocie, ConnectBase connexion)
        {
            // An empty Guid is rejected here as well as a missing one, so the link is never
            // cleared without a target tiers; the error is thrown rather than reported in the
            // BusinessResult.
            if (GuidHelper.IsNullOrEmpty(tiersId))
            {
                throw new ArgumentNullException("tiersId", "l'identifiant du tiers est obligatoire");
            }
            return EntrepriseDalSql.SuppressionLienAssocieSignataire(tiersId, idAssocie, connexion);
        }
        /// <summary>
        /// Remplace la référence de l'AsoscieSignataire d'un tiers
        /// </summary>
        /// <param name="connexion">Connexion à la base transactionnée</param>
        /// <param name="idNouvelAssocie">Nouvel associé signataire </param>
        /// <param name="idAncienAssocie">Associé signataire</param>
        public BusinessResult RemplaceAssocieSignataire(ConnectBase connexion, Guid idAncienAssocie, Guid? idNouvelAssocie)
        {
            // The old associate is required because it selects the links to replace; a null
            // idNouvelAssocie is passed through unchanged to the data layer.
            if (GuidHelper.IsNullOrEmpty(idAncienAssocie))
            {
                throw new ArgumentNullException("idAncienAssocie", "l'identifiant idAncienAssocie est obligatoire");
            }
            return EntrepriseDalSql.RemplaceAssocieSignataire(connexion, idAncienAssocie, idNouvelAssocie);
        }
        #endregion

        #region SupprimeAssociéSignataire non referencé
        /// <summary>
        /// Suppression de la référence d'un associé signataire à un tiers associé
        /// </summary>
        /// <param name="tiersId">Identifiant du tiers à mettre à null</param>
        /// <param name="connexion">Connexion à la base transactionnée</param>
        public BusinessResult SuppressionLienAssocieSignataire(Guid tiersId, ConnectBase connexion)
        {
            // Same guard as the overload taking an associate id; here the associate argument is
            // passed as null to the data layer.
            if (GuidHelper.IsNullOrEmpty(tiersId))
            {
                throw new ArgumentNullException("tiersId", "l'identifiant du tiers est obligatoire");
            }
            return EntrepriseDalSql.SuppressionLienAssocieSignataire(tiersId, null, connexion);
        }
        #endregion

        #region ModifierLienAssocieSignataire

        /// <summary>
        /// Modification de l'associé et/ou du tiers signataire
        /// </summary>
        /// <param name="tiersId">Identifiant du tiers</param>
        /// <param name="idAssocie">Identifiant de l'associé</param>
        /// <param name="connexion">Reférence</param>
        /// <returns>BusinessResult</returns>
        public BusinessResult ModifierLienAssocieSignataire(Guid tiersId, Guid? idAssocie, ConnectBase connexion)
        {
            // idAssocie may be null and is forwarded as is; only tiersId is checked, and an empty
            // Guid raises the same exception as a missing one.
            if (GuidHelper.IsNullOrEmpty(tiersId))
            {
                throw new ArgumentNullException("tiersId", "l'identifiant du tiers est obligatoire");
            }
            return EntrepriseDalSql.ModifierLienAssocieSignataire(tiersId, idAssocie, connexion);
        }

        #endregion
        /// <summary>
        /// Chargement de la liste de entreprise collaborative Id
        /// </summary>
        /// <returns>La liste des idEntreprise</returns>
        public BusinessResult<List<Guid>> ChargerListeEntrepriseCollaboratifId()
        {
            return EntrepriseDalSql.ChargerListeEntrepriseCollaboratifId();
        }
    }
}
