/*
 * Receives commands from the native side, carries them out on the managed accounting services and
 * answers each call through the BusinessResult set on the event arguments. CallFromNativeWorld
 * deserializes a command's arguments and turns interop values into managed enumerations. It then
 * generates one entry through GenererEcriture, or deletes one entry or a set of module entries
 * through IEcritureService. GenererEcriture runs the full pipeline: it sets up the data provider,
 * converts the entry, controls and updates it, then saves it. The save is skipped as soon as the
 * merged result holds an error. One lazily created ObjectContext serves every step of a service
 * instance.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.Interop;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture
{
    /// <summary>
    /// Service d'interop pour la gestion des écritures comptables.
    /// </summary>
    public class EcritureInteropService: CONativeObjectBase
    {
        #region Variables privées / protégés / No doc

        private ObjectContext _context;

        /// <summary>
        /// Created on first read and then reused, so the data provider and the current-folder
        /// context that GenererEcriture fetches through InstanceFor come from the same
        /// ObjectContext for the whole life of this service.
        /// </summary>
        private ObjectContext Context
        {
            get
            {
                if (_context == null) _context = new ObjectContext();
                return _context;
            }
        }

        /// <summary>
        /// Command names the native side sends. GenererEcritures is matched by case-sensitive
        /// ordinal equality; the others are matched ignoring case.
        /// </summary>
        const string CST_COMMAND_SUPPRIMER_ECRITURES = "SupprimerEcritures";
        const string CST_COMMAND_GENERER_ECRITURES = "GenererEcritures";
        const string CstCommandGenererEcrituresCollection = "GenererCollectionEcritures";
        const string CstCommandeSupEcritureSQL = "SupprimerEcriture";
        const string CST_COMMAND_SUPPRIMER_LISTE_ECRITURE_MODULE = "SupprimerListeEcritureModule";
        #endregion

        #region Contructeur

        /// <summary>
        /// Constructeur.
        /// </summary>
        public EcritureInteropService() : base("TEcritureInteropService")
        {
        }

        #endregion

        #region Méthode internes
        /// <summary>
        /// Each command is tested by its own if, not else-if, so the branches don't exclude one
        /// another. A command that matches none, or whose arguments are empty, leaves a new
        /// BusinessResult with nothing merged into it. Service results are merged into that one
        /// result.
        /// </summary>
        protected override void CallFromNativeWorld(object sender, BusinessResultCallBackEventArgs e)
        {
            BusinessResult result = new BusinessResult();

            if (string.Equals(e.Command, CST_COMMAND_GENERER_ECRITURES) && !string.IsNullOrEmpty(e.Arguments))
            {
                // The arguments are the XML of an EcritureComptableInterop. The adapter converts
                // it to the managed EcritureComptableV1 before generation.
                EcritureComptableInterop ecritureInterop = SerializeHelper.Deserialize<EcritureComptableInterop>(e.Arguments);
                EcritureComptableV1 ecriture = EcritureComptableInteropAdapteur.EcritureInteropVersEcritureComptable(ecritureInterop);
                result.Merge(GenererEcriture(ecriture));
            }
            if (e.Command.Equals(CstCommandGenererEcrituresCollection, StringComparison.InvariantCultureIgnoreCase))
            {
                result.Merge(GenererEcritures(null));
            }
            if (e.Command.Equals(CstCommandeSupEcritureSQL, StringComparison.InvariantCultureIgnoreCase) && !string.IsNullOrEmpty(e.Arguments))
            {
                SuppressionEcritureParamInterop ecritureSuppInteropInterop = null;
                // If deserialization leaves the object null, the deletion is skipped and nothing
                // is merged.
                SoapFormater.DeserializeString(e.Arguments, out ecritureSuppInteropInterop);
                if (ecritureSuppInteropInterop != null)
                {
                    // The interop module code is translated to the managed ModuleAppelant, and the
                    // entry is then deleted by company and entry identifiers.
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant moduleAppelant = EcritureRules.ModuleAppelantTransformation(ecritureSuppInteropInterop.Module);
                    result.Merge(ServiceProviderHelper<IEcritureService>.Instance.SupprimerEcriture(ecritureSuppInteropInterop.EntrepriseId,ecritureSuppInteropInterop.EcritureId, moduleAppelant));
                }
            }

            if (e.Command.Equals(CST_COMMAND_SUPPRIMER_LISTE_ECRITURE_MODULE, StringComparison.InvariantCultureIgnoreCase) && !string.IsNullOrEmpty(e.Arguments))
            {
                ParametresSupprListeEcriModuleInterop parametresSupprListeEcriModuleInterop = null;
                SoapFormater.DeserializeString(e.Arguments, out parametresSupprListeEcriModuleInterop);
                if (parametresSupprListeEcriModuleInterop != null)
                {
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant moduleAppelant = EcritureRules.ModuleAppelantTransformation(parametresSupprListeEcriModuleInterop.ModuleAppelant);

                    List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> listeClasse = new List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>();
                    // LstClasseJournal holds class codes separated by semicolons. Empty segments
                    // are dropped, so "fi;;ge" gives two codes.
                    string[] parametreClasseJournal = parametresSupprListeEcriModuleInterop.LstClasseJournal.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string code in parametreClasseJournal)
                    {
                        // Codes are matched case-sensitively, and any code other than "fi", "ge"
                        // or "ly" becomes Miroir. For example "fi;ge;xx" gives Fiscale, Normale,
                        // Miroir. Duplicate codes add duplicate classes.
                        switch (code)
                        {
                            case "fi" :
                                listeClasse.Add(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture.Fiscale);
                                break;
                            case "ge" :
                                listeClasse.Add(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture.Normale);
                                break;
                            case "ly":
                                listeClasse.Add(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture.Lettree);
                                break;
                            default:
                                listeClasse.Add(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture.Miroir);
                                break;
                        }
                    }

                    // The single interop provenance value is cast to the managed enumeration and
                    // wrapped in a one-item list, and the third argument is passed as null.
                    result.Merge(ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.IEcritureService>.Instance.SupprimerListeEcritureModule(parametresSupprListeEcriModuleInterop.DossierId, parametresSupprListeEcriModuleInterop.DateFinPeriodeSuppression, null, parametresSupprListeEcriModuleInterop.EstPeriodeSuppressionSituation, new List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture>() { (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture)parametresSupprListeEcriModuleInterop.ProvenanceEcriture }, moduleAppelant, listeClasse));
                }
            }
            // Assigned unconditionally, so the native caller gets a result object even for an
            // unknown command.
            e.BusinessResult = result;
        }

        /// <summary>
        /// Generer plusieures écritures
        /// </summary>
        private BusinessResult GenererEcritures(List<EcritureComptableInterop> ecritures)
        {
            BusinessResult result = new BusinessResult();
            if(result.IsSuccess)
                result.AddError(BusinessErrorKindsCompta.Ecriture.ErreurGeneration, "La gestion de la sauvegarde multi écriture n'est pas encore gérée....");

            return result;

        }

        /// <summary>
        /// Generer une écrtiture
        /// </summary>
        /// <param name="ecriture"></param>
        /// <returns></returns>
        private BusinessResult GenererEcriture(EcritureComptableV1 ecriture)
        {
            BusinessResult result = new BusinessResult();

            
            // One provider instance plays all three data-source roles in the conversion below and
            // is also used for control and save.
            FournisseurDonneesEcriture fournisseurDonnees = Context.InstanceFor(FournisseurDonneesEcriture.DefaultDescription);

            EcritureRulesManager rulesManager = new EcritureRulesManager();
            EcritureRulesManagerParam paramEcritureRulesManager = new EcritureRulesManagerParam();
            // Folder and user come from the default UI context, not from the entry being
            // generated.
            paramEcritureRulesManager.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            paramEcritureRulesManager.UtilisateurId = EntreeComptaUIContext.DefaultContext.UtilisateurId;
            // Errors from setup are merged here and don't stop the conversion, but they block the
            // save because result.IsSuccess is checked before saving.
            result.Merge(fournisseurDonnees.InitialiserContexteParametrage(paramEcritureRulesManager, rulesManager.EcritureRules));

            // Converts the external entry into the internal model, passing the account number
            // length of the current folder taken from the shared context.
            var ecritureResult = EcritureComptableAdaptateur.EcritureComptableVersEcriture(
                EntreeComptaUIContext.DefaultContext.DossierId, 
                ecriture,
                fournisseurDonnees,
                fournisseurDonnees,
                fournisseurDonnees,
                rulesManager,
                Context.InstanceFor(ContextDossierCourant.Description).TailleNumeroCompte, false);
            result.Merge(ecritureResult);


            // Control and save run only when the conversion succeeded and produced an entry;
            // otherwise the conversion errors are what gets returned.
            if (ecritureResult.IsSuccess && ecritureResult.Value != null)
            {
                // The calling module for the control step is derived from the entry's provenance,
                // while the save below passes ModuleAppelant.Autre.
                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant moduleAppelant = EcritureRules.ObtenirModuleAppelantInterop(ecritureResult.Value.EcritureInfosBase.ProvenanceEcriture);
                result.Merge(rulesManager.ControlerEtMAJEcriture(ecritureResult.Value, fournisseurDonnees,
                    Context.InstanceFor(ContextDossierCourant.Description).TailleNumeroCompte, false, moduleAppelant));

                // result carries every earlier merge, so a failure in setup, conversion or control
                // prevents the save.
                if (result.IsSuccess)
                {
                    // The Depot level is passed to the save only when the movement contains it;
                    // otherwise null is passed.
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuMouvement? NiveauEcritureDepot = null;
                    if(MouvementRules.EstNiveauPresentDansMouvement(ecritureResult.Value, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuMouvement.Depot))
                    {
                        NiveauEcritureDepot = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuMouvement.Depot;
                    }
                    // The save returns a BusinessResult carrying a DateTime; only its status and
                    // errors are kept, through the merge.
                    BusinessResult<DateTime> res = EcritureServiceManager.SauverEcriture(true, ecritureResult.Value, null, null, Context,
                                                                                         Context.InstanceFor(
                                                                                             ContextDossierCourant.
                                                                                                 Description).TailleNumeroCompte,
                                                                                         rulesManager.EcritureRules, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant.Autre, NiveauEcritureDepot, null);
                    result.Merge(res);
                }
            }

            return result;
        }

        #endregion
    }
}
