/*
 * Imports a bank statement file received as a stream. It first reads the company of the requested
 * dossier, and only if that succeeds hands the file to the general-ledger streaming import. The
 * calling module passed with it is derived from the company's collaborative accounting settings.
 * Both business results are merged into one and returned with a processing report id, and the
 * input stream is disposed when the call ends, whether it succeeded, failed or threw.
 */
using Lanlavik.Compta.External.Streaming;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Service Streaming permettant de réaliser les imports de relevés bancaires.
    /// </summary>
    public class ReleveBancaireStreamingServiceV1 : ServiceBase, IReleveBancaireStreamingServiceV1
    {

        #region Méthodes du service

        ///<summary>
        ///Service qui importe un relevé bancaire pour le dossier demandé.
        ///</summary>
        ///<param name="paramImportManuelReleveBancaireV1">ImportReleveBancaire.</param>
        ///
        ///<return> Retourne le résultat de l'import et l'id du rapport de traitement.</return>
        public RetourImportReleveBancaireV1 ImporterReleveBancaire(ParamImportReleveBancaireV1 paramImportManuelReleveBancaireV1)
        {
            // The try/finally disposes the input stream on every exit path, so the import must
            // read it entirely within this call and the caller cannot reuse it afterwards.
            try
            {
                //Déclaration des variables
                Lanlavik.Data.BusinessResult consolideBr = new Data.BusinessResult();
                System.Guid resultRapportId = System.Guid.Empty;
                var entrepriseService = new Lanlavik.CFGIP.General.Tiers.EntrepriseService();
                Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Entreprise> resultEntreprise = entrepriseService.LireEntreprise(paramImportManuelReleveBancaireV1.DossierId);
                consolideBr.Merge(resultEntreprise);
                // When the company cannot be read, the import is skipped and only the lookup
                // messages are returned.
                if (resultEntreprise.IsSuccess)
                {
                    // Déclaration du service comptabilité générale
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.RetourImportReleveBancaire retourIE =
                        new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaireStreamingService()
                            .ImporterReleveBancaire(ConstruireParamImport(paramImportManuelReleveBancaireV1, resultEntreprise.Value));
                    consolideBr.Merge(retourIE.Br);
                    resultRapportId = retourIE.RapportId;
                }
                // Mise à jour des résultats fonctionnels : BusinessResult, l’id du traitement.
                RetourImportReleveBancaireV1 retour = new RetourImportReleveBancaireV1();
                // The merged result is converted with the generic error code of
                // COSimpleBusinessResultV2.
                retour.Br = consolideBr.CreateFrom(External.Common.COSimpleBusinessResultV2.Erreur);
                // When no report id came back, including when the import was skipped, a new Guid
                // is returned so the field is never left empty.
                retour.RapportIdTraitement = !resultRapportId.IsNullOrEmpty() ? resultRapportId : System.Guid.NewGuid();
                return retour;
            }
            finally
            {
                paramImportManuelReleveBancaireV1?.InStream?.Dispose();
            }
        }
        private static Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ParamImportReleveBancaire ConstruireParamImport(ParamImportReleveBancaireV1 paramImportManuelReleveBancaireV1, CFGIP.General.Tiers.Entreprise entreprise)
        {
            // Copies the caller's fields unchanged and adds only the calling module derived from
            // the company.
            var paramImportReleveBancaire = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ParamImportReleveBancaire
            {
                ComputerName = paramImportManuelReleveBancaireV1.ComputerName,
                DossierId = paramImportManuelReleveBancaireV1.DossierId,
                InStream = paramImportManuelReleveBancaireV1.InStream,
                NomFichier = paramImportManuelReleveBancaireV1.NomFichier,
                UserCode = paramImportManuelReleveBancaireV1.UserCode,
                ModuleAppelant = DeterminerModuleAppelantParamImport(entreprise)
            };
            return paramImportReleveBancaire;
        }

        private static Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant DeterminerModuleAppelantParamImport(CFGIP.General.Tiers.Entreprise entreprise)
        {

            // AdministrationIW is returned only when some collaborative parameter has the
            // ModuleStandard flag and none has ModuleMinimum. For example {Standard} gives
            // AdministrationIW, while {Standard} plus {Minimum} gives ComptabiliteGenerale. A
            // missing company, description, accounting information or parameter list also falls
            // through to ComptabiliteGenerale.
            if (entreprise != null && entreprise.Description != null && entreprise.Description.InformationsComptables != null &&
                entreprise.Description.InformationsComptables.ListeParametreComptaCollaboratif != null)
            {
                if (entreprise.Description.InformationsComptables.ListeParametreComptaCollaboratif.Exists(p => p.TypeModuleComptaCollaboratifId.Value.HasFlag(CFGIP.General.Parametres.Tiers.TypeModuleComptaCollaboratif.ModuleStandard))
                    && !entreprise.Description.InformationsComptables.ListeParametreComptaCollaboratif.Exists(p => p.TypeModuleComptaCollaboratifId.Value.HasFlag(CFGIP.General.Parametres.Tiers.TypeModuleComptaCollaboratif.ModuleMinimum)))
                {
                    return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant.AdministrationIW;
                }
            }
            return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant.ComptabiliteGenerale;
        }

        #endregion

    }
}
