/*
 * Converts the lettrage-movement table of a V13 exchange container into manual lettrage entities.
 * A first pass over the rows collects the écriture order numbers and the lettrage ranks whose
 * lines fall both inside and outside the selected exercises, so that the needed écritures can be
 * preloaded in one batch. A second pass matches each row inside the filter to a movement of a
 * preloaded écriture and groups the movements by lettrage rank. The groups are then checked: each
 * needs at least two movements, all on one account. Movements the dossier already reports as
 * lettred are gathered for délettrage, and the surviving groups become LettrageManuel entries
 * added to the container before the source table is cleared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    #region Classes

    /// <summary>
    /// Lettrage step of the V13 upgrade. It uses the provider, definition and data store inherited
    /// from its base class, and it writes movement-to-account links into the store's shared
    /// DicoMvtIdCompteId.
    /// </summary>
    public class MiseANiveauFormatV13Lettrage : MiseANiveauFormatV13CollaboratifEchangePrest
    {
        #region Champs

        /// <summary>
        /// Describes the exchange table: its name, the entity name used for the output row, and
        /// every column name read from the rows. It is created once in the constructor and reused
        /// for each container.
        /// </summary>
        private readonly EchangeLettrageMouvement _echangeLettrageMouvement;
        /// <summary>
        /// Écriture order numbers found in the current container.
        /// AlimenterListeRangLettrageMultiExo rebuilds this set and the écriture preload then reads
        /// it, so that method must run first for each container.
        /// </summary>
        private HashSet<int> _setNoOrdre;
        #endregion

        #region Constructeurs

        public MiseANiveauFormatV13Lettrage(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees) : base(fournisseur, definition, entrepotDonnees)
        {
            _echangeLettrageMouvement = new EchangeLettrageMouvement();
        }

        #endregion

        #region Méthodes

        #region AbstractMiseANiveau

        /// <summary>
        /// The conversion reads the NomTable rows, so it must complete before that table is
        /// cleared. Its result is added as a row under NomEntite, and only NomTable is cleared.
        /// </summary>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = ConteneurLettrageVersEntiteLettrage(conteneur);
            conteneur.ClearTable(_echangeLettrageMouvement.NomTable);

            return resultat;
        }

        #endregion

        /// <summary>
        /// Permet de transformer un conteneur de lettrage du format V13 en créant l'entité métier à partir des lignes contenues dans la table correspondant aux lettrages
        /// </summary>
        /// <param name="conteneur">Le conteneur à transformer</param>
        /// <returns>Les résultats de l'opération</returns>
        private BusinessResult ConteneurLettrageVersEntiteLettrage(IDataTransferContainer conteneur)
        {
            // A null container returns this empty result as it is, and no row is added.
            BusinessResult resultat = new BusinessResult();

            if (conteneur != null)
            {
                Mouvement mvt;
                Ecriture ecritureEnBase = null;

                int rang = 0;
                // rangPre holds the rank of the group being gathered. A value of 0 means no group
                // has started, so the first accepted row never flushes anything.
                int rangPre = 0;
                string codeLettragePre = string.Empty;

                Lettrage lettragePre = null;
                DateTime? dernDteModif = null;
                List<Mouvement> listeMvtPre = null;

                // dicoRangLettrage keeps one Lettrage per rank, built from the first accepted row
                // of that rank. dicoRangLettrageMvtLettrable keeps the movements of each rank.
                // listeMvtDelettrable is the working group for rangPre until the rank changes.
                var dicoRangLettrage = new Dictionary<int, Lettrage>();
                var dicoRangLettrageMvtLettrable = new Dictionary<int, List<Mouvement>>();
                // Holds the first DateDerniereModif seen for each écriture. These dates are later
                // passed to RenseignerListeMvtLettrage when movements are attached to their
                // lettrage.
                var dicoEcriIdDernDateModif = new Dictionary<Guid, DateTime?>();
                var listeMvtDelettrable = new List<Mouvement>();
                // Ids of movements already placed in a group. A movement matched again by a later
                // row is reported instead of being added twice. The same list is later sent to the
                // provider to find movements already lettred.
                var listeMvtIdTraite = new List<Guid>();
                var listeMvtIdDelettrable = new List<Guid>();

                var listeRangHorsExo = new HashSet<int>();
                //listeRangHorsExo va contenir les codes lettrage qu'ils faut conserver.
                var listeIdFonctionnelEcri = new List<IdFonctionnelEcriture>();
                // This must run before the preload, because it fills _setNoOrdre and
                // listeIdFonctionnelEcri, which the preload needs.
                AlimenterListeRangLettrageMultiExo(conteneur, listeRangHorsExo, listeIdFonctionnelEcri);

                // Tells the preload which columns of the lettrage table carry each écriture's
                // functional identity: creator, site, order number, creation date and provenance.
                var descriptionIdFonctionnel = new DescriptionTableIdFonctionnelEcriture
                {
                    NomTable = _echangeLettrageMouvement.NomTable,
                    NomColonneCollaCreation = _echangeLettrageMouvement.CollaCreationEcriture.ColumnName,
                    NomColonneSiteCreation = _echangeLettrageMouvement.SiteCreation.ColumnName,
                    NomColonneNoOrdre = _echangeLettrageMouvement.NoOrdreEcriture.ColumnName,
                    NomColonneDateCreation = _echangeLettrageMouvement.DtCreation.ColumnName,
                    NomColonneProvenance = _echangeLettrageMouvement.ProvenanceEcriId.ColumnName
                };
                // Value is a dictionary keyed by écriture id. The loop looks rows up with
                // TryGetValue, so an écriture that was not preloaded simply leaves ecritureEnBase
                // null.
                var listeEcritureBase = RechercheEcritureRules.PrechargerListeEcritureAvecCache(conteneur, Fournisseur, Definition.Exercice1Id, Definition.Exercice2Id, descriptionIdFonctionnel, _echangeLettrageMouvement.EcritureId.ColumnName, Definition, NiveauContenuEcritureParIdFonctionnel.InfosBase, _setNoOrdre, listeIdFonctionnelEcri);

                resultat.Merge(listeEcritureBase);

                //On parcourt les lignes de lettrage, et on va mettre les informations dans les entités métier classiques
                foreach (IDataTransferContainerRow ligneLettrageMvt in conteneur[_echangeLettrageMouvement.NomTable])
                {
                    BusinessResult resultatMvt = new BusinessResult();
                    // Reset for each row. When the écriture id is empty no lookup runs, and
                    // without this reset the previous row's écriture would be reused.
                    ecritureEnBase = null;

                    // Rows outside the filter are skipped before any grouping state changes, so
                    // they neither close the current group nor change rangPre.
                    if (!EstLettrageDansFiltre(ligneLettrageMvt, listeRangHorsExo))
                    {
                        //Le lettrage n'est pas dans le périmètre du filtre
                        resultat.Merge(resultatMvt);
                        continue;
                    }

                    Guid? ecriId = ligneLettrageMvt.Field<Guid?>(_echangeLettrageMouvement.EcritureId.ColumnName);

                    if (ecriId.IsNotNullOrEmpty())
                    {
                        listeEcritureBase.Value.TryGetValue(ecriId.Value, out ecritureEnBase);
                    }

                    if (ecritureEnBase != null && ecritureEnBase.Id.IsNotNullOrEmpty())
                    {
                        // Only the first row of each écriture records its last-modification date.
                        // Later rows of the same écriture leave the stored value unchanged.
                        if (!dicoEcriIdDernDateModif.TryGetValue(ecritureEnBase.Id, out dernDteModif))
                        {
                            dicoEcriIdDernDateModif.Add(ecritureEnBase.Id, ecritureEnBase.EcritureInfosComplementaire.DateDerniereModif);
                        }

                        // Files generated at or above the compatible version are matched through
                        // account, order number, amounts, code and value date. Older files are
                        // matched only by movement order number within the écriture.
                        if (Definition.VersionGeneration.CompareTo(new Version(CstEchangePrest.VersionGenerationCompatible)) >= 0)
                        {
                            BusinessResult<Mouvement> resultatRechercheMvt = RechercherMvtPourLettrage(ecritureEnBase, ligneLettrageMvt);
                            resultatMvt.Merge(resultatRechercheMvt);
                            mvt = resultatRechercheMvt.Value;
                        }
                        else
                        {
                            mvt = ecritureEnBase.ListeMouvement.FirstOrDefault(m => m.MvtInfosBase.NoOrdre == ligneLettrageMvt.Field<int>(_echangeLettrageMouvement.NoOrdreMouvement.ColumnName));
                        }

                        // A null movement adds no warning at this point. For newer files, any
                        // message comes from the search result merged above.
                        if (mvt != null)
                        {
                            if (!listeMvtIdTraite.Contains(mvt.Id))
                            {
                                //Le mouvement n'a pas encore été traité
                                mvt.DossierId = Definition.DossierId;

                                listeMvtIdTraite.Add(mvt.Id);

                                // Rank and code are taken from the row that first claims the
                                // movement. The code is only used if this row opens a new rank.
                                rang = ligneLettrageMvt.Field<int>(_echangeLettrageMouvement.LettrageRang.ColumnName);
                                codeLettragePre = ligneLettrageMvt.Field<string>(_echangeLettrageMouvement.Code.ColumnName);

                                if (Definition.VersionGeneration.CompareTo(new Version(CstEchangePrest.VersionGenerationCompatible)) >= 0)
                                {
                                    // Records the row's account for this movement in the shared
                                    // store. ControlerMAJLettrage later uses that map to reject
                                    // groups spread over several accounts.
                                    resultatMvt.Merge(MettreAJourDicoMvtIdCompteId(ligneLettrageMvt, mvt.Id));
                                }

                                // Grouping relies on the rows of one rank being consecutive. When
                                // the rank changes, the lines gathered so far are stored under the
                                // previous rank. If that rank already has an entry, the lines are
                                // appended to it.
                                if (rangPre != 0 && rangPre != rang)
                                {
                                    //on est passé à un nouveau lettrage, on met à jour le dico
                                    if (!dicoRangLettrageMvtLettrable.TryGetValue(rangPre, out listeMvtPre))
                                    {
                                        //Les valeurs de l'ancienne liste sont clonées pour ne pas perdre les valeurs lorsque la liste est modifiée
                                        dicoRangLettrageMvtLettrable.Add(rangPre, listeMvtDelettrable.DeepCopy());
                                    }
                                    else
                                    {
                                        // For example, rows ranked 5, 5, 7, 5 store two movements
                                        // for rank 5 when rank 7 begins, then one for rank 7. The
                                        // final flush appends the last one to rank 5, giving it
                                        // three movements.
                                        listeMvtPre.AddRange(listeMvtDelettrable.DeepCopy());
                                    }

                                    listeMvtDelettrable.Clear();
                                }

                                // The Lettrage header fields (collaborator, dates, partial flag,
                                // mode) come from the first accepted row of the rank. Later rows
                                // of the same rank do not change them.
                                if (!dicoRangLettrage.TryGetValue(rang, out lettragePre))
                                {
                                    dicoRangLettrage.Add(rang, InitialiserLettrage(mvt.DossierId, codeLettragePre, ligneLettrageMvt));
                                }

                                // The movement goes into the working group. The deep copies taken
                                // when the group is flushed are what end up in the dictionary.
                                listeMvtDelettrable.Add(mvt);
                                rangPre = rang;
                            }
                            else
                            {
                                //Le mouvement a déjà été traité
                                resultatMvt.AddWarning(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.MouvementLettrageNonTrouvee", ligneLettrageMvt.Field<string>(_echangeLettrageMouvement.Code.ColumnName), MiseANiveauLettrageRules.DonnerMontantMouvement(ligneLettrageMvt.Field<decimal?>(_echangeLettrageMouvement.MontantDebit.ColumnName), ligneLettrageMvt.Field<decimal?>(_echangeLettrageMouvement.MontantCredit.ColumnName)), ligneLettrageMvt.Field<DateTime>(_echangeLettrageMouvement.DtValeur.ColumnName).ToShortDateString(), ligneLettrageMvt.Field<string>(_echangeLettrageMouvement.Compte.ColumnName));
                            }
                        }
                    }
                    else if (Definition.VersionGeneration.CompareTo(new Version(CstEchangePrest.VersionGenerationCompatible)) >= 0)
                    {
                        // The warning carries the row's code, the amount taken from debit or
                        // credit, the value date and the account number. Rows of older files whose
                        // écriture is not found are dropped without a message.
                        resultatMvt.AddWarning(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.EcritureLettrageNonTrouvee", ligneLettrageMvt.Field<string>(_echangeLettrageMouvement.Code.ColumnName), MiseANiveauLettrageRules.DonnerMontantMouvement(ligneLettrageMvt.Field<decimal?>(_echangeLettrageMouvement.MontantDebit.ColumnName), ligneLettrageMvt.Field<decimal?>(_echangeLettrageMouvement.MontantCredit.ColumnName)), ligneLettrageMvt.Field<DateTime>(_echangeLettrageMouvement.DtValeur.ColumnName).ToShortDateString(), ligneLettrageMvt.Field<string>(_echangeLettrageMouvement.Compte.ColumnName));
                    }

                    resultat.Merge(resultatMvt);
                }

                //On ajoute la liste pour la dernière clé du dictionnaire
                if (dicoRangLettrageMvtLettrable.TryGetValue(rangPre, out listeMvtPre))
                {
                    // The last group has no following rank change to flush it, so it is stored
                    // here. When no row was accepted, an empty list is stored under rank 0; there
                    // is then no Lettrage for rank 0, so no entry is built from it.
                    listeMvtPre.AddRange(listeMvtDelettrable.DeepCopy());
                }
                else
                {
                    dicoRangLettrageMvtLettrable.Add(rangPre, listeMvtDelettrable.DeepCopy());
                }
                listeMvtDelettrable.Clear();

                // All processed movement ids are sent to the provider, and the ids it returns for
                // the dossier become the délettrage list, deduplicated with Distinct.
                BusinessResult<List<Guid>> resultatLettrageMvtDelettrable = Fournisseur.ChargerListeMvtLettreId(Definition.DossierId, listeMvtIdTraite);
                resultat.Merge(resultatLettrageMvtDelettrable);

                if (resultatLettrageMvtDelettrable.IsSuccess && resultatLettrageMvtDelettrable.Value.IsNotNullAndHasElement())
                {
                    listeMvtIdDelettrable.AddRange(resultatLettrageMvtDelettrable.Value.Distinct());
                }

                var listeRangLettrageASupprimer = new List<int>();
                // Rejected ranks are only collected during the check and removed afterwards,
                // because dicoRangLettrage is being enumerated inside ControlerMAJLettrage.
                resultat.Merge(ControlerMAJLettrage(dicoRangLettrage, dicoRangLettrageMvtLettrable, listeRangLettrageASupprimer, EntrepotDonnees.DicoMvtIdCompteId));

                // The removal also takes the dropped ranks' movements out of the délettrage list,
                // so only movements of lettrages that are rebuilt get délettrés.
                MAJDictionnaireListe(listeRangLettrageASupprimer, listeMvtIdDelettrable, dicoRangLettrage, dicoRangLettrageMvtLettrable);

                //Ajoute dans le conteneur le lettrage manuel à créer
                conteneur.AddRow(_echangeLettrageMouvement.NomEntite, ConstruireLettrageManuel(dicoRangLettrage, dicoRangLettrageMvtLettrable, dicoEcriIdDernDateModif, listeMvtIdDelettrable));
            }

            return resultat;
        }

        /// <summary>
        /// Returns a null Value when the row has no account number or the provider resolves no
        /// account id. Otherwise it returns the movement chosen by RechercheMvtPourLettrage from
        /// the order number, debit, credit, code, account and value date. The account is resolved
        /// in the écriture's dossier with the definition's account-number length.
        /// </summary>
        private BusinessResult<Mouvement> RechercherMvtPourLettrage(Ecriture ecritureEnBase, IDataTransferContainerRow ligneLettrageMvt)
        {
            var resultat = new BusinessResult<Mouvement> { Value = null };

            string numCpt = ligneLettrageMvt.Field<string>(_echangeLettrageMouvement.Compte.ColumnName);
            if (string.IsNullOrWhiteSpace(numCpt) == false)
            {
                BusinessResult<Guid?> resultatDonnerCptId = ((IFournisseurDonneesEchanges)Fournisseur).DonnerCompteId(ecritureEnBase.DossierId, numCpt, (int)Definition.TailleNumeroCompte);

                resultat.Merge(resultatDonnerCptId);

                if (resultatDonnerCptId.IsSuccess && resultatDonnerCptId.Value.IsNotNullOrEmpty())
                {
                    BusinessResult<Mouvement> resultatMvtPourLettrage = RechercheEcritureRules.RechercheMvtPourLettrage(ecritureEnBase, ligneLettrageMvt.Field<int>(_echangeLettrageMouvement.NoOrdreMouvement.ColumnName), ligneLettrageMvt.Field<decimal?>(_echangeLettrageMouvement.MontantDebit.ColumnName),
                                                                                              ligneLettrageMvt.Field<decimal?>(_echangeLettrageMouvement.MontantCredit.ColumnName), ligneLettrageMvt.Field<string>(_echangeLettrageMouvement.Code.ColumnName), numCpt, resultatDonnerCptId.Value.Value, ligneLettrageMvt.Field<DateTime>(_echangeLettrageMouvement.DtValeur.ColumnName));
                    resultat.Merge(resultatMvtPourLettrage);
                    resultat.Value = resultatMvtPourLettrage.Value;
                }

            }

            return resultat;
        }

        /// <summary>
        /// Maps the movement to the account id resolved from the row's account number, overwriting
        /// any earlier entry for that movement. A blank or unresolved account leaves the map
        /// untouched, though provider messages are still returned.
        /// </summary>
        private BusinessResult MettreAJourDicoMvtIdCompteId(IDataTransferContainerRow ligneLettrageMvt, Guid mvtId)
        {
            BusinessResult resultat = new BusinessResult();

            string numCpt = ligneLettrageMvt.Field<string>(_echangeLettrageMouvement.Compte.ColumnName);
            if (string.IsNullOrWhiteSpace(numCpt) == false)
            {
                BusinessResult<Guid?> resultatDonnerCptId = ((IFournisseurDonneesEchanges)Fournisseur).DonnerCompteId(Definition.DossierId, numCpt, (int)Definition.TailleNumeroCompte);
                resultat.Merge(resultatDonnerCptId);

                if (resultatDonnerCptId.IsSuccess && resultatDonnerCptId.Value.IsNotNullOrEmpty())
                {
                    Guid cptId;
                    if (EntrepotDonnees.DicoMvtIdCompteId.TryGetValue(mvtId, out cptId))
                    {
                        EntrepotDonnees.DicoMvtIdCompteId[mvtId] = resultatDonnerCptId.Value.Value;
                    }
                    else
                    {
                        EntrepotDonnees.DicoMvtIdCompteId.Add(mvtId, resultatDonnerCptId.Value.Value);
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Cette méthode permet de savoir si une ligne de lettrageMvt doit être prise en compte/chargée du coté du récepteur ou pas.
        /// </summary>
        /// <param name="ligneLettrageMvt">: Ligne de lettrage contenant l'information dont on veut savoir si nous devons la prendre en compte ou non.</param>
        /// <returns>True si le lettrage est dans le périmètre du filtre, False si le lettrage ne doit pas être pris en compte.</returns>
        private bool EstLettrageDansFiltre(IDataTransferContainerRow ligneLettrageMvt, HashSet<int> listeRangLettrageMultiExo)
        {
            // A row passes when its source exercise lies within exercise 1, or within exercise 2
            // when one is defined, or when its rank was marked as straddling exercises by the
            // first pass. For example, a row whose source exercise has the same bounds as exercise
            // 1 passes, while a row from an earlier exercise passes only if its rank is in the
            // set.
            bool aPrendreEnCompte = false;
            int lettrageRang = ligneLettrageMvt.Field<int>(_echangeLettrageMouvement.LettrageRang.ColumnName);
            var dateDebutExercice1Src = ligneLettrageMvt.Field<DateTime>(_echangeLettrageMouvement.DtDebutExo.ColumnName);
            var dateFinExercice1Src = ligneLettrageMvt.Field<DateTime>(_echangeLettrageMouvement.DtFinExo.ColumnName);
            // Both bounds must hold: the source exercise must start no earlier and end no later
            // than exercise 1.
            if (Definition.DateDebutExercice1.IsLessThanOrEqualTo(dateDebutExercice1Src) && Definition.DateFinExercice1.IsGreaterThanOrEqualTo(dateFinExercice1Src))
            {
                // Le mouvement fait partie de l'exercice 1
                aPrendreEnCompte = true;
            }
            else
            {
                // le mouvement ne fait pas partie de l'exercice 1.
                if (Definition.Exercice2Id.HasValue)
                {
                    // On va regarder dans ce cas si les dates de l'exercice 2 correspondent bien.
                    if (Definition.DateDebutExercice2.Value <= dateDebutExercice1Src)
                    {
                        if (Definition.DateFinExercice2.Value >= dateFinExercice1Src)
                        {
                            // Le mouvement fait partie de l'exercice 2
                            aPrendreEnCompte = true;
                            return aPrendreEnCompte;
                        }
                    }
                }

                // The rank set is only consulted when neither exercise encloses the row; a match
                // on exercise 2 has already returned.
                if (listeRangLettrageMultiExo.IsNotNullOrEmpty() && listeRangLettrageMultiExo.Contains(lettrageRang))
                {
                    aPrendreEnCompte = true;
                }
            }

            return aPrendreEnCompte;
        }

        /// <summary>
        /// This first pass reads all rows without any filter and records every écriture order
        /// number in _setNoOrdre. It also counts rows per rank, and for rows whose source exercise
        /// start matches neither exercise 1 nor a defined exercise 2, it keeps the écriture's
        /// functional identity under its rank. It then marks the ranks that mix both kinds of rows
        /// and appends their écriture identities for the preload.
        /// </summary>
        private void AlimenterListeRangLettrageMultiExo(IDataTransferContainer conteneur, HashSet<int> listeRangHorsExo, List<IdFonctionnelEcriture> listeIdFonctionnelEcri)
        {
            _setNoOrdre = new HashSet<int>();
            bool mvtDansMarge;
            int lettrageRang;
            DateTime dateDebutExercice1Src;
            IdFonctionnelEcriture ecri;
            var dicoRangNbLignes = new Dictionary<int, int>();
            var dicoHorsSelectionRangListeEcriFonct = new Dictionary<int, List<IdFonctionnelEcriture>>();
            int nbLignes;
            foreach (IDataTransferContainerRow ligneLettrageMvt in conteneur[_echangeLettrageMouvement.NomTable])
            {
                {
                    mvtDansMarge = false;
                    lettrageRang = ligneLettrageMvt.Field<int>(_echangeLettrageMouvement.LettrageRang.ColumnName);
                    dateDebutExercice1Src = ligneLettrageMvt.Field<DateTime>(_echangeLettrageMouvement.DtDebutExo.ColumnName);
                    // DonnerNoOrdre turns the nullable column into the int recorded in the set and
                    // used in the identity below.
                    int noOrderEcriture = RechercheEcritureRules.DonnerNoOrdre(ligneLettrageMvt.Field<int?>(_echangeLettrageMouvement.NoOrdreEcriture.ColumnName));
                    _setNoOrdre.Add(noOrderEcriture);

                    if (dicoRangNbLignes.TryGetValue(lettrageRang, out nbLignes))
                    {
                        dicoRangNbLignes[lettrageRang] = nbLignes + 1;
                    }
                    else
                    {
                        dicoRangNbLignes.Add(lettrageRang, 1);
                    }

                    // Only start dates are compared here, by equality, whereas
                    // EstLettrageDansFiltre later checks that both bounds enclose the row.
                    if (!Definition.DateDebutExercice1.IsEqualTo(dateDebutExercice1Src))
                    {
                        // le mouvement ne fait pas partie de l'exercice 1.
                        if (Definition.Exercice2Id.HasValue)
                        {
                            // On va regarder dans ce cas si les dates de l'exercice 2 correspondent bien.
                            if (!Definition.DateDebutExercice2.Value.IsEqualTo(dateDebutExercice1Src))
                            {
                                mvtDansMarge = true;
                            }
                        }
                        else
                        {
                            mvtDansMarge = true;
                        }
                    }

                    if (mvtDansMarge)
                    {
                        List<IdFonctionnelEcriture> listeIdFonctionnelEcriBase;
                        if (!dicoHorsSelectionRangListeEcriFonct.TryGetValue(lettrageRang, out listeIdFonctionnelEcriBase))
                        {
                            listeIdFonctionnelEcriBase = new List<IdFonctionnelEcriture>();
                        }

                        ecri = new IdFonctionnelEcriture
                        {
                            NoOrdre = noOrderEcriture,
                            CollaCreation = RechercheEcritureRules.DonnerCollaCreation(ligneLettrageMvt.Field<string>(_echangeLettrageMouvement.CollaCreationEcriture.ColumnName), noOrderEcriture, Definition),
                            DateCreation = RechercheEcritureRules.DonnerDateCreation(ligneLettrageMvt.Field<DateTime?>(_echangeLettrageMouvement.DtCreation.ColumnName)),
                            Provenance = RechercheEcritureRules.DonnerProvenanceEcriture(ligneLettrageMvt.Field<int?>(_echangeLettrageMouvement.ProvenanceEcriId.ColumnName)),
                            SiteCreation = RechercheEcritureRules.DonnerSiteCreation(ligneLettrageMvt.Field<string>(_echangeLettrageMouvement.SiteCreation.ColumnName), Definition)
                        };

                        listeIdFonctionnelEcriBase.Add(ecri);

                        // Written back every time, because a list created just above is not yet in
                        // the dictionary.
                        dicoHorsSelectionRangListeEcriFonct[lettrageRang] = listeIdFonctionnelEcriBase;
                    }
                }
            }

            listeIdFonctionnelEcri.AddRange(AlimenterListeIdFonctionnelEcri(dicoHorsSelectionRangListeEcriFonct, dicoRangNbLignes, listeRangHorsExo));
        }

        /// <summary>
        /// A rank is kept only when fewer of its rows lie outside the exercises than its total row
        /// count, meaning it mixes both kinds. For example, rank 3 with 4 rows, 1 of them outside,
        /// is added to listeRangHorsExo; rank 8 with 2 rows, both outside, is not, and its
        /// écritures are not listed either. Identities are deduplicated by EntityKey, keeping the
        /// first one seen.
        /// </summary>
        private static List<IdFonctionnelEcriture> AlimenterListeIdFonctionnelEcri(Dictionary<int, List<IdFonctionnelEcriture>> dicoHorsSelectionRangListeEcriFonct, Dictionary<int, int> dicoRangNbLignes, HashSet<int> listeRangHorsExo)
        {
            var cleRemplaceDoublonEcriIdFonct = new Dictionary<EntityKey, IdFonctionnelEcriture>();
            foreach (var pairRangListeEcriFonct in dicoHorsSelectionRangListeEcriFonct)
            {
                int nbLignesPourRang;
                EntityKey cle;
                if (dicoRangNbLignes.TryGetValue(pairRangListeEcriFonct.Key, out nbLignesPourRang) && pairRangListeEcriFonct.Value.Count < nbLignesPourRang)
                {
                    listeRangHorsExo.Add(pairRangListeEcriFonct.Key);
                    foreach (var ecriFonct in pairRangListeEcriFonct.Value)
                    {
                        cle = EntityKey.Create(ecriFonct);
                        IdFonctionnelEcriture ecri;
                        if (!cleRemplaceDoublonEcriIdFonct.TryGetValue(cle, out ecri))
                        {
                            cleRemplaceDoublonEcriIdFonct.Add(cle, ecriFonct);
                        }
                    }
                }
            }
            return cleRemplaceDoublonEcriIdFonct.Values.ToList();
        }

        /// <summary>
        /// A rank is marked for removal when its Lettrage has no stored movements, only one
        /// movement, or movements on more than one account as judged by ControlerCoherenceMvtCompte
        /// with the movement-to-account map. Only the account case adds a warning, which names the
        /// lettrage code and the first movement's account number.
        /// </summary>
        private BusinessResult ControlerMAJLettrage(Dictionary<int, Lettrage> dicoRangLettrage, Dictionary<int, List<Mouvement>> dicoRangLettrageMvtLettrable, List<int> listeRangLettrageASupprimer, Dictionary<Guid, Guid> dicoMvtIdCptId)
        {
            BusinessResult resultat = new BusinessResult();

            //Afin de ne pas mettre à niveau un lettrage n'ayant au final aucun mouvement lettré, on fait un checkup sur le dictionnaire de Lettrage
            //A l'issue de cette vérification on vide le dictionnaire de Lettrage contenant les mouvements pour les lettrages concernés
            foreach (KeyValuePair<int, Lettrage> rangLettragePair in dicoRangLettrage)
            {
                List<Mouvement> listerMvt;
                if (dicoRangLettrageMvtLettrable.TryGetValue(rangLettragePair.Key, out listerMvt))
                {
                    if (listerMvt.IsNullOrEmpty() || listerMvt.HasOnlyOneElement())
                    {
                        listeRangLettrageASupprimer.Add(rangLettragePair.Key);
                    }
                    else
                    {
                        if (MiseANiveauLettrageRules.ControlerCoherenceMvtCompte(listerMvt, dicoMvtIdCptId) == false)
                        {
                            // Le lettrage doit être supprimé car il comporte des mouvements liés à 2 comptes différents.
                            // On ajoute également un warning pour correspondre à ce qui est prévu pour les par le format v13 Echangé.exe

                            BusinessResult<string> resultatNumeroCompte = DonnerNumeroCompte(listerMvt.FirstOrDefault());
                            resultat.Merge(resultatNumeroCompte);

                            resultat.AddWarning(BusinessErrorKindsCompta.Lettrage.CodesLettrageIncoherents, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.LettrageImpossibleCompte", rangLettragePair.Value.Code, resultatNumeroCompte.Value);
                            listeRangLettrageASupprimer.Add(rangLettragePair.Key);
                        }
                    }
                }
                else
                {
                    // on ajoute le lettrage à la liste des lettrages à supprimer pour éviter de retomber sur un mvt qui aurait déjà été traité dans le cadre d'un autre lettrage
                    listeRangLettrageASupprimer.Add(rangLettragePair.Key);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Drops each rejected rank from both dictionaries and removes its movements' ids from the
        /// délettrage list. List.Remove takes out one occurrence per call, and the list was
        /// deduplicated with Distinct when it was filled.
        /// </summary>
        private static void MAJDictionnaireListe(List<int> listeRangLettrageASupprimer, List<Guid> listeMvtIdDelettrable, Dictionary<int, Lettrage> dicoRangLettrage, Dictionary<int, List<Mouvement>> dicoRangLettrageMvtLettrable)
        {
            foreach (int rangLettrageASupprimer in listeRangLettrageASupprimer)
            {
                Lettrage lettrageASupprimer;
                if (dicoRangLettrage.TryGetValue(rangLettrageASupprimer, out lettrageASupprimer))
                {
                    dicoRangLettrage.Remove(rangLettrageASupprimer);
                }

                List<Mouvement> listerMvt;
                if (dicoRangLettrageMvtLettrable.TryGetValue(rangLettrageASupprimer, out listerMvt))
                {
                    foreach (var mvt in listerMvt)
                    {
                        listeMvtIdDelettrable.Remove(mvt.Id);
                    }

                    dicoRangLettrageMvtLettrable.Remove(rangLettrageASupprimer);
                }
            }
        }

        /// <summary>
        /// Builds the Lettrage header from the row, with a new Guid and an empty movement list.
        /// ConstruireLettrageManuel attaches the movements later and recomputes EstPartiel.
        /// </summary>
        private Lettrage InitialiserLettrage(Guid dossierId, string codeLettrageCourant, IDataTransferContainerRow ligneLettrageMvt)
        {
            return new Lettrage
            {
                Code = codeLettrageCourant,
                Collaborateur = ligneLettrageMvt.Field<string>(_echangeLettrageMouvement.CollaCreationLettrage.ColumnName),
                DateModification = ligneLettrageMvt.Field<DateTime>(_echangeLettrageMouvement.DtModif.ColumnName),
                DateValeur = ligneLettrageMvt.Field<DateTime>(_echangeLettrageMouvement.DtValeur.ColumnName),
                DossierId = dossierId,
                EstPartiel = ligneLettrageMvt.Field<bool>(_echangeLettrageMouvement.EstPartiel.ColumnName),
                Mode = EnumHelper.GetValueOfEnum<ModeLettrage>(ligneLettrageMvt.Field<int>(_echangeLettrageMouvement.ModeLettrageId.ColumnName)),
                Id = Guid.NewGuid(),
                ListeMvt = new List<IMvtLettrage>()
            };
        }

        /// <summary>
        /// Creates one LettrageManuel for each rank still present in both dictionaries, in
        /// dicoRangLettrage enumeration order. Each entry's account and exercise are those of its
        /// first movement.
        /// </summary>
        private static List<LettrageManuel> ConstruireLettrageManuel(Dictionary<int, Lettrage> dicoRangLettrage, Dictionary<int, List<Mouvement>> dicoRangLettrageMvtLettrable, Dictionary<Guid, DateTime?> dicoDateDerniereModif, List<Guid> listeMvtIdDelettrable)
        {
            var listeLettrageManuel = new List<LettrageManuel>();
            Lettrage lettrageCourant;
            LettrageManuel lettrageManuel;
            List<Mouvement> listerMvt;
            int i = 0;
            foreach (KeyValuePair<int, Lettrage> rangLettragePair in dicoRangLettrage)
            {
                if (dicoRangLettrageMvtLettrable.TryGetValue(rangLettragePair.Key, out listerMvt))
                {
                    lettrageManuel = new LettrageManuel();
                    lettrageCourant = rangLettragePair.Value;
                    // RenseignerListeMvtLettrage converts the movements into lettrage lines, using
                    // the stored last-modification dates of their écritures.
                    lettrageCourant.ListeMvt.AddRange(MiseANiveauLettrageRules.RenseignerListeMvtLettrage(listerMvt, dicoDateDerniereModif));
                    lettrageManuel.Lettrage = lettrageCourant;
                    // The partial flag read from the file is replaced here: a lettrage that
                    // VerifierEquilibreLettrage finds unbalanced is marked partial.
                    lettrageManuel.Lettrage.EstPartiel = !LettrageRules.VerifierEquilibreLettrage(lettrageManuel.Lettrage);
                    lettrageManuel.LettrageCompteId = listerMvt[0].MvtInfosBase.CompteId;
                    lettrageManuel.LettrageExerciceId = listerMvt[0].MvtInfosBase.ExerciceId;

                    // Only the first entry built carries the délettrage ids. When no rank
                    // survives, no entry is built and the ids are not passed on.
                    if (i < 1)
                    {
                        //On ajoute la liste des mouvements dont il faut le délettrage obligatoirement dans la première entité lettrageManuel
                        lettrageManuel.ListeDelettrageMvtId = new List<Guid>();
                        lettrageManuel.ListeDelettrageMvtId.AddRange(listeMvtIdDelettrable);
                    }

                    listeLettrageManuel.Add(lettrageManuel);
                    i++;
                }
            }

            return listeLettrageManuel;
        }

        /// <summary>
        /// Resolves an account number for warning text, reading the account in exercise 1. Value
        /// stays null when the movement, its base info or its account id is missing, or when the
        /// account cannot be loaded.
        /// </summary>
        private BusinessResult<string> DonnerNumeroCompte(Mouvement mvt)
        {
            var resultat = new BusinessResult<string>();

            if (mvt != null && mvt.MvtInfosBase != null && mvt.MvtInfosBase.CompteId.IsNotNullOrEmpty())
            {
                var resultCompte = ((IFournisseurDonneesEchanges)Fournisseur).DonnerCompte(Definition.DossierId, Definition.Exercice1Id, mvt.MvtInfosBase.CompteId, NiveauContenuCompte.Base);

                resultat.Merge(resultCompte);

                if (resultat.IsSuccess && resultCompte.Value != null && resultCompte.Value.CompteInfosBase != null)
                {
                    resultat.Value = resultCompte.Value.CompteInfosBase.Compte;
                }
            }

            return resultat;
        }

        #endregion

        #endregion
    }
}
