using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions
{
    /// <summary>
    /// WCF service contract for print styles. Every operation is scoped by a dossier id, so a style
    /// code only identifies a style within one dossier.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IStyleImpressionService : IServiceBase
    {
        /// <summary>
        /// Sauvegarde un style
        /// </summary>
        /// <param name="style">Style à sauvegarder</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult EnregistrerModifierStyle(StyleImpression style, Guid dossierId);

        /// <summary>
        /// Sauvegarde un style
        /// </summary>
        /// <param name="style">Style à sauvegarder</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="domainId">Domaine appelant</param>
        /// <returns>BusinessResult</returns>
        [OperationContract(Name = "EnregistrerModifierStyleDomaine")]
        BusinessResult EnregistrerModifierStyle(StyleImpression style, Guid dossierId, int domainId);

        /// <summary>
        /// Deletes a style by its code within the given dossier. The result reports success or
        /// failure rather than returning the removed style.
        /// </summary>
        [OperationContract]
        BusinessResult SupprimerStyle(string codeStyle, Guid dossierId);

        /// <summary>
        /// Loads one style by code in the given dossier. Callers must check the BusinessResult
        /// status before reading the value, since a failure carries no usable style.
        /// </summary>
        [OperationContract]
        BusinessResult<StyleImpression> ObtenirStyleParCode(string codeStyle, Guid dossierId);

        /// <summary>
        /// Returns every style of the dossier as a list. An empty list is a valid successful
        /// answer, distinct from a failed result.
        /// </summary>
        [OperationContract]
        BusinessResult<List<StyleImpression>> ObtenirListeStyle(Guid dossierId);

        /// <summary>
        /// Méthode permettant de vérifier l'existence d'un style dans RELEVE_BANCAIRE_STYLE du dossier étalon.
        /// </summary>
        /// <param name="codeStyle">CodeStyle du style à vérifier</param>
        /// <param name="dossierId">Identifiant du dossier en cours</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> StyleExisteEtalon(string codeStyle, Guid dossierId);

        /// <summary>
        /// Tells whether the preference is mandatory on the reference dossiers. It answers through
        /// BusinessResult&lt;bool&gt;, so false and failure are separate outcomes.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> EstPrefObligatoireSurEtalons(Guid dossierId);
    }
}
