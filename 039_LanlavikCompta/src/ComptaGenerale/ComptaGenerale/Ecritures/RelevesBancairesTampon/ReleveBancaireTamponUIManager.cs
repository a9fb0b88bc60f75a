/*
 * Checks whether a dossier needs bank statements pulled from the central server when it is opened,
 * and imports them if it does. Each service result is merged into one BusinessResult, and each
 * step runs only while that merged result is still a success. The chain is: read the dossier's
 * last modification date, then its transfer type, then the transfer preferences, then ask for
 * confirmation if needed, then load the dossier. After that it integrates the statements on the
 * central server or on the workstation, depending on the workstation type. Finally it shows a
 * report tied to a generated transfer id.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;
using System.Windows;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
	/// <summary>
	/// Classe permettant de gérer les appels au service de gestion des relevés bancaires tampon.
	/// </summary>
	public static class ReleveBancaireTamponUIManager
    {
        /// <summary>
        /// Importe les relevés tampon saisis en consultation au lancement d'une entrée dans un dossier.
        /// </summary>
        public static BusinessResult ImportReleveEntreeDossier(Guid dossierId)
        {
            // This context is used only to resolve the preferences data provider through
            // InstanceFor.
            var objectContext = new ObjectContext(null);

            // Accumulates the violations and warnings of every call; it is the value returned to
            // the caller.
            var resultBool = new BusinessResult();
            // Stays false unless the preference allows the import, either directly or after the
            // user confirms.
            var dossierUnModif = false;

            // On test si la date de dernière modification du dossier est plus vielle qu'un jour.
            var result = ServiceProviderHelper<IDossierService>.Instance.ChargerDtModifDossier(dossierId);
            // Merging before testing means a failed date load stops the whole chain and is
            // reported to the caller.
            resultBool.Merge(result);

            // A null date skips the import entirely and still returns a successful result.
            if (resultBool.IsSuccess && result.Value.HasValue)
            {
                // Work continues only when the comparison returns -1; any other value returns the
                // merged result with nothing imported.
                if (DateHelper.ComparesDates(result.Value.Value, DateTime.Today.Date, DateComparisonType.DateOnly) == -1)
                {
                    // On récupère le type du dossier
                    var resultType = ServiceProviderHelper<IDossierService>.Instance.LireEtatListeDossiers(new List<Guid> { dossierId });
                    // The service is queried with a one-element list, so the answer is read back
                    // by indexing with the same dossierId.
                    resultBool.Merge(resultType);

                    // IsSuccess is tested first, so the dictionary is not read when the call
                    // failed; dossiers of any other transfer type are skipped.
                    if (resultBool.IsSuccess && resultType.Value[dossierId] == TypeDossierTransfert.Normal)
                    {
                        // On test la preference pour savoir si ont fait l'import du dossier ou non.
                        var preferencesProvider = objectContext.InstanceFor<TransfertsPosteServeurPrefDataProvider>();

                        // The preference summary supplies both the import mode and the workstation
                        // type used further down.
                        var resultPreference = preferencesProvider.ChargerSynthese();
                        resultBool.Merge(resultPreference);

                        if (resultBool.IsSuccess)
                        {
                            // A null preference or Nothing disables the import; the branches below
                            // handle the remaining modes.
                            if (resultPreference.Value.ReceptionReleveBancaireOuvertureDossier != null && !ReceptionReleveBancaireOuvertureDossier.Nothing.Equals(resultPreference.Value.ReceptionReleveBancaireOuvertureDossier))
                            {
                                // ConfirmationEcran asks the user first; every other mode imports
                                // without asking.
                                if (ReceptionReleveBancaireOuvertureDossier.ConfirmationEcran.Equals(resultPreference.Value.ReceptionReleveBancaireOuvertureDossier))
                                {
                                    // Message demandant de confirmer que l'on souhaite récupérer les relevés bancaires saisis par la banque depuis le serveur centrale
                                    MessageBoxResult messages = DialogBox.Confirm("ComptaGenerale.Ecritures.ReleveBancaireTamponUIManager.ConfirmationImport");
                                    // Only OK enables the import; any other dialog result leaves
                                    // the flag false and the method returns.
                                    dossierUnModif = messages == MessageBoxResult.OK;
                                }
                                else
                                {
                                    // On fait la récup de la liste des relevés bancaires tampon.
                                    dossierUnModif = true;
                                }

                                if (dossierUnModif)
                                {
                                    //on récupere le dossier en cours
                                    var resultDossier = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(
                                        dossierId,
                                        NiveauContenuDossier.Synthese);
                                    // resultDossier.IsSuccess is tested below instead of the
                                    // merged result, because its Value.Code is read in both
                                    // integration calls.
                                    resultBool.Merge(resultDossier);

                                    // Génération d'un ID de transfert pour le chargement dans le poste serveur central ou le poste serveur distant du poste
                                    Guid? idTransfertPS = Guid.NewGuid();

                                    // One generated id is passed to the integration call and to
                                    // the report call, which lets the report find that transfer;
                                    // the report is shown whether or not the integration
                                    // succeeded.
                                    if (resultDossier.IsSuccess)
                                    {
                                        // Si le type de poste = Poste serveur
                                        if (resultPreference.Value.TypePoste == TypePoste.ServeurCentral)
                                        {
                                            // Unlike the workstation path, this call also passes
                                            // the company id from the entry context.
                                            resultBool.Merge(ServiceProviderHelper<IReleveBancaireTamponService>.Instance.IntegrerReleveBancaireSurServeurCentralDepuisServeurCentral(
                                                idTransfertPS.Value,
                                                dossierId,
                                                false,
                                                EntreeComptaUIContext.DefaultContext.CodeCollaborateur,
                                                resultDossier.Value.Code,
                                                EntreeComptaUIContext.DefaultContext.IdEntreprise));
                                        }
                                        else
                                        {
                                            // On a workstation the statements are fetched from the
                                            // central server, so that server may be unreachable.
                                            resultBool.Merge(ServiceProviderHelper<IReleveBancaireTamponService>.Instance.IntegrerReleveBancaireSurPosteDepuisServeurCentral(
                                                idTransfertPS.Value,
                                                dossierId,
                                                false,
                                                EntreeComptaUIContext.DefaultContext.CodeCollaborateur,
                                                resultDossier.Value.Code));

                                            // An unreachable server is handled here rather than
                                            // returned to the caller.
                                            if (resultBool.HasViolations(
                                                COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurServeurInaccessible))
                                            {
                                                // The user sees the unreachable-server messages at
                                                // once, in an error dialog.
                                                DialogBox.Error(resultBool.GetAllViolationMessages(
                                                    COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurServeurInaccessible));
                                                // Removing that violation, and all warnings on the
                                                // next line, keeps the caller from reporting the
                                                // same problem again.
                                                resultBool.Clear(
                                                    COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurServeurInaccessible);
                                                resultBool.ClearWarnings();
                                            }
                                        }

                                        // Affichage du rapport
                                        resultBool.Merge(EchangeManagerBase.AfficherRapportSuivantIdFonctionnel(
                                            idTransfertPS.Value,
                                            TypeRapportAffiche.Web,
                                            EnumTreatmentType.IntegrationReceptiondepuisLeServeur));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Returns the merged violations; a skipped import, for example on an old date or a
            // refused confirmation, comes back as a plain success.
            return resultBool;
        }
    }
}
