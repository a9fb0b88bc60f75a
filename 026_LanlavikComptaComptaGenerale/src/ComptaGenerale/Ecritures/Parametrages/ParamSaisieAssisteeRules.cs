/*
 * Works out which dossiers the ParamSaisieAssistee settings are loaded from for a given dossier,
 * and re-targets such settings to another dossier. For an entreprise dossier,
 * DonneDossiersIdACharger returns the dossier itself plus its first valid non-standard etalon link
 * and its first valid standard link, both for RoleEtalon.Ecritures, each with its domain. An
 * etalon dossier fills its own level and, unless it is standard, also its standard link. The two
 * Dupliquer methods only change DossierId.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    public static class ParamSaisieAssisteeRules
    {
        public static void DonneDossiersIdACharger(Dossier dossier,
                                                    out Guid? dossierEntrepriseId,
                                                    out Guid? dossierEtalonId,
                                                    out int? domaineEtalonId,
                                                    out Guid? dossierStandardId,
                                                    out int? domaineStandardId)
        {
            // All outputs start as null. A dossier that is neither an entreprise nor an etalon
            // with DossierEtalon set gets nulls for every level, and a dossier without usable
            // links gets nulls for the missing levels.
            dossierEntrepriseId = null;
            dossierEtalonId = null;
            dossierStandardId = null;
            domaineEtalonId = null;
            domaineStandardId = null;

            if (dossier.EstEntreprise)
            {
                dossierEntrepriseId = dossier.Id;
                // With no links, only dossierEntrepriseId is set for an entreprise dossier.
                if (dossier.ListeLienDossierEtalon != null && dossier.ListeLienDossierEtalon.Count > 0)
                {

                    LienDossierEtalon premierDossierEtalon
                                    = DossierEtalonRules.DonnerPremierLienDossierEtalonNonStandardValide(dossier.ListeLienDossierEtalon,
                                                                                                            RoleEtalon.Ecritures);
                    if (premierDossierEtalon != null)
                    {
                        dossierEtalonId = premierDossierEtalon.DossierEtalonId;
                        domaineEtalonId = premierDossierEtalon.DomaineEtalonId;
                    }

                    LienDossierEtalon premierEtalonStandard
                        = DossierEtalonRules.DonnerPremierLienDossierEtalonStandardValide(dossier.ListeLienDossierEtalon,
                                                                                            RoleEtalon.Ecritures);
                    if (premierEtalonStandard != null)
                    {
                        dossierStandardId = premierEtalonStandard.DossierEtalonId;
                        domaineStandardId = premierEtalonStandard.DomaineEtalonId;
                    }
                }
            }
            else if (dossier.DossierEtalon != null && dossier.EstEtalon)
            {
                // A Standard etalon is its own standard level and gets no etalon ids. Any other
                // etalon becomes the etalon level and still looks up its first valid standard
                // link.
                if (dossier.DossierEtalon != null && dossier.DossierEtalon.PerimetreDossier == TypePerimetre.Standard)
                {
                    dossierStandardId = dossier.Id;
                    domaineStandardId = dossier.DomaineId;
                }
                else
                {
                    dossierEtalonId = dossier.Id;
                    domaineEtalonId = dossier.DomaineId;

                    LienDossierEtalon premierEtalonStandard
                    = DossierEtalonRules.DonnerPremierLienDossierEtalonStandardValide(dossier.ListeLienDossierEtalon,
                                                                                        RoleEtalon.Ecritures);
                    if (premierEtalonStandard != null)
                    {
                        dossierStandardId = premierEtalonStandard.DossierEtalonId;
                        domaineStandardId = premierEtalonStandard.DomaineEtalonId;
                    }
                }
            }
        }

        public static ParamSaisieAssisteeCompte DupliquerParamSaisieAssisteeCompte(Guid dossierCibleId, ParamSaisieAssisteeCompte paramSource)
        {
            // Sets DossierId on the given parameter and returns that same parameter; no new object
            // is built here.
            paramSource.DossierId = dossierCibleId;
            return paramSource;
        }

        public static ParamSaisieAssisteeJournaux DupliquerParamSaisieAssisteeJournaux(Guid dossierCibleId, ParamSaisieAssisteeJournaux paramSource)
        {
            // Same re-targeting as DupliquerParamSaisieAssisteeCompte, applied to the journal
            // settings.
            paramSource.DossierId = dossierCibleId;
            return paramSource;
        }
    }
}
