/*
 * Exposes collaborative accounting preferences to external callers through two reads and one save,
 * and each operation first copies the caller's external context into ServiceContext.Current. The
 * reads fetch business preferences from PrefComptaCollaboratifService and convert them to the V1
 * contract with PrefComptaCollaboratifServiceV1Rules. The save runs the reverse conversion before
 * storing. The aggregate read and the save first load the dossier header with DossierService and
 * derive an application-mode preference context from it. The synthesis read passes the dossier id
 * straight to the business service. With InstanceContextMode.PerCall a new instance serves each
 * call, and the class holds no fields.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.External.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.ServiceModel;


namespace Lanlavik.Compta.External.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
    /// <summary>
    /// Service externe des préférences collaboratif.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, Namespace = EnvironmentServiceModel.ServicesNamespace)]
    public class PrefComptaCollaboratifServiceV1 : ServiceBase, IPrefComptaCollaboratifServiceV1
    {
        /// <summary>
        /// Charge l'agrégat des préférences collaboratif des différents niveaux (standard, étalon, dossier) suivant un dossier donné.
        /// </summary>
        /// <param name="context">Le context d'exécution avec les rôles et les droits.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <returns>L'ensemble des préférences collaboratif des différents niveaux au sens externe.</returns>
        public SimpleBusinessResultV2<AggregatPreferenceComptaCollaboratifV1> ChargerAggregatPreferenceComptaCollaboratifSuivantDossier(ExternalContextV1 context, Guid dossierId)
        {
            // Every exit returns this object. When dossierId is empty, or the dossier load gives
            // no dossier, it leaves without a Value, so callers must check Value as well as
            // success.
            var result = new SimpleBusinessResultV2<AggregatPreferenceComptaCollaboratifV1>();
            // This is done before any business service is created, so the ambient context already
            // holds the caller's context when those services run.
            ServiceContext.Current.CopyFromExternalContext(context);

            // An empty identifier skips all loading, and this method then adds no message and no
            // Value to the result.
            if (!dossierId.IsNullOrEmpty())
            {
                DossierService dossierService = new DossierService();
                // Only the header level is requested, because the dossier is used here just to
                // build the preference context.
                BusinessResult<Dossier> resultDossier = dossierService.ChargerDossierParId(dossierId, NiveauContenuDossier.Entete);

                // The merge comes before the success test, so the dossier load's messages stay on
                // the returned result even when the load fails.
                result.Merge(resultDossier, COSimpleBusinessResultV2.Erreur);

                // A load that succeeds but returns no dossier stops here too: no preferences are
                // loaded and Value stays unset.
                if (resultDossier.IsSuccess && resultDossier.Value != null)
                {
                    var contexte = PreferenceRules.ObtenirContexte(resultDossier.Value, ModeFonctionnementPreference.Application);

                    var resultAggregat = new PrefComptaCollaboratifService().ChargerAggregatPreferenceValeur(contexte, dossierId);
                    result.Merge(resultAggregat, COSimpleBusinessResultV2.Erreur);

                    // Value is built only when the aggregate load succeeded. On failure, the
                    // merged errors are returned with no Value.
                    if (resultAggregat.IsSuccess)
                    {
                        // All three levels are filled in every branch below, with a
                        // default-constructed V1 preference for any missing level, so a returned
                        // Value never has a null member.
                        var resultValue = new AggregatPreferenceComptaCollaboratifV1();

                        if (resultAggregat.Value != null)
                        {
                            // PreferenceValeurMaitre becomes PreferenceEtalon,
                            // PreferenceValeurEsclave becomes PreferenceDossier and
                            // PreferenceValeurStandard becomes PreferenceStandard. The converter
                            // dereferences its argument, hence a null check before each call.
                            if (resultAggregat.Value.PreferenceValeurMaitre != null)
                            {
                                resultValue.PreferenceEtalon = PrefComptaCollaboratifServiceV1Rules.PompePreferenceComptaCollaboratifVersV1(resultAggregat.Value.PreferenceValeurMaitre);
                            }
                            else
                            {
                                resultValue.PreferenceEtalon = new PreferenceComptaCollaboratifV1();
                            }
                            if (resultAggregat.Value.PreferenceValeurEsclave != null)
                            {
                                resultValue.PreferenceDossier = PrefComptaCollaboratifServiceV1Rules.PompePreferenceComptaCollaboratifVersV1(resultAggregat.Value.PreferenceValeurEsclave);
                            }
                            else
                            {
                                resultValue.PreferenceDossier = new PreferenceComptaCollaboratifV1();
                            }
                            if (resultAggregat.Value.PreferenceValeurStandard != null)
                            {
                                resultValue.PreferenceStandard = PrefComptaCollaboratifServiceV1Rules.PompePreferenceComptaCollaboratifVersV1(resultAggregat.Value.PreferenceValeurStandard);
                            }
                            else
                            {
                                resultValue.PreferenceStandard = new PreferenceComptaCollaboratifV1();
                            }
                        }
                        else
                        {
                            // A successful but empty aggregate yields three default-constructed
                            // preferences rather than a null Value.
                            resultValue.PreferenceDossier = new PreferenceComptaCollaboratifV1();
                            resultValue.PreferenceEtalon = new PreferenceComptaCollaboratifV1();
                            resultValue.PreferenceStandard = new PreferenceComptaCollaboratifV1();
                        }

                        result.Value = resultValue;
                    }

                }
            }

            return result;
        }

        /// <summary>
        /// Charge la synthèse des préférences collaboratif suivant un dossier donné.
        /// </summary>
        /// <param name="context">Le context d'exécution avec les rôles et les droits.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <returns>La synthèsedes préférences collaboratif au sens externe.</returns>
        public SimpleBusinessResultV2<PreferenceComptaCollaboratifV1> ChargerSynthesePreferenceComptaCollaboratifSuivantDossier(ExternalContextV1 context, Guid dossierId)
        {
            // Unlike the aggregate read, this method neither checks dossierId nor loads the
            // dossier. The id goes directly to the business service.
            var result = new SimpleBusinessResultV2<PreferenceComptaCollaboratifV1>();
            ServiceContext.Current.CopyFromExternalContext(context);

            PrefComptaCollaboratifService prefComptaCollaboratifService = new PrefComptaCollaboratifService();
            var resultSyntheseComptaCollab = prefComptaCollaboratifService.ChargerSynthesePreferenceValeur(dossierId);

            result.Merge(resultSyntheseComptaCollab, COSimpleBusinessResultV2.Erreur);

            // The test is on the merged result, so any error merged from the synthesis load keeps
            // Value unset.
            if (result.IsSuccess)
            {
                if (resultSyntheseComptaCollab.Value != null)
                {
                    result.Value = PrefComptaCollaboratifServiceV1Rules.PompePreferenceComptaCollaboratifVersV1(resultSyntheseComptaCollab.Value);
                }
                else
                {
                    // A successful load with no synthesis still returns a default-constructed
                    // preference, never a null Value.
                    result.Value = new PreferenceComptaCollaboratifV1();
                }
            }

            return result;
        }

        /// <summary> 
        /// Enregistre les préférences puis retourne les messages associés. 
        /// </summary>
        /// <param name="context">Le context d'exécution avec les rôles et les droits.</param> 
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="preferenceV1">Le préférence mise à jour.</param>
        /// <returns>Le résultat de l'enregistrement des préférences comptaCollaboratif.</returns>
        public SimpleBusinessResultV2 EnregistrerPreferenceComptaCollaboratif(ExternalContextV1 context, Guid dossierId, PreferenceComptaCollaboratifV1 preferenceV1)
        {
            // Nothing is saved unless both a preference and a non-empty dossier id are supplied.
            // Otherwise this new result is returned as created.
            var result = new SimpleBusinessResultV2();
            ServiceContext.Current.CopyFromExternalContext(context);

            if (preferenceV1 != null && !dossierId.IsNullOrEmpty())
            {
                DossierService dossierService = new DossierService();
                BusinessResult<Dossier> resultDossier = dossierService.ChargerDossierParId(dossierId, NiveauContenuDossier.Entete);

                result.Merge(resultDossier, COSimpleBusinessResultV2.Erreur);

                if (resultDossier.IsSuccess && resultDossier.Value != null)
                {
                    PrefComptaCollaboratifService prefComptaCollaboratifService = new PrefComptaCollaboratifService();
                    // The context comes from the dossier header in application mode, as in the
                    // aggregate read.
                    var contexte = PreferenceRules.ObtenirContexte(resultDossier.Value, ModeFonctionnementPreference.Application);
                    // This conversion does not carry ModeUtilisation or the
                    // AutoriserAjoutInterfaceAuDossier pair back, so whatever the caller sets
                    // there is not passed to the save.
                    var preference = PrefComptaCollaboratifServiceV1Rules.PompePreferenceComptaCollaboratifV1VersPrefComptaCollaboratif(preferenceV1);
                    result.Merge(prefComptaCollaboratifService.EnregistrerPreferenceValeur(contexte, dossierId, preference), COSimpleBusinessResultV2.Erreur);
                }
            }

            return result;
        }
    }
}
