/*
 * Loads the assisted-entry settings for accounts and for journals of a dossier, and works out
 * which of three levels (entreprise, étalon, standard) the screen may show for each. Both loaders
 * first ask ParamSaisieAssisteeRules.DonneDossiersIdACharger to split the dossier into nullable
 * dossier and exercice ids, then pass those ids unchanged to the IParamSaisieAssisteeService
 * instance obtained through ServiceProviderHelper. The two rights methods follow the same rules.
 * They start every level Hidden and raise levels to Update from the dossier's enterprise flag, its
 * étalon links and its étalon perimeter. All members are static and share no state.
 */
using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <summary>
    /// Classe qui contient les méthodes pour les règles de gestion sur les paramétrages de saisie assistée
    /// </summary>
    public static class ParametragesSaisieAssisteeUIRules
    {
        /// <summary>
        /// Méthode pour charger la liste des paramétrages de saisie assistée comptes
        /// suivant la répartition des paramés de saisie assistée comptes.
        /// </summary>
        public static BusinessResult<List<ParamSaisieAssisteeCompte>> ChargerListParamSaisieAssisteeCompte(Dossier dossier)
        {
            // Each of these locals is set only by the out call below, and whatever it yields, null
            // included, is forwarded as is so the service chooses which levels to read.
            Guid? dossierEntrepriseId;
            Guid? dossierEtalonId;
            int? exerciceBaseId;
            Guid? dossierSeulementId;
            int? exerciceSeulementId;

            // The split is delegated so that the account and journal loaders pick their dossier
            // and exercice ids by one common rule.
            ParamSaisieAssisteeRules.DonneDossiersIdACharger(dossier, out dossierEntrepriseId, out dossierEtalonId,
                                                             out exerciceBaseId, out dossierSeulementId,
                                                             out exerciceSeulementId);
            // The list and any errors come straight from the service result; nothing here checks,
            // filters or merges the returned entries.
            return ServiceProviderHelper<IParamSaisieAssisteeService>.Instance.ChargerListeParamSaisieAssisteeCompte(dossierEntrepriseId, dossierEtalonId,
                                                                                                              exerciceBaseId,
                                                                                                              dossierSeulementId,
                                                                                                              exerciceSeulementId);
        }

        /// <summary>
        /// Méthode pour charger la liste des paramétrages de saisie assistée journaux
        /// suivant la répartition des paramés de saisie assistée journaux.
        /// </summary>
        public static BusinessResult<List<ParamSaisieAssisteeJournaux>> ChargerListParamSaisieAssisteeJournaux(Dossier dossier)
        {
            Guid? dossierEntrepriseId;
            Guid? dossierEtalonId;
            int? exerciceBaseId;
            Guid? dossierSeulementId;
            int? exerciceSeulementId;

            // This uses the same id split as the account loader; only the service method called
            // afterwards differs.
            ParamSaisieAssisteeRules.DonneDossiersIdACharger(dossier, out dossierEntrepriseId, out dossierEtalonId,
                                                             out exerciceBaseId, out dossierSeulementId,
                                                             out exerciceSeulementId);
            return ServiceProviderHelper<IParamSaisieAssisteeService>.Instance.ChargerListeParamSaisieAssisteeJournaux(dossierEntrepriseId, dossierEtalonId,
                                                                                                                exerciceBaseId,
                                                                                                                dossierSeulementId,
                                                                                                                exerciceSeulementId);
        }

        /// <summary>
        /// Méthode pour donner les RightType pour la visibilité des dossiers pour les paramés de saisie assistée comptes
        /// </summary>
        public static void DonneVisibiliteDossierParamSaisieAssisteeCompte(Dossier dossier, out RightType dossierEntrepriseParamCptRightType, out RightType dossierEtalonParamCptRightType, out RightType dossierStandardParamCptRightType)
        {
            // All three outputs start Hidden, so a null dossier returns with every level hidden,
            // and each later branch can only raise a level to Update, never lower it back.
            dossierEntrepriseParamCptRightType = RightType.Hidden;
            dossierEtalonParamCptRightType = RightType.Hidden;
            dossierStandardParamCptRightType = RightType.Hidden;
            if (dossier == null) return;

            if (dossier.EstEntreprise)
            {
                dossierEntrepriseParamCptRightType = RightType.Update;
                // With no étalon links at all, an enterprise dossier gets only its own level.
                if (dossier.ListeLienDossierEtalon.Count > 0)
                {
                    if (DossierEtalonRules.DonnerPremierLienDossierEtalonNonStandardValide(dossier.ListeLienDossierEtalon, RoleEtalon.ParametrageSaisieAssiste) != null)
                    {
                        dossierEtalonParamCptRightType = RightType.Update;
                    }

                    // The standard link is consulted only while the étalon level is still Hidden,
                    // so links alone never open both. Example: a valid non-standard link plus a
                    // valid standard one gives entreprise Update, étalon Update, standard Hidden.
                    if (dossierEtalonParamCptRightType == RightType.Hidden)
                    {
                        if (DossierEtalonRules.DonnerPremierLienDossierEtalonStandardValide(dossier.ListeLienDossierEtalon, RoleEtalon.ParametrageSaisieAssiste) != null)
                        {
                            dossierStandardParamCptRightType = RightType.Update;
                        }
                    }
                }
            }

            // This test sits outside the enterprise branch, so a dossier flagged both entreprise
            // and étalon adds these rights to the ones granted above. DossierEtalon is read
            // whenever EstEtalon is true.
            if (dossier.EstEtalon && dossier.DossierEtalon.PerimetreDossier != TypePerimetre.Domaine)
            {
                dossierEtalonParamCptRightType = RightType.Update;
                dossierStandardParamCptRightType = RightType.Update;
            }

            // This condition is the exact opposite of the previous one on perimeter, so for an
            // étalon dossier only one of the two blocks runs. A Domaine perimeter opens only the
            // standard level.
            if (dossier.EstEtalon && dossier.DossierEtalon.PerimetreDossier == TypePerimetre.Domaine)
            {
                dossierStandardParamCptRightType = RightType.Update;
            }
        }

        /// <summary>
        /// Méthode pour donner les RightType pour la visibilité des dossiers pour les paramés de saisie assistée journaux
        /// </summary>
        public static void DonneRightTypeDossierParamSaisieAssisteeJournaux(Dossier dossier, out RightType dossierEntrepriseParamJnlRightType, out RightType dossierEtalonParamJnlRightType, out RightType dossierStandardParamJnlRightType)
        {
            // The logic matches the account visibility method step for step, including the
            // RoleEtalon.ParametrageSaisieAssiste role passed to both link lookups.
            dossierEntrepriseParamJnlRightType = RightType.Hidden;
            dossierEtalonParamJnlRightType = RightType.Hidden;
            dossierStandardParamJnlRightType = RightType.Hidden;
            if (dossier == null) return;

            if (dossier.EstEntreprise)
            {
                dossierEntrepriseParamJnlRightType = RightType.Update;
                if (dossier.ListeLienDossierEtalon.Count > 0)
                {
                    if (DossierEtalonRules.DonnerPremierLienDossierEtalonNonStandardValide(dossier.ListeLienDossierEtalon, RoleEtalon.ParametrageSaisieAssiste) != null)
                    {
                        dossierEtalonParamJnlRightType = RightType.Update;
                    }

                    // Here too the standard link counts only when no valid non-standard link was
                    // found.
                    if (dossierEtalonParamJnlRightType == RightType.Hidden)
                    {
                        if (DossierEtalonRules.DonnerPremierLienDossierEtalonStandardValide(dossier.ListeLienDossierEtalon, RoleEtalon.ParametrageSaisieAssiste) != null)
                        {
                            dossierStandardParamJnlRightType = RightType.Update;
                        }
                    }
                }
            }

            // An étalon outside the Domaine perimeter opens both the étalon and standard journal
            // levels, whatever the enterprise branch decided.
            if (dossier.EstEtalon && dossier.DossierEtalon.PerimetreDossier != TypePerimetre.Domaine)
            {
                dossierEtalonParamJnlRightType = RightType.Update;
                dossierStandardParamJnlRightType = RightType.Update;
            }

            // A Domaine étalon leaves the étalon journal level as the earlier steps set it and
            // opens only the standard one.
            if (dossier.EstEtalon && dossier.DossierEtalon.PerimetreDossier == TypePerimetre.Domaine)
            {
                dossierStandardParamJnlRightType = RightType.Update;
            }
        }
    }
}
