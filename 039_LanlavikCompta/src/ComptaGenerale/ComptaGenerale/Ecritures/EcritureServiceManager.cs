using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Domaine;
using System.IO;
using System.Runtime.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    ///   Service d'accès aux Web Services de gestion des écritures
    /// </summary>
    public static class EcritureServiceManager
    {
        /// <summary/>
        private static IParametreService _parametreService;

        /// <summary/>
        private static IParametreService ParametreService
        {
            get
            {
                // Lazy, unsynchronised initialisation: two threads may both resolve the instance,
                // and the last assignment wins.
                if (_parametreService == null)
                {
                    _parametreService = ServiceProviderHelper<IParametreService>.Instance;
                }
                return _parametreService;
            }
        }

        /// <summary>
        ///   Sauvegarder une Ecriture
        /// </summary>
        /// <param name="estEnAjout">indicateur d'ajout</param>
        /// <param name="ecritureASauvegarder">écriture à sauvegarder</param>
        /// <param name="saisieEcrituresInfosAnnexes">saisie écritures infos annexes</param>
        /// <param name="ecritureOrigine">Ecriture origine</param>
        /// <param name="provider"> fournisseur de données </param>
        /// <param name="tailleNoCompte">Taille du no compte</param>
        /// <param name="ecritureRules">Ecriture rules</param>
        /// <param name="appelant">Le module appelant</param>
        /// <param name="niveauContenuMouvementComplementaire">Niveau de contenu pour les mouvements complementaires</param>
        /// <param name="parametresComplementaires"> Parametres complementaires pour le traitement </param>
        /// <returns> le résultat de l'ajout</returns>
        public static BusinessResult<DateTime> SauverEcriture(bool estEnAjout, Ecriture ecritureASauvegarder, SaisieEcrituresInfosAnnexes saisieEcrituresInfosAnnexes, Ecriture ecritureOrigine, IObjectProvider provider, Int16 tailleNoCompte, EcritureRules ecritureRules, ModuleAppelant appelant, 
            NiveauContenuMouvement? niveauContenuMouvementComplementaire, ParamComplementaireEnregistrementEcriture parametresComplementaires = null)
        {
            BusinessResult<DateTime> resultat = new BusinessResult<DateTime>();
            EcritureMetierRules ecritureMetierRules;
            Boolean estModificationExtraComptable;
            List<Mouvement> listMvtAJoutes;
            List<Mouvement> listMvtModifies;
            List<Mouvement> listMvtSupprimes;
            List<Guid> listMvtIdSupprimes;
            Ecriture ecritureTampon;
            NiveauContenuEcriture niveauContenuEcri = EcritureRules.DonnerNiveauContenuEcritureParDefaut();
            NiveauContenuMouvement niveauContenuMvt = MouvementRules.DonnerNiveauContenuMouvementParDefaut();

            // A null rules object is replaced by a default one, so every later call can rely on a
            // non-null instance.
            ecritureRules = ecritureRules == null ? new EcritureRules() : ecritureRules;
            ecritureMetierRules = new EcritureMetierRules(ecritureRules);

            if (niveauContenuMouvementComplementaire != null)
            {
                // The optional level is OR-ed into the default flags, so it can only add content,
                // never remove any from the default.
                niveauContenuMvt |= niveauContenuMouvementComplementaire.Value;
            }

            // Stays false for additions and for other calling modules, so they always go through
            // the full accounting checks and the full save path.
            estModificationExtraComptable = false;

            // Il faut vérifier quel type de modif est réalisée dans le cadre d'une écriture existante pour choisir les 
            // services appropriés
            if (estEnAjout == false
                && appelant  == ModuleAppelant.SaisieEcritures)
            {
                ChampsAExclure champsExclus = ChampsAExclure.None;

                if (parametresComplementaires != null)
                {
                    // A hidden counterpart account is left out of the comparison, so a change to
                    // CompteId alone still counts as extra-accounting in these two journal modes.
                    if (parametresComplementaires.ModeAffichageJournal == ModeAffichageJournal.Contrepartie && parametresComplementaires.EstCompteContrepartieVisibleEcriture == false)
                    {
                        champsExclus = ChampsAExclure.CompteId;
                    }

                    if (parametresComplementaires.ModeAffichageJournal == ModeAffichageJournal.ContrepartieOptimisee && parametresComplementaires.EstCompteContrepartieVisibleEcriture == false)
                    {
                        champsExclus = ChampsAExclure.CompteId;
                    }
                }
            
                estModificationExtraComptable = EcritureRules.EstEcriModifUniquementExtraComptable(ecritureASauvegarder, ecritureOrigine, champsExclus);
            }

            // Extra-accounting changes skip the modification checks and ControlerEtMAJEcriture and
            // only go through the lighter extra-accounting checks.
            if (estModificationExtraComptable == true)
            {
                resultat.Merge(ecritureMetierRules.ControlerEtMajEcritureDonneesExtraCpt(ecritureASauvegarder, ecritureOrigine
                                                                    , (IFournisseurDonneesEcriture)provider.InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription)
                                                                    , tailleNoCompte, appelant));
            }
            else
            {
                // En modification, controle de l'ecriture modifiee
                if (estEnAjout == false)
                {
                    resultat.Merge(ecritureRules.ControlerEcritureModification(ecritureASauvegarder, ecritureOrigine
                                                                                , (IFournisseurDonneesEcriture)provider.InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription)
                                                                                , tailleNoCompte, appelant, false));
                }

                // Cas des ecritures modifiees ou ajoutees

                if (resultat.IsSuccess)
                {
                    // En succes, il faut mettre a jour un certain nombre des donnees
                    // date, flag qui dit qu'elle a ete modifiee ...
                    // date, flag qui dit que le mouvement a ete modifie ...
                    resultat.Merge(ecritureMetierRules.ControlerEtMAJEcriture(ecritureASauvegarder, (IFournisseurDonneesEcriture)provider.InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription)
                                                                                , tailleNoCompte, estEcritureEnModification: !estEnAjout, appelant: appelant));
                }
            }

            // En cas de mise a jour ayant echoue, on renvoit le resultat KO
            if (resultat.IsSuccess == false)
            {
                // Nothing has been sent to the service yet, so returning here leaves the stored
                // entry untouched.
                return resultat;
            }

            // En fonction que l'on soit en ajout ou modification, appeler le bon service + service asynchrone idoine si mouvement > X

            if (estEnAjout == true)
            {
                resultat = SauvegarderEcritureEnAjout(ecritureASauvegarder, saisieEcrituresInfosAnnexes
                                                , niveauContenuEcri, niveauContenuMvt, appelant);
            }
            else
            {
                // recherche des nouveaux element du mouvement
                listMvtAJoutes = new List<Mouvement>();
                // The lines are compared with the original by Id. Ids found only in the new entry
                // are added, Ids found only in the original are deleted, and Ids found in both are
                // sent only if their content differs.
                listMvtModifies = new List<Mouvement>();
                listMvtSupprimes = new List<Mouvement>();
                listMvtIdSupprimes = new List<Guid>();
                Mouvement mvtOrigineCorrespondant = null;

                foreach (Mouvement ItemMouvement in ecritureASauvegarder.ListeMouvement)
                {
                    // Linear search per line, so the cost is quadratic in the number of lines.
                    // With duplicate Ids, only the first match is taken.
                    mvtOrigineCorrespondant = ecritureOrigine.ListeMouvement.FirstOrDefault(mvt => GuidHelper.IsEqual(mvt.Id, ItemMouvement.Id));

                    if (mvtOrigineCorrespondant == null)
                    {
                        listMvtAJoutes.Add(ItemMouvement);
                    }
                    else
                    {
                        // Si les mouvements sont differents entre la version originale et la version modifiee, alors la différence a eut lieu,
                        // on ajoute le mouvement a la liste des modifies
                        // Gestion des indicateurs d'alimentation de mouvement
                        if (!MouvementRules.EstMouvementIdentique(ItemMouvement, mvtOrigineCorrespondant, estModificationExtraComptable ? ChampsAExclure.IndicAlimentationMouvement : ChampsAExclure.None))
                        {
                            listMvtModifies.Add(ItemMouvement);
                        }
                    }
                }

                // Detection des mouvements a supprimer	
                foreach (Mouvement mouvement in ecritureOrigine.ListeMouvement)
                {
                    // Si mouvement dans liste d'origine mais pas dans la liste modifiee, c'est que le mouvement a ete supprime
                    if (ecritureASauvegarder.ListeMouvement.Exists(mvt => GuidHelper.IsEqual(mvt.Id, mouvement.Id)) == false)
                    {
                        listMvtSupprimes.Add(mouvement);
                        listMvtIdSupprimes.Add(mouvement.Id);
                    }
                }

                // A deep copy is used so that clearing ListeMouvement does not empty the caller's
                // entry, which the line lists above still point to.
                ecritureTampon = new Ecriture();
                CloneableManager.DeepCopy(ecritureASauvegarder, ecritureTampon);
                // The lines travel only through the added, modified and deleted lists, never
                // inside the entry itself.
                ecritureTampon.ListeMouvement = null;
                // Les mouvements seront toujours ajoutes separements

                // Cas de l'écriture modification uniquement extra comptable
                if (estModificationExtraComptable == true)
                {
                    // This branch does not call the entry service at all, so only the links and
                    // the files are touched.
                    if (EcritureRules.EstUniquementLienDocumentModifieDocument(ecritureASauvegarder, ecritureOrigine) == true)
                    {
                        resultat = new BusinessResult<DateTime>();
                        IDocumentService documentService = ServiceProviderHelper<IDocumentService>.Instance;
                        // modification des liens ecriture / document
                        BusinessResult<List<Document>> retourSuppressionAssociationDocuments = documentService.MettreAJourAssociationDocumentEntite(ecritureASauvegarder.DossierId, ecritureASauvegarder.Id, null, TypeAssociationDocument.Ecriture, ecritureASauvegarder.ListeDocument, true);
                        resultat.Merge(retourSuppressionAssociationDocuments);

                        // Files are deleted only after the links have been updated successfully,
                        // so a failed update never removes a file that is still referenced.
                        if (resultat.IsSuccess && !EnumerableHelper.IsNullOrEmpty(retourSuppressionAssociationDocuments.Value) && parametresComplementaires != null && parametresComplementaires.CheminGed != null)
                        {
                            // Réinitialisation de DocumentAEffacerId du document pour pas supprimer deux fois le document physique
                            // et suppression des documents physique
                            resultat.Merge(GEDHelper.SupprimerDocumentPhysique(retourSuppressionAssociationDocuments.Value, parametresComplementaires.CheminGed));
                        }
                        // On récupère la date de modification de l'écriture; 
                        // le concepteur du use case des écritures s'en sert pour le recalcul du contenu
                        resultat.Value = ecritureASauvegarder.EcritureInfosComplementaire.DateDerniereModif.GetValueOrDefault();
                    }
                    else
                    {
                        // Only the modified lines are sent. Added or deleted lines are not sent in
                        // this path.
                        resultat = ServiceProviderHelper<IEcritureService>.Instance.ModifierEcritureInfosExtraComptable(ecritureTampon, listMvtModifies, tailleNoCompte);
                    }
                }
                else
                {
                    resultat = SauvegarderEcritureEnModification(ecritureTampon, listMvtAJoutes, listMvtModifies, listMvtSupprimes, listMvtIdSupprimes, niveauContenuEcri, niveauContenuMvt, appelant);
                }
            }

            return resultat;
        }

        /// <summary>
        ///   Ajouter une ecriture
        /// </summary>
        /// <param name="ecritureASauvegarder"> Ecriture a sauvegarder </param>
        /// <param name="niveauContenuEcri"> Niveau de contenu de l'ecriture </param>
        /// <param name="niveauContenuMvt"> Niveau de contenu du mouvement </param>
        /// <param name="appelant"> Le module appelant qui effectue l'action </param>
        /// <returns> Le resultat de l'ajout </returns>
        private static BusinessResult<DateTime> AjouterEcritureStreaming(Ecriture ecritureASauvegarder
            , NiveauContenuEcriture niveauContenuEcri, NiveauContenuMouvement niveauContenuMvt, ModuleAppelant appelant)
        {
            BusinessResult<DateTime> resultat = new BusinessResult<DateTime>();
            ParametreAjoutEcriture parametreAjoutEcriture = new ParametreAjoutEcriture()
            {
                niveauContenuEcriture = niveauContenuEcri,
                niveauContenuMouvement = niveauContenuMvt,
                listeEcriture = new List<Ecriture>(),
                ModuleAppelant = appelant
            };

            // The streaming contract takes a list; here it always holds exactly this one entry.
            parametreAjoutEcriture.listeEcriture.Add(ecritureASauvegarder);

            // The serializer type must match the contract the server deserialises from the stream.
            DataContractSerializer serializer = new DataContractSerializer(typeof(ParametreAjoutEcriture));

            StreamParameters streamParameters = new StreamParameters();

            streamParameters.InStream = new MemoryStream();
            
            IEcritureStreamingService service = ServiceProviderHelper<IEcritureStreamingService>.Instance;
            try
            {
                // Ecriture du contenu du parametre ajout dans le stream d'entree
                serializer.WriteObject(streamParameters.InStream, parametreAjoutEcriture);

                // Positionner le stream au debut
                streamParameters.InStream.Position = 0;

                // Appel de la methode
                using (RetourSauverEcriture retour = service.AjouterEcriture(streamParameters))
                {
                    resultat.Merge(retour.Br);
                    // Alimenter le retour du service avec le Stream de sortie du service
                    resultat.Value = retour.DateDerniereModif;
                }
            }
            finally
            {
                // The input stream and the streaming channel are released even if serialisation or
                // the call throws.
                streamParameters.InStream.Dispose();
                ServiceStreamingHelper.LibererServiceStreaming(service);
            }

            return resultat;
        }


        /// <summary>
        ///   Ajouter une ecriture
        /// </summary>
        /// <param name="ecritureASauvegarder">Ecriture a sauvegarder</param>
        /// <param name="niveauContenuEcri">Niveau de contenu de l'ecriture</param>
        /// <param name="niveauContenuMvt">Niveau de contenu du mouvement</param>
        /// <param name="saisieEcrituresInfosAnnexes">saisie écritures infos annexes</param>
        /// <param name="appelant">Le module appelant</param>
        /// <returns>Le resultat de l'ajout</returns>
        private static BusinessResult<DateTime> AjouterEcriture(Ecriture ecritureASauvegarder, SaisieEcrituresInfosAnnexes saisieEcrituresInfosAnnexes, NiveauContenuEcriture niveauContenuEcri, NiveauContenuMouvement niveauContenuMvt, ModuleAppelant appelant)
        {
            BusinessResult<DateTime> resultat;
            // The choice between the two service methods depends only on whether annex data is
            // present.
            if (saisieEcrituresInfosAnnexes == null)
            {
                resultat = ServiceProviderHelper<IEcritureService>.Instance.AjouterEcriture(ecritureASauvegarder, niveauContenuEcri, niveauContenuMvt, appelant);
            }
            else
            {
                resultat = ServiceProviderHelper<IEcritureService>.Instance.AjouterEcritureAvecInfosAnnexes(ecritureASauvegarder, saisieEcrituresInfosAnnexes, niveauContenuEcri, niveauContenuMvt, appelant);
            }

            return resultat;
        }

        /// <summary>
        ///   Modifier une ecriture
        /// </summary>
        /// <param name="ecritureTampon">Ecriture info tampon</param>
        /// <param name="listMvtAJoutes">Liste des mvts a ajouter</param>
        /// <param name="listMvtModifies">Liste des mvts a modifier</param>
        /// <param name="listMvtIdSupprimes">Liste des Id des mvts a supprimer</param>
        /// <param name="niveauContenuEcri">Niveau de contenu de l'ecriture</param>
        /// <param name="niveauContenuMvt">Niveau de contenu du mouvement</param>
        /// <param name="appelant">Le module appellant</param>
        /// <returns>Le résultat de la modif</returns>
        private static BusinessResult<DateTime> ModifierEcritureStreaming(Ecriture ecritureTampon, List<Mouvement> listMvtAJoutes, List<Mouvement> listMvtModifies, List<Guid> listMvtIdSupprimes
                                                            , NiveauContenuEcriture niveauContenuEcri, NiveauContenuMouvement niveauContenuMvt, ModuleAppelant appelant)
        {
            BusinessResult<DateTime> resultat = new BusinessResult<DateTime>();
            ParametreModifierEcriture parametreModifEcriture = new ParametreModifierEcriture()
            {
                niveauContenuEcriture = niveauContenuEcri,
                niveauContenuMouvement = niveauContenuMvt,
                listeMouvementAjoutes = listMvtAJoutes,
                listeMouvementModifies = listMvtModifies,
                ListeMouvementIdSupprimes = listMvtIdSupprimes,
                ecriture = ecritureTampon,
                ModuleAppelant = appelant
            };

            DataContractSerializer serializer = new DataContractSerializer(typeof(ParametreModifierEcriture));

            StreamParameters streamParameters = new StreamParameters();

            streamParameters.InStream = new MemoryStream();

            IEcritureStreamingService service = ServiceProviderHelper<IEcritureStreamingService>.Instance;
            try
            {
                // Ecriture du contenu du streamParametersInput dans le stream d'entree
                serializer.WriteObject(streamParameters.InStream, parametreModifEcriture);

                // Positionner le stream au debut
                streamParameters.InStream.Position = 0;

                // Appel de la methode
                using (RetourSauverEcriture retour = service.ModifierEcriture(streamParameters))
                {
                    resultat.Merge(retour.Br);
                    // Alimenter le retour du service avec le Stream de sortie du service
                    resultat.Value = retour.DateDerniereModif;
                    // The change to an opening entry is traced inside the using block, while the
                    // result is still valid, and only after the service call has returned.
                    EcritureRules.TracerModificationEcritureANouveau(retour.IdModifEcritureANouveau, ecritureTampon, appelant, ParametreService.DonnerParametreBaseCollaborative(Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId));
                }
            }
            finally
            {
                streamParameters.InStream.Dispose();
                ServiceStreamingHelper.LibererServiceStreaming(service);
            }

            return resultat;
        }

        /// <summary>
        ///   Modifier une ecriture
        /// </summary>
        /// <param name="ecritureTampon">Ecriture info tampon</param>
        /// <param name="listMvtAJoutes">Liste des mvts a ajouter</param>
        /// <param name="listMvtModifies">Liste des mvts a modifier</param>
        /// <param name="listMvtIdSupprimes">Liste des Id des mvts a supprimer</param>
        /// <param name="niveauContenuEcri">Niveau de contenu de l'ecriture</param>
        /// <param name="niveauContenuMvt">Niveau de contenu du mouvement</param>
        /// <param name="appelant">Le module appelant</param>
        /// <returns>Le résultat de la modif</returns>
        private static BusinessResult<DateTime> ModifierEcriture(Ecriture ecritureTampon, List<Mouvement> listMvtAJoutes, List<Mouvement> listMvtModifies, List<Guid> listMvtIdSupprimes
                                                            , NiveauContenuEcriture niveauContenuEcri, NiveauContenuMouvement niveauContenuMvt, ModuleAppelant appelant)
        {
            BusinessResult<DateTime> resultat = new BusinessResult<DateTime>();

            BusinessResult<RetourModifierEcriture> retourModif =
                    ServiceProviderHelper<IEcritureService>.Instance.ModifierEcriture(ecritureTampon, listMvtAJoutes, listMvtModifies, listMvtIdSupprimes, niveauContenuEcri, niveauContenuMvt, appelant);

            resultat.Merge(retourModif);
            // This assumes the service always returns a Value, even on failure; a null Value
            // throws here before tracing.
            resultat.Value= retourModif.Value.DateDerniereModif;
            // The change to an opening entry is traced whether or not the merged result is a
            // success.
            EcritureRules.TracerModificationEcritureANouveau(retourModif.Value.IdModifEcritureANouveau, ecritureTampon, appelant, ParametreService.DonnerParametreBaseCollaborative(Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId));

            return resultat;
        }




        /// <summary>
        /// Sauvegarde de l'écriture à ajouter en fonction du volume d'ecriture à gérer
        /// </summary>
        /// <param name="ecritureASauvegarder">Ecriture à ajouter</param>
        /// <param name="saisieEcrituresInfosAnnexes">Informations supllémentaire pour le traitement de la servitude</param>
        /// <param name="niveauContenuEcri">Niveau de contenu de l'écriture</param>
        /// <param name="niveauContenuMvt">Niveau de contenu des mouvements</param>
        /// <param name="appelant">Module appelant</param>
        /// <returns>Informations concernant le traitement</returns>
        private static BusinessResult<DateTime> SauvegarderEcritureEnAjout(Ecriture ecritureASauvegarder, SaisieEcrituresInfosAnnexes saisieEcrituresInfosAnnexes
                                                                , NiveauContenuEcriture niveauContenuEcri, NiveauContenuMouvement niveauContenuMvt, ModuleAppelant appelant)
        {
            BusinessResult<DateTime> resultat;

            // No modified or deleted lines exist in add mode, so only the lines to add count
            // toward the volume.
            if (EcritureRules.NecessiteStreaming(ecritureASauvegarder.ListeMouvement, null, null, niveauContenuEcri, niveauContenuMvt) == true)
            {
                // The streaming path ignores saisieEcrituresInfosAnnexes, so annex data is not
                // sent for large entries.
                resultat = AjouterEcritureStreaming(ecritureASauvegarder, niveauContenuEcri
                                                , niveauContenuMvt, appelant);
            }
            else
            {
                resultat = AjouterEcriture(ecritureASauvegarder, saisieEcrituresInfosAnnexes
                                  , niveauContenuEcri, niveauContenuMvt, appelant);
            }

            return resultat;
        }

        /// <summary>
        /// Sauvegarde de l'écriture à modifier en fonction du volume d'ecriture à gérer
        /// </summary>
        /// <param name="ecritureTampon">Ecriture tampon à modifier</param>
        /// <param name="listMvtAJoutes">Liste des mouvements à ajouter</param>
        /// <param name="listMvtModifies">Liste des mouvement à modifier</param>
        /// <param name="listMvtSupprimes">Liste des mouvements à supprimer</param>
        /// <param name="listMvtIdSupprimes">Liste id des mouvements à supprimer</param>
        /// <param name="niveauContenuEcri">Niveau de contenu de l'écriture</param>
        /// <param name="niveauContenuMvt">Niveau de contenu des mouvements</param>
        /// <param name="appelant">Module appelant</param>
        /// <returns>Informations concernant le traitement</returns>
        private static BusinessResult<DateTime> SauvegarderEcritureEnModification(Ecriture ecritureTampon, List<Mouvement> listMvtAJoutes, List<Mouvement> listMvtModifies
                                                             , List<Mouvement> listMvtSupprimes, List<Guid> listMvtIdSupprimes, NiveauContenuEcriture niveauContenuEcri
                                                             , NiveauContenuMouvement niveauContenuMvt, ModuleAppelant appelant)
        {
            BusinessResult<DateTime> resultat;

            // The volume counts all three line lists, so a save with many deletions alone can also
            // switch to streaming.
            if (EcritureRules.NecessiteStreaming(listMvtAJoutes, listMvtModifies, listMvtSupprimes, niveauContenuEcri, niveauContenuMvt) == true)
            {
                resultat = ModifierEcritureStreaming(ecritureTampon, listMvtAJoutes, listMvtModifies, listMvtIdSupprimes
                                                       , niveauContenuEcri, niveauContenuMvt, appelant);
            }
            else
            {
                resultat = ModifierEcriture(ecritureTampon, listMvtAJoutes, listMvtModifies, listMvtIdSupprimes
                                                       , niveauContenuEcri, niveauContenuMvt, appelant);
            }

            return resultat;
        }

    }
}
