using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Helper destiné à la comparaison des dates des exercices pour les dossiers dont des familles doivent être mises à jour.
    /// </summary>
    public static class ComparateurDatesExercicesHelper
    {
        /// <summary>
        /// Compare les dates d'un exercice pour le relevé/sauvegarde des familles.
        /// Le résultat ne sera renvoyé qu'uniquement si les dossiers correspondent aux conditions suivantes :
        /// - Le dossier doit avoir des nouveaux modules actifs
        /// </summary>
        /// <param name="codeDossier">Le code du dossier</param>
        /// <param name="fichierSauvegarde">Le chemin du fichier où se trouvent les informations des exercices dans la sauvegarde</param>
        /// <returns>Le résultat de la comparaison</returns>
        public static BusinessResult ComparerDatesPourRSvg(string codeDossier, string fichierSauvegarde)
        {
            // A missing file is not an error here: that violation is cleared so the caller gets an
            // empty result and can move on to the next file.
            var br = new BusinessResult();
            var brDossier = ServiceModel.ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParCode(codeDossier, NiveauContenuDossier.Synthese);
            br.Merge(brDossier);
            if (!br.IsSuccess)
            {
                // Only the missing-file violation is removed; any other loading failure is still
                // returned.
                if (br.HasViolations(BusinessErrorKindsCompta.Administrations.Dossiers.DossierInexistant))
                {
                    br.Clear(BusinessErrorKindsCompta.Administrations.Dossiers.DossierInexistant);
                }

                return br;
            }

            var brPreference = ServiceModel.ServiceProviderHelper<IPrefGeneraleService>.Instance.ChargerSynthesePreferenceValeur(brDossier.Value.Id);
            br.Merge(brPreference);
            if (br.IsSuccess)
            {
                // The comparison only runs when the preference is set and true; a null or false
                // value returns success with no check.
                if (brPreference.Value.NouveauxModules.HasValue)
                {
                    if (brPreference.Value.NouveauxModules.Value)
                    {
                        // Compares the active years of the live file with those read from the
                        // backup file.
                        var brCompare = new PiloteComparaisonListeExercice(
                            new ComparateurListeDateExercice(),
                            new FournisseurListeExerciceActif(brDossier.Value.Id),
                            new FournisseurListeExerciceActifSvg(fichierSauvegarde)
                        ).Comparer();
                        br.Merge(brCompare);
                        if (br.IsSuccess)
                        {
                            // A successful comparison that returns false means the dates differ;
                            // this is reported as an error and also traced.
                            if (!brCompare.Value)
                            {
                                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.Erreurs.EchecComparaisonDatesExercicesSvgDossier", codeDossier);
                                Trace.WriteLine(ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.Erreurs.EchecComparaisonDatesExercicesSvgDossier", codeDossier), TraceLevel.Error);
                            }
                        }
                    }
                }
            }

            return br;
        }
    }
}
