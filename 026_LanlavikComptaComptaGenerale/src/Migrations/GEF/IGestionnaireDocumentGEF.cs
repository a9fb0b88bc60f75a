using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Fournit l'accès aux documents associés aux données GEF
    /// </summary>
    public interface IGestionnaireDocumentGEF
    {
        /// <summary>
        /// Permet de fournir les documents impactés par la migration
        /// </summary>
        /// <returns>La liste des documents à migrer</returns>
        BusinessResult<List<DocumentMigrationGEF>> FournirDocumentAMigrer();

        /// <summary>
        /// Permet de mettre à jour le document associés aux données GEF
        /// </summary>
        /// <param name="idDocument">L'identifiant du document de migration GEF à mettre à jour</param>
        /// <param name="idReference">L'identifiant de la référence de la donnée</param>
        /// <param name="modeStockageFichier">Le mode de stockage du fichier</param>
        BusinessResult MettreAJourDocumentMigre(Guid idDocument, string idReference, EnumModeStockageFichier modeStockageFichier);

        /// <summary>
        /// Permet de supprimer l'association d'un document d'update de FileInterface vers DOCUMENTRELATIONS
        /// </summary>
        /// <param name="document">Le document de migration GEF dont il faut supprimer l'association</param>
        BusinessResult SupprimerAssociationDocument(DocumentMigrationGEF document);
    }
}
