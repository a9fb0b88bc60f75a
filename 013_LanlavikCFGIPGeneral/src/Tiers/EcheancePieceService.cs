using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>Gère les entités <see cref="EcheancePiece"/>.</summary>
    public class EcheancePieceService : ServiceBase, IEcheancePieceService
    {
        #region Interface IEcheancePieceService

        /// <summary>Supprime toutes les échéances d'un tiers.</summary>
        /// <param name="tiersId">Identifiant du tiers.</param>
        /// <param name="connexion">Objet de connexion.</param>
        /// <returns>Résultat du métier.</returns>
        public BusinessResult SupprimerEcheanceTiers(Guid tiersId, ConnectBase connexion)
        {
            // Every method here only forwards to EcheancePieceDalSql and passes its BusinessResult
            // back unchanged, so validation and error reporting rest with the data layer.
            return EcheancePieceDalSql.SupprimerEcheancesTiers(tiersId, connexion);
        }

        /// <summary>Supprime toutes les échéances d'une liste (id).</summary>
        /// <param name="listIdEcheance">Liste d'id d'échéance.</param>
        /// <param name="connexion">Objet de connexion.</param>
        /// <returns>Résultat du métier.</returns>
        public BusinessResult SupprimerListeEcheance(List<Guid> listIdEcheance, ConnectBase connexion)
        {
            // Deletion by a list of identifiers goes through the list overload of
            // SupprimerEcheancesTiers, the same name used for deleting by third party.
            return EcheancePieceDalSql.SupprimerEcheancesTiers(listIdEcheance, connexion);
        }

        /// <summary>Méthode de lecture des échéances associé à la pièce et au tiers.</summary>
        /// <param name="numeroPiece">Numéro de la pièce.</param>
        /// <param name="entrepriseTiersId">Entreprise tiers associé au tiers du compte pièce.</param>
        /// <param name="connexion">Connexion base / life id.</param>
        /// <returns>Résultat du métier sous forme de liste <see cref="BusinessResult"></see> .</returns>
        public BusinessResult<List<Guid>> LireEcheancesTiers(string numeroPiece, Guid entrepriseTiersId, ConnectBase connexion)
        {
            // Returns only the identifiers of the matching due dates; use LireEcheancesPieceParIds
            // to load the full entities.
            return EcheancePieceDalSql.LireEcheancesTiers(numeroPiece, entrepriseTiersId, connexion);
        }

        /// <summary>Retourne le résultat de l'ajout.</summary>
        /// <param name="listeEcheancePiece">Liste d'échéances.</param>
        /// <param name="connexion">Connexion base / life id.</param>
        /// <returns>Résultat du métier.</returns>
        public BusinessResult AjouterListeEcheanceTiers(List<EcheancePiece> listeEcheancePiece, ConnectBase connexion)
        {
            return EcheancePieceDalSql.AjouterListeEcheanceTiers(listeEcheancePiece, connexion);
        }

        /// <summary>
        /// Updates the given due dates through the same connection as the caller, as the add method
        /// does, so both can take part in one unit of work.
        /// </summary>
        public BusinessResult ModifierListeEcheanceTiers(List<EcheancePiece> listeEcheancePiece, ConnectBase connexion)
        {
            return EcheancePieceDalSql.ModifierListeEcheanceTiers(listeEcheancePiece, connexion);
        }

        /// <summary>Méthode de lecture des échéances associé à la pièce.</summary>
        /// <param name="numeroPiece">Numéro de la pièce.</param>
        /// <param name="connexion">Objet de connexion.</param>
        /// <returns>Résultat du métier sous forme de liste <see cref="BusinessResult"></see> .</returns>
        public BusinessResult<List<EcheancePiece>> LireEcheancesPiece(string numeroPiece, ConnectBase connexion)
        {
            return EcheancePieceDalSql.LireEcheancesPiece(numeroPiece, connexion);
        }

        /// <summary>Lecture des echeances par Ids</summary>
        /// <param name="listeIds">Liste d'identifiants.</param>
        /// <returns>Resultat du métier.</returns>
        public BusinessResult<List<EcheancePiece>> LireEcheancesPieceParIds(List<Guid> listeIds)
        {
            // Unlike the other reads, this one takes no ConnectBase, so the data layer chooses the
            // connection itself.
            return EcheancePieceDalSql.LireEcheancesPiece(listeIds);
        }

        /// <summary>
        /// Returns one EcheanceErreur per problem found for the given identifiers, so an empty list
        /// means the due dates may be changed; the check is done by ControlerModification in the
        /// data layer.
        /// </summary>
        public BusinessResult<List<EcheanceErreur>> ControlerEcheances(List<Guid> listeIds)
        {
            return EcheancePieceDalSql.ControlerModification(listeIds);
        }

        #endregion Interface IEcheancePieceService
    }
}
