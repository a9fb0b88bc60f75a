using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Production.MouvementFactures
{
    /// <summary>
    /// Service de mouvement de facture
    /// </summary>
    public class MouvementFactureService : ServiceBase, IMouvementFactureService
    {
        /// <summary>
        /// Lire l'id du mouvement de facture suivant document contrepartie
        /// </summary>
        /// <param name="numeroDocumentContrepartie">Numero de document contrepartie</param>
        /// <param name="codeSociete">Code de la société</param> 
        /// <param name="typeDocumentContrepartie">Type du document contrepartie</param>
        /// <param name="numeroEcheance">numero d'échéance (înt)</param>
        /// <param name="natureMouvement">Nature du mouvement (règlement ou lettrage))</param>
        /// <returns>Id du mouvement de facture</returns>
        public BusinessResult<int> LireIdMouvementAvecDocumentContrepartie(string numeroDocumentContrepartie, string codeSociete, TypeDocument? typeDocumentContrepartie, NatureMouvement? natureMouvement, int? numeroEcheance)
        {
            // Thin delegation to the SQL data layer, with no checks here. The counterpart
            // document, type, nature and due date number all go to the lookup; the nullable ones
            // may be null.
            return MouvementFactureDalSql.LireIdMouvementAvecDocumentContrepartie(numeroDocumentContrepartie, codeSociete, typeDocumentContrepartie, natureMouvement, numeroEcheance);
        }

        /// <summary>
        /// Ajouter mouvement de facture
        /// </summary> 
        /// <param name="mouvement">Mouvement de facture à ajouter</param>
        /// <param name="connexion">Connexion</param>
        /// <returns>Contrôle du résultat</returns>
        public BusinessResult AjouterMouvementFacture(MouvementFacture mouvement, ConnectBase connexion)
        {
            // The caller's connection is passed through, so the insert runs on that connection
            // rather than on one opened by this method.
            return MouvementFactureDalSql.AjouterMouvementFacture(mouvement, connexion);
        }

        /// <summary>
        /// Ajouter liste de mouvements facture
        /// </summary> 
        /// <param name="listeMouvements">Liste de mouvements à ajouter</param>
        /// <returns>Contrôle du résultat</returns>
        public BusinessResult AjouterListeMouvementsFacture(List<MouvementFacture> listeMouvements)
        {
            // The whole list is handed to the data layer in a single call. No connection is passed
            // here, unlike the single add and modify methods.
            return MouvementFactureDalSql.AjouterListeMouvementFacture(listeMouvements);
        }
        
        /// <summary>
        /// Modifier mouvement de facture
        /// </summary> 
        /// <param name="mouvement">Mouvement de facture à modifier</param>
        /// <param name="connexion">Connexion </param>
        /// <returns>Contrôle du résultat</returns>
        public BusinessResult ModifierMouvementFacture(MouvementFacture mouvement, ConnectBase connexion)
        {
            // The caller's connection is passed through, so the update runs on that connection
            // rather than on one opened by this method.
            return MouvementFactureDalSql.ModifierMouvementFacture(mouvement, connexion);
        }

        /// <summary>
        /// Lire un mouvement de facture
        /// </summary>
        /// <param name="id">Identifiant du mouvement de facture</param>
        /// <returns>Mouvement de facture</returns>
        public BusinessResult<MouvementFacture> LireMouvement(int id)
        {
            return MouvementFactureDalSql.LireMouvement(id);
        }
        
        /// <summary>
        /// Lire liste mouvements d'avances 
        /// </summary>
        /// <param name="numeroAvance">Numero d'avance</param>
        /// <returns>Liste des mouvements</returns>
        public BusinessResult<List<MouvementFacture>> LireListeMouvementsAvance(int numeroAvance)
        {
            // Movements are selected by advance number rather than by document.
            return MouvementFactureDalSql.LireListeMouvementsAvance(numeroAvance);
        }

        /// <summary>
        /// Lire la liste des mouvements du document
        /// </summary>
        /// <param name="numeroDocument">Numero du document</param>
        /// <param name="codeSociete">Code de la société</param> 
        /// <returns>Liste des mouvements</returns>
        public BusinessResult<List<MouvementFacture>> LireListeMouvementsDuDocument(string numeroDocument, string codeSociete)
        {
            // Movements are selected by document number and company code together, so the same
            // number under another company is not returned.
            return MouvementFactureDalSql.LireListeMouvementsDuDocument(numeroDocument, codeSociete);
        }

        /// <summary>
        /// Supprimer mouvement de facture
        /// </summary>
        /// <param name="id">Identifiant du mouvement de facture</param>
        /// <returns>Contrôle du résultat</returns>
        public BusinessResult SupprimerMouvement(int id)
        {
            return MouvementFactureDalSql.SupprimerMouvement(id);
        }
        
        /// <summary>
        /// Supprimer les mouvements de factures d'une société
        /// </summary>
        /// <param name="codeSociete">Code société</param>
        /// <returns>Contrôle du résultat</returns>
        public BusinessResult SupprimerMouvements(string codeSociete)
        {
            // Deletes every invoice movement for the given company code, not a single movement.
            return MouvementFactureDalSql.SupprimerMouvements(codeSociete);
        }
    }
}
