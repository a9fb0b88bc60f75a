/*
 * Ordered treatment that, in central-server-with-pilot mode outside FAH, fetches from the platform
 * the latest backups of the templates linked to local accounting dossiers. It first maps each
 * template code to the provider domain of the first dossier that references it. For each code it
 * then loads the local template, lists the platform files, picks one by comparing them with the
 * local last-save date, downloads it into the update directory, and deletes it if it is older than
 * the local template. Codes whose download succeeded are added to the shared data for later
 * migration.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    public partial class TraitementRecuperationEtalonsPlateforme : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
    {
        private ObjectContext _context;

        /// <summary>
        /// Creates the context lazily with this treatment as owner, so the dossier data provider
        /// and the platform helper client share one instance.
        /// </summary>
        private ObjectContext Context
        {
            get
            {
                if (_context == null)
                {
                    _context = new ObjectContext(this);
                }
                return _context;
            }
        }

        public TraitementRecuperationEtalonsPlateforme(
            DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur,
            DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
            : base(definition, notifiable, comportementEnCasErreur, donneesPartagees)
        {
        }

        protected override string MessageTraitement
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.EnvoiEtalonPlateforme.PublierEtalonsPlateformeForm.WaitTitleReception");
            }
        }

        protected override BusinessResult ExecuteInterne()
        {
            // Any other operating mode, or FAH mode just below, ends the treatment at once with an
            // empty, successful result.
            if (ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.AvecServeurCentralEtPiloteSansCO)
            {
                return new BusinessResult();
            }
            if (ApplicationHelper.EstModeFAH)
            {
                return new BusinessResult();
            }

            BusinessResult result = new BusinessResult();

            // One helper client, bound to the shared context and to the current authenticated
            // user, serves every listing and download in the loop.
            EchangeFichierPlateformeHelperClient helperClient = new EchangeFichierPlateformeHelperClient(Context, ClientContext.Current.AuthenticatedUser.Id);

            BusinessResult<Dictionary<string, int>> listeCodeEtalonsAScruterResult = ListerCodeEtalonsARecuperer();
            result.Merge(listeCodeEtalonsAScruterResult);
            // A failed listing, or no linked templates at all, returns before any wait window is
            // shown.
            if (!listeCodeEtalonsAScruterResult.IsSuccess || listeCodeEtalonsAScruterResult.Value.IsEmpty())
            {
                return result;
            }

            var listeSauvegardesEtalons = listeCodeEtalonsAScruterResult.Value.Keys.ToList();

            Wait wa = new Wait();
            // The gauge is sized to the number of template codes but only advances for codes where
            // a file was chosen.
            wa.Start(WaitDialogMode.Jauge, WaitOptions.None, listeSauvegardesEtalons.Count, ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.EnvoiEtalonPlateforme.PublierEtalonsPlateformeForm.WaitTitleReception"), ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.EnvoiEtalonPlateforme.PublierEtalonsPlateformeForm.WaitTitleReception"));
            try
            {
                foreach (var codeEtalon in listeSauvegardesEtalons)
                {
                    wa.Status = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.EnvoiEtalonPlateforme.PublierEtalonsPlateformeForm.WaitTitleRecherche") + " (" + codeEtalon + ")";
                    BusinessResult<Dossier> dossierEtalonResult = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParCode(codeEtalon, NiveauContenuDossier.Simple);
                    // A missing local template is not an error here: the violation is cleared so
                    // the code still goes on, with a null last-save date passed along.
                    if (dossierEtalonResult.HasViolations(BusinessErrorKindsCompta.Administrations.Dossiers.DossierInexistant))
                    {
                        dossierEtalonResult.Clear(BusinessErrorKindsCompta.Administrations.Dossiers.DossierInexistant);
                    }
                    result.Merge(dossierEtalonResult);
                    // Any other loading error is merged; it skips this code, and the loop moves on
                    // to the next.
                    if (dossierEtalonResult.IsSuccess)
                    {
                        BusinessResult<Fichier> choosenFileToReceiveResult = ChoisirFichierATelecharger(helperClient, codeEtalon, dossierEtalonResult.Value?.DateDerniereSauvegarde, listeCodeEtalonsAScruterResult.Value[codeEtalon]);
                        result.Merge(choosenFileToReceiveResult);
                        // A null value means there is nothing to take for this code, so neither a
                        // download nor a progress step happens.
                        if (choosenFileToReceiveResult.IsSuccess && choosenFileToReceiveResult.Value != null)
                        {
                            wa.Status = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Etalons.EnvoiEtalonPlateforme.PublierEtalonsPlateformeForm.WaitTitleReception") + " (" + codeEtalon + ")";
                            BusinessResult<bool> telechargementResult = TelechargerFichier(choosenFileToReceiveResult.Value, codeEtalon, helperClient, dossierEtalonResult.Value?.DateDerniereSauvegarde);
                            result.Merge(telechargementResult);
                            // Checks this template's own download result, so an error on an
                            // earlier template does not keep a later one from being queued for
                            // migration.
                            if (telechargementResult.IsSuccess)
                            {
                                // The shared list carries codes to a later treatment; each code is
                                // added at most once per execution because the dictionary keys are
                                // unique.
                                DonneesPartagees.CodesEtalonPFIAMigrer.Add(codeEtalon);
                            }
                            wa.Progress(1);
                        }
                    }
                }
            }
            finally
            {
                // Stopping in finally closes the window even when a service call throws.
                wa.Stop();
            }


            return result;
        }

        /// <summary>
        /// Builds the code-to-domain map by walking every accounting dossier that is not itself a
        /// template and reading its accounting-domain preference and its template links. For
        /// example, dossier A in domain 3 linking E1, followed by dossier B in domain 7 linking E1
        /// and E2, gives {E1: 3, E2: 7}.
        /// </summary>
        private BusinessResult<Dictionary<string, int>> ListerCodeEtalonsARecuperer()
        {
            //Liste des résultats
            Dictionary<string, int> dicoCodeEtalonParDomaine = new Dictionary<string, int>();

            BusinessResult<Dictionary<string, int>> result = new BusinessResult<Dictionary<string, int>>();

            //Liste des dossiers pour chaque domaine comptable
            BusinessResult<List<Dossier>> listeDossierResult = Context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ListerDossiersComptables();

            result.Merge(listeDossierResult);
            // If the dossier list cannot be read, the result carries the error and Value is left
            // unset.
            if (!listeDossierResult.IsSuccess)
            {
                return result;
            }

            //Pour chaque dossier non étalon
            foreach (Guid dossierId in listeDossierResult.Value.Where(dos => !dos.EstEtalon).Select(dossier => dossier.Id).ToList())
            {
                //on obtient la valeur de la préférence CodeDomaineComptable
                BusinessResult<AggregatPreferenceValeur<CO_PrefGenerale>> prefResult = ((IPreferenceValeurService<CO_PrefGenerale>)ServiceProviderHelper<IPrefGeneraleService>.Instance).ChargerAggregatPreferenceValeur(
                        new ContextePreference { IdDossierCourant = dossierId, ModeFonctionnement = ModeFonctionnementPreference.Plaque }, dossierId);

                result.Merge(prefResult);
                // The check is on the accumulated result, so the first preference error stops the
                // whole scan; the dictionary built so far is still set as Value, but the caller
                // stops on the failure.
                if (!result.IsSuccess)
                {
                    break;
                }

                int? domaineIdResult = prefResult.Value?.PreferenceValeurEsclave.CodeDomaineComptable;
                // Dossiers with no accounting domain are skipped and contribute no templates.
                if (domaineIdResult != null)
                {
                    int domainePrest = domaineIdResult.Value;

                    //Récupération du code dossier étalon
                    BusinessResult<List<LienDossierEtalon>> listeLienDossierResult = ServiceProviderHelper<IDossierEtalonService>.Instance.ChargerListeLienDossierEtalon(dossierId);
                    result.Merge(listeLienDossierResult);
                    if (!result.IsSuccess)
                    {
                        break;
                    }

                    // Keeps only links that point to a template and whose perimeter is not the
                    // company one; the code is kept because the platform listing is searched by
                    // code.
                    var listeCodeEtalon = listeLienDossierResult.Value.Where(lien => lien.DossierEtalonId != null && lien.PerimetreDossier != Lanlavik.CFGIP.Common.TypePerimetre.Entreprise).Select(lien => lien.DossierEtalonCode).ToList();

                    RenseignerDictionnaireEtalonParDomaine(dicoCodeEtalonParDomaine, listeCodeEtalon, domainePrest);
                }
            }

            result.Value = dicoCodeEtalonParDomaine;

            return result;

        }

        /// <summary>
        /// Choisit, parmi les sauvegardes de l'étalon déposées sur la plateforme par le domaine prestataire, celle à télécharger.
        /// </summary>
        /// <param name="plateformeHelperClient">Le helper d'échange avec la plateforme.</param>
        /// <param name="codeEtalon">Le code du dossier étalon.</param>
        /// <param name="dateDerniereSauvegardeDossier">La date de dernière sauvegarde de l'étalon local, null s'il n'existe pas.</param>
        /// <param name="domainePrest">Le domaine prestataire de l'étalon.</param>
        /// <returns>La sauvegarde à télécharger, null s'il n'y en a pas de plus récente.</returns>
        private static BusinessResult<Fichier> ChoisirFichierATelecharger(EchangeFichierPlateformeHelperClient plateformeHelperClient, string codeEtalon, DateTime? dateDerniereSauvegardeDossier, int domainePrest)
        {
            BusinessResult<Fichier> result = new BusinessResult<Fichier>();
            BusinessResult<List<Fichier>> listeFichiersResult = plateformeHelperClient.ListerFichiersEtalon(codeEtalon, domainePrest);
            result.Merge(listeFichiersResult);
            if (listeFichiersResult.IsSuccess && listeFichiersResult.Value != null)
            {
                // When the listing fails or returns null, Value stays null and the caller skips
                // the download.
                result.Value = SauvegardePlateformeRules.DeterminerSauvegardeATelecharger(listeFichiersResult.Value, dateDerniereSauvegardeDossier);
            }
            return result;
        }

        /// <summary>
        /// Downloads one file into the update directory, reads the save date stored in it, and
        /// deletes it when it is older than the local template, so an older backup is not left in
        /// that directory.
        /// </summary>
        private BusinessResult<bool> TelechargerFichier(Fichier fichierATelecharger, string codeEtalon, EchangeFichierPlateformeHelperClient plateformeHelperClient, DateTime? dateDerniereSauvegardeDossier)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            List<Fichier> listeFichiers = new List<Fichier>() { fichierATelecharger };
            // The helper takes a list, so the single chosen file is wrapped in one; a false value
            // means nothing was received, and the file checks below are skipped.
            var sendResult = plateformeHelperClient.RecevoirSauvegardesEtalon(codeEtalon, listeFichiers);
            result.Merge(sendResult);
            if (sendResult.IsSuccess && sendResult.Value)
            {
                // The file is expected under its platform description name, directly in the update
                // directory.
                FileInfo fichierDansRepertoireMaj = new FileInfo(ApplicationHelper.CheminRepertoireMaj + Path.DirectorySeparatorChar + fichierATelecharger.Description.Nom);

                var dateEtalonSvgResult = SauvegardeHelper.LectureDateSauvegardeSvg(fichierDansRepertoireMaj);
                result.Merge(dateEtalonSvgResult);

                try
                {
                    // A backup dated one day before the local last save is deleted; with no local
                    // template the comparison is against DateTime.MinValue, so the file is kept;
                    // if its date cannot be read, the error is merged and the file is kept.
                    if (dateEtalonSvgResult.IsSuccess
                        && DateTime.Compare(dateEtalonSvgResult.Value, dateDerniereSauvegardeDossier ?? DateTime.MinValue) < 0)
                    {
                        fichierDansRepertoireMaj.Delete();
                    }
                }
                catch (Exception ex)
                {
                    // A failed deletion is recorded as an unexpected error carrying the exception
                    // message instead of being thrown.
                    result.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Administrations.Etalons.EnvoiEtalonPlateforme.PublierEtalonsPlateformeForm.ImpossibleSupprimerFichierGenere", ex.Message);
                }
            }
            return result;
        }

        private static void RenseignerDictionnaireEtalonParDomaine(Dictionary<string, int> etalonParDomaine, List<string> listeCodeEtalon, int domainePrest)
        {
            foreach (var codeEtalon in listeCodeEtalon)
            {
                // Existing keys are left alone, which is how the first dossier's domain wins for a
                // shared template.
                if (!etalonParDomaine.ContainsKey(codeEtalon))
                {
                    etalonParDomaine.Add(codeEtalon, domainePrest);
                }
            }
        }

        /// <summary>
        /// Left empty: this treatment registers no target directories of its own.
        /// </summary>
        protected override void InitialiserListeRepertoiresCibles()
        {
        }
    }
}
