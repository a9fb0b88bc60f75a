/*
 * Installs on this machine every standard that the platform lists per domain, except those of
 * referential domains, then migrates folders for the integrated standards. For each standard the
 * backup is downloaded into a temporary folder keyed by a fresh Guid, handed to the backup
 * integrator with that same Guid, and the folder is removed afterwards. Errors from every standard
 * are gathered into one result, and the migration runs only when that result is still a success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;
using Lanlavik.Compta.ComptaGenerale.Migrations;
using Lanlavik.Data;
using Lanlavik.Diagnostics;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages.Etalons
{
    public class IntegrateurEtalonDepuisPlateforme : IIntegrateurParametrage
    {
        private readonly IFournisseurListeEtalonParDomaine _fournisseurListeEtalon;
        private readonly IFournisseurSauvegardeEtalonPlateforme _fournisseurSauvegarde;
        private readonly IIntegrateurSauvegarde _integrateurSauvegarde;
        private readonly IMigrateurDossiers _migrateurDossier;

        public IntegrateurEtalonDepuisPlateforme(IFournisseurListeEtalonParDomaine fournisseurListeEtalon, IFournisseurSauvegardeEtalonPlateforme fournisseurSauvegarde, IIntegrateurSauvegarde integrateurSauvegarde, IMigrateurDossiers migrateurDossier)
        {
            Requires.NotNull(fournisseurListeEtalon, nameof(fournisseurListeEtalon));
            Requires.NotNull(fournisseurSauvegarde, nameof(fournisseurSauvegarde));
            Requires.NotNull(integrateurSauvegarde, nameof(integrateurSauvegarde));
            Requires.NotNull(migrateurDossier, nameof(migrateurDossier));

            _fournisseurListeEtalon = fournisseurListeEtalon;
            _fournisseurSauvegarde = fournisseurSauvegarde;
            _integrateurSauvegarde = integrateurSauvegarde;
            _migrateurDossier = migrateurDossier;
        }

        /// <summary>
        /// Collects the standard ids of all domains into a HashSet, so an id listed under several
        /// domains is passed once; null lists are skipped.
        /// </summary>
        private static IEnumerable<Guid> ObtenirListeIdEtalon(Dictionary<int, List<ParametresEtalonPlateforme>> etalonsParDomaine)
        {
            var resultat = new HashSet<Guid>();
            foreach (var kvp in etalonsParDomaine.Where(kvp => kvp.Value != null))
            {
                resultat.AddRange(kvp.Value.Select(p => p.EtalonId));
            }
            return resultat;
        }

        private BusinessResult IntegrerEtalon(ParametresEtalonPlateforme parametresEtalon)
        {
            var resultat = new BusinessResult();
            // On télécharge sur la machine la sauvegarde de l'étalon à intégrer
            var id = Guid.NewGuid();
            var repertoireDepot = EchangesRules.ObtenirCheminRepertoireTempTraitement(id);
            var resultatSauvegarde = _fournisseurSauvegarde.FournirSauvegarde(repertoireDepot, parametresEtalon);
            resultat.Merge(resultatSauvegarde);
            if (resultatSauvegarde.IsSuccessAndNotNull)
            {
                // On intègre l'étalon
                try
                {
                    resultat.Merge(_integrateurSauvegarde.IntegrerSauvegarde(id, resultatSauvegarde.Value));
                }
                finally
                {
                    if (Directory.Exists(repertoireDepot))
                    {
                        Directory.Delete(repertoireDepot, true);
                    }
                }
            }

            // One trace line per standard, written whether or not it succeeded.
            Trace.Write(
                $@"[INTEGRATEUR ETALON PFI] Code : {parametresEtalon.CodeEtalon} | DomainId : {parametresEtalon.DomaineId} | Succes : {resultat.IsSuccess}");

            return resultat;
        }

        private BusinessResult IntegrerEtalons(List<ParametresEtalonPlateforme> listeParametresEtalon)
        {
            var resultat = new BusinessResult();
            // A failing standard does not stop the loop; its errors are merged and the next
            // standard is still attempted.
            foreach (var parametresEtalon in listeParametresEtalon)
            {
                resultat.Merge(IntegrerEtalon(parametresEtalon));
            }
            return resultat;
        }

        private BusinessResult IntegrerEtalons(Dictionary<int, List<ParametresEtalonPlateforme>> etalonsParDomaine)
        {
            var retourMethode = new BusinessResult();
            foreach (var kvp in etalonsParDomaine.Where(kvp => kvp.Value != null && kvp.Value.Count > 0))
            {
                retourMethode.Merge(IntegrerEtalons(kvp.Value));
            }
            return retourMethode;
        }

        public BusinessResult IntegrerParametrage()
        {
            var retourMethode = new BusinessResult();
            var resultatListeEtalon = _fournisseurListeEtalon.FournirListeEtalonParDomaine();
            retourMethode.Merge(resultatListeEtalon);
            if (resultatListeEtalon.IsSuccessAndNotNull)
            {
                // On supprimer les domaines referentielles
                resultatListeEtalon.Value.RemoveWhere(kvp => DomaineRules.EstDomaineReferentiel(kvp.Key));
                // On peut intégrer tous les étalons
                retourMethode.Merge(IntegrerEtalons(resultatListeEtalon.Value));

                // retourMethode holds the listing result and every standard's result, so one
                // failing standard is enough to skip the migration for all of them.
                if(retourMethode.IsSuccess)
                {
                    // Proceed with migration
                    retourMethode.Merge(_migrateurDossier.Migrer(ObtenirListeIdEtalon(resultatListeEtalon.Value)));
                }
            }
            return retourMethode;
        }
    }
}
