using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation
{
    /// <summary>
    /// Interface d'export au format Facture
    /// </summary>
    public interface IDematerialisationFacture
    {
        /// <summary>
        /// Dépose une facture fichier dans le répertoire de base de Demat.
        /// </summary>
        BusinessResult<string> DeposerDocuments(Dictionary<string, string> factures, string reference, string codePays);
    }
}
