using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Implementation concrete de la mise à niveau pour le format COFTW lettrage auxiliaire
    /// </summary>
    public class MiseANiveauFormatCOFTWLettrage : MiseANiveauFormatCOFTWEchangePrestBase
    {
        private readonly EchangeCOFTWLettrage _echangeCOFTWLettrage;
        private readonly EchangeLettrageMouvement _echangeLettrageMvt;
        private const string NumeroCompteEntityKey = "NumeroCompte";

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="MiseANiveauFormatCOFTWLettrage"/>.
        /// </summary>
        /// <param name="fournisseur">Le fournisseur de données de mise à niveau.</param>
        /// <param name="definition">La définition de mise à niveau du format COFTW.</param>
        /// <param name="entrepotDonnees">L'entrepôt de donnees de mise à niveau.</param>
        public MiseANiveauFormatCOFTWLettrage(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatCOFTWEchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees)
            : base(fournisseur, definition, entrepotDonnees)
        {
            _echangeCOFTWLettrage = new EchangeCOFTWLettrage();
            _echangeLettrageMvt = new EchangeLettrageMouvement();
        }

        /// <summary>
        /// Mets à niveau (dé-empaquette) le conteneur (récupère l'entité provenant du conteneur).
        /// </summary>
        /// <param name="conteneur">Le conteneur à mettre à niveau.</param>
        /// <returns>Un résultat d'affaire.</returns>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            return ConteneurLettrageVersEntiteLettrage(conteneur);
        }

        /// <summary>
        /// With match lines in the container, they are read directly. Without them, matches are
        /// rebuilt from the movements previously recorded as matched in
        /// EntrepotDonnees.ListeMvtLettre. With neither, an empty successful result is returned.
        /// </summary>
        private BusinessResult ConteneurLettrageVersEntiteLettrage(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = new BusinessResult();

            if (conteneur != null)
            {
                if (conteneur[_echangeCOFTWLettrage.NomTable] != null && conteneur[_echangeCOFTWLettrage.NomTable].HasElement())
                {
                    // Si le fichier contient des lignes de lettrages, c'est le fonctionnement normal de l'echange
                    resultat.Merge(LireAjouterConteneurLettrage(conteneur));
                }
                else if (this.EntrepotDonnees.ListeMvtLettre != null && this.EntrepotDonnees.ListeMvtLettre.HasElement())
                {
                    //Recup info mvtlettre
                    List<Guid> listeMvtALettereId = new List<Guid>();
                    List<MouvementLettreEchangesPrest> collectionOrdonneeMvtLettre = this.EntrepotDonnees.ListeMvtLettre.OrderBy(m => m.Id).ToList();

                    foreach (MouvementLettreEchangesPrest mvtLettreEchange in collectionOrdonneeMvtLettre)
                    {
                        listeMvtALettereId.Add(mvtLettreEchange.Id);
                    }

                    if (listeMvtALettereId.HasElement())
                    {
                        //Recup info lettrage
                        var resBLMvt = this.Fournisseur.ChargerListeMouvement(listeMvtALettereId, this.Definition.DossierId, NiveauContenuMouvement.EcritureMouvement);
                        resultat.Merge(resBLMvt);
                        //Verifier si les elements de la liste sont toujours présents en base
                        if (!resBLMvt.IsSuccess || resBLMvt.Value == null || !resBLMvt.Value.HasElement())
                        {
                            // If the load fails or returns nothing, every requested movement is
                            // treated as gone. Both lists are emptied, which skips the whole
                            // rebuild below.
                            listeMvtALettereId.Clear();
                            collectionOrdonneeMvtLettre.Clear();
                        }
                        else if (resBLMvt.Value.HasElement() && resBLMvt.Value.Count != listeMvtALettereId.Count)
                        {
                            //Lecture de la liste des mouvements ordonnee par Id
                            IEnumerable<Mouvement> collListeMvtBase = resBLMvt.Value.OrderBy(m => m.Id);

                            //Derniere position dans collListeMvtBase
                            int iCollPosBase = collListeMvtBase.Count() - 1;

                            //Mise a jour de la liste MvtALettrer
                            for (int iMvtId = listeMvtALettereId.Count - 1; iMvtId >= 0; iMvtId--)
                            {
                                // Once every Id loaded from the base has been consumed, each
                                // remaining requested Id has no counterpart and is dropped.
                                if (iCollPosBase < 0)
                                {
                                    // Plus d'element dans la liste de mouvements trouves en base : le reste de la liste listeMvtALettereId doit etre nettoyee
                                    listeMvtALettereId.RemoveAt(iMvtId);
                                    // collectionOrdonneeMvtLettre holds the same Ids in the same
                                    // order as listeMvtALettereId, so both must lose the same
                                    // index or the positions stop lining up.
                                    collectionOrdonneeMvtLettre.RemoveAt(iMvtId);
                                    continue;
                                }

                                Guid currentIdBase = listeMvtALettereId[iMvtId];
                                // ElementAt re-enumerates the ordered sequence on each call, so
                                // the loop costs grows with the square of the number of movements.
                                Guid currentIdLigne = collListeMvtBase.ElementAt(iCollPosBase).Id;

                                // A match consumes one base entry. A mismatch consumes none, so
                                // the same base entry is compared again with the next lower
                                // requested Id.
                                if (GuidHelper.IsEqual(currentIdBase, currentIdLigne))
                                {
                                    //OK l'id est present dans la liste en base, on le prend en compte
                                    iCollPosBase -= 1;
                                }
                                else
                                {
                                    //KO l'id n'est pas present dans la liste en base, on le supprimer de la liste
                                    listeMvtALettereId.RemoveAt(iMvtId);
                                    collectionOrdonneeMvtLettre.RemoveAt(iMvtId);
                                }
                            }
                        }

                    }

                    // Past this point listeMvtALettereId and collectionOrdonneeMvtLettre contain
                    // exactly the movements that still exist in the base, in ascending Id order.
                    if (collectionOrdonneeMvtLettre.HasElement())
                    {
                        //Verification date modification mouvements
                        Dictionary<Guid, DateTime> dicoMvtIdDateModification = new Dictionary<Guid, DateTime>();
                        var resBDic = this.Fournisseur.ChargerDicoMvtIdDateModification(this.Definition.DossierId, listeMvtALettereId);
                        resultat.Merge(resBDic);
                        if (resBDic.IsSuccess && resBDic.Value != null)
                        {
                            dicoMvtIdDateModification = resBDic.Value;
                        }

                        //Recuperation des mouvements auquels le mouvement passé en paramètre est associé via un lettrage.
                        List<Guid> listeMvtIdALettrerPresent = new List<Guid>();
                        //Construire la liste des mouvements a lettrer
                        var resBD = this.Fournisseur.ChargerDicoLettrageLieMvtLettre(this.Definition.DossierId, listeMvtALettereId);
                        resultat.Merge(resBD);
                        // When the dictionary is empty or the load fails, no movement is flagged
                        // here, even though none of them could be confirmed.
                        if (resBD.IsSuccess && resBD.Value != null && resBD.Value.HasElement())
                        {
                            //Verifier les mouvements a lettrer existant en base
                            for (int iMvtALettreLigne = collectionOrdonneeMvtLettre.Count - 1; iMvtALettreLigne >= 0; iMvtALettreLigne--)
                            {
                                string codeLettrageRetourne;

                                //Recupere le code lettrage du mouvement en parametre
                                if (resBD.Value.TryGetValue(collectionOrdonneeMvtLettre[iMvtALettreLigne].Id, out codeLettrageRetourne))
                                {
                                    //Verifier si le code lettrage recupere est le meme
                                    if (String.Compare(collectionOrdonneeMvtLettre[iMvtALettreLigne].CodeLettrage, codeLettrageRetourne, StringComparison.OrdinalIgnoreCase) != 0)
                                    {
                                        //Retirer de la liste des mouvements a lettrer
                                        listeMvtIdALettrerPresent.Add(collectionOrdonneeMvtLettre[iMvtALettreLigne].Id);
                                    }
                                }
                                else
                                {
                                    //Retirer de la liste des mouvements a lettrer
                                    listeMvtIdALettrerPresent.Add(collectionOrdonneeMvtLettre[iMvtALettreLigne].Id);
                                }
                            }
                        }

                        //Charger l'ensemble des lettrages manuels pour les mouvements concernes par le passage de l'échange
                        //Recup info exo
                        var exercicesBL = this.Fournisseur.DonnerListeExerciceOuvert(this.Definition.DossierId);
                        resultat.Merge(exercicesBL);
                        if (exercicesBL.IsSuccess && !EnumerableHelper.IsNullOrEmpty(exercicesBL.Value))
                        {
                            DateTime dateDebut;
                            // The match search covers the first open period. When a second one is
                            // returned, the search runs up to that period's end. Any period after
                            // the second is ignored.
                            dateDebut = exercicesBL.Value[0].DtDeb;

                            DateTime dateFin;
                            if (exercicesBL.Value.HasOnlyOneElement())
                            {
                                dateFin = exercicesBL.Value[0].DtFin;
                            }
                            else
                            {
                                dateFin = exercicesBL.Value[1].DtFin;
                            }

                            var lettrageManuelBL = this.Fournisseur.ChargerListeLettrage(this.Definition.DossierId, dateDebut, dateFin);
                            resultat.Merge(lettrageManuelBL);

                            List<LettrageManuel> listeCreation = new List<LettrageManuel>();
                            List<LettrageManuel> listeModif = new List<LettrageManuel>();

                            // listeModif is passed in the listeACreer slot and listeCreation in
                            // the listeAModifier slot. Both end up in listeLettrage, but which
                            // list receives which role depends on this argument order.
                            AlimenterListeLettrage(collectionOrdonneeMvtLettre,
                                                    lettrageManuelBL.Value,
                                                    listeModif,
                                                    listeCreation,
                                                    listeMvtIdALettrerPresent,
                                                    dicoMvtIdDateModification);

                            //Suppression des ids avant de lancer la sauvegarde
                            listeMvtIdALettrerPresent = listeMvtIdALettrerPresent.Distinct().ToList();

                            //Liste contenant les lettrages a sauvegarder
                            List<LettrageManuel> listeLettrage = new List<LettrageManuel>();

                            //Ajout listeCreation et listeModif dans la liste a sauvegarder
                            listeLettrage.AddRange(listeModif);
                            listeLettrage.AddRange(listeCreation);

                            // Contrôle avant sauvegarde
                            LettrageManuelRules.ControlerMAJEquilibreLettrage(listeLettrage);

                            // The unmatch Ids travel only on the first match in the list. With no
                            // match to save, they are not sent at all.
                            if (listeLettrage.HasElement())
                            {
                                listeLettrage[0].ListeDelettrageMvtId = new List<Guid>();
                                listeLettrage[0].ListeDelettrageMvtId.AddRange(listeMvtIdALettrerPresent);

                                // The rows are added with false as the last argument, while the
                                // normal path adds them with true.
                                conteneur.AddRow(_echangeLettrageMvt.NomEntite, listeLettrage, false);
                            }
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Alimente la liste passée en paramètre reflétant l'ensemble des lettrages existants pour les mouvements concernés par le passage de l'échange.
        /// Les mouvements à lettrer sont soit à ajouter dans un lettrage existant, soit à ajouter dans un nouveau lettrage.
        /// Si la modification n'a pas pu être réalisée les mouvements concernés doivent être délettrés.
        /// </summary>
        /// <param name="collectionOrdonneeMvtLettre">Mouvements à lettrer passés en paramètre.</param>
        /// <param name="listeComplete">L'ensemble des lettrages existants pour les mouvements concernés par le passage de l'échange.</param>
        /// <param name="listeACreer">La liste de lettrages assurément à créer.</param>
        /// <param name="listeAModifier">La liste de lettrages assurément à modifier.</param>
        /// <param name="listeLettrageMvtASupprimer">La liste des mouvements à lettrer dont la modification à échouée.</param>
        /// <param name="dicoMvtIdDateModif">Dictionnaire des mouvements a lettrer avec leur date de derniere modif.</param>
        private void AlimenterListeLettrage(List<MouvementLettreEchangesPrest> collectionOrdonneeMvtLettre, List<LettrageManuel> listeComplete,
                                    List<LettrageManuel> listeACreer, List<LettrageManuel> listeAModifier, List<Guid> listeLettrageMvtASupprimer, Dictionary<Guid, DateTime> dicoMvtIdDateModif)
        {
            // Initialisation des propriétés qui seront remplies quasi systématiquement
            LettrageManuel lettrageManuel = null;
            LettrageManuel lettrageMvtMvt;
            List<Guid> listBonMvtLettrage = new List<Guid>();
            //Parcours de la liste brute des mouvements à lettrer passés en paramètre
            foreach (MouvementLettreEchangesPrest mvtALettre in collectionOrdonneeMvtLettre)
            {

                // The lookup first checks the matches already being modified, so two movements
                // that share a code and account end up in one match.
                lettrageMvtMvt = LettrageManuelRules.RechercherLettragePartiel(listeAModifier, mvtALettre.CodeLettrage, mvtALettre.CompteId);
                if (lettrageMvtMvt != null)
                {
                    // SI on trouve un lettrageManuel dans la liste des lettrages à MODIFIER avec le même code et la même lettrageCompte
                    // ET SI le mouvement n'est pas déjà dans le lettrage on l'ajoute
                    // On ne traite pas le cas SINON car cela signifierai qu'un lettrage à modifier a déjà le mouvement à lettrer.
                    if (lettrageMvtMvt.Lettrage.ListeMvt.Find(m => GuidHelper.IsEqual(m.Id, mvtALettre.Id)) == null)
                    {
                        // On supprime le mouvement de la listeComplete si il existe
                        SupprimerDoublonMvtLettrage(listeAModifier, mvtALettre.Id);
                        LettrageManuelRules.AjouterMvtLettrage(lettrageMvtMvt, mvtALettre.Id, mvtALettre.DateEcriture, mvtALettre.Solde, ObtenirDateModif(mvtALettre, dicoMvtIdDateModif));
                    }
                }
                else
                {
                    //Ici pas de lettrageManuel concerné en cours de modification
                    //On rajoute de nouveaux mouvements au lettrage
                    //Initialiser la liste des lettrages ou il manque un mvt explicitement par le fait que la colle ne peut pas detecter un manque de mouvement a lettrer
                    lettrageManuel = LettrageManuelRules.RechercherLettragePartielIndicateur(listeComplete, mvtALettre.CodeLettrage, mvtALettre.CompteId, mvtALettre.IndicateurLettrage);
                    if (lettrageManuel != null && lettrageManuel.Lettrage != null)
                    {
                        //Si on a rentre une nouvelle fois le meme lettrage auquel on veut associer un seul mouvement
                        //Le dernier mouvement correspond a un indicateur de fin pour le lettrage partiel
                        foreach (var item in lettrageManuel.Lettrage.ListeMvt)
                        {
                            listeLettrageMvtASupprimer.Add(item.Id);
                        }

                        // On supprime le mouvement de la listeComplete dejà créée si il existe
                        if (lettrageManuel.Lettrage.ListeMvt.Find(m => GuidHelper.IsEqual(m.Id, mvtALettre.Id)) == null)
                        {
                            SupprimerDoublonMvtLettrage(listeComplete, mvtALettre.Id);
                            LettrageManuelRules.AjouterMvtLettrage(lettrageManuel, mvtALettre.Id, mvtALettre.DateEcriture, mvtALettre.Solde, ObtenirDateModif(mvtALettre, dicoMvtIdDateModif));
                        }
                        // The same match can be added to listeAModifier more than once if several
                        // movements find it through this branch.
                        listeAModifier.Add(lettrageManuel);
                    }
                    else
                    {
                        // If no existing match is found, the code looks for a match being created
                        // in this run before it creates a new one.
                        lettrageManuel = LettrageManuelRules.RechercherLettrage(listeACreer, mvtALettre.CodeLettrage, mvtALettre.CompteId);
                        if (lettrageManuel != null)
                        {
                            // On ajoute le mouvement s'il n'existe pas dans le lettrageManuel à créer
                            if (!lettrageManuel.Lettrage.ListeMvt.Any(m => GuidHelper.IsEqual(m.Id, mvtALettre.Id)))
                            {
                                LettrageManuelRules.AjouterMvtLettrage(lettrageManuel, mvtALettre.Id, mvtALettre.DateEcriture, mvtALettre.Solde, ObtenirDateModif(mvtALettre, dicoMvtIdDateModif));
                                listBonMvtLettrage.Add(mvtALettre.Id);
                            }
                        }
                        else
                        {
                            //Cas ou on trouve aucun lettrageManuel qui correspond
                            //Création d'un nouveau lettrage
                            lettrageManuel = LettrageManuelRules.CreerNouveauLettrage(
                                mvtALettre.DossierId,
                                mvtALettre.ExerciceId,
                                mvtALettre.Id,
                                mvtALettre.CompteId,
                                mvtALettre.CodeLettrage,
                                this.Definition.CodeUtilisateurCourant,
                                mvtALettre.DateEcriture,
                                mvtALettre.Solde, ObtenirDateModif(mvtALettre, dicoMvtIdDateModif));

                            // CreerNouveauLettrage may return null. In that case the movement is
                            // neither saved nor marked as handled.
                            if (lettrageManuel != null)
                            {
                                listeACreer.Add(lettrageManuel);
                                listBonMvtLettrage.Add(mvtALettre.Id);
                            }
                        }
                    }
                }
            }
            // On a des liste create le fillage des mvt delett est à faire avant l'enregistrenment des générés 
            // pour éviter de mettre le parametre listeLcettrageMvtASupprimer suplémentaire
            if (listeACreer.HasElement())
            {
                // Every movement in a match being created is also flagged for unmatching. This
                // clears any previous match before the new one is saved.
                foreach (LettrageManuel item in listeACreer)
                {
                    foreach (IMvtLettrage mvtOrigineLet in item.Lettrage.ListeMvt)
                    {
                        listeLettrageMvtASupprimer.Add(mvtOrigineLet.Id);
                    }
                }
            }
            if (listeAModifier.HasElement())
            {
                // On remplie les mvt supprimé avant de supprimer les mvt dejà traté pour les autres lettrage
                // pour eviter les erreurs si interblocage entre deux lettrage
                HashSet<Guid> listeASupprimer = new HashSet<Guid>(listBonMvtLettrage);

                // Supprimer les lettres qui sont déjà dans un lettrage à modifier
                foreach (LettrageManuel item in listeAModifier)
                {
                    if (item.Lettrage is null) continue;
                    if (item.Lettrage.ListeMvt is null) continue;
                    if (item.Lettrage.ListeMvt.HasElement())
                    {
                        item.Lettrage.ListeMvt.RemoveAll(mvt => listeASupprimer.Contains(mvt.Id));
                    }
                }
            }
        }

        /// <summary>
        /// Supprime, à partir du mouvement lettrage passé en paramètre, la ligne de la collection d'index passée en paramètre.
        /// </summary>
        /// <param name="liste">La liste des lettrages où rechercher un mouvement lettrage à supprimer s'il existe un doublon.</param>
        /// <param name="mvtLettreId">L'identifiant du mouvement à rechercher dans les listes de lettrages manuels.</param>
        private static void SupprimerDoublonMvtLettrage(List<LettrageManuel> liste, Guid mvtLettreId)
        {
            // Only the first match that contains the movement is cleaned. If the movement appears
            // in another match, it is left there.
            var lettrageManuel = liste.FirstOrDefault(l => l.Lettrage.ListeMvt.Any(m => GuidHelper.IsEqual(m.Id, mvtLettreId)));
            if (lettrageManuel != null)
            {
                lettrageManuel.Lettrage.ListeMvt.RemoveWhere(m => GuidHelper.IsEqual(m.Id, mvtLettreId));
            }
        }

        /// <summary>
        /// Cherche la date de modif correspondant au mvt lettre.
        /// </summary>
        /// <param name="mvtALettre">Mouvement pour lequel on recherche sa derniere date de modif.</param>
        /// <param name="dicoMvtIdDateModif">Dico contenant l'ensemble des dates de derniere modif des mouvements a lettrer.</param>
        /// <returns>Date de derniere modification pour le mouvement donné.</returns>
        private static DateTime? ObtenirDateModif(MouvementLettreEchangesPrest mvtALettre, Dictionary<Guid, DateTime> dicoMvtIdDateModif)
        {
            // A movement with no entry in the dictionary gets a null modification date rather than
            // a default date.
            DateTime? result = null;
            DateTime dateDeDerniereModifMvt;
            if (dicoMvtIdDateModif.TryGetValue(mvtALettre.Id, out dateDeDerniereModifMvt))
            {
                result = dateDeDerniereModifMvt;
            }
            return result;
        }

        /// <summary>
        /// Lire le conteneur contenant les lignes de lettrage pour créer les données destinées à l'entité Lettrage
        /// </summary>
        /// <param name="conteneur"> Le conteneur contenant les lignes de lettrage. </param>
        /// <returns> Le conteneur ajouté avec l'entité lettrage. </returns>
        private BusinessResult LireAjouterConteneurLettrage(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = new BusinessResult();

            Mouvement mvt;
            Ecriture ecritureEnBase;

            int numLigneMvt;
            // The key is null when the match code or account number is blank. Lines like that can
            // still find a movement, but they are never grouped into a match.
            EntityKey cleCoupleCompteIdfonctionnelCode = null;
            string codeLettrage = string.Empty;
            string numeroCompte = string.Empty;
            DateTime? dateValeur, dateModifEchange;

            Lettrage lettrage;
            List<Guid> listeMvtIdLettrable = new List<Guid>();
            List<Mouvement> listeMvtLettrable;
            List<Guid> listeIdMvtLettrageALettre = new List<Guid>();

            Dictionary<EntityKey, Lettrage> dicoCleLettrage = new Dictionary<EntityKey, Lettrage>();
            Dictionary<EntityKey, List<Mouvement>> dicoCleLettrageMvt = new Dictionary<EntityKey, List<Mouvement>>();

            Dictionary<Guid, DateTime?> collectionEcritureDateMAJerror = new Dictionary<Guid, DateTime?>();

            Dictionary<EntityKey, List<Guid>> dicoCleLettrageMvtIdManquant = new Dictionary<EntityKey, List<Guid>>();

            Guid mvtIdCourant;
            List<Guid> mvtIdManquant;

            List<EntityKey> listeCoupleASupprimer = new List<EntityKey>();
            List<EntityKey> listeLettrageRejete = new List<EntityKey>();
            TypeFiltreCollaCreation typeColla;
            DescriptionTableIdFonctionnelEcriture infosIdFonctionnelEcriture = new DescriptionTableIdFonctionnelEcriture()
            {
                NomTable = _echangeCOFTWLettrage.NomTable,
                NomColonneCollaCreation = _echangeCOFTWLettrage.CodeUtilisateur.InfosChamp.ColumnName,
                NomColonneSiteCreation = _echangeCOFTWLettrage.CodeSite.InfosChamp.ColumnName,
                NomColonneNoOrdre = _echangeCOFTWLettrage.CodeEcriture.InfosChamp.ColumnName,
                NomColonneDateCreation = _echangeCOFTWLettrage.DateCreationEcriture.InfosChamp.ColumnName,
                NomColonneProvenance = _echangeCOFTWLettrage.CodeEmetteur.InfosChamp.ColumnName,
            };

            var precharge = RechercheEcritureRules.PrechargerListeEcritureExosActifs(conteneur,
                                                                this.Fournisseur,
                                                                this.Definition.Exercice1Id,
                                                                this.Definition.Exercice2Id,
                                                                infosIdFonctionnelEcriture,
                                                                this.Definition);
            resultat.Merge(precharge);
            // If preloading the entries fails, no line is read and no match row is added. Only
            // already-collected rejections are recorded.
            if (resultat.IsSuccess)
            {
                foreach (var ligneLettrageCoftw in conteneur[_echangeCOFTWLettrage.NomTable])
                {
                    mvt = null;
                    cleCoupleCompteIdfonctionnelCode = null;
                    codeLettrage = ligneLettrageCoftw.Field<string>(_echangeCOFTWLettrage.CodeLettre.InfosChamp.ColumnName);
                    numeroCompte = ligneLettrageCoftw.Field<string>(_echangeCOFTWLettrage.CompteLettre.InfosChamp.ColumnName);

                    // création id fonctionnel entité lettrage pour verifier s'il est deje instancié
                    if (!string.IsNullOrWhiteSpace(codeLettrage) && !string.IsNullOrWhiteSpace(numeroCompte))
                    {
                        cleCoupleCompteIdfonctionnelCode = EntityKey.Create(
                                                                new IdFonctionnelLettrageCOFTW
                                                                {
                                                                    CodeLettrage = codeLettrage,
                                                                    NumeroCompte = numeroCompte,
                                                                });
                    }

                    IdFonctionnelEcriture idFonctionnel = new IdFonctionnelEcriture();
                    // Initialisation de l'id fonctionnel de l'ecriture a rechercher
                    typeColla = RechercheEcritureRules.InitialiserIdFonctionnel(idFonctionnel,
                                                                        ligneLettrageCoftw.Field<string>(_echangeCOFTWLettrage.CodeUtilisateur.InfosChamp.ColumnName),
                                                                        ligneLettrageCoftw.Field<string>(_echangeCOFTWLettrage.CodeSite.InfosChamp.ColumnName),
                                                                        ligneLettrageCoftw.Field<int>(_echangeCOFTWLettrage.CodeEcriture.InfosChamp.ColumnName),
                                                                        ligneLettrageCoftw.Field<System.DateTime>(_echangeCOFTWLettrage.DateCreationEcriture.InfosChamp.ColumnName),
                                                                        ligneLettrageCoftw.Field<int?>(_echangeCOFTWLettrage.CodeEmetteur.InfosChamp.ColumnName),
                                                                        this.Definition,
                                                                        ProvenanceEcriture.Tresor);

                    ecritureEnBase = RechercheEcritureRules.DonnerEcritureSuivantIdFonctionnel(idFonctionnel, typeColla, precharge.Value);
                    if (ecritureEnBase != null && !GuidHelper.IsNullOrEmpty(ecritureEnBase.Id))
                    {
                        //En vue du controle concurrence de l'ecriture d'origine
                        if (!collectionEcritureDateMAJerror.TryGetValue(ecritureEnBase.Id, out dateModifEchange))
                        {
                            // Only the first modification date seen for an entry is kept, so every
                            // line of that entry is checked against the same value.
                            collectionEcritureDateMAJerror.Add(ecritureEnBase.Id, ecritureEnBase.EcritureInfosComplementaire.DateDerniereModif);
                        }

                        numLigneMvt = ligneLettrageCoftw.Field<int>(_echangeCOFTWLettrage.NumeroLigne.InfosChamp.ColumnName);
                        // A line number greater than the entry's movement count is skipped with no
                        // warning. The line is then treated as a missing movement below.
                        if (numLigneMvt <= ecritureEnBase.ListeMouvement.Count)
                        {
                            decimal? montantDebit = ligneLettrageCoftw.Field<decimal?>(_echangeCOFTWLettrage.MontantDebit.InfosChamp.ColumnName);
                            decimal? montantCredit = ligneLettrageCoftw.Field<decimal?>(_echangeCOFTWLettrage.MontantCredit.InfosChamp.ColumnName);

                            // Rechercher le mouvement de lettrage de l'ecriture suivant le numero de la ligne
                            var mvtBR = RechercherMvtPourLettrage(ecritureEnBase, ligneLettrageCoftw, numLigneMvt, montantDebit, montantCredit);
                            resultat.Merge(mvtBR);
                            mvt = mvtBR.Value;

                            if (mvt != null)
                            {
                                // On rempli le dictionnaire des mvtid compteId pour avoir acces au compteId plus tard
                                // Eviter de boucler sur l'entierete des écritures pour le retrouver
                                // Uniquement action des comptes de tiers normalement
                                if (!listeMvtIdLettrable.Contains(mvt.Id))
                                {
                                    mvt.DossierId = this.Definition.DossierId;
                                    // Ajout du mouvement
                                    listeMvtIdLettrable.Add(mvt.Id);
                                    // The resolved movement Id is written back onto the line. This
                                    // is how rejected lines are found again later by movement Id.
                                    ligneLettrageCoftw.SetField(_echangeCOFTWLettrage.MvtId.ColumnName, mvt.Id);
                                    // Ajout d'un entree dans le dictionnaire avec pour clé l'ID du mouvement et pour valeur l'ID de compte
                                    resultat.Merge(AlimenterDicoMvtIdCompteId(numeroCompte, mvt.Id));

                                    // On rempli le dictionnaire avec chaque mvt trouvé
                                    // remplissage des lettrageManuel dans BalayageMvtRules après sauvegarde en base
                                    if (cleCoupleCompteIdfonctionnelCode != null && dicoCleLettrageMvt.TryGetValue(cleCoupleCompteIdfonctionnelCode, out listeMvtLettrable))
                                    {
                                        listeMvtLettrable.Add(mvt);
                                    }
                                    else if (cleCoupleCompteIdfonctionnelCode != null)
                                    {
                                        listeMvtLettrable = new List<Mouvement> { mvt };
                                        dicoCleLettrageMvt.Add(cleCoupleCompteIdfonctionnelCode, listeMvtLettrable);
                                    }

                                    // On rempli aussi le dico avec les couple unique du lettrage
                                    if (cleCoupleCompteIdfonctionnelCode != null && !dicoCleLettrage.TryGetValue(cleCoupleCompteIdfonctionnelCode, out lettrage))
                                    {
                                        // The match takes its date from the piece date of the
                                        // first movement found for the key. DatePiece must have a
                                        // value here.
                                        dicoCleLettrage.Add(cleCoupleCompteIdfonctionnelCode, InitialiserLettrage(mvt.DossierId, codeLettrage, mvt.MvtInfosBase.DatePiece.Value, ligneLettrageCoftw));
                                    }
                                }
                                else
                                {
                                    dateValeur = ligneLettrageCoftw.Field<DateTime?>(_echangeCOFTWLettrage.DateValeur.InfosChamp.ColumnName);
                                    resultat.AddWarning(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.MouvementLettrageNonTrouvee", ligneLettrageCoftw.Field<string>(_echangeCOFTWLettrage.CodeLettre.InfosChamp.ColumnName), MiseANiveauLettrageRules.DonnerMontantMouvement(montantDebit, montantCredit), dateValeur.HasValue ? dateValeur.ToShortDateString() : string.Empty, ligneLettrageCoftw.Field<string>(_echangeCOFTWLettrage.CompteLettre.InfosChamp.ColumnName));
                                }
                            }
                        }
                    }
                    else
                    {
                        dateValeur = ligneLettrageCoftw.Field<DateTime?>(_echangeCOFTWLettrage.DateValeur.InfosChamp.ColumnName);
                        resultat.AddWarning(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.EcritureLettrageNonTrouvee", ligneLettrageCoftw.Field<string>(_echangeCOFTWLettrage.CodeLettre.InfosChamp.ColumnName), MiseANiveauLettrageRules.DonnerMontantMouvement(ligneLettrageCoftw.Field<decimal?>(_echangeCOFTWLettrage.MontantDebit.InfosChamp.ColumnName), ligneLettrageCoftw.Field<decimal?>(_echangeCOFTWLettrage.MontantCredit.InfosChamp.ColumnName)), dateValeur.HasValue ? dateValeur.ToShortDateString() : string.Empty, ligneLettrageCoftw.Field<string>(_echangeCOFTWLettrage.CompteLettre.InfosChamp.ColumnName));
                    }

                    // Si on n'a pas pu trouver le mouvement, on va stocker dans le dictionnaire
                    // les mvtId manquant et la cleCoupleCompteIdfonctionnelCode pour le lettrage
                    // Il sera utilise pour un eventuel deslattrage.
                    if (mvt == null)
                    {
                        // For a line whose movement was not found, the movement Id read back is
                        // the value the incoming row already holds, since SetField only runs on
                        // success.
                        mvtIdCourant = ligneLettrageCoftw.Field<Guid>(_echangeCOFTWLettrage.MvtId.ColumnName);
                        // A null key is skipped here, so a line with a blank code or account
                        // number and no movement is not recorded.
                        if (cleCoupleCompteIdfonctionnelCode != null && dicoCleLettrageMvtIdManquant.TryGetValue(cleCoupleCompteIdfonctionnelCode, out mvtIdManquant))
                        {
                            mvtIdManquant.Add(mvtIdCourant);
                        }
                        else if (cleCoupleCompteIdfonctionnelCode != null)
                        {
                            mvtIdManquant = new List<Guid> { mvtIdCourant };
                            dicoCleLettrageMvtIdManquant.Add(cleCoupleCompteIdfonctionnelCode, mvtIdManquant);
                        }
                    }
                }

                // Chargement des ids des mouvements deja lettres
                var mvtIdBR = this.Fournisseur.ChargerListeMvtLettreId(this.Definition.DossierId, listeMvtIdLettrable);
                resultat.Merge(mvtIdBR);
                if (mvtIdBR.IsSuccess && mvtIdBR.Value != null && mvtIdBR.Value.HasElement())
                {
                    listeIdMvtLettrageALettre.AddRange(mvtIdBR.Value.Distinct());
                }

                // Si les mvt id d'un lettrage ne sont pas modifiable car le mouvement est brouillard déjà lettré ou l'exercice est clos
                // On retire le lettrage (les clés) des listes et on l'ajoute dans la liste listeIdLettrageALetterASupprimer
                // On le retirera du conteneur pour ne pas être à l'origine d'un deslslettrage plus tard
                var listeCoupleASupprimerBL = ControlerLettrage(dicoCleLettrage, dicoCleLettrageMvt, dicoCleLettrageMvtIdManquant,
                                            listeCoupleASupprimer, this.EntrepotDonnees.DicoMvtIdCompteId,
                                            collectionEcritureDateMAJerror);
                resultat.Merge(listeCoupleASupprimerBL);
                // Rejected lines are recorded only when the check raised a warning. A key dropped
                // only for having a single movement produces no rejected line.
                if (listeCoupleASupprimerBL.HasViolations() && !EnumerableHelper.IsNullOrEmpty(listeCoupleASupprimerBL.Value))
                {
                    listeLettrageRejete.AddRange(listeCoupleASupprimerBL.Value);
                }

                // A key can be added several times by separate checks, so duplicates are removed
                // before the dictionaries are trimmed.
                listeCoupleASupprimer = listeCoupleASupprimer.Distinct().ToList();
                // A dropped key also takes its movements out of the unmatch list, so their current
                // match in the base is left as is.
                MAJDictionnaireListe(listeCoupleASupprimer, listeIdMvtLettrageALettre, dicoCleLettrage, dicoCleLettrageMvt);
                //Remplissage de dicoCleLettrage = cle qui est le code lettrage => renseigner le mouvement dans le lettrage (dans un dictionnaire cle=lettrage, valeur= mouvement)
                conteneur.AddRow(_echangeLettrageMvt.NomEntite, ConstruireLettrageManuel(dicoCleLettrage, dicoCleLettrageMvt, collectionEcritureDateMAJerror, listeIdMvtLettrageALettre), true);
            }

            if (listeLettrageRejete.HasElement())
            {
                this.EntrepotDonnees.ListePositionElements.AddRange(ReceptionFormatCOFTWHelper.DonnerListePositionLignesRejeteesLettrage(conteneur, listeLettrageRejete));
            }

            return resultat;
        }

        /// <summary>
        /// Reteruve le mouvement correspondant au num de ligne et properiete de la ligne lettrage d'une ecriture
        /// </summary>
        /// <param name="ecritureEnBase">Ecriture dont on cherche le mouvement.</param>
        /// <param name="ligneLettrageCoftw">Ligne de données représentant le lettrage en COFTW.</param>
        /// <param name="numeroLigneMvt">Numéro de ligne dans le fichier de lettrage.</param>
        /// <param name="montantDebit">Montant du débit de la ligne de Lettrage.</param>
        /// <param name="montantCredit">Montant du crédit de la ligne de Lettrage.</param>
        /// <returns>Le mouvement trouvé dans l'écriture.</returns>
        private BusinessResult<Mouvement> RechercherMvtPourLettrage(Ecriture ecritureEnBase, IDataTransferContainerRow ligneLettrageCoftw, int numeroLigneMvt, decimal? montantDebit, decimal? montantCredit)
        {
            BusinessResult<Mouvement> resultat = new BusinessResult<Mouvement> { Value = null };

            string numeroCompte = ligneLettrageCoftw.Field<string>(_echangeCOFTWLettrage.CompteLettre.InfosChamp.ColumnName);

            // Si le numero de compte est renseigne dans la ligne lettrage
            if (!string.IsNullOrWhiteSpace(numeroCompte))
            {
                var compteBR = this.Fournisseur.DonnerCompteId(ecritureEnBase.DossierId, numeroCompte, (int)this.Definition.TailleNumeroCompte);
                resultat.Merge(compteBR);
                if (compteBR.IsSuccess && !GuidHelper.IsNullOrEmpty(compteBR.Value))
                {
                    //on res sur le premier compte valable
                    // Recherche du mouvement : Il faut au moins que le numero de ligne, le montant debit ou credit, le code lettrage ou le numero de compte et la date valeur soient renseigne
                    DateTime? dateValeur = ligneLettrageCoftw.Field<DateTime?>(_echangeCOFTWLettrage.DateValeur.InfosChamp.ColumnName);
                    // The line number starts at 1, while the position starts at 0. For example,
                    // line 3 maps to index 2, and 0 or below maps to index 0.
                    int iNoLigne = numeroLigneMvt > 0 ? numeroLigneMvt - 1 : 0;

                    // When the line has no value date, the entry's piece date is used in its
                    // place.
                    var mvtBC = RechercheEcritureRules.RechercheMvtPourLettrageSuivantPosition(ecritureEnBase, iNoLigne, montantDebit, montantCredit, ligneLettrageCoftw.Field<string>(_echangeCOFTWLettrage.CodeLettre.InfosChamp.ColumnName), numeroCompte, compteBR.Value.Value, dateValeur.HasValue ? dateValeur.Value : ecritureEnBase.EcritureInfosBase.DatePiece.Value);
                    resultat.Merge(mvtBC);
                    resultat.Value = mvtBC.Value;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Alimenter le dictionnaire MvtId / CompteId.
        /// </summary>
        /// <param name="numeroCompte">Numero du compte.</param>
        /// <param name="mvtId">Mouvement Id.</param>
        /// <returns>Resultat d'affaire.</returns>
        private BusinessResult AlimenterDicoMvtIdCompteId(string numeroCompte, Guid mvtId)
        {
            BusinessResult resultat = new BusinessResult();

            // Recherche de l'id du compte
            if (!string.IsNullOrWhiteSpace(numeroCompte))
            {
                var compteBC = this.Fournisseur.DonnerCompteId(this.Definition.DossierId, numeroCompte, (int)this.Definition.TailleNumeroCompte);
                resultat.Merge(compteBC);
                Guid compteId;
                // The first account found for a movement is kept. Later lines never overwrite it.
                if (compteBC.IsSuccess && !GuidHelper.IsNullOrEmpty(compteBC.Value) && !this.EntrepotDonnees.DicoMvtIdCompteId.TryGetValue(mvtId, out compteId))
                {
                    // Renseignement du dictionnaire Key=> le mvtId, Value=> le compteId
                    this.EntrepotDonnees.DicoMvtIdCompteId.Add(mvtId, compteBC.Value.Value);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Construire la liste intermediaire qui est remplie par couple mvt+compte+id fonctionnel+code lettrage.
        /// </summary>
        /// <param name="dicoCleLettrage">Dictionnaire de Lettrage par couple (numCompte+Id fonctionnel+codelettrage).</param>
        /// <param name="dicoCleLettrageMvtLettrable">Liste des mouvements lettrable par la cle couple (numCompte+Id fonctionnel+codelettrage).</param>
        /// <param name="dicoDateDerniereModif">Dico contenant les date de derniere modif pour les mouvements passés en paramètre.</param>
        /// <param name="listeMvtIdDelettrable">Liste des mouvements a delettrer par la cle couple (numCompte+Id fonctionnel+codelettrage);.</param>
        /// <returns>Resultat de l'instance de la classe représentant le lettrage manuel salir par l'echange.</returns>
        private static List<LettrageManuel> ConstruireLettrageManuel(Dictionary<EntityKey, Lettrage> dicoCleLettrage, Dictionary<EntityKey, List<Mouvement>> dicoCleLettrageMvtLettrable, Dictionary<Guid, DateTime?> dicoDateDerniereModif, List<Guid> listeMvtIdDelettrable)
        {
            List<LettrageManuel> listeLettrageManuelRetour = new List<LettrageManuel>();
            Lettrage lettrage;
            LettrageManuel lettrageManuel;
            List<Mouvement> listeMvts;
            int iPosition = 0;

            foreach (KeyValuePair<EntityKey, Lettrage> couple in dicoCleLettrage)
            {
                if (dicoCleLettrageMvtLettrable.TryGetValue(couple.Key, out listeMvts))
                {
                    lettrageManuel = new LettrageManuel();
                    lettrage = couple.Value;
                    lettrage.ListeMvt.AddRange(MiseANiveauLettrageRules.RenseignerListeMvtLettrage(listeMvts, dicoDateDerniereModif));
                    lettrage.DateValeur = LettrageRules.CalculerDateValeurRules(lettrage.ListeMvt);

                    lettrageManuel.Lettrage = lettrage;
                    // A match is marked partial whenever its movements do not balance.
                    lettrageManuel.Lettrage.EstPartiel = !LettrageRules.VerifierEquilibreLettrage(lettrageManuel.Lettrage);
                    // The period and account come from the first movement. ControlerLettrage has
                    // already checked that all movements share one account.
                    lettrageManuel.LettrageExerciceId = listeMvts[0].MvtInfosBase.ExerciceId;
                    lettrageManuel.LettrageCompteId = listeMvts[0].MvtInfosBase.CompteId;

                    // The unmatch Ids are attached only to the first match built, so they are sent
                    // once per container.
                    if (iPosition < 1)
                    {
                        lettrageManuel.ListeDelettrageMvtId = new List<Guid>();
                        lettrageManuel.ListeDelettrageMvtId.AddRange(listeMvtIdDelettrable);
                    }

                    listeLettrageManuelRetour.Add(lettrageManuel);
                    iPosition++;
                }
            }

            return listeLettrageManuelRetour;
        }

        /// <summary>
        /// MAJ le dictionnaire et la liste de mouvementlettrageId a delettrer a partir de la liste des couple altérés a supprimer.
        /// </summary>
        /// <param name="listeCoupleASupprimer">Liste des couples (compte, idf, code lettrage) a retirer des 2 listes.</param>
        /// <param name="listeMvtIdDelettrable">Liste des ids mouvements lettrage a delettrer.</param>
        /// <param name="dicoCleLettrage">Dictionnaire des lettrages par [Compte - IdF - code lettrage].</param>
        /// <param name="dicoCleLettrageMvtLettrable">Dictionnaire des mouvements lettrable par [Compte - IdF - code lettrage].</param>
        private static void MAJDictionnaireListe(List<EntityKey> listeCoupleASupprimer, List<Guid> listeMvtIdDelettrable, Dictionary<EntityKey, Lettrage> dicoCleLettrage, Dictionary<EntityKey, List<Mouvement>> dicoCleLettrageMvtLettrable)
        {
            List<Mouvement> listeMvts;
            Lettrage lettrageSupp;
            foreach (EntityKey couple in listeCoupleASupprimer)
            {
                if (dicoCleLettrage.TryGetValue(couple, out lettrageSupp))
                {
                    dicoCleLettrage.Remove(couple);
                }

                if (dicoCleLettrageMvtLettrable.TryGetValue(couple, out listeMvts))
                {
                    // Retrait des mouvements de la liste d'id a delettrer
                    foreach (Mouvement mvtId in listeMvts)
                    {
                        // List.Remove drops only the first occurrence, which is enough here
                        // because the unmatch list was made distinct.
                        listeMvtIdDelettrable.Remove(mvtId.Id);
                    }

                    dicoCleLettrageMvtLettrable.Remove(couple);
                }
            }
        }

        /// <summary>
        /// Alimenter la liste des couples correspondants à des lettrages à supprimer.
        /// </summary>
        /// <param name="dicoCleLettrage">Dictionnaire des Lettrages par clé (numCompte+idFonctionnel+codeLettrage).</param>
        /// <param name="dicoCleLettrageMvt">Dictionnaire des mouvements par clé (numCompte+idFonctionnel+codeLettrage).</param>
        /// <param name="dicoCleLettrageMvtIdManquant">Liste des mouvements ids existant mais traité comme inexistant par la colle.</param>
        /// <param name="listeCoupleASupprimer">Liste des couples correspondants à des lettrages à supprimer.</param>
        /// <param name="dicoMvtIdCptId">Liste des couples mvtId / compteId pour controler qu'il font l'objet d'un lettrage sur le même compte.</param>
        /// <param name="dicoDateDerniereModif">Dictionnaire des dates de derniere modif.</param>
        /// <returns>Resultat d'affaire avec la liste des EntityKey de lettrage a supprimer (sinon un resultat d'erreur si une erreur bloquante est survenue.</returns>
        private static BusinessResult<List<EntityKey>> ControlerLettrage(Dictionary<EntityKey, Lettrage> dicoCleLettrage, Dictionary<EntityKey, List<Mouvement>> dicoCleLettrageMvt, Dictionary<EntityKey, List<Guid>> dicoCleLettrageMvtIdManquant, List<EntityKey> listeCoupleASupprimer, Dictionary<Guid, Guid> dicoMvtIdCptId, Dictionary<Guid, DateTime?> dicoDateDerniereModif)
        {
            BusinessResult<List<EntityKey>> resultat = new BusinessResult<List<EntityKey>>();
            resultat.Value = new List<EntityKey>();

            List<Mouvement> mvts;
            List<Guid> mvtsIdManquant;

            // This method only reads dicoCleLettrage while looping over it. Removals are left to
            // MAJDictionnaireListe, since changing the dictionary during the loop would throw.
            foreach (KeyValuePair<EntityKey, Lettrage> couple in dicoCleLettrage)
            {
                // Si on trouve les mouvements du couple
                if (dicoCleLettrageMvt.TryGetValue(couple.Key, out mvts))
                {
                    // La liste de mvt est vide ou ne comporte qu'un element
                    if (EnumerableHelper.IsNullOrEmpty(mvts))
                    {
                        // Ajout du couple dans la liste des CoupleASupprimer
                        listeCoupleASupprimer.Add(couple.Key);
                    }
                    else
                    {
                        // A single movement cannot form a match, so the key is dropped without a
                        // warning and no rejected line is produced.
                        if (mvts.HasOnlyOneElement())
                        {
                            // Ajout du couple dans la liste des CoupleASupprimer
                            // mais on conserve l'information que c'etait une liste pour
                            // pour l'interface d'interruption d'échange
                            listeCoupleASupprimer.Add(couple.Key);
                        }

                        // Recherche du couple dans le dictionnaire des mouvements qui n'ont pas pu être trouvé
                        // ces mouvements ne peuvent pas être delettré mais ça devrait tout de suite read only
                        // l'application ne doit pas proposer de le supprimer s'il n'existe pas
                        // exemple : Mvt d1 est lettré mais d1 se trouve dans un brouillard ou exo cloturé
                        // On rejete le lettrage pour que ces mouvements soit rejeté par la suite
                        // On envoi un warning qui indenpendant pour chaque couple.key

                        if (dicoCleLettrageMvtIdManquant.TryGetValue(couple.Key, out mvtsIdManquant))
                        {
                            resultat.AddWarning(BusinessErrorKindsCompta.Lettrage.CodesLettrageIncoherents, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.LettrageImpossibleMouvement", couple.Value.Code, couple.Key[NumeroCompteEntityKey]);

                            listeCoupleASupprimer.Add(couple.Key);
                            var numCompte = couple.Key[NumeroCompteEntityKey].ToString();
                            var codeLettrage = couple.Key["CodeLettrage"].ToString();

                            // Ajout des associations mvtId / couple key
                            // On sauvegarde les mouvements pour lesquelles on a reussi à trouvé le couple
                            foreach (var item in MiseANiveauLettrageRules.RenseignerListeMvtLettrage(mvts, dicoDateDerniereModif))
                            {
                                resultat.Value.Add(EntityKey.Create(
                                    new IdFonctionnelLettrageRejetCOFTW
                                    {
                                        NumeroCompte = numCompte,
                                        CodeLettrage = codeLettrage,
                                        MvtId = item.Id
                                    }));
                            }

                            // On supprimes les mouvements pour lesquelles on n'a pas réussi à trouvé le couple
                            foreach (var mvtIdAsupprimer in mvtsIdManquant)
                            {
                                resultat.Value.Add(EntityKey.Create(
                                    new IdFonctionnelLettrageRejetCOFTW
                                    {
                                        NumeroCompte = numCompte,
                                        CodeLettrage = codeLettrage,
                                        MvtId = mvtIdAsupprimer
                                    }));
                            }
                        }

                        // All movements must belong to the account of the line. Otherwise the
                        // whole match is rejected.
                        if (!MiseANiveauLettrageRules.ControlerCoherenceMvtCompte(mvts, dicoMvtIdCptId))
                        {
                            resultat.AddWarning(BusinessErrorKindsCompta.Lettrage.CodesLettrageIncoherents, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.LettrageImpossibleCompte", couple.Value.Code, couple.Key[NumeroCompteEntityKey]);
                            listeCoupleASupprimer.Add(couple.Key);
                            var numCompte = couple.Key[NumeroCompteEntityKey].ToString();
                            var codeLettrage = couple.Key["CodeLettrage"].ToString();
                            // Liste des items rejetés
                            foreach (var item in MiseANiveauLettrageRules.RenseignerListeMvtLettrage(mvts, dicoDateDerniereModif))
                            {
                                resultat.Value.Add(EntityKey.Create(
                                    new IdFonctionnelLettrageRejetCOFTW
                                    {
                                        NumeroCompte = numCompte,
                                        CodeLettrage = codeLettrage,
                                        MvtId = item.Id
                                    }));
                            }
                        }
                    }
                }
                else
                {
                    // s'il on trouve pas le mouvement
                    // Le couple à supprimer est pris en compte
                    listeCoupleASupprimer.Add(couple.Key);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Initialiser le lettrage.
        /// </summary>
        /// <param name="dossierId">dossier Id.</param>
        /// <param name="codeLettrageCourant">Code du lettrage courant.</param>
        /// <param name="datePieceMvt">Date de la pièce du mouvement.</param>
        /// <param name="ligneLettrageCOFTW">Ligne du lettrage.</param>
        /// <returns>Instance de classe representant le lettrage.</returns>
        private Lettrage InitialiserLettrage(Guid dossierId, string codeLettrageCourant, DateTime datePieceMvt, IDataTransferContainerRow ligneLettrageCOFTW)
        {
            Lettrage lettrageGenere = new Lettrage
            {
                Code = codeLettrageCourant,
            };

            string collaborateur = ligneLettrageCOFTW.Field<string>(_echangeCOFTWLettrage.CodeUtilisateur.InfosChamp.ColumnName);
            if (!string.IsNullOrWhiteSpace(collaborateur))
            {
                lettrageGenere.Collaborateur = collaborateur;
            }
            else
            {
                lettrageGenere.Collaborateur = string.Empty;
            }

            // This is the local clock time at the moment of the exchange, not a value taken from
            // the incoming line.
            lettrageGenere.DateModification = DateTime.Now;
            lettrageGenere.DateValeur = datePieceMvt;
            lettrageGenere.DossierId = dossierId;
            // A new match starts as partial. ConstruireLettrageManuel recomputes the flag once the
            // movements are in.
            lettrageGenere.EstPartiel = true;
            lettrageGenere.Id = Guid.NewGuid();
            lettrageGenere.Mode = ModeLettrage.Classique;
            lettrageGenere.ListeMvt = new List<IMvtLettrage>();

            return lettrageGenere;
        }
    }
}
