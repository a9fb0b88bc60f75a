/*
 * Splits an individual dossier off from a GC dossier by running a fixed chain of steps. The steps
 * are an SQL save and reload, titles, tiers, a GC account flag, ValDico values, directory tables,
 * and optional immobilisation and stock imports. The steps share static state: the current domain
 * and base are captured first, and each step that reads GC data switches ClientContext.Current to
 * the GC domain and base. The step then restores the captured values. A step runs only while the
 * accumulated result is still a success. A per-run temp directory is created up front and removed
 * in a finally block.
 */
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Echange;
using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.Interop;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.Interop;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.Defusion
{
    public static class PiloteDefusionDossierGC
    {
        /// <summary>
        /// Base name and domain of the current session, captured at the start of every run by
        /// ChargerDonneesContexte. Every switch back from the GC context restores these values, so
        /// they must be loaded before any call to ChangerContext.
        /// </summary>
        private static string _dataBaseNameCO;

        private static int _domaineCOId;

        /// <summary>
        /// Receives the value returned by RemonterDossierSQLGC. The value is assigned before that
        /// result is merged, so it is set whether or not the reload succeeded.
        /// </summary>
        private static DefinitionRemontee _definitionRemonteeInstance;

        /// <summary>
        /// Each step merges its result into result, and the later steps test IsSuccess. The first
        /// failing step therefore stops all later ones, while the finally block still cleans up.
        /// </summary>
        public static BusinessResult DefusionnerDossierGC(ContexteDefusionGC contexteDefusionGC)
        {
            var result = new BusinessResult();
            string intituleTraitement = ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.DefusionService.DefusionEnCours", contexteDefusionGC.DossierCoIndiv.Code);

            // Must come first, because every ChangerContext back to the session in later steps
            // reads the values captured here.
            ChargerDonneesContexte();

            // The working directory is named after TraitementId under the system temp path. The
            // immobilisation and stock step unpacks the exchange file into it.
            contexteDefusionGC.RepertoireSVG = CreerRepertoireTravailTemp(contexteDefusionGC.TraitementId);

            var wait = new Wait();
            wait.Start(WaitDialogMode.Animate, WaitOptions.None, 8, intituleTraitement, intituleTraitement + "\n" + ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.DefusionService.EtapeInitialisation"));

            try
            {
                if (result.IsSuccess)
                {
                    wait.Status = intituleTraitement + "\n" + ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.DefusionService.EtapeSQL");
                    result.Merge(SauvegarderRemonterSQLDossierGC(contexteDefusionGC));
                    wait.ProgressOne();
                }

                //Si on arrive à remonter le dossier GC alors on peut continuer le traitement.
                if (result.IsSuccess)
                {
                    wait.Status = intituleTraitement + "\n" + ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.DefusionService.EtapeTitres");
                    result.Merge(DefusionnerTitres(contexteDefusionGC));
                    wait.ProgressOne();
                }

                if (result.IsSuccess)
                {
                    wait.Status = intituleTraitement + "\n" + ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.DefusionService.EtapeTiers");
                    result.Merge(DefusionnerTiersGC(contexteDefusionGC));
                    wait.ProgressOne();
                }

                if (result.IsSuccess)
                {
                    wait.Status = intituleTraitement + "\n" + ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.DefusionService.EtapeComptesGC");
                    // Runs in the session context, addressing the individual dossier by its domain
                    // and id, after titles and tiers have been copied.
                    result.Merge(ServiceProviderHelper<ICompteService>.Instance.SupprimerFlagGCComptesDossier(contexteDefusionGC.DossierCoIndiv.DomaineId, contexteDefusionGC.DossierCoIndiv.Id));
                    wait.ProgressOne();
                }

                if (result.IsSuccess)
                {
                    // In FAH mode the ValDico step is skipped, but ProgressOne is still called so
                    // the progress count advances by one either way.
                    if (!ApplicationHelper.EstModeFAH)
                    {
                        wait.Status = intituleTraitement + "\n" + ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.DefusionService.EtapeValDico");
                        result.Merge(DefusionnerValdico(contexteDefusionGC.NomBaseLogiqueGc, _dataBaseNameCO, contexteDefusionGC.DossierCoIndiv.Code));
                    }
                    wait.ProgressOne();
                }
                
                if (result.IsSuccess)
                {
                    wait.Status = intituleTraitement + "\n" + ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.DefusionService.EtapeParadox");
                    result.Merge(DefusionnerTablesParadox(contexteDefusionGC.RepertoireParadoxGC, contexteDefusionGC.RepertoireParadoxCoIndiv, contexteDefusionGC.DossierCoIndiv.Code));
                    wait.ProgressOne();
                }

                if (result.IsSuccess)
                {
                    wait.Status = intituleTraitement + "\n" + ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.DefusionService.EtapeEchangePrest");
                    // With no exchange file the import is skipped and the step simply advances the
                    // progress.
                    if (contexteDefusionGC.FichierEchangePrest.IsNotNullOrEmpty())
                    {
                        result.Merge(DefusionnerImmosEtStocks(contexteDefusionGC.DossierCoIndiv, contexteDefusionGC.RepertoireSVG, contexteDefusionGC.FichierEchangePrest));
                    }

                    wait.ProgressOne();
                }
            }

            finally
            {
                wait.Status = intituleTraitement + "\n" + ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.DefusionService.EtapeNettoyage");

                // Cleanup runs even when a step throws, and removes the temp directory together
                // with anything unpacked into it.
                SupprimerRepertoireTravailTemp(contexteDefusionGC.RepertoireSVG);
                wait.Stop();
            }
            return result;
        }

        /// <summary>
        /// Reads the tiers of the GC dossier while in the GC context. ChargerTiers fills the three
        /// mapping dictionaries, and they are passed on to the duplication call so contacts stay
        /// attached to their tiers. The session context is restored in finally. The individual
        /// dossier's perimeter is then read in the session context, and the selected tiers are
        /// duplicated into it. If no tiers are selected, the perimeter read and duplication are
        /// skipped and only the load result is returned.
        /// </summary>
        private static BusinessResult DefusionnerTiersGC(ContexteDefusionGC contexteDefusionGC)
        {
            var businessResult = new BusinessResult();


            Dictionary<Guid, EnumRoleTiers> mappingIdTiersRoleGC = new Dictionary<Guid, EnumRoleTiers>();
            Dictionary<Guid, Guid> mappingIdContactsAncienIdTiersGC = new Dictionary<Guid, Guid>();
            Dictionary<Guid, List<ContactTiers>> mappingIdTiersContacts = new Dictionary<Guid, List<ContactTiers>>();

            ChangerContext(contexteDefusionGC.DossierGC.DomaineId, contexteDefusionGC.NomBaseLogiqueGc);
            List<ConteneurSaisieTiers> listeTiersDossierGC = new List<ConteneurSaisieTiers>();
            List<ContactTiers> listeContactTiersDossierGC;
            BusinessResult<List<ConteneurSaisieTiers>> resultConteneurTiersGC;

            try
            {
                listeContactTiersDossierGC = new List<ContactTiers>();

                resultConteneurTiersGC = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.ITiersService>.Instance.ChargerTiers(contexteDefusionGC.DossierGC.Id, mappingIdTiersRoleGC, mappingIdTiersContacts, mappingIdContactsAncienIdTiersGC, false, true);
                businessResult.Merge(resultConteneurTiersGC);

                if (businessResult.IsSuccess && resultConteneurTiersGC.Value != null && resultConteneurTiersGC.Value.HasElement())
                {
                    listeTiersDossierGC = DonnerTiersDomaineNonPresentsDansDossier(resultConteneurTiersGC.Value, contexteDefusionGC.PerimetreDomaineGC, contexteDefusionGC.PerimetreDossierGC);
                }
            }
            finally
            {
                // Restoring in finally keeps the session pointed at the individual base even if
                // ChargerTiers throws.
                ChangerContext(_domaineCOId, _dataBaseNameCO);
            }

            // Starts as an empty result so the Merge below is harmless when no perimeter read was
            // needed.
            BusinessResult<Perimetre> resultPerimetreCOIndiv = new BusinessResult<Perimetre>();
            //S'il y a des tiers à dupliquer on charge le périmètre du dossier individuel
            if (businessResult.IsSuccess && listeTiersDossierGC.Count != 0)
            {
                // ClientContext.Current.DomainId is the session domain again here, because the
                // finally block above has already restored it.
                resultPerimetreCOIndiv = ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetreDossier(ClientContext.Current.DomainId, contexteDefusionGC.DossierCoIndiv.Id);
            }

            businessResult.Merge(resultPerimetreCOIndiv);

            if (businessResult.IsSuccess && resultPerimetreCOIndiv.Value != null && listeTiersDossierGC.Count != 0)
            {
                businessResult.Merge(ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.ITiersService>.Instance.DupliquerEtEnregisterListeTiers(listeTiersDossierGC, resultPerimetreCOIndiv.Value.Id, false,
                            contexteDefusionGC.DossierCoIndiv.DossierParam.LongueurCompte, mappingIdTiersContacts, mappingIdContactsAncienIdTiersGC, new List<ConteneurSaisieTiers>(),
                            listeContactTiersDossierGC, false, true));
            }
            return businessResult;
        }

        /// <summary>
        /// Despite the local variable's name, the returned list holds the tiers to duplicate.
        /// Dossier-level tiers are those whose client or supplier perimeter is the GC dossier's. If
        /// there are none, the whole list is returned. Otherwise only domain-level tiers are kept,
        /// and only when no dossier-level tiers of the same kind share their code. For example, if
        /// the dossier has client C001 and the domain has clients C001 and C002 and supplier F001,
        /// the result is C002 and F001. In the second branch, dossier-level tiers themselves are
        /// never returned.
        /// </summary>
        private static List<ConteneurSaisieTiers> DonnerTiersDomaineNonPresentsDansDossier(List<ConteneurSaisieTiers> listeTiers, Guid perimetreDomaineGCId, Guid perimetreDossierGCId)
        {

            //Filtrage des tiers exclus car présents dans le dossier.
            var listeTiersExcluDeLaDupliCation = new List<ConteneurSaisieTiers>();
            var listeConteneursTiersDossierGC = listeTiers.Where(tiers => (tiers.Client != null && tiers.Client.PerimetreId.IsEqual(perimetreDossierGCId)) || (tiers.Fournisseur != null && tiers.Fournisseur.PerimetreId.IsEqual(perimetreDossierGCId))).ToList();

            if (listeConteneursTiersDossierGC.IsNullOrEmpty()) //Aucun tiers du dossier récupéré dans le domaine GC => on renvoie toute la liste de tiers.
            {
                listeTiersExcluDeLaDupliCation.AddRange(listeTiers);
            }
            else
            {
                // Dans le cas où l'on trouve dans le dossier GC une liste de tiers, on filtre par les tiers du domaine GC.
                // Dans le cas où il exite des tiers du même code, le tiers du domaine GC est ignoré et n'est pas dupliqué pour le dossier individuel.
                List<ConteneurSaisieTiers> listeConteneursTiersDomaineGC = listeTiers.Where(tiers => (tiers.Client != null && tiers.Client.PerimetreId.IsEqual(perimetreDomaineGCId)) || (tiers.Fournisseur != null && tiers.Fournisseur.PerimetreId.IsEqual(perimetreDomaineGCId))).ToList();
                if (listeConteneursTiersDomaineGC.IsNotNullOrEmpty())
                {
                    foreach (var tiersDomaine in listeConteneursTiersDomaineGC)
                    {
                        // A domain tiers that has a client is judged only on its client code. Its
                        // supplier code is checked only when it has no client.
                        if (tiersDomaine.Client != null)
                        {
                            if (!listeConteneursTiersDossierGC.Any(tiers => tiers.Client != null && tiers.Client.Code.Equals(tiersDomaine.Client.Code)))
                            {
                                listeTiersExcluDeLaDupliCation.Add(tiersDomaine);
                            }
                        }
                        else
                        {
                            if (tiersDomaine.Fournisseur != null && !listeConteneursTiersDossierGC.Any(tiers => tiers.Fournisseur != null && tiers.Fournisseur.Code.Equals(tiersDomaine.Fournisseur.Code)))
                            {
                                listeTiersExcluDeLaDupliCation.Add(tiersDomaine);
                            }
                        }
                    }
                }
            }
            return listeTiersExcluDeLaDupliCation;
        }

        /// <summary>
        /// The save runs in the GC context and the context is restored in finally. The reload runs
        /// in the session context and only after a successful save.
        /// </summary>
        private static BusinessResult SauvegarderRemonterSQLDossierGC(ContexteDefusionGC contexteDefusionGC)
        {
            var businessResult = new BusinessResult();
            ChangerContext(contexteDefusionGC.DossierGC.DomaineId, contexteDefusionGC.NomBaseLogiqueGc);

            try
            {
                businessResult.Merge(ServiceProviderHelper<IDefusionDossierGCService>.Instance.SauvegarderDossierSQLGC(contexteDefusionGC));
            }
            finally
            {
                ChangerContext(_domaineCOId, _dataBaseNameCO);
            }

            if (businessResult.IsSuccess)
            {
                BusinessResult<DefinitionRemontee> resultDefinitionRemontee = ServiceProviderHelper<IDefusionDossierGCService>.Instance.RemonterDossierSQLGC(contexteDefusionGC);
                _definitionRemonteeInstance = resultDefinitionRemontee.Value;
                businessResult.Merge(resultDefinitionRemontee);
            }
            return businessResult;
        }

        private static void ChargerDonneesContexte()
        {
            _dataBaseNameCO = ClientContext.Current.DataBaseName;
            _domaineCOId = ClientContext.Current.DomainId;
        }

        /// <summary>
        /// Clones the current context, sets the domain and uses the same name for both the data set
        /// label and the database name. It then copies the clone back onto ClientContext.Current,
        /// so later service calls in this thread target that domain and base.
        /// </summary>
        private static void ChangerContext(int domaineId, string nomBase)
        {
            ClientContext cc = ClientContext.Current.Clone();
            cc.DomainId = domaineId;
            cc.DataSetLabel = nomBase;
            cc.DataBaseName = nomBase;
            ClientContext.Current.CopyFrom(cc);
        }

        private static void SupprimerRepertoireTravailTemp(string chemin)
        {
            var repertoire = new DirectoryInfo(SecurePath.CheckPath(chemin));
            // Deletes recursively, so the directory goes together with every file extracted into
            // it.
            repertoire.Delete(true);
        }

        /// <summary>
        /// The path combines the system temp directory with the run's TraitementId. Create does
        /// nothing if the directory already exists.
        /// </summary>
        private static string CreerRepertoireTravailTemp(Guid traitementId)
        {
            //Création du dossier Temp + guid
            DirectoryInfo repertoire = new DirectoryInfo(SecurePath.SecureCombine(Path.GetTempPath(), traitementId.ToString()));
            repertoire.Create();
            return repertoire.FullName;
        }
        

        /// <summary>
        /// First opens the individual dossier in export mode. If that fails, its result is returned
        /// and nothing is unpacked. Once it opens, the exchange archive is extracted into the temp
        /// directory. Immobilisations and stocks are imported only when their respective files are
        /// present after extraction. The out-of-dossier context is then reopened, and only the
        /// results of opening and of that reopening are merged.
        /// </summary>
        private static BusinessResult DefusionnerImmosEtStocks(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, string repertoireTemporaire, string fichierEchangePrest)
        {
            var businessResult = new BusinessResult();
            // Both flags start true and are passed by reference to the import calls, which may
            // change them. They are not read afterwards.
            var isConserveImmos = true;
            var isConserveStocks = true;

            EchangeInteropService echangeInteropService = new EchangeInteropService();

            var resultOuvertureDossier = ChoixEntreeDossierHelper.OuvrirDossier(dossier,TypeEntreeDossier.Exportation);

            if (resultOuvertureDossier.IsSuccess)
            {
                //Dezippage    
                ZipFile.ExtractToDirectory(fichierEchangePrest, repertoireTemporaire);

                if (File.Exists(Path.Combine(repertoireTemporaire, CstEchangePrest.FichierImmos)))
                {

                    echangeInteropService.RecevoirImmos(dossier.Code, 0, repertoireTemporaire, false, true, null, ref isConserveImmos);
                }

                if (File.Exists(Path.Combine(repertoireTemporaire, CstEchangePrest.FichierStock)))
                {
                    echangeInteropService.RecevoirStocks(dossier.Code, 0, repertoireTemporaire, true, false, ref isConserveStocks);
                }

                // pour ouvrir le CO Indiv , sinon problème de libération des ressources dans le cas où on est en mode développement
                var resultOuvertureCOInd = ChoixEntreeDossierHelper.OuvrirContexteHorsDossier(false);
                businessResult.Merge(resultOuvertureCOInd);
            }
            else
            {
                businessResult.Merge(resultOuvertureDossier);
            }
            return businessResult;
        }

        /// <summary>
        /// Packs both directory paths and the dossier code, as Socie, into one interop entity and
        /// forwards it. This method adds no checks of its own.
        /// </summary>
        private static BusinessResult DefusionnerTablesParadox(string repertorieParadoxGC, string repertorieParadoxInd, string codeDossier)
        {
            var businessResult = new BusinessResult();

            EntiteDefusionDossierGCInterop entiteDefusionDossierGCInterop = new EntiteDefusionDossierGCInterop
            {
                RepertoireBaseParadoxGC = repertorieParadoxGC,
                RepertoireBaseParadoxInd = repertorieParadoxInd,
                Socie = codeDossier,
            };

            businessResult.Merge(DefusionInteropServiceSender.DefusionnerTablesParadoxDossierGC(entiteDefusionDossierGCInterop));
            return businessResult;
        }

        /// <summary>
        /// Both base names go through ValDicoRules before use. The dossier's existing values are
        /// cleared first, and the GC values are copied across only when that cleaning succeeded, so
        /// the target starts with no entries for that code.
        /// </summary>
        private static BusinessResult DefusionnerValdico(string baseGC, string baseInd, string codeDossier)
        {
            var businessResult = new BusinessResult();
            string nomBaseGc = ValDicoRules.ConvertirnomBaseEnNomBaseValDico(baseGC);
            string nomBaseInd = ValDicoRules.ConvertirnomBaseEnNomBaseValDico(baseInd);
            businessResult.Merge(ServiceProviderHelper<IValDicoService>.Instance.NettoyerTableValuesParSocie(codeDossier));

            if(businessResult.IsSuccess)
            {
                businessResult.Merge(ServiceProviderHelper<IValDicoService>.Instance.DefusionnerDossierGCValDico(codeDossier, nomBaseGc, nomBaseInd));
            }
            return businessResult;
        }

        /// <summary>
        /// The first LireListeTitres runs in the GC context and the second in the session context,
        /// so the same call returns the two dossiers' titles. If the GC dossier has no titles,
        /// nothing is read or written on the individual side.
        /// </summary>
        private static BusinessResult DefusionnerTitres(ContexteDefusionGC contexteDefusionGC)
        {
            var businessResult = new BusinessResult();

            //Chargement des titres dans le dossier Gc et dans le dossier Indiv
            //Changement de contexte pour charger les titres dans le dossier Gc
            ChangerContext(contexteDefusionGC.DossierGC.DomaineId, contexteDefusionGC.NomBaseLogiqueGc);
            var resultTitreGC = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeTitres(out BusinessResult businessResultTemp);
            businessResult.Merge(businessResultTemp);

            //On remet le contexte de connexion normal
            ChangerContext(_domaineCOId, _dataBaseNameCO);

            if (businessResult.IsSuccess && resultTitreGC.IsNotNullOrEmpty())
            {
                //Chargement des titres dans le dossier Individuel car le code du Titre est la clé unique 
                var resultTitreIndiv = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeTitres(out businessResultTemp);
                businessResult.Merge(businessResultTemp);

                if (businessResult.IsSuccess)
                {
                    //On compare les titres du dossier GC et COIndiv pour séparer ceux à modifier et ceux à ajouter
                    DonnerListesTitreAAjouterEtAModifier(resultTitreGC, resultTitreIndiv, out List<Titre> listeTitreAAjouter, out List<Titre> listeTitreAModifier);

                    //Appel au service pour enregistrer les nouveaux titres
                    ServiceProviderHelper<IParametresTiersService>.Instance.EnregistrerListeTitres(listeTitreAAjouter, listeTitreAModifier, new List<Titre>(),
                        out businessResultTemp);
                    businessResult.Merge(businessResultTemp);
                }
            }
            return businessResult;
        }

        //Méthode servant à déterminer les titres à ajouter et les titres à modifier en fonction du dossier GC 
        private static void DonnerListesTitreAAjouterEtAModifier(List<Titre> listeTitreGC, List<Titre> listeTitreIndiv, out List<Titre> listeTitreAAjouter, out List<Titre> listeTitreAModifier)
        {
            listeTitreAAjouter = new List<Titre>();
            listeTitreAModifier = new List<Titre>();
            foreach (var titreGC in listeTitreGC)
            {
                if (listeTitreIndiv.Any(ind => ind.Id.IsEqual(titreGC.Id)))
                {
                    listeTitreAModifier.Add(titreGC);
                }
                else
                {
                    listeTitreAAjouter.Add(titreGC);
                }
            }
        }
    }
}
