/*
 * Integrates a transfer parameter file for the current machine into stored preferences, using
 * CO_PrefImportTPS, which pairs transfer preferences (PreferencesTranfPS) with edition preferences
 * (PreferencesEdition) plus optional collaborative settings. The four protected overrides supply
 * the steps of IntegrateurFichierParametrageTransfert. The file is read through TransfertPSRules.
 * Stored settings are loaded from two preference services and combined into one CO_PrefImportTPS
 * per level. File values are merged into a stored CO_PrefImportTPS, and the result is saved back
 * through the same two services. Every service call receives the shared Contexte and
 * Environment.MachineName, so the preferences handled are those of the machine running the code.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Editions.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Specialises the generic integrator for CO_PrefImportTPS. Each override works on both halves
    /// of that type together, so a new preference group added to CO_PrefImportTPS must be handled
    /// in loading, merging and saving alike.
    /// </summary>
    public class IntegrateurFichierParametrageTransfertPS : IntegrateurFichierParametrageTransfert<CO_PrefImportTPS>
    {
        /// <summary>
        /// Only forwards the full path of the parameter file to the base constructor; this class
        /// keeps no state of its own.
        /// </summary>
        public IntegrateurFichierParametrageTransfertPS(String nomCompletFichier)
            : base(nomCompletFichier)
        {
        }

        /// <summary>
        /// Produces the CO_PrefImportTPS described by the parameter file, wrapped in a
        /// BusinessResult so read failures come back as a result rather than as a return value of
        /// null.
        /// </summary>
        protected override BusinessResult<CO_PrefImportTPS> LireFichierParametrage()
		{
            // Reading and parsing are delegated entirely to TransfertPSRules, using the path
            // exposed by the base class as NomCompletFichier.
            return TransfertPSRules.LireFichierParametragePS(NomCompletFichier);
        }

        /// <summary>
        /// Builds the stored settings as an aggregate with three levels (Esclave, Maitre,
        /// Standard). Each level is a CO_PrefImportTPS whose transfer half comes from the transfer
        /// preference service and whose edition half comes from the edition preference service, at
        /// the same level.
        /// </summary>
        protected override BusinessResult<AggregatPreferenceValeur<CO_PrefImportTPS>> LireParametrageEnBase()
        {
            // The returned result starts empty; its Value is filled only after both loads have
            // been merged into it and it reports success.
            var result = new BusinessResult<AggregatPreferenceValeur<CO_PrefImportTPS>>();

            // Both loads use the same Contexte and machine name, so the transfer and edition
            // halves describe the same machine. This call and the next one run one after the other
            // whatever the first one returns.
            var resultTransfertPS = ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.ChargerAggregatPreferenceValeur(Contexte, Environment.MachineName);
            // The edition aggregate has the same three levels as the transfer aggregate, which is
            // what lets the levels be paired one to one below.
            var resultEdition = ServiceProviderHelper<IPrefEditionService>.Instance.ChargerAggregatPreferenceValeur(Contexte, Environment.MachineName);

            // Both service results are merged into result before IsSuccess is tested. The Value of
            // either service result is read only inside that test, so nothing from them is used
            // unless the merged result reports success.
            result.Merge(resultTransfertPS);
            result.Merge(resultEdition);

            // When the merged result does not report success, result is returned with Value left
            // unassigned and only the merged outcome of the two loads.
            if (result.IsSuccess)
            {
                // A fresh aggregate and three fresh CO_PrefImportTPS containers are created here.
                // The service results only provide the halves that are placed into these
                // containers.
                result.Value = new AggregatPreferenceValeur<CO_PrefImportTPS>();
                result.Value.PreferenceValeurEsclave = new CO_PrefImportTPS();
                result.Value.PreferenceValeurMaitre = new CO_PrefImportTPS();
                result.Value.PreferenceValeurStandard = new CO_PrefImportTPS();

                // Edition halves are assigned level by level: Esclave to Esclave, Maitre to
                // Maitre, Standard to Standard. Swapping two of these lines would silently mix the
                // settings of different levels.
                result.Value.PreferenceValeurEsclave.PreferencesEdition = resultEdition.Value.PreferenceValeurEsclave;
                result.Value.PreferenceValeurMaitre.PreferencesEdition = resultEdition.Value.PreferenceValeurMaitre;
                result.Value.PreferenceValeurStandard.PreferencesEdition = resultEdition.Value.PreferenceValeurStandard;

                // Transfer halves follow the same level pairing. After these three lines each
                // level holds the transfer and edition preferences of one level, ready for the
                // merge with the file.
                result.Value.PreferenceValeurEsclave.PreferencesTranfPS = resultTransfertPS.Value.PreferenceValeurEsclave;
                result.Value.PreferenceValeurMaitre.PreferencesTranfPS = resultTransfertPS.Value.PreferenceValeurMaitre;
                result.Value.PreferenceValeurStandard.PreferencesTranfPS = resultTransfertPS.Value.PreferenceValeurStandard;
            }

            // Success or failure travels with the result. A caller must check it before relying on
            // Value, which stays unassigned on failure.
            return result;
        }

        /// <summary>
        /// Merges the file settings into parametrageEnBase in place; nothing is returned.
        /// parametrageFichier is only read. Both arguments must have PreferencesTranfPS and
        /// PreferencesEdition set, since every line dereferences them. Two rules are used: values
        /// go through TransfertPSRules.AffecterParametrage with the stored value and the file
        /// value, while obligation flags are mostly copied straight from the file.
        /// </summary>
        protected override void FusionneInfosFichierDansParametrage(CO_PrefImportTPS parametrageEnBase, CO_PrefImportTPS parametrageFichier)
        {

            // For each transfer setting the stored value and the file value are handed to
            // TransfertPSRules.AffecterParametrage, and its result replaces the stored value.
            // Which of the two is kept is decided inside that helper. These lines are independent
            // of each other, so their order does not matter. A new transfer setting needs its own
            // line here or it keeps its stored value.
            parametrageEnBase.PreferencesTranfPS.UrlAccesServeurCentral = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.UrlAccesServeurCentral, parametrageFichier.PreferencesTranfPS.UrlAccesServeurCentral);
            parametrageEnBase.PreferencesTranfPS.TypePoste = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.TypePoste, parametrageFichier.PreferencesTranfPS.TypePoste);
            parametrageEnBase.PreferencesTranfPS.EtiquetteBDDCentral = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.EtiquetteBDDCentral, parametrageFichier.PreferencesTranfPS.EtiquetteBDDCentral);
            parametrageEnBase.PreferencesTranfPS.AjouterCodeCollaborateur = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.AjouterCodeCollaborateur, parametrageFichier.PreferencesTranfPS.AjouterCodeCollaborateur);
            parametrageEnBase.PreferencesTranfPS.DestinatairesRapportBatch = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.DestinatairesRapportBatch, parametrageFichier.PreferencesTranfPS.DestinatairesRapportBatch);
            parametrageEnBase.PreferencesTranfPS.DictionnaireNonIntegres = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.DictionnaireNonIntegres, parametrageFichier.PreferencesTranfPS.DictionnaireNonIntegres);
            parametrageEnBase.PreferencesTranfPS.DossiersAvecDmdTrv = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.DossiersAvecDmdTrv, parametrageFichier.PreferencesTranfPS.DossiersAvecDmdTrv);
            parametrageEnBase.PreferencesTranfPS.DossiersModifies = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.DossiersModifies, parametrageFichier.PreferencesTranfPS.DossiersModifies);
            parametrageEnBase.PreferencesTranfPS.EnvoiDossiersAutorises = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.EnvoiDossiersAutorises, parametrageFichier.PreferencesTranfPS.EnvoiDossiersAutorises);
            parametrageEnBase.PreferencesTranfPS.EtiquetteBDDLicences = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.EtiquetteBDDLicences, parametrageFichier.PreferencesTranfPS.EtiquetteBDDLicences);
            parametrageEnBase.PreferencesTranfPS.GenererUnFichierParDossier = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.GenererUnFichierParDossier, parametrageFichier.PreferencesTranfPS.GenererUnFichierParDossier);
            parametrageEnBase.PreferencesTranfPS.IntegrationDirecteDossiers = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.IntegrationDirecteDossiers, parametrageFichier.PreferencesTranfPS.IntegrationDirecteDossiers);
            parametrageEnBase.PreferencesTranfPS.LieuSvg = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.LieuSvg, parametrageFichier.PreferencesTranfPS.LieuSvg);
            parametrageEnBase.PreferencesTranfPS.LocalisationApplicationSuiteEnvoi = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.LocalisationApplicationSuiteEnvoi, parametrageFichier.PreferencesTranfPS.LocalisationApplicationSuiteEnvoi);
            parametrageEnBase.PreferencesTranfPS.LocalisationApplicationSuiteReception = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.LocalisationApplicationSuiteReception, parametrageFichier.PreferencesTranfPS.LocalisationApplicationSuiteReception);
            parametrageEnBase.PreferencesTranfPS.ModeTransfert = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.ModeTransfert, parametrageFichier.PreferencesTranfPS.ModeTransfert);
            parametrageEnBase.PreferencesTranfPS.ModeStockageCollaborateur = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.ModeStockageCollaborateur, parametrageFichier.PreferencesTranfPS.ModeStockageCollaborateur);
            parametrageEnBase.PreferencesTranfPS.NomPoste = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.NomPoste, parametrageFichier.PreferencesTranfPS.NomPoste);
            parametrageEnBase.PreferencesTranfPS.NomServeurMaj = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.NomServeurMaj, parametrageFichier.PreferencesTranfPS.NomServeurMaj);
            parametrageEnBase.PreferencesTranfPS.NomServeurSvg = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.NomServeurSvg, parametrageFichier.PreferencesTranfPS.NomServeurSvg);
            parametrageEnBase.PreferencesTranfPS.ReceptionDossiersAutorisee = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.ReceptionDossiersAutorisee, parametrageFichier.PreferencesTranfPS.ReceptionDossiersAutorisee);
            parametrageEnBase.PreferencesTranfPS.ReceptionMaj = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.ReceptionMaj, parametrageFichier.PreferencesTranfPS.ReceptionMaj);
            parametrageEnBase.PreferencesTranfPS.ReceptionMajApresSvg = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.ReceptionMajApresSvg, parametrageFichier.PreferencesTranfPS.ReceptionMajApresSvg);
            parametrageEnBase.PreferencesTranfPS.ReceptionMajApresTransfert = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.ReceptionMajApresTransfert, parametrageFichier.PreferencesTranfPS.ReceptionMajApresTransfert);
            parametrageEnBase.PreferencesTranfPS.RepertoireStockageFichiersGeneres = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.RepertoireStockageFichiersGeneres, parametrageFichier.PreferencesTranfPS.RepertoireStockageFichiersGeneres);
            parametrageEnBase.PreferencesTranfPS.ServeurReceptionMaj = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.ServeurReceptionMaj, parametrageFichier.PreferencesTranfPS.ServeurReceptionMaj);
            parametrageEnBase.PreferencesTranfPS.SvgAvantClotureDossier = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.SvgAvantClotureDossier, parametrageFichier.PreferencesTranfPS.SvgAvantClotureDossier);
            parametrageEnBase.PreferencesTranfPS.SvgAvantReceptionEchgPrest = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.SvgAvantReceptionEchgPrest, parametrageFichier.PreferencesTranfPS.SvgAvantReceptionEchgPrest);
            parametrageEnBase.PreferencesTranfPS.SvgDocumentsAssocies = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.SvgDocumentsAssocies, parametrageFichier.PreferencesTranfPS.SvgDocumentsAssocies);
            parametrageEnBase.PreferencesTranfPS.SvgDossiers = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.SvgDossiers, parametrageFichier.PreferencesTranfPS.SvgDossiers);
            parametrageEnBase.PreferencesTranfPS.SvgDossiersModifiesDepuisDerniere = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.SvgDossiersModifiesDepuisDerniere, parametrageFichier.PreferencesTranfPS.SvgDossiersModifiesDepuisDerniere);
            parametrageEnBase.PreferencesTranfPS.SvgRepertoireLocal = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.SvgRepertoireLocal, parametrageFichier.PreferencesTranfPS.SvgRepertoireLocal);
            parametrageEnBase.PreferencesTranfPS.SvgSortieDossier = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.SvgSortieDossier, parametrageFichier.PreferencesTranfPS.SvgSortieDossier);
            parametrageEnBase.PreferencesTranfPS.SvgSousRepertoire = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.SvgSousRepertoire, parametrageFichier.PreferencesTranfPS.SvgSousRepertoire);
            parametrageEnBase.PreferencesTranfPS.TypeEnvoi = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.TypeEnvoi, parametrageFichier.PreferencesTranfPS.TypeEnvoi);
            parametrageEnBase.PreferencesTranfPS.UrlAccesServeurLicences = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.UrlAccesServeurLicences, parametrageFichier.PreferencesTranfPS.UrlAccesServeurLicences);
            parametrageEnBase.PreferencesTranfPS.SupprimerFichierGEDTransfOriginal = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.SupprimerFichierGEDTransfOriginal, parametrageFichier.PreferencesTranfPS.SupprimerFichierGEDTransfOriginal);
            parametrageEnBase.PreferencesTranfPS.ReceptionReleveBancaireOuvertureDossier = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.ReceptionReleveBancaireOuvertureDossier, parametrageFichier.PreferencesTranfPS.ReceptionReleveBancaireOuvertureDossier);
            parametrageEnBase.PreferencesTranfPS.TransfertPatchSetupPosteTravail = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.TransfertPatchSetupPosteTravail, parametrageFichier.PreferencesTranfPS.TransfertPatchSetupPosteTravail);
            parametrageEnBase.PreferencesTranfPS.ReceptionMAJOuvertureApplication = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.ReceptionMAJOuvertureApplication, parametrageFichier.PreferencesTranfPS.ReceptionMAJOuvertureApplication);
            // This is the last transfer value merged through AffecterParametrage; the lines that
            // follow handle the matching obligation flags.
            parametrageEnBase.PreferencesTranfPS.ForcerReceptionMAJSetupDispo = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.ForcerReceptionMAJSetupDispo, parametrageFichier.PreferencesTranfPS.ForcerReceptionMAJSetupDispo);

            // Obligation flags are taken from the file as they are, without looking at the stored
            // value. If the file marks UrlAccesServeurCentral as required and the database does
            // not, the flag becomes required; if the file leaves it unset, the stored flag is
            // overwritten as well.
            parametrageEnBase.PreferencesTranfPS.EstUrlAccesServeurCentralObligatoire = parametrageFichier.PreferencesTranfPS.EstUrlAccesServeurCentralObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstTypePosteObligatoire = parametrageFichier.PreferencesTranfPS.EstTypePosteObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstEtiquetteBDDCentralObligatoire = parametrageFichier.PreferencesTranfPS.EstEtiquetteBDDCentralObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstAjouterCodeCollaborateurObligatoire = parametrageFichier.PreferencesTranfPS.EstAjouterCodeCollaborateurObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstDestinatairesRapportBatchObligatoire = parametrageFichier.PreferencesTranfPS.EstDestinatairesRapportBatchObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstDictionnaireNonIntegresObligatoire = parametrageFichier.PreferencesTranfPS.EstDictionnaireNonIntegresObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstDossiersAvecDmdTrvObligatoire = parametrageFichier.PreferencesTranfPS.EstDossiersAvecDmdTrvObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstDossiersModifiesObligatoire = parametrageFichier.PreferencesTranfPS.EstDossiersModifiesObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstEnvoiDossiersAutorisesObligatoire = parametrageFichier.PreferencesTranfPS.EstEnvoiDossiersAutorisesObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstEtiquetteBDDLicencesObligatoire = parametrageFichier.PreferencesTranfPS.EstEtiquetteBDDLicencesObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstGenererUnFichierParDossierObligatoire = parametrageFichier.PreferencesTranfPS.EstGenererUnFichierParDossierObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstIntegrationDirecteDossiersObligatoire = parametrageFichier.PreferencesTranfPS.EstIntegrationDirecteDossiersObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstLieuSvgObligatoire = parametrageFichier.PreferencesTranfPS.EstLieuSvgObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstLocalisationApplicationSuiteEnvoiObligatoire = parametrageFichier.PreferencesTranfPS.EstLocalisationApplicationSuiteEnvoiObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstLocalisationApplicationSuiteReceptionObligatoire = parametrageFichier.PreferencesTranfPS.EstLocalisationApplicationSuiteReceptionObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstModeTransfertObligatoire = parametrageFichier.PreferencesTranfPS.EstModeTransfertObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstModeStockageCollaborateurObligatoire = parametrageFichier.PreferencesTranfPS.EstModeStockageCollaborateurObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstNomPosteObligatoire = parametrageFichier.PreferencesTranfPS.EstNomPosteObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstNomServeurMajObligatoire = parametrageFichier.PreferencesTranfPS.EstNomServeurMajObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstNomServeurSvgObligatoire = parametrageFichier.PreferencesTranfPS.EstNomServeurSvgObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstReceptionDossiersAutoriseeObligatoire = parametrageFichier.PreferencesTranfPS.EstReceptionDossiersAutoriseeObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstReceptionMajObligatoire = parametrageFichier.PreferencesTranfPS.EstReceptionMajObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstReceptionMajApresSvgObligatoire = parametrageFichier.PreferencesTranfPS.EstReceptionMajApresSvgObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstReceptionMajApresTransfertObligatoire = parametrageFichier.PreferencesTranfPS.EstReceptionMajApresTransfertObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstRepertoireStockageFichiersGeneresObligatoire = parametrageFichier.PreferencesTranfPS.EstRepertoireStockageFichiersGeneresObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstServeurReceptionMajObligatoire = parametrageFichier.PreferencesTranfPS.EstServeurReceptionMajObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstSvgAvantClotureDossierObligatoire = parametrageFichier.PreferencesTranfPS.EstSvgAvantClotureDossierObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstSvgAvantReceptionEchgPrestObligatoire = parametrageFichier.PreferencesTranfPS.EstSvgAvantReceptionEchgPrestObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstSvgDocumentsAssociesObligatoire = parametrageFichier.PreferencesTranfPS.EstSvgDocumentsAssociesObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstSvgDossiersObligatoire = parametrageFichier.PreferencesTranfPS.EstSvgDossiersObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstSvgDossiersModifiesDepuisDerniereObligatoire = parametrageFichier.PreferencesTranfPS.EstSvgDossiersModifiesDepuisDerniereObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstSvgRepertoireLocalObligatoire = parametrageFichier.PreferencesTranfPS.EstSvgRepertoireLocalObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstSvgSortieDossierObligatoire = parametrageFichier.PreferencesTranfPS.EstSvgSortieDossierObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstSvgSousRepertoireObligatoire = parametrageFichier.PreferencesTranfPS.EstSvgSousRepertoireObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstTypeEnvoiObligatoire = parametrageFichier.PreferencesTranfPS.EstTypeEnvoiObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstUrlAccesServeurLicencesObligatoire = parametrageFichier.PreferencesTranfPS.EstUrlAccesServeurLicencesObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstSupprimerFichierGEDTransfOriginalObligatoire = parametrageFichier.PreferencesTranfPS.EstSupprimerFichierGEDTransfOriginalObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstReceptionReleveBancaireOuvertureDossierObligatoire = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesTranfPS.EstReceptionReleveBancaireOuvertureDossierObligatoire, parametrageFichier.PreferencesTranfPS.EstReceptionReleveBancaireOuvertureDossierObligatoire);
            parametrageEnBase.PreferencesTranfPS.EstTransfertPatchSetupPosteTravailObligatoire = parametrageFichier.PreferencesTranfPS.EstTransfertPatchSetupPosteTravailObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstReceptionMAJOuvertureApplicationObligatoire = parametrageFichier.PreferencesTranfPS.EstReceptionMAJOuvertureApplicationObligatoire;
            parametrageEnBase.PreferencesTranfPS.EstForcerReceptionMAJSetupDispoObligatoire = parametrageFichier.PreferencesTranfPS.EstForcerReceptionMAJSetupDispoObligatoire;

            // Edition settings are merged with the same rule as the transfer values, through
            // AffecterParametrage with the stored value first and the file value second. They
            // cover print quality, PDF compression and quality, and the directories and file names
            // used for PDF archiving, publication and GED storage.
            parametrageEnBase.PreferencesEdition.GEQualiteImpressionId = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesEdition.GEQualiteImpressionId, parametrageFichier.PreferencesEdition.GEQualiteImpressionId);
            parametrageEnBase.PreferencesEdition.CompressionPDF = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesEdition.CompressionPDF, parametrageFichier.PreferencesEdition.CompressionPDF);
            parametrageEnBase.PreferencesEdition.QualiteFichierPDFId = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesEdition.QualiteFichierPDFId, parametrageFichier.PreferencesEdition.QualiteFichierPDFId);
            parametrageEnBase.PreferencesEdition.AffichageEtatsAtelier = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesEdition.AffichageEtatsAtelier, parametrageFichier.PreferencesEdition.AffichageEtatsAtelier);
            parametrageEnBase.PreferencesEdition.RepertoireArchivPDF = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesEdition.RepertoireArchivPDF, parametrageFichier.PreferencesEdition.RepertoireArchivPDF);
            parametrageEnBase.PreferencesEdition.NomFichierArchivPDF = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesEdition.NomFichierArchivPDF, parametrageFichier.PreferencesEdition.NomFichierArchivPDF);
            parametrageEnBase.PreferencesEdition.RepertoirePublicationPDF = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesEdition.RepertoirePublicationPDF, parametrageFichier.PreferencesEdition.RepertoirePublicationPDF);
            parametrageEnBase.PreferencesEdition.NomFichierPublicationPDF = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesEdition.NomFichierPublicationPDF, parametrageFichier.PreferencesEdition.NomFichierPublicationPDF);
            parametrageEnBase.PreferencesEdition.RepertoirePDFGED = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesEdition.RepertoirePDFGED, parametrageFichier.PreferencesEdition.RepertoirePDFGED);
            parametrageEnBase.PreferencesEdition.NomFichierPDFGED = TransfertPSRules.AffecterParametrage(parametrageEnBase.PreferencesEdition.NomFichierPDFGED, parametrageFichier.PreferencesEdition.NomFichierPDFGED);

            // As with the transfer flags, each edition obligation flag is overwritten by the value
            // from the file.
            parametrageEnBase.PreferencesEdition.EstGEQualiteImpressionIdObligatoire = parametrageFichier.PreferencesEdition.EstGEQualiteImpressionIdObligatoire;
            parametrageEnBase.PreferencesEdition.EstCompressionPDFObligatoire = parametrageFichier.PreferencesEdition.EstCompressionPDFObligatoire;
            parametrageEnBase.PreferencesEdition.EstQualiteFichierPDFIdObligatoire = parametrageFichier.PreferencesEdition.EstQualiteFichierPDFIdObligatoire;
            parametrageEnBase.PreferencesEdition.EstAffichageEtatsAtelierObligatoire = parametrageFichier.PreferencesEdition.EstAffichageEtatsAtelierObligatoire;
            parametrageEnBase.PreferencesEdition.EstRepertoireArchivPDFObligatoire = parametrageFichier.PreferencesEdition.EstRepertoireArchivPDFObligatoire;
            parametrageEnBase.PreferencesEdition.EstNomFichierArchivPDFObligatoire = parametrageFichier.PreferencesEdition.EstNomFichierArchivPDFObligatoire;
            parametrageEnBase.PreferencesEdition.EstRepertoirePublicationPDFObligatoire = parametrageFichier.PreferencesEdition.EstRepertoirePublicationPDFObligatoire;
            parametrageEnBase.PreferencesEdition.EstNomFichierPublicationPDFObligatoire = parametrageFichier.PreferencesEdition.EstNomFichierPublicationPDFObligatoire;
            parametrageEnBase.PreferencesEdition.EstRepertoirePDFGEDObligatoire = parametrageFichier.PreferencesEdition.EstRepertoirePDFGEDObligatoire;
            parametrageEnBase.PreferencesEdition.EstNomFichierPDFGEDObligatoire = parametrageFichier.PreferencesEdition.EstNomFichierPDFGEDObligatoire;
            // The casts to object make both tests plain reference comparisons with null. The
            // file's collaborative settings are used only when none are stored. If settings are
            // already stored they are kept, and the file's settings are ignored even when present.
            if ((object)parametrageEnBase.ParamCollaboratifTPS == null && (object)parametrageFichier.ParamCollaboratifTPS != null)
                parametrageEnBase.ParamCollaboratifTPS = parametrageFichier.ParamCollaboratifTPS;

        }

        /// <summary>
        /// Saves the merged settings. The workstation type stored in the transfer preferences
        /// selects both the context and the transfer mask used by every save call, so it must be
        /// set before the saves run. The returned result gathers the outcome of two or three saves.
        /// </summary>
        protected override BusinessResult EnregistrerParametrage(CO_PrefImportTPS parametrage)
        {
            // On initialise le bon contexte
            TypePoste typePoste = parametrage.PreferencesTranfPS.TypePoste.GetValueOrDefault();
            // Contexte is shared with the services called below, and the collaborative save reads
            // the type back from it. Setting it first ensures every save sees the type being
            // saved. When TypePoste is null, GetValueOrDefault gives the enum's zero value, and
            // that value is both stored in the context and used to pick the mask.
            Contexte.ContextePrefTransfPS.TypePoste = typePoste;
            // The mask is derived once from the type and reused for both saves, so the transfer
            // and edition preferences are always written with the same mask.
            MasqueTransfert maskTransfertCible = DonneMasqueTransfertDepuisTypePoste(typePoste);

            // The mask enters the service as its numeric value through EnumHelper.GetNumericValue.
            // This result is the one returned, and the following saves are merged into it.
            var resultTransfPS = ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.EnregistrerPreferenceValeur(Contexte, Environment.MachineName, EnumHelper.GetNumericValue<MasqueTransfert>(maskTransfertCible), parametrage.PreferencesTranfPS);
            // The edition save runs after the transfer save, whatever that save returned, and its
            // outcome is merged into the same result.
            resultTransfPS.Merge(ServiceProviderHelper<IPrefEditionService>.Instance.EnregistrerPreferenceValeur(Contexte, Environment.MachineName, EnumHelper.GetNumericValue<MasqueTransfert>(maskTransfertCible), parametrage.PreferencesEdition));

            // The collaborative settings are saved only when present. They are passed with the
            // workstation type read back from Contexte, which the assignment above set from these
            // same preferences.
            if (parametrage.ParamCollaboratifTPS != null)
                resultTransfPS.Merge(GestionTransfPS.FusionnerEtEnregistrerParametrageCollaboratif(parametrage.ParamCollaboratifTPS, Contexte.ContextePrefTransfPS.TypePoste));

            // The single returned result gathers the outcome of every save attempted, so a caller
            // sees the merged result of all of them in one value.
            return resultTransfPS;
        }
    }
}
