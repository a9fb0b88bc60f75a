using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.Defusion
{
    /// <summary>
    /// service de défusion de dossier de Gestion Comm
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDefusionDossierGCService : IServiceBase
    {
        /// <summary>
        /// Contrôle la cohérence des saisies, et crée le contexte de défusion Co Compta
        /// </summary>
        /// <param name="parametreDefusionGC">parametreDefusionGC</param>
        /// <returns>Retourne une connexion cpta en cas de succès, sinon un BusinessResult en échec contenant l'exception provoquant l'échec</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult<ContexteDefusionGC> ControleSaisieDefusionEtCreationContexteCOCompta(ParametreDefusionGC parametreDefusionGC);

        /// <summary>
        /// Contrôle la cohérence des saisies, et crée le contexte de défusion GC
        /// </summary>
        /// <param name="parametreDefusionGC">parametreDefusionGC</param>
        /// <param name="contexteDefusionGC">connexion cpta utilisée</param>
        /// <returns>Retourne une connexion gc en cas de succès, sinon un BusinessResult en échec contenant l'exception provoquant l'échec</returns>
        [OperationContract]
        [AnonymousAccess]
        BusinessResult<ContexteDefusionGC> ControleSaisieDefusionEtCreationContexteGC(ParametreDefusionGC parametreDefusionGC, ContexteDefusionGC contexteDefusionGC);

        /// <summary>
        /// sauvegarder du dossier qui va être défusionné
        /// </summary>
        /// <param name="contexteDefusionGC">contexte de défusion du dossier</param>
        /// <returns>BusinessResult contenant ou non une exception</returns>
        [OperationContract]
        BusinessResult SauvegarderDossierSQLGC(ContexteDefusionGC contexteDefusionGC);

        /// <summary>
        /// Remonter le dossier qui vient d'être défusionné
        /// </summary>
        /// <param name="contexteDefusionGC">contexte de défusion du dossier</param>
        /// <returns>Définition de remontée, business result avec contenant</returns>
        [OperationContract]
        BusinessResult<DefinitionRemontee> RemonterDossierSQLGC(ContexteDefusionGC contexteDefusionGC);
    }
}
