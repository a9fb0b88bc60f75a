/*
 * Turns received provider pointing (reconciliation) data into reconciliation entities and adds
 * them back to the exchange container. MettreANiveauConteneur hands the container to
 * ConteneurPointageVersEntitePointage. That method preloads journal entries and the last closed
 * declaration date, then takes one of two paths: the rows of the COFTW pointing table, or else the
 * pointed-movement list held by the data store. The COFTW path maps each row to a movement through
 * its entry, groups movements under a (date, account, VAT flag) key with one reconciliation per
 * key, drops keys that fail the controls and emits RapprochementEchange items. The store path
 * keeps movements that can be integrated and exist in the dossier, then splits them between
 * existing reconciliations to modify and new ones to create.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
   /// <summary>
   /// Instance state is limited to the two read-only descriptor fields; every dictionary and list
   /// used while processing is created inside a call and passed by argument, so nothing carries
   /// over from one container to the next.
   /// </summary>
   public class MiseANiveauFormatCOFTWPointage : MiseANiveauFormatCOFTWEchangePrestBase
   {
      #region Fields

      /// <summary>
      /// Descriptor of the COFTW pointing table: it supplies the table name looked up in the
      /// container and the column names used to read each field of a row, and Id is the column
      /// written back.
      /// </summary>
      private readonly EchangeCOFTWPointage _echangeCOFTWPointage;
      /// <summary>
      /// Descriptor of the pointing entity, used only for its NomEntite when rows are added to the
      /// container, under the same name on both paths.
      /// </summary>
      private readonly EchangePointage _echangePointage;

      #endregion

      /// <summary>
      /// Constructeur à partir du fournisseur de données d'échanges
      /// </summary>
      /// <param name="fournisseur">Le fournisseur de données d'échanges</param>
      /// <param name="definition">La définition de l'échange COFTW</param>
      /// <param name="entrepotDonnees">L'entrepôt de données de l'échange COFTW</param>
      public MiseANiveauFormatCOFTWPointage(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatCOFTWEchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees)
         : base(fournisseur, definition, entrepotDonnees)
      {
         _echangeCOFTWPointage = new EchangeCOFTWPointage();
         _echangePointage = new EchangePointage();
      }

      /// <summary>
      /// Met à niveau les données du conteneur
      /// </summary>
      /// <param name="conteneur">Le conteneur à traiter</param>
      /// <returns>Le résultat de l'opération</returns>
      protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
      {
         // The whole upgrade for this exchange type is the conversion below; its BusinessResult
         // carries every error and warning merged along the way.
         return ConteneurPointageVersEntitePointage(conteneur);
      }

      /// <summary>
      /// Méthode permettant d'alimenter le conteneur avec l'entité pointages que l'on va pouvoir controller et recupérer les ids dans les mvtpointage
      /// </summary>
      /// <param name="conteneur">Le conteneur</param>
      /// <returns>Le résultat de l'opération</returns>
      private BusinessResult ConteneurPointageVersEntitePointage(IDataTransferContainer conteneur)
      {
         // A null container returns an empty result, with no data loaded and no row added.
         BusinessResult resultat = new BusinessResult();
         if (conteneur != null)
         {
            // Names the columns that together identify an entry (creating user, site, order
            // number, creation date, emitting code), so the preload can match container rows to
            // stored entries.
            DescriptionTableIdFonctionnelEcriture descriptionTable = new DescriptionTableIdFonctionnelEcriture
            {
               NomTable = _echangeCOFTWPointage.NomTable,
               NomColonneCollaCreation = _echangeCOFTWPointage.CodeUtilisateur.InfosChamp.ColumnName,
               NomColonneSiteCreation = _echangeCOFTWPointage.CodeSite.InfosChamp.ColumnName,
               NomColonneNoOrdre = _echangeCOFTWPointage.NoOrdre.InfosChamp.ColumnName,
               NomColonneDateCreation = _echangeCOFTWPointage.DtCreation.InfosChamp.ColumnName,
               NomColonneProvenance = _echangeCOFTWPointage.CodeEmetteur.InfosChamp.ColumnName
            };

            // Entries are preloaded once for both active exercises into a dictionary keyed by
            // EntityKey; the COFTW path looks rows up in it and may complete it.
            var busDictEcritures = RechercheEcritureRules.PrechargerListeEcritureExosActifs(conteneur, Fournisseur, Definition.Exercice1Id, Definition.Exercice2Id, descriptionTable, Definition);
            resultat.Merge(busDictEcritures);

            // The date of the last closed declaration is the limit that EstPointageIntegrable
            // compares pointing and declaration dates against; it may be null.
            var busDateDernDeclCloturee = Fournisseur.ChargerDateDerniereDeclarationClotureeEchangePrest(Definition.DossierId);
            resultat.Merge(busDateDernDeclCloturee);

            // Both loads were merged into resultat, so a failure of either one stops all
            // processing and only the errors are returned.
            if (resultat.IsSuccess)
            {
               // The COFTW table takes priority: the store's pointed-movement list is only read
               // when the container has no row for that table.
               if (conteneur[_echangeCOFTWPointage.NomTable] != null && conteneur[_echangeCOFTWPointage.NomTable].HasElement())
               {
                  resultat.Merge(LireAjouterConteneurPointage(conteneur, busDictEcritures.Value, busDateDernDeclCloturee.Value));
               }
               else if (EntrepotDonnees.ListeMvtPointe != null && EntrepotDonnees.ListeMvtPointe.HasElement())
               {
                  // Données issues du format SDF
                  List<Guid> listeMvtPritId = new List<Guid>();
                  List<MouvementPointeEchangesPrest> listeMvtPointeIntegrable = new List<MouvementPointeEchangesPrest>();
                  foreach (MouvementPointeEchangesPrest mvtPointe in EntrepotDonnees.ListeMvtPointe)
                  {
                     // Movements whose dates fall in a closed period are dropped here before any
                     // lookup, with no warning raised.
                     if (EstPointageIntegrable(mvtPointe, busDateDernDeclCloturee.Value))
                     {
                        listeMvtPointeIntegrable.Add(mvtPointe);
                     }
                  }

                  // Sorting by Id and building listeMvtPritId in the same order keeps both lists
                  // index-aligned, which VerifierExistenceMouvements depends on when it removes
                  // entries by index from both.
                  var collectionOrdonneeMvtPointe = listeMvtPointeIntegrable.OrderBy(m => m.Id).ToList();
                  foreach (MouvementPointeEchangesPrest mvtPointe in collectionOrdonneeMvtPointe)
                  {
                     listeMvtPritId.Add(mvtPointe.Id);
                  }

                  // May shrink or empty both lists in place, so the HasElement test below sees the
                  // filtered collection.
                  resultat.Merge(VerifierExistenceMouvements(listeMvtPritId, collectionOrdonneeMvtPointe));

                  if (collectionOrdonneeMvtPointe.HasElement())
                  {
                     List<Rapprochement> listeRapprochementACreer = new List<Rapprochement>();
                     List<Rapprochement> listeRapprochementAModifier = new List<Rapprochement>();

                     // Loads the reconciliations that already contain any of the kept movement
                     // ids; if the call fails or returns null, no row is added, but its errors
                     // stay in resultat.
                     var busResult = Fournisseur.ChargerListeRapprochementLieMvtPointe(Definition.DossierId, listeMvtPritId);
                     resultat.Merge(busResult);

                     if (busResult.IsSuccess && busResult.Value != null)
                     {
                        AlimenterListeRapprochement(collectionOrdonneeMvtPointe, busResult.Value, listeRapprochementAModifier, listeRapprochementACreer);
                        // This path adds the row with the flag false, two lists of Rapprochement
                        // and an empty RapprochementEchange list; the COFTW path does the
                        // opposite.
                        conteneur.AddRow(_echangePointage.NomEntite, false, listeRapprochementAModifier, listeRapprochementACreer, new List<RapprochementEchange>());
                     }
                  }
               }
            }
         }
         return resultat;
      }

      /// <summary>
      /// Keeps in the two index-aligned lists only the movements that exist in the dossier. If
      /// nothing is found, or the load fails, both lists are cleared. If the counts already match,
      /// nothing is touched.
      /// </summary>
      private BusinessResult VerifierExistenceMouvements(List<Guid> listeMvtIdPointe, List<MouvementPointeEchangesPrest> collectionOrdonneeMvtPointe)
      {
         BusinessResult result = new BusinessResult();
         if (listeMvtIdPointe.HasElement())
         {
            // fait la recherche des mouvements existants dans nos données
            var resultMvts = Fournisseur.ChargerListeMouvement(listeMvtIdPointe, Definition.DossierId, NiveauContenuMouvement.Null);
            result.Merge(resultMvts);

            if (!resultMvts.IsSuccess ||
                 resultMvts.Value == null ||
                 !resultMvts.Value.HasElement())
            {
               // pas de mouvements pointables
               // on sort en vidant la liste des mouvements pointés
               listeMvtIdPointe.Clear();
               collectionOrdonneeMvtPointe.Clear();
            }
            else if (resultMvts.Value.HasElement() && resultMvts.Value.Count != listeMvtIdPointe.Count)
            {
               // Correction d'une anomalie : des lignes de pointages peuvent faire succéder 2 lignes de dépointage
               // Dans ce cas, la mise à niveau de l'échange va planter en essayant de dépointer un mouvement déjà non pointable
               var collectOrdonneMvt = resultMvts.Value.OrderBy(m => m.Id);

               // on ne garde que les mouvements pointés trouvés en base
               int idxCollecPointe = collectOrdonneMvt.Count() - 1;
               // Going from the end lets RemoveAt leave lower indices valid. Example: ids [A,B,C]
               // with [A,C] found: C matches (pointer moves to A), B differs and is removed from
               // both lists, A matches, leaving [A,C]. Once the stored list is used up, every
               // remaining lower entry is removed.
               for (int indexMvtPointe = listeMvtIdPointe.Count - 1; indexMvtPointe >= 0; indexMvtPointe--)
               {
                  if (idxCollecPointe < 0)
                  {
                     listeMvtIdPointe.RemoveAt(indexMvtPointe);
                     collectionOrdonneeMvtPointe.RemoveAt(indexMvtPointe);
                  }
                  else
                  {
                     // ElementAt on the ordered query has to walk the sequence on each call, so
                     // the cost grows with the product of both list sizes.
                     if (listeMvtIdPointe[indexMvtPointe] == collectOrdonneMvt.ElementAt(idxCollecPointe).Id)
                     {
                        idxCollecPointe--;
                     }
                     else
                     {
                        listeMvtIdPointe.RemoveAt(indexMvtPointe);
                        collectionOrdonneeMvtPointe.RemoveAt(indexMvtPointe);
                     }
                  }
               }
            }
         }
         return result;
      }

      /// <summary>
      /// Three cases are integrable. With a declaration date, that date is checked as a VAT
      /// pointing. Without one but with a pointing date and a VAT code, the pointing date is
      /// checked as a VAT pointing. Without a declaration date, with a pointing date and no VAT
      /// code, the movement is integrable with no date check. A movement with neither date is never
      /// integrable.
      /// </summary>
      private static bool EstPointageIntegrable(MouvementPointeEchangesPrest mvtPointe, DateTime? dateDerniereDeclTVAClotureeTrimestriellement)
      {
         return (mvtPointe.DateDeclaration.HasValue && MiseANiveauPointageRules.EstPointageIntegrable(mvtPointe.DateDeclaration.Value, true, dateDerniereDeclTVAClotureeTrimestriellement)) ||
                 (!mvtPointe.DateDeclaration.HasValue && mvtPointe.DatePointage.HasValue && mvtPointe.EstCodeTVAPresent && MiseANiveauPointageRules.EstPointageIntegrable(mvtPointe.DatePointage.Value, true, dateDerniereDeclTVAClotureeTrimestriellement)) ||
                 (!mvtPointe.DateDeclaration.HasValue && mvtPointe.DatePointage.HasValue && !mvtPointe.EstCodeTVAPresent);
      }

      /// <summary>
      /// Runs in passes. The first gathers the entries missing from the preload and completes it.
      /// The second matches each row to a movement, groups movements by pointing key and records
      /// missing entries or movements. Then come the already-pointed lookup, the controls, the
      /// pruning of rejected keys and the final container row.
      /// </summary>
      private BusinessResult LireAjouterConteneurPointage(IDataTransferContainer conteneur, Dictionary<EntityKey, Ecriture> dicoEcrituresPreChargees, DateTime? dateDerniereDeclTVACloturee)
      {
         BusinessResult result = new BusinessResult();

         IdFonctionnelEcriture idFonctionnelEcriturePourMvt;
         IdFonctionnelEcriture autreIdEcri;
         EntityKey dictionnaryKey;
         Mouvement mvt;
         Ecriture ecriture;
         IdFonctionnelPointage idFonctionnelPointage = null;
         EntityKey idFonctionnelPointageKey = null;
         DateTime? dtPointageCourant = null;
         bool isRapprochementTVA = false;
         string numeroDeCompte = null;
         Rapprochement rapprochement = null;

         // Un même MvtPointe peut apparaître plusieurs fois dans les lignes des dépointages. C'est pour ça qu'on garde une liste de traitement.
         List<Guid> listeMvtTraites = new List<Guid>();

         // Per pointing key: the movements to point (mvtPointesLiesIdPointage), the reconciliation
         // to create (dicoRapproLies), and the rows whose movement or whose entry could not be
         // found. All four use the same key built from date, account and VAT flag.
         Dictionary<EntityKey, List<MouvementEchangesPrest>> mvtPointesLiesIdPointage = new Dictionary<EntityKey, List<MouvementEchangesPrest>>();
         Dictionary<EntityKey, Rapprochement> dicoRapproLies = new Dictionary<EntityKey, Rapprochement>();
         Dictionary<EntityKey, List<MouvementEchangesPrest>> dicoClePointageMvtManquant = new Dictionary<EntityKey, List<MouvementEchangesPrest>>();
         Dictionary<EntityKey, List<MouvementEchangesPrest>> dicoClePointageEcriManquante = new Dictionary<EntityKey, List<MouvementEchangesPrest>>();
         List<Guid> listeMvtIdDepointable = new List<Guid>();

         // les traitements se font sur plusieurs passes
         var dictionnaryKeyIdFonctionnelEcriture = new Dictionary<EntityKey, IdFonctionnelEcriture>();

         // First pass: finds which rows reference an entry that is not in the preloaded
         // dictionary, so all of them can be fetched in one call rather than one call per row.
         foreach (var mvtPointe in conteneur[_echangeCOFTWPointage.NomTable])
         {
            // Pre-chargement des ecritures
            idFonctionnelEcriturePourMvt = new IdFonctionnelEcriture();

            // On recupere l'ecriture à chaque ligne et non pas une seule fois au debut dans le cas où l'entity Écriture est en erreur
            TypeFiltreCollaCreation typeFiltreCollaCreation = RechercheEcritureRules.InitialiserIdFonctionnel(idFonctionnelEcriturePourMvt,
                                                                                          mvtPointe.Field<string>(_echangeCOFTWPointage.CodeUtilisateur.InfosChamp.ColumnName),
                                                                                          mvtPointe.Field<string>(_echangeCOFTWPointage.CodeSite.InfosChamp.ColumnName),
                                                                                          mvtPointe.Field<int>(_echangeCOFTWPointage.NoOrdre.InfosChamp.ColumnName),
                                                                                          mvtPointe.Field<DateTime>(_echangeCOFTWPointage.DtCreation.InfosChamp.ColumnName),
                                                                                          mvtPointe.Field<int?>(_echangeCOFTWPointage.CodeEmetteur.InfosChamp.ColumnName),
                                                                                          Definition,
                                                                                          ProvenanceEcriture.COFTW);

            // An entry that is null or has an empty Id counts as absent, in the same way as the
            // test in the second pass.
            ecriture = RechercheEcritureRules.DonnerEcritureSuivantIdFonctionnel(idFonctionnelEcriturePourMvt, typeFiltreCollaCreation, dicoEcrituresPreChargees);

            // Si l'écriture n'existe pas ou, plus rare, elle a été préalablement supprimée
            if (ecriture == null || Lanlavik.GuidHelper.IsNullOrEmpty(ecriture.Id))
            {
               // Several rows of the same entry give the same key; TryGetValue keeps only the
               // first functional id, so each missing entry is requested once.
               dictionnaryKey = EntityKey.Create(idFonctionnelEcriturePourMvt);
               autreIdEcri = null;

               if (!dictionnaryKeyIdFonctionnelEcriture.TryGetValue(dictionnaryKey, out autreIdEcri))
               {
                  dictionnaryKeyIdFonctionnelEcriture.Add(dictionnaryKey, idFonctionnelEcriturePourMvt);
               }
            }
         }
         // On complète ici le dictionnaire des écritures préchargées avec les écritures non trouvées
         if (dictionnaryKeyIdFonctionnelEcriture.HasElement())
         {
            // The dictionary is passed together with the missing ids before the second pass reads
            // it again; failures are merged, but processing continues.
            result.Merge(MiseANiveauPointageRules.CompleterListeEcrituresPreChargees(dicoEcrituresPreChargees, dictionnaryKeyIdFonctionnelEcriture.Values.ToList(), Fournisseur, Definition.DossierId));
         }

         // Second pass over the same rows. The functional id and the entry lookup are rebuilt for
         // each row, and the per-row variables are reset first so that a value from the previous
         // row cannot leak into the missing-row test below.
         foreach (var mvtPointe in conteneur[_echangeCOFTWPointage.NomTable])
         {
            mvt = null;
            idFonctionnelPointageKey = null;
            isRapprochementTVA = false;
            idFonctionnelEcriturePourMvt = new IdFonctionnelEcriture();
            TypeFiltreCollaCreation typeFiltreCollaCreation = RechercheEcritureRules.InitialiserIdFonctionnel(idFonctionnelEcriturePourMvt,
                                                                                         mvtPointe.Field<string>(_echangeCOFTWPointage.CodeUtilisateur.InfosChamp.ColumnName),
                                                                                         mvtPointe.Field<string>(_echangeCOFTWPointage.CodeSite.InfosChamp.ColumnName),
                                                                                         mvtPointe.Field<int>(_echangeCOFTWPointage.NoOrdre.InfosChamp.ColumnName),
                                                                                         mvtPointe.Field<DateTime>(_echangeCOFTWPointage.DtCreation.InfosChamp.ColumnName),
                                                                                         mvtPointe.Field<int?>(_echangeCOFTWPointage.CodeEmetteur.InfosChamp.ColumnName),
                                                                                         Definition,
                                                                                         ProvenanceEcriture.COFTW);

            ecriture = RechercheEcritureRules.DonnerEcritureSuivantIdFonctionnel(idFonctionnelEcriturePourMvt, typeFiltreCollaCreation, dicoEcrituresPreChargees);

            // Si l'écriture n'existe pas ou, plus rare, elle a été préalablement supprimée
            if (ecriture != null && !Lanlavik.GuidHelper.IsNullOrEmpty(ecriture.Id))
            {
               // Finds the movement by line number, pointed account and amounts; a failed account
               // lookup leaves the value null, so the row is then reported as missing.
               var busRechercheMvt = RechercherMouvementDansEcriture(ecriture, mvtPointe);
               result.Merge(busRechercheMvt);

               if (busRechercheMvt.IsSuccess && busRechercheMvt.Value != null)
               {
                  // On pointe la ligne uniquement s'il elle n'a pas deja ete pointee et si les infos necessaire à la detection existent bien
                  if (!listeMvtTraites.Contains(busRechercheMvt.Value.Id))
                  {
                     mvt = busRechercheMvt.Value;

                     dtPointageCourant = mvtPointe.Field<DateTime?>(_echangeCOFTWPointage.DtPointage.InfosChamp.ColumnName);
                     numeroDeCompte = mvtPointe.Field<string>(_echangeCOFTWPointage.ComptePointe.InfosChamp.ColumnName);

                     //jira 26923 tout ce qui est intégré au niveau des lignes TVA ou sans compte est un rapprochement TVA
                     if (mvt.MvtInfosTVA.TVAId.HasValue || string.IsNullOrWhiteSpace(numeroDeCompte))
                     {
                        isRapprochementTVA = true;
                     }

                     // On alimente la colonne Id avec l'Id du mouvement retrouvé
                     if (dtPointageCourant.HasValue && MiseANiveauPointageRules.EstPointageIntegrable(dtPointageCourant.Value, isRapprochementTVA, dateDerniereDeclTVACloturee))
                     {
                        // Writing the movement Id back into the row ties each COFTW line to the
                        // movement it was resolved to.
                        mvtPointe.SetField(_echangeCOFTWPointage.Id.ColumnName, mvt.Id);
                        if (dtPointageCourant.HasValue)
                        {
                           // L'idFonctionnelPointage sert de clef (date, compte, TVA) dans les dictionnaires de pointage
                           idFonctionnelPointage = new IdFonctionnelPointage
                           {
                              Date = dtPointageCourant.Value,
                              EstRapprochementTVA = isRapprochementTVA
                           };
                           if (!string.IsNullOrWhiteSpace(numeroDeCompte))
                           {
                              idFonctionnelPointage.NumeroCompte = numeroDeCompte;
                           }
                           // Rows with the same date, the same account and the same VAT flag get
                           // equal keys and therefore share one group and one reconciliation; a
                           // row without an account gets a key with no NumeroCompte.
                           idFonctionnelPointageKey = EntityKey.Create(idFonctionnelPointage);

                           // bien positionner le dossierId du mvtpointe pour l'importation
                           mvt.DossierId = Definition.DossierId;

                           // on identifie que ce mouvement a deja ete traite
                           listeMvtTraites.Add(mvt.Id);
                        }

                        // The key cannot be null here, because it was set just above under the
                        // same date condition that guards this block.
                        if (mvtPointesLiesIdPointage.TryGetValue(idFonctionnelPointageKey, out var listeMvtPointeId))
                        {
                           // Rajoutez dans la liste le mouvement à pointé
                           listeMvtPointeId.Add(RenseignerMvtEchPrest(mvt));
                        }
                        else
                        {
                           // on met dans la liste le mouvement correspondant au pointage courant par clé date,compte
                           listeMvtPointeId = new List<MouvementEchangesPrest> { RenseignerMvtEchPrest(mvt) };
                           mvtPointesLiesIdPointage.Add(idFonctionnelPointageKey, listeMvtPointeId);
                        }

                        // Si c'est le premier mvt on rajoute un rapprochement à creer
                        if (idFonctionnelPointageKey != null && !dicoRapproLies.TryGetValue(idFonctionnelPointageKey, out rapprochement))
                        {
                           // The VAT id comes from the movement, while the account and the
                           // modification date come from the row that first opened the key.
                           var busRes = InitialiserPointage(mvt.DossierId, numeroDeCompte, mvt.MvtInfosTVA.TVAId, dtPointageCourant.Value, mvtPointe);
                           result.Merge(busRes);
                           if (busRes.IsSuccess && busRes.Value != null)
                           {
                              dicoRapproLies.Add(idFonctionnelPointageKey, busRes.Value);
                           }
                        }
                     }
                  }
                  else
                  {
                     // Mouvement déjà traité : la ligne est ignorée sans être signalée comme manquante
                     mvt = busRechercheMvt.Value;
                  }
               }
            }
            // Reached when the entry is absent, when no movement matched, or when the movement
            // search failed.
            if (mvt == null)
            {
               TraiterEcritureMouvementNontrouves(mvtPointe, ecriture, dicoClePointageMvtManquant, dicoClePointageEcriManquante);
            }
         }

         // liste de tous les mvt Pointes déjà présents pour ce dossier.
         var busRechercheMvtPointe = Fournisseur.ChargerListeMvtPointeId(Definition.DossierId, listeMvtTraites);
         result.Merge(busRechercheMvtPointe);

         if (busRechercheMvtPointe.IsSuccess && busRechercheMvtPointe.Value != null && busRechercheMvtPointe.Value.HasElement())
         {
            // Distinct matters because MAJDictionnaireListe removes ids one occurrence at a time;
            // without it, a duplicate would survive the pruning of a rejected key.
            listeMvtIdDepointable.AddRange(busRechercheMvtPointe.Value.Distinct());
         }

         // on traite ce qui touche à la vérification
         List<EntityKey> listeCoupleASupprimer = new List<EntityKey>();
         // Fills listeCoupleASupprimer with every key that has a missing row or a failed account
         // check; the same key can be added more than once, hence the Distinct below.
         result.Merge(ControlerPointage(dicoRapproLies, mvtPointesLiesIdPointage, dicoClePointageMvtManquant, dicoClePointageEcriManquante, listeCoupleASupprimer));

         // on supprime les couples clef/bloc qui ont des pb
         listeCoupleASupprimer = listeCoupleASupprimer.Distinct().ToList();
         // Must run before ConstruireRapprochement: rejected keys lose their reconciliation and
         // their movements, and those movements are taken out of the unpointing list, so nothing
         // is unpointed for a rejected pointing.
         MAJDictionnaireListe(listeCoupleASupprimer, listeMvtIdDepointable, dicoRapproLies, mvtPointesLiesIdPointage);

         // on alimente le conteneur final
         conteneur.AddRow(_echangePointage.NomEntite, true, new List<Rapprochement>(), new List<Rapprochement>(), ConstruireRapprochement(dicoRapproLies, mvtPointesLiesIdPointage, listeMvtIdDepointable));

         return result;
      }

      /// <summary>
      /// Copies only the fields that ControlerComptePointe reads (account id, piece date, amounts)
      /// together with the Id and exercise used later.
      /// </summary>
      private static MouvementEchangesPrest RenseignerMvtEchPrest(Mouvement mvt)
      {
         return new MouvementEchangesPrest
         {
            Id = mvt.Id,
            CompteId = mvt.MvtInfosBase.CompteId,
            DatePiece = mvt.MvtInfosBase.DatePiece,
            MontantDebit = mvt.MvtInfosBase.MontantDebit,
            MontantCredit = mvt.MvtInfosBase.MontantCredit,
            ExerciceId = mvt.MvtInfosBase.ExerciceId
         };
      }

      /// <summary>
      /// Rows without a pointing date are dropped silently. The others go into one of two
      /// dictionaries depending on whether the entry itself was found, under the same kind of key
      /// as the pointed movements, so ControlerPointage can reject those keys.
      /// </summary>
      private void TraiterEcritureMouvementNontrouves(IDataTransferContainerRow lignePointageCOFTW, Ecriture ecritureEnBase, Dictionary<EntityKey, List<MouvementEchangesPrest>> dicoClePointageMvtManquant, Dictionary<EntityKey, List<MouvementEchangesPrest>> dicoClePointageEcriManquante)
      {
         DateTime? dtPointageCourant = lignePointageCOFTW.Field<DateTime?>(_echangeCOFTWPointage.DtPointage.InfosChamp.ColumnName);
         if (dtPointageCourant.HasValue)
         {
            string numeroDeCompte = lignePointageCOFTW.Field<string>(_echangeCOFTWPointage.ComptePointe.InfosChamp.ColumnName);
            var idFonctionnelPointage = new IdFonctionnelPointage
            {
               Date = dtPointageCourant.Value
            };
            if (!string.IsNullOrWhiteSpace(numeroDeCompte))
            {
               idFonctionnelPointage.NumeroCompte = numeroDeCompte;
            }

            // No movement is available here, so only a missing account sets the VAT flag. A row on
            // a VAT account gets a non-VAT key and may not match the key its resolved neighbours
            // used.
            idFonctionnelPointage.EstRapprochementTVA = string.IsNullOrWhiteSpace(numeroDeCompte);

            var cle = EntityKey.Create(idFonctionnelPointage);
            List<MouvementEchangesPrest> listeMvt = null;
            // on est dans le cas ou l'ecriture n'est pas là.
            if (ecritureEnBase == null || Lanlavik.GuidHelper.IsNullOrEmpty(ecritureEnBase.Id))
            {
               if (dicoClePointageEcriManquante.TryGetValue(cle, out listeMvt))
               {
                  listeMvt.Add(AlimenterMvtEchPrestManquant(lignePointageCOFTW));
               }
               else
               {
                  listeMvt = new List<MouvementEchangesPrest> { AlimenterMvtEchPrestManquant(lignePointageCOFTW) };
                  dicoClePointageEcriManquante.Add(cle, listeMvt);
               }
            }
            else
            {
               if (dicoClePointageMvtManquant.TryGetValue(cle, out listeMvt))
               {
                  listeMvt.Add(AlimenterMvtEchPrestManquant(lignePointageCOFTW, ecritureEnBase.EcritureInfosBase.DatePiece));
               }
               else
               {
                  listeMvt = new List<MouvementEchangesPrest> { AlimenterMvtEchPrestManquant(lignePointageCOFTW, ecritureEnBase.EcritureInfosBase.DatePiece) };
                  dicoClePointageMvtManquant.Add(cle, listeMvt);
               }
            }
         }
      }

      /// <summary>
      /// Returns a result whose Value stays null when the account lookup reports an error or the
      /// search in the entry finds nothing.
      /// </summary>
      private BusinessResult<Mouvement> RechercherMouvementDansEcriture(Ecriture ecriture, IDataTransferContainerRow lignePointageCOFTW)
      {
         BusinessResult<Mouvement> busResMvt = new BusinessResult<Mouvement>
         {
            Value = null
         };

         int noLigne = lignePointageCOFTW.Field<int>(_echangeCOFTWPointage.NoLigne.InfosChamp.ColumnName);
         string comptePointe = lignePointageCOFTW.Field<string>(_echangeCOFTWPointage.ComptePointe.InfosChamp.ColumnName);
         decimal? montantDebit = lignePointageCOFTW.Field<decimal?>(_echangeCOFTWPointage.MontantDebit.InfosChamp.ColumnName);
         decimal? montantCredit = lignePointageCOFTW.Field<decimal?>(_echangeCOFTWPointage.MontantCredit.InfosChamp.ColumnName);
         //dem0044318 les lignes de cp ont un compte indiqué dans le cofw pointage.
         //ce compte peut ne pas exister dans nos compteIds. dans ces cas-là le compteId reste null.
         //ca n'est pas bloquant en plus dans la détection des lignes liées à traiter en base via la date dossier.
         Guid? comptePointeId = null;
         // The account is resolved in the entry's own exercise. An unknown account keeps
         // comptePointeId null without raising an error, and the search runs with no account
         // filter.
         if (!string.IsNullOrWhiteSpace(comptePointe))
         {
            var numeroCompteToEntityCompte = Fournisseur.DonnerCompte(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, comptePointe, Definition.TailleNumeroCompte, NiveauContenuCompte.Statut);
            busResMvt.Merge(numeroCompteToEntityCompte);
            if (numeroCompteToEntityCompte.IsSuccess && numeroCompteToEntityCompte.Value != null)
            {
               comptePointeId = numeroCompteToEntityCompte.Value.Id;
            }
         }

         if (busResMvt.IsSuccess)
         {
            busResMvt.Value = RechercheEcritureRules.RechercherMouvementPointeDansEcriture(ecriture, noLigne, comptePointeId, montantDebit, montantCredit);
         }
         return busResMvt;
      }

      /// <summary>
      /// Builds a placeholder from the raw row values for warning messages; it has no Id, because
      /// no movement was found.
      /// </summary>
      private MouvementEchangesPrest AlimenterMvtEchPrestManquant(IDataTransferContainerRow lignePointageCOFTW, DateTime? datePiece = null)
      {
         return new MouvementEchangesPrest
         {
            NumeroCompte = lignePointageCOFTW.Field<string>(_echangeCOFTWPointage.ComptePointe.InfosChamp.ColumnName),
            MontantDebit = lignePointageCOFTW.Field<decimal?>(_echangeCOFTWPointage.MontantDebit.InfosChamp.ColumnName),
            MontantCredit = lignePointageCOFTW.Field<decimal?>(_echangeCOFTWPointage.MontantCredit.InfosChamp.ColumnName),
            DatePiece = datePiece
         };
      }

      /// <summary>
      /// Each pointed movement, in Id order, joins the first reconciliation that matches its date,
      /// VAT flag and account: first in the to-modify list, then in the existing list (which moves
      /// it to the to-modify list), then in the to-create list. If none matches, a new one is
      /// created.
      /// </summary>
      private static void AlimenterListeRapprochement(List<MouvementPointeEchangesPrest> collectionOrdonneeMvtPointe, List<Rapprochement> listeRapproExistant, List<Rapprochement> listeRapproACreer, List<Rapprochement> listeRapproAModifier)
      {
         Rapprochement rapprochementAModifier = null;
         Rapprochement rapprochementACreer = null;

         List<Guid> mvtPointeIntegre = new List<Guid>();
         foreach (MouvementPointeEchangesPrest mvtPointe in collectionOrdonneeMvtPointe)
         {
            rapprochementAModifier = RechercherRapprochement(listeRapproAModifier, mvtPointe);
            if (rapprochementAModifier != null)
            {
               if (!rapprochementAModifier.ListeMvtId.Contains(mvtPointe.Id))
               {
                  // Before adding the movement, it is taken out of any other reconciliation
                  // holding it, so that a movement belongs to only one reconciliation.
                  SupprimerDoublonMvtRapprochement(listeRapproExistant, listeRapproAModifier, mvtPointe);

                  rapprochementAModifier.ListeMvtId.Add(mvtPointe.Id);
               }
            }
            else
            {
               rapprochementAModifier = RechercherRapprochement(listeRapproExistant, mvtPointe);
               if (rapprochementAModifier != null)
               {
                  if (!rapprochementAModifier.ListeMvtId.Contains(mvtPointe.Id))
                  {
                     SupprimerDoublonMvtRapprochement(listeRapproExistant, listeRapproAModifier, mvtPointe);

                     rapprochementAModifier.ListeMvtId.Add(mvtPointe.Id);

                     listeRapproExistant.Remove(rapprochementAModifier);
                     listeRapproAModifier.Add(rapprochementAModifier);
                  }
               }
               else

               {
                  // When a movement goes into a reconciliation to create,
                  // SupprimerDoublonMvtRapprochement is not called; the pruning after the loop
                  // removes it from the other lists instead.
                  rapprochementACreer = RechercherRapprochement(listeRapproACreer, mvtPointe);
                  if (rapprochementACreer != null)
                  {
                     if (!rapprochementACreer.ListeMvtId.Contains(mvtPointe.Id))
                     {
                        rapprochementACreer.ListeMvtId.Add(mvtPointe.Id);
                        mvtPointeIntegre.Add(mvtPointe.Id);
                     }
                  }
                  else
                  {
                     // Null when the movement has neither date, in which case it is silently left
                     // out of every list.
                     rapprochementACreer = CreerNouveauPointage(mvtPointe);
                     if (rapprochementACreer != null)
                     {
                        listeRapproACreer.Add(rapprochementACreer);
                        mvtPointeIntegre.Add(mvtPointe.Id);
                     }
                  }
               }
            }
         }

         // S'il une liste de mouvements integres
         if (!EnumerableHelper.IsNullOrEmpty(mvtPointeIntegre))
         {
            // Elagage de la liste de mouvements
            HashSet<Guid> listeASupprimer = new HashSet<Guid>(mvtPointeIntegre);

            // Si listeModification non vide
            if (listeRapproAModifier.HasElement())
            {
               foreach (var currentRappromodifie in listeRapproAModifier)
               {
                  if (!EnumerableHelper.IsNullOrEmpty(currentRappromodifie.ListeMvtId))
                  {
                     currentRappromodifie.ListeMvtId.RemoveAll(item => listeASupprimer.Contains(item));
                  }
               }
            }

            // Si liste des anciens rapprochmeents existants non vide
            if (listeRapproExistant.HasElement() && listeRapproExistant[0] != null)
            {
               foreach (var currentRappro in listeRapproExistant)
               {
                  // RemoveAll runs only when the list is non-empty and returns the number removed;
                  // a count above zero is what makes the existing reconciliation be added for
                  // modification.
                  if (!EnumerableHelper.IsNullOrEmpty(currentRappro.ListeMvtId) && currentRappro.ListeMvtId.RemoveAll(item => listeASupprimer.Contains(item)) > 0)
                  {
                     listeRapproAModifier.Add(currentRappro);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Looks first in the to-modify list and only searches the existing list when nothing is
      /// found there; every existing reconciliation that held the movement loses it and moves to
      /// the to-modify list.
      /// </summary>
      private static void SupprimerDoublonMvtRapprochement(List<Rapprochement> listeRapproExistant, List<Rapprochement> listeAModifier, MouvementPointeEchangesPrest mvtPointe)
      {
         var rapprochementsTrouves = listeAModifier.FindAll(r => r.ListeMvtId.Contains(mvtPointe.Id));
         if (!EnumerableHelper.IsNullOrEmpty(rapprochementsTrouves))
         {
            foreach (Rapprochement rapprochementTrouve in rapprochementsTrouves)
            {
               rapprochementTrouve.ListeMvtId.Remove(mvtPointe.Id);
            }
         }
         else
         {
            rapprochementsTrouves = listeRapproExistant.FindAll(r => r.ListeMvtId.Contains(mvtPointe.Id));

            if (!EnumerableHelper.IsNullOrEmpty(rapprochementsTrouves))
            {
               foreach (Rapprochement rapprochementTrouve in rapprochementsTrouves)
               {
                  rapprochementTrouve.ListeMvtId.Remove(mvtPointe.Id);

                  listeRapproExistant.Remove(rapprochementTrouve);
                  listeAModifier.Add(rapprochementTrouve);
               }
            }
         }
      }

      /// <summary>
      /// The declaration date wins over the pointing date and always means VAT. The account id is
      /// set only when the date is the last day of a month, or, for a pointing date, whenever the
      /// movement has no VAT code. Otherwise CompteId stays null, so RechercherRapprochement
      /// matches it through its fallback.
      /// </summary>
      private static Rapprochement CreerNouveauPointage(MouvementPointeEchangesPrest mvtPointe)
      {
         Rapprochement rapproAll = null;
         if (mvtPointe.DatePointage.HasValue || mvtPointe.DateDeclaration.HasValue)
         {
            rapproAll = new Rapprochement
            {
               Id = Guid.NewGuid(),
               ListeMvtId = new List<Guid>(),
               DossierId = mvtPointe.DossierId
            };

            if (mvtPointe.DateDeclaration.HasValue)
            {
               rapproAll.DateRapprochement = mvtPointe.DateDeclaration;
               rapproAll.EstRapprochementTVA = true;
               // DEM-16427 : si le pointage TVA se fait à la fin du mois, on passe un faux CompteId 
               if (rapproAll.DateRapprochement.Value.IsLastDayOfMonth())
               {
                  rapproAll.CompteId = mvtPointe.CompteId;
               }
            }
            else if (mvtPointe.DatePointage.HasValue)
            {
               rapproAll.DateRapprochement = mvtPointe.DatePointage;
               rapproAll.EstRapprochementTVA = mvtPointe.EstCodeTVAPresent;
               // faux CompteId qui sert à sécuriser la non existance d'un rapprochemement :
               // dans le cas des TVA on force à Null, comme stipulé par JIRA 26923
               if (!rapproAll.EstRapprochementTVA || rapproAll.EstRapprochementTVA && rapproAll.DateRapprochement.Value.IsLastDayOfMonth())
               {
                  rapproAll.CompteId = mvtPointe.CompteId;
               }
            }

            rapproAll.ListeMvtId.Add(mvtPointe.Id);
         }
         return rapproAll;
      }

      /// <summary>
      /// Uses the same date and VAT choice as CreerNouveauPointage. It looks first for an exact
      /// account match, then for a reconciliation with no account; dates are compared on the day
      /// only, so differing times still match.
      /// </summary>
      private static Rapprochement RechercherRapprochement(List<Rapprochement> liste, MouvementPointeEchangesPrest mvtPointe)
      {
         DateTime? dateRecherchee;
         bool? estRapproTVA;
         Rapprochement rapprochementTrouve = null;

         // An empty list, or one whose first item is null, is treated as having no reconciliation
         // at all.
         if (liste != null && liste.HasElement() && liste[0] != null)
         {
            if (mvtPointe.DateDeclaration.HasValue)
            {
               dateRecherchee = mvtPointe.DateDeclaration.Value;
               estRapproTVA = true;
            }
            else if (mvtPointe.DatePointage.HasValue)
            {
               dateRecherchee = mvtPointe.DatePointage.Value;
               estRapproTVA = mvtPointe.EstCodeTVAPresent;
            }
            else
            {
               dateRecherchee = null;
               estRapproTVA = null;
            }

            if (dateRecherchee != null && estRapproTVA != null)
            {
               rapprochementTrouve = liste.FirstOrDefault(r => r.DateRapprochement.HasValue && DateHelper.IsEqualTo(r.DateRapprochement.Value, dateRecherchee.Value, DateComparisonType.DateOnly) && r.EstRapprochementTVA == estRapproTVA.Value && Lanlavik.GuidHelper.IsEqual(r.CompteId, mvtPointe.CompteId));

               if (rapprochementTrouve == null)
               {
                  rapprochementTrouve = liste.FirstOrDefault(r => r.DateRapprochement.HasValue && DateHelper.IsEqualTo(r.DateRapprochement.Value, dateRecherchee.Value, DateComparisonType.DateOnly) && r.EstRapprochementTVA == estRapproTVA.Value && Lanlavik.GuidHelper.IsNullOrEmpty(r.CompteId));
               }
            }
         }

         return rapprochementTrouve;
      }

      /// <summary>
      /// The account is resolved in the first exercise of the definition. If that lookup reports an
      /// error, Value stays null and the caller creates no reconciliation for the key; an account
      /// that is simply not found only leaves CompteId empty.
      /// </summary>
      private BusinessResult<Rapprochement> InitialiserPointage(Guid dossierId, string numeroCompte, Guid? tvaId, DateTime datePointageCourant, IDataTransferContainerRow lignePointageCOFTW)
      {
         BusinessResult<Rapprochement> result = new BusinessResult<Rapprochement>();
         Rapprochement rapprochement = new Rapprochement
         {
            DateRapprochement = datePointageCourant,
            DossierId = dossierId,
            Id = Guid.NewGuid(),
            ListeMvtId = new List<Guid>()
         };

         if (!string.IsNullOrWhiteSpace(numeroCompte))
         {
            var busResultNumeroCompteToId = Fournisseur.DonnerCompte(dossierId, Definition.Exercice1Id, numeroCompte, Definition.TailleNumeroCompte, NiveauContenuCompte.Statut);
            result.Merge(busResultNumeroCompteToId);

            if (busResultNumeroCompteToId.IsSuccess && busResultNumeroCompteToId.Value != null)
            {
               rapprochement.CompteId = busResultNumeroCompteToId.Value.Id;
            }
         }

         if (result.IsSuccess)
         {
            // rapprochement TVA si le mouvement porte une TVA ou si le compte est absent
            if (tvaId.HasValue || string.IsNullOrWhiteSpace(numeroCompte))
            {
               rapprochement.EstRapprochementTVA = true;
            }
            else
            {
               rapprochement.EstRapprochementTVA = false;
               rapprochement.DateModification = lignePointageCOFTW.Field<DateTime?>(_echangeCOFTWPointage.DtModif.InfosChamp.ColumnName);
            }
            result.Value = rapprochement;
         }

         return result;
      }

      /// <summary>
      /// Every key with a missing movement or a missing entry is rejected and produces warnings.
      /// Keys that have a reconciliation, movements and an account number are then checked against
      /// that account; VAT keys without an account are not checked.
      /// </summary>
      private BusinessResult ControlerPointage(Dictionary<EntityKey, Rapprochement> dicoClePointage, Dictionary<EntityKey, List<MouvementEchangesPrest>> dicoClePointageMvtPointable,
         Dictionary<EntityKey, List<MouvementEchangesPrest>> dicoClePointageMvtManquant, Dictionary<EntityKey, List<MouvementEchangesPrest>> dicoClePointageEcriManquante,
         List<EntityKey> listeCoupleASupprimer)
      {
         BusinessResult result = new BusinessResult();

         // je boucle sur les manquants
         foreach (KeyValuePair<EntityKey, List<MouvementEchangesPrest>> couplepointage in dicoClePointageMvtManquant)
         {
            listeCoupleASupprimer.Add(couplepointage.Key);
            // on extrait la date pour signaliser l'erreur
            var datePointage = couplepointage.Key["Date"] as DateTime?;
            // on ajoute l'erreur de manquants
            result.Merge(AJouterViolationMouvementPointeManquant(couplepointage.Value, datePointage));
         }
         // je boucle sur les manquants des écritures
         foreach (KeyValuePair<EntityKey, List<MouvementEchangesPrest>> couplepointage in dicoClePointageEcriManquante)
         {
            listeCoupleASupprimer.Add(couplepointage.Key);
            // on extrait la date pour signaliser l'erreur
            var datePointage = couplepointage.Key["Date"] as DateTime?;
            // on ajoute l'erreur de manquants d'écritures
            result.Merge(AjouterViolationEcriturePointeManquante(couplepointage.Value, datePointage));
         }
         // je boucle sur tous les compte du dictionnaire pointages et on contrôle les comptes à pointer
         foreach (KeyValuePair<EntityKey, Rapprochement> couplepointage in dicoClePointage)
         {
            if (dicoClePointageMvtPointable.TryGetValue(couplepointage.Key, out var listeResult))
            {
               var numeroCompte = String.Empty;
               // A key built without NumeroCompte leaves numeroCompte empty, so the check below
               // skips it.
               if (couplepointage.Key["NumeroCompte"] is object compte)
               {
                  numeroCompte = compte.ToString();

               }
               // on ne contrôle que ce qui a un compte : le rapprochement TVA sans compte (JIRA 26923) n'est pas contrôlé
               if (!string.IsNullOrWhiteSpace(numeroCompte))
               {
                  result.Merge(ControlerComptePointe(numeroCompte, couplepointage.Key, listeResult, listeCoupleASupprimer));
               }
            }
         }

         return result;
      }

      /// <summary>
      /// Resolves the account number for the dossier. If it exists, the first movement booked on
      /// another account rejects the key and adds one error, then the loop stops. If it does not
      /// exist, or the lookup fails, the key is rejected with a missing-account error.
      /// </summary>
      private BusinessResult ControlerComptePointe(string numeroCompte, EntityKey cle, List<MouvementEchangesPrest> listeResultat, List<EntityKey> listeCoupleASupprimer)
      {
         BusinessResult result = new BusinessResult();

         var busComptePri = Fournisseur.DonnerCompteId(Definition.DossierId, numeroCompte, Definition.TailleNumeroCompte);
         result.Merge(busComptePri);

         // Sans erreur et compte trouvé dans nos données
         if (busComptePri.IsSuccess && !Lanlavik.GuidHelper.IsNullOrEmpty(busComptePri.Value))
         {
            // Comparaison de compte Possible
            foreach (MouvementEchangesPrest mvt in listeResultat)
            {
               string numCompteDiff = null;
               string datePiece = null;
               object montant = null;

               // Si le compte est pointable mais différent de celui passé en paramètre
               if (busComptePri.Value.Value != mvt.CompteId)
               {
                  // Couple à supprimer
                  listeCoupleASupprimer.Add(cle);

                  // Récupération de la date de pièce
                  if (mvt.DatePiece.HasValue)
                  {
                     datePiece = mvt.DatePiece.Value.ToShortDateString();
                  }

                  // Récupération du débit ou du crédit
                  if (mvt.MontantDebit.HasValue)
                  {
                     // The debit is shown when present, and the credit otherwise; both are
                     // formatted with the current culture.
                     montant = mvt.MontantDebit.Value.ToString(CultureInfo.CurrentCulture);
                  }
                  else if (mvt.MontantCredit.HasValue)
                  {
                     montant = mvt.MontantCredit.Value.ToString(CultureInfo.CurrentCulture);
                  }

                  // Récupération du numéro de compte divergent
                  var busCompte = Fournisseur.DonnerCompte(Definition.DossierId, Definition.Exercice1Id, mvt.CompteId, NiveauContenuCompte.Contexte);
                  result.Merge(busCompte);

                  if (busCompte.IsSuccess && busCompte.Value != null)
                  {
                     numCompteDiff = busCompte.Value.CompteInfosBase.Compte;
                  }

                  // Ajout de la violation
                  result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PointageImpossibleCompteDifferent", datePiece, numCompteDiff, montant, numeroCompte);

                  break;
               }
            }
         }
         else
         {
            // le couple complet (date; compte) n'est pas intègré
            listeCoupleASupprimer.Add(cle);
            // on extrait la date pour signaliser l'erreur
            var datePointage = cle["Date"] as DateTime?;
            string datePourAffichage;
            if (datePointage.HasValue)
            {
               datePourAffichage = datePointage.Value.ToShortDateString();
            }
            else
            {
               datePourAffichage = string.Empty;
            }
            result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PointageImpossibleCompteInexistant", numeroCompte, datePourAffichage);
         }

         return result;
      }

      /// <summary>
      /// Adds one warning per movement, not an error, using the given resource with pointing date,
      /// amount, piece date and account; empty strings stand for absent values.
      /// </summary>
      private static BusinessResult AjouterViolationManquant(List<MouvementEchangesPrest> listeMvt, DateTime? dtPointage, string ressource)
      {
         BusinessResult result = new BusinessResult();
         string numeroDeCompte;
         string datePiece;
         string montant;

         string datePourAffichage;
         if (dtPointage.HasValue)
         {
            datePourAffichage = dtPointage.Value.ToShortDateString();
         }
         else
         {
            datePourAffichage = string.Empty;
         }

         foreach (MouvementEchangesPrest mvt in listeMvt)
         {
            numeroDeCompte = string.Empty;
            montant = string.Empty;
            datePiece = string.Empty;

            if (!string.IsNullOrWhiteSpace(mvt.NumeroCompte))
            {
               numeroDeCompte = mvt.NumeroCompte;
            }

            // Récupération du débit ou du crédit
            if (mvt.MontantDebit.HasValue)
            {
               montant = mvt.MontantDebit.Value.ToString(CultureInfo.CurrentCulture);
            }
            else if (mvt.MontantCredit.HasValue)
            {
               montant = mvt.MontantCredit.Value.ToString(CultureInfo.CurrentCulture);
            }

            if (mvt.DatePiece.HasValue)
            {
               datePiece = mvt.DatePiece.Value.ToShortDateString();
            }

            // Ajout de la violation
            result.AddWarning(BusinessErrorKindsCompta.Common.DonneeIncorrecte, ressource, datePourAffichage, montant, datePiece, numeroDeCompte);
         }
         return result;
      }

      private static BusinessResult AJouterViolationMouvementPointeManquant(List<MouvementEchangesPrest> listeMvt, DateTime? datePointage)
      {
         return AjouterViolationManquant(listeMvt, datePointage, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PointageImpossibleMvtManquant");
      }

      private static BusinessResult AjouterViolationEcriturePointeManquante(List<MouvementEchangesPrest> listeMvt, DateTime? datePointage)
      {
         return AjouterViolationManquant(listeMvt, datePointage, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PointageImpossibleEcriManquante");
      }

      /// <summary>
      /// For each rejected key, drops its reconciliation, removes its movement ids from the
      /// unpointing list and then drops its movement group. Example: if a rejected key held
      /// movements A and B and the unpointing list was [A,C], it becomes [C].
      /// </summary>
      private static void MAJDictionnaireListe(List<EntityKey> listeCoupleASupprimer, List<Guid> listeMvtIdDepointable, Dictionary<EntityKey, Rapprochement> dicoClePointage, Dictionary<EntityKey, List<MouvementEchangesPrest>> dicoClePointageMvtPointableId)
      {

         // on supprime les couples clefs/bloc en erreur
         foreach (EntityKey cle in listeCoupleASupprimer)
         {
            if (dicoClePointage.TryGetValue(cle, out var busDictRapProlie))
            {
               // simple suppression si en erreur.
               dicoClePointage.Remove(cle);
            }
            // je recherche les mouvements qui sont liés pour les retirer du dépointage
            if (!dicoClePointageMvtPointableId.TryGetValue(cle, out var listePriteRetour))
            {
               continue;
            }

            // List.Remove takes out only the first occurrence, which is enough because the
            // unpointing list was made distinct.
            foreach (MouvementEchangesPrest priItem in listePriteRetour)
            {
               listeMvtIdDepointable.Remove(priItem.Id);
            }
            dicoClePointageMvtPointableId.Remove(cle);
         }
      }

      /// <summary>
      /// One output item per reconciliation key that still has a movement group; the group's ids
      /// are appended to the reconciliation's own ListeMvtId.
      /// </summary>
      private static List<RapprochementEchange> ConstruireRapprochement(Dictionary<EntityKey, Rapprochement> dicoClePointage, Dictionary<EntityKey, List<MouvementEchangesPrest>> dicoClePointageMvtPointableId, List<Guid> listeMvtIdDepointable)
      {
         List<RapprochementEchange> listResultat = new List<RapprochementEchange>();
         Rapprochement rapprochement;
         RapprochementEchange rapprochementEchange;
         List<MouvementEchangesPrest> bidListeMvtPointe;
         int nbRapprochements = 0;
         foreach (KeyValuePair<EntityKey, Rapprochement> curRapprochement in dicoClePointage)
         {
            if (dicoClePointageMvtPointableId.TryGetValue(curRapprochement.Key, out bidListeMvtPointe))
            {
               rapprochementEchange = new RapprochementEchange();
               rapprochement = curRapprochement.Value;
               foreach (MouvementEchangesPrest mvtItem in bidListeMvtPointe)
               {
                  rapprochement.ListeMvtId.Add(mvtItem.Id);
               }

               rapprochementEchange.Rapprochement = rapprochement;
               // seul le premier rapprochement porte la liste des mouvements à dépointer
               if (nbRapprochements < 1)
               {
                  rapprochementEchange.ListeMvtIdDepointage = new List<Guid>();
                  rapprochementEchange.ListeMvtIdDepointage.AddRange(listeMvtIdDepointable);
               }
               listResultat.Add(rapprochementEchange);
               nbRapprochements++;
            }
         }
         return listResultat;
      }
   }
}
