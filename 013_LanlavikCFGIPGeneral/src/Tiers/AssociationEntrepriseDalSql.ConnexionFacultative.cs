using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Gère les accés BD des données person
    /// </summary>
    internal static class AssociationEntrepriseDalSql
    {
        /// <summary>
        /// Lit les informations d'une asssociation entre un tiers et une entreprise
        /// </summary>
        /// <param name="tiersId">identifiant du tiers</param>
        /// <param name="enterpriseId">identifiant de l'entreprise</param>
        /// <returns>Informations d'une association entre un tiers et une entreprise</returns>
        public static BusinessResult<AssociationEntrepriseTiers> LireAssociationEntreprise(Guid tiersId, Guid enterpriseId)
        {
            return LireAssociationEntreprise(tiersId, enterpriseId, null);
        }
        /// <summary>
        /// Lit les informations d'une asssociation entre un tiers et une entreprise
        /// </summary>
        /// <param name="connexion">la connexion à utilisé</param>
        /// <param name="tiersId">identifiant du tiers</param>
        /// <param name="enterpriseId">identifiant de l'entreprise</param>
        /// <returns>Informations d'une association entre un tiers et une entreprise</returns>
        public static BusinessResult<AssociationEntrepriseTiers> LireAssociationEntreprise(Guid tiersId, Guid enterpriseId, ConnectBase connexion)
        {
            BusinessResult<AssociationEntrepriseTiers> result = new BusinessResult<AssociationEntrepriseTiers>();

            // The marshaler receives the result so that database errors are recorded on it instead
            // of being thrown to the caller.
            using (IXLEFENMarshaler marshaler = new IXLEFENMarshaler(connexion, result))
            {
                // ExecReader returns false on failure, in which case the result carries the error
                // and Value stays unset.
                if (marshaler.ExecReader("ASSOCIATION_ENTREPRISE_LIRE", tiersId, enterpriseId))
                {
                    // Every row overwrites Value, so if the procedure returned several rows
                    // only the last one would be kept; an empty read leaves Value unset.
                    while (marshaler.DataReader.Read())
                    {
                        result.Value = AssociationEntrepriseTiers.FromDataReader(marshaler.DataReader);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Lire la liste des tiers associés
        /// </summary>
        /// <param name="entrepriseId">Id de l'entreprise</param>
        /// <param name="connexion">Connexion</param>
        /// <returns>Objet métier</returns>
        public static BusinessResult<List<AssociationEntrepriseTiers>> LireAssociationEnterpriseTiers(Guid entrepriseId,ConnectBase connexion)
        {
            BusinessResult<List<AssociationEntrepriseTiers>> result = new BusinessResult<List<AssociationEntrepriseTiers>> { Value = new List<AssociationEntrepriseTiers>() };

            using (IXLEFENMarshaler marshaler = new IXLEFENMarshaler(connexion, result))
            {
                if (marshaler.ExecReader("ASSOCIATION_ENTREPRISE_LIRE_TIERS", entrepriseId))
                {
                    // Rows are appended in the order the procedure returns them; no rows gives an
                    // empty list.
                    while (marshaler.DataReader.Read())
                    {
                        // Adding directly to Value relies on the list created with the
                        // result.
                        result.Value.Add(AssociationEntrepriseTiers.FromDataReader(marshaler.DataReader));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Enregistre les informations d'une assocation d'un tiers à une entreprise
        /// </summary>
        /// <param name="associe">informations d'une association</param>
        /// <returns>résultat des actions de la méthode</returns>
        public static BusinessResult EnregistreAssociationEntreprise(AssociationEntrepriseTiers associe)
        {
            return EnregistreAssociationEntreprise(associe, null);
        }
        /// <summary>
        /// Enregistre les informations d'une assocation d'un tiers à une entreprise
        /// </summary>
        /// <param name="connexion">la connexion à utilisé</param>
        /// <param name="associe">informations d'une association</param>
        /// <returns>résultat des actions de la méthode</returns>
        public static BusinessResult EnregistreAssociationEntreprise(AssociationEntrepriseTiers associe, ConnectBase connexion)
        {
            BusinessResult result = new BusinessResult();

            using (IXLEFENMarshaler marshaler = new IXLEFENMarshaler(connexion, result))
            {
                // Arguments are passed by position, so this order must match the parameter order
                // of the stored procedure exactly; adding or moving a field means changing both
                // sides together.
                marshaler.ExecNonQuery("ASSOCIATION_ENTREPRISE_ENREGISTRER",
                                       associe.TiersId,
                                       associe.EnterpriseId,
                                       associe.ClientFournisseurType,
                                       associe.ControleInteressement,
                                       associe.ControlePartAssociee,
                                       associe.TierRegroupement,
                                       associe.AssocieSignataire,
                                       associe.NonFacturableVente,
                                       associe.NonFacturableAchat,
                                       associe.MontantMaximumGarde);
            }

            // No row count is checked, so saving reports success even if the procedure changed
            // nothing; only execution errors end up in the result.
            return result;
        }

        /// <summary>
        /// Supprime les informations d'une assocation d'un tiers à une entreprise
        /// </summary>
        /// <param name="associeTiers">informations d'une association</param>
        /// <returns>résultat des actions de la méthode</returns>
        public static BusinessResult SupprimerAssociationEntreprise(AssociationEntrepriseTiers associeTiers)
        {
            return SupprimerAssociationEntreprise(associeTiers, null);
        }
        /// <summary>
        /// Supprime les informations d'une assocation d'un tiers à une entreprise
        /// </summary>
        /// <param name="connexion">la connexion à utilisé</param>
        /// <param name="associeTiers">informations d'une association</param>
        /// <returns>résultat des actions de la méthode</returns>
        public static BusinessResult SupprimerAssociationEntreprise(AssociationEntrepriseTiers associeTiers, ConnectBase connexion)
        {
            BusinessResult result = new BusinessResult();

            using (IXLEFENMarshaler marshaler = new IXLEFENMarshaler(connexion, result))
            {
                // The pair of tiers id and enterprise id identifies the link; other fields of the
                // object are ignored here.
                marshaler.ExecNonQuery("ASSOCIATION_ENTREPRISE_SUPPRIMER", associeTiers.TiersId, associeTiers.EnterpriseId);
            }

            return result;
        }

        /// <summary>
        /// Supprime les type conventions d'un tiers, pour la liaison tiers commission
        /// </summary>
        /// <param name="connexion">la connexion à utilisé</param>
        /// <param name="associationEntrepriseTiers">informations d'une association</param>
        /// <returns>résultat des actions de la méthode</returns>
        public static BusinessResult SupprimeTypeConvention(ConnectBase connexion, AssociationEntrepriseTiers associationEntrepriseTiers)
        {
            BusinessResult result = new BusinessResult();
            using (IXLEFENMarshaler marshaler = new IXLEFENMarshaler(connexion, result))
            {
                // Run with ExecScalar although nothing is read back; only execution errors
                // recorded on the result matter to the caller.
                marshaler.ExecScalar("ASSOCIATION_ENTREPRISE_TYPE_CONVENTION_SUPPRIMER", associationEntrepriseTiers.TiersId, associationEntrepriseTiers.EnterpriseId);
            }
            return result;
        }

        /// <summary>
        /// Liste des associés d'un tiers pour un type automatique TSH (Tiers Simplifiés en Hiérarchie) (CRM 1871)
        /// </summary>
        /// <param name="connexion">connexion a utilisé</param>
        /// <param name="criteresListeCarnetAdresses">Critere de recherche</param> 
        /// <returns></returns>
        public static BusinessResult<List<TiersCarnetAdresses>> LireListeAssocie(ConnectBase connexion, CriteresListeCarnetAdresses criteresListeCarnetAdresses = null)
        {
            BusinessResult<List<TiersCarnetAdresses>> result = new BusinessResult<List<TiersCarnetAdresses>> { Value = new List<TiersCarnetAdresses>() };

            using (IXLEFENMarshaler marshaler = new IXLEFENMarshaler(connexion, result))
            {
                // The null check comes first so that a missing criteria object skips the database
                // call entirely and returns an empty list.
                if (criteresListeCarnetAdresses != null && marshaler.ExecReader("CARNET_ADRESSE_LIRE_ASSOCIES", criteresListeCarnetAdresses.Id, criteresListeCarnetAdresses.TypeTiersBase))
                {
                    while (marshaler.DataReader.Read())
                    {
                        // The column names are handed over in a fixed order matching what
                        // FromDataRecord expects: company title, name, first name, postcode and
                        // town, then the same five for a natural person.
                        result.Value.Add(new TiersCarnetAdresses().FromDataRecord(marshaler.DataReader, ChampsRenommes.Entreprise_Titre,
                                                                                             ChampsRenommes.Entreprise_Nom, ChampsRenommes.Entreprise_Prenom,
                                                                                             ChampsRenommes.Entreprise_CodePostal, ChampsRenommes.Entreprise_Ville,
                                                                                             ChampsRenommes.PersonnePhysique_Titre, ChampsRenommes.PersonnePhysique_Nom,
                                                                                             ChampsRenommes.PersonnePhysique_Prenom, ChampsRenommes.PersonnePhysique_CodePostal,
                                                                                             ChampsRenommes.PersonnePhysique_Ville));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Liste des conventions proposé sur un tiers
        /// </summary>
        /// <param name="associationEntrepriseTiers">associationEntrepriseTiers</param>
        /// <returns></returns>
        public static BusinessResult<List<AssociationEntrepriseTiersTypeConvention>> LireListeTypeConvention(AssociationEntrepriseTiers associationEntrepriseTiers)
        {
            return LireListeTypeConvention(null, associationEntrepriseTiers);
        }

        /// <summary>
        /// Liste des conventions proposé sur un tiers
        /// </summary>
        /// <param name="connexion">la connexion à utilisé</param>
        /// <param name="associationEntrepriseTiers">associationEntrepriseTiers</param>
        /// <returns></returns>
        public static BusinessResult<List<AssociationEntrepriseTiersTypeConvention>> LireListeTypeConvention(ConnectBase connexion, AssociationEntrepriseTiers associationEntrepriseTiers)
        {
            BusinessResult<List<AssociationEntrepriseTiersTypeConvention>> result = new BusinessResult<List<AssociationEntrepriseTiersTypeConvention>> { Value = new List<AssociationEntrepriseTiersTypeConvention>() };

            using (IXLEFENMarshaler marshaler = new IXLEFENMarshaler(connexion, result))
            {
                // The link is identified by the tiers id and enterprise id pair, the same key used
                // when these agreement types are deleted.
                if (marshaler.ExecReader("ASSOCIATION_ENTREPRISE_TYPE_CONVENTION_LIRE", associationEntrepriseTiers.TiersId, associationEntrepriseTiers.EnterpriseId))
                {
                    while (marshaler.DataReader.Read())
                    {
                        result.Value.Add(AssociationEntrepriseTiersTypeConvention.FromDataReader(marshaler.DataReader));
                    }
                }
            }

            return result;
        }

    }
}
