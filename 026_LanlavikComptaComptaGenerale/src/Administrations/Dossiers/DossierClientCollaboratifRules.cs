/*
 * Decides from a collaborative client dossier's list of compta-collaboratif modules whether the
 * dossier can be reached from the mobile interface, the Windows interface or either, and whether a
 * given module type is active on one of them. Mobile access means an active entry with access type
 * MobileDatawork, and Windows access means an active entry with ExpressGestionInterne. The
 * combined checks call the per-interface ones, so a null dossier, a null module list or an empty
 * list gives false everywhere.
 */
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    /// <summary>
    /// Règles de gestion concernant l'accès collaboratif (interface mobile ou Windows) aux dossiers clients
    /// </summary>
    public static class DossierClientCollaboratifRules
    {
        /// <summary>
        /// True as soon as one entry is both Actif and of type MobileDatawork; an inactive
        /// MobileDatawork entry does not count.
        /// </summary>
        public static bool EstDossierAccessibleDepuisInterfaceMobile(DossierClientCollaboratif dossierClientCollaboratif)
        {
            if (dossierClientCollaboratif?.ListeModulesComptaCollaboratif != null)
            {
                return dossierClientCollaboratif.ListeModulesComptaCollaboratif.Any(module => module.Actif &&
                                                                                              module.TypeAccesCollaboratif == TypeAccesComptaCollaboratif.MobileDatawork);
            }
            return false;
        }

        /// <summary>
        /// Same test as the mobile check, but on ExpressGestionInterne entries.
        /// </summary>
        public static bool EstDossierAccessibleDepuisInterfaceWindows(DossierClientCollaboratif dossierClientCollaboratif)
        {
            if (dossierClientCollaboratif?.ListeModulesComptaCollaboratif != null)
            {
                return dossierClientCollaboratif.ListeModulesComptaCollaboratif.Any(module => module.Actif &&
                                                                                              module.TypeAccesCollaboratif == TypeAccesComptaCollaboratif.ExpressGestionInterne);
            }
            return false;
        }

        /// <summary>
        /// Mobile is tested first; the Windows test runs only when no active mobile entry exists.
        /// </summary>
        public static bool EstDossierAccessibleDepuisCollaboratif(DossierClientCollaboratif dossierClientCollaboratif)
        {
            return EstDossierAccessibleDepuisInterfaceMobile(dossierClientCollaboratif) || EstDossierAccessibleDepuisInterfaceWindows(dossierClientCollaboratif);
        }

        /// <summary>
        /// A module counts as active only when a single entry meets all three conditions at once:
        /// Actif, the interface access type and a Code equal to the data value of typeModule.
        /// Windows is checked before mobile.
        /// </summary>
        public static bool EstDossierCollaboratifModuleActif(DossierClientCollaboratif dossierClientCollaboratif, TypeModuleComptaCollaboratif typeModule)
        {
            return EstDossierCollaboratifModuleActifInterfaceWindows(dossierClientCollaboratif, typeModule) 
                || EstDossierCollaboratifModuleActifInterfaceMobile(dossierClientCollaboratif, typeModule);
        }

        private static bool EstDossierCollaboratifModuleActifInterfaceMobile(DossierClientCollaboratif dossierClientCollaboratif, TypeModuleComptaCollaboratif typeModule)
        {
            if (dossierClientCollaboratif?.ListeModulesComptaCollaboratif != null)
            {
                // The three conditions must hold on the same entry, so an active mobile entry with
                // another code plus an inactive entry with the right code gives false.
                return dossierClientCollaboratif.ListeModulesComptaCollaboratif.Any(module => module.Actif &&
                                                                                              module.TypeAccesCollaboratif == TypeAccesComptaCollaboratif.MobileDatawork &&
                                                                                              module.Code.Equals(typeModule.GetDataValue()));
            }
            return false;
        }

        private static bool EstDossierCollaboratifModuleActifInterfaceWindows(DossierClientCollaboratif dossierClientCollaboratif, TypeModuleComptaCollaboratif typeModule)
        {
            if (dossierClientCollaboratif?.ListeModulesComptaCollaboratif != null)
            {
                return dossierClientCollaboratif.ListeModulesComptaCollaboratif.Any(module => module.Actif &&
                                                                                              module.TypeAccesCollaboratif == TypeAccesComptaCollaboratif.ExpressGestionInterne &&
                                                                                              module.Code.Equals(typeModule.GetDataValue()));
            }
            return false;
        }
    }
}
