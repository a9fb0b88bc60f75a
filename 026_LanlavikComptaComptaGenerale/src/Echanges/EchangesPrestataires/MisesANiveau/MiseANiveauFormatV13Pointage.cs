/*
 * Turns the pointing rows of an exchange container into Rapprochement entities while upgrading a
 * V13 format exchange. A first pass over the pointing table collects entry order numbers and the
 * rangs whose rows only partly fall in the exchange's exercises, and both feed the preloading of
 * entries. A second pass keeps the rows in scope, matches each one to a preloaded entry and
 * movement, groups the matched movements by rang, and records unmatched rows under a date plus TVA
 * flag key. ControlerPointage then rejects each rang sharing such a key, MAJDictionnaireListe
 * drops it, and ConstruireRapprochement writes the surviving rapprochements as one row into the
 * container's entity table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Upgrade step for the pointing part of a collaborative exchange; the base class supplies
    /// Fournisseur, Definition and EntrepotDonnees, which every method here reads.
    /// </summary>
    public class MiseANiveauFormatV13Pointage : MiseANiveauFormatV13CollaboratifEchangePrest
    {
        /// <summary>
        /// Supplies the table name, the entity name and the column names used to read each pointing
        /// row and to write the result.
        /// </summary>
        readonly EchangePointage _echangePointage;

        /// <summary>
        /// Entry order numbers of every pointing row, normalised by
        /// RechercheEcritureRules.DonnerNoOrdre; it is rebuilt by
        /// AlimenterListeRangPointageMultiExo and must be filled before it is passed to the entry
        /// preload.
        /// </summary>
        private HashSet<int> _setNoOrdre;

        public MiseANiveauFormatV13Pointage(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees)
            : base(fournisseur, definition, entrepotDonnees)
        {
            // Created once per upgrader, so all methods read the same column descriptions.
            _echangePointage = new EchangePointage();
        }

        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // The conversion returns its warnings and errors merged into a single result, and the
            // pointing rows are read only through the container.
            BusinessResult hr = ConteneurPointageVersEntitePointage(conteneur);

            //Pour libérer de la mémoire
            conteneur.ClearTable(_echangePointage.NomTable);

            // The pointing table is cleared whatever the conversion result, so a failed conversion
            // cannot be retried from the same container.
            return hr;
        }

        /// <summary>
        /// Drives the whole conversion in a fixed order: find the rangs that straddle exercises,
        /// preload entries, load the last closed declaration and the integrable declarations, scan
        /// the rows, flush the last rang, load already pointed movements, control, prune, and then
        /// write the result; a null container yields an empty successful result.
        /// </summary>
        private BusinessResult ConteneurPointageVersEntitePointage(IDataTransferContainer conteneur)
        {
            var hr = new BusinessResult();
            if (conteneur != null)
            {
                // Ids of movements already matched by an earlier row; a later row that resolves to
                // the same movement is treated as a missing movement.
                var listeIdMouvements = new List<Guid>();
                // Ids of matched movements that the provider reports as already pointed; this
                // becomes the unpointing list after the rejected rangs are removed.
                var listeMouvementPointable = new List<Guid>();
                Mouvement mouvement = null;
                Ecriture ecriture = null;

                // Rang of the current row and rang of the previous matched row; they detect when
                // consecutive matched rows move to a new rang so that the buffered movements can
                // be flushed.
                var noOrdrePointage = 0;
                var oldNoOrdrePointage = 0;
                // Initial value only; it is overwritten from the row before any use.
                var datePointage = DateTime.Now;
                var estRapproTVA = false;
                var mouvementAPointer = new MouvementEchangesPrest();

                #region Dictionnaire Rang-Données

                // Reused as the out variable when filling the two missing dictionaries, and reset
                // to null after each use so that the list stored in a dictionary is not touched
                // again.
                var listeMouvementAPointer = new List<MouvementEchangesPrest>();
                // Rang to matched movements; filled by flushing listeMvtPointablesTemporaire each
                // time the rang changes and once more after the loop.
                var rangListeMvtPointables = new Dictionary<int, List<MouvementEchangesPrest>>();
                List<MouvementEchangesPrest> listeMvtPointablesTemporaire = new List<MouvementEchangesPrest>();
                List<MouvementEchangesPrest> listeMvtPointablesExistante = null;

                // Rang to the Rapprochement built from the first matched row of that rang; later
                // rows of the same rang reuse it.
                var rangPointage = new Dictionary<int, Rapprochement>();
                Rapprochement pointce = null;
                //Champ NoOrdrePointage

                var cleDatePointageMouvementManquant = new Dictionary<EntityKey, List<MouvementEchangesPrest>>();

                // Rows whose entry could not be found, grouped by the same date plus TVA flag key.
                var cleDatePointageEcritureManquante = new Dictionary<EntityKey, List<MouvementEchangesPrest>>();

                // Rangs that mix rows inside and outside the exercises; EstPointageDansFiltre
                // keeps every row of these rangs.
                var listeRangHorsExo = new HashSet<int>();
                //Peut remplir le champ listeRangMultiExo issu de la recherche de pointage
                //Champ PointageRang, DtDebutExo, DtFinExo
                #endregion

                var listeIdFonctionnelEcri = new List<IdFonctionnelEcriture>();
                #region Calcul de données pour la recherche de pointages hors périmètre de validation

                // récupérer la liste des rangs de pointage avec des valeurs hors exercice
                AlimenterListeRangPointageMultiExo(conteneur, listeRangHorsExo, listeIdFonctionnelEcri);

                #endregion

                #region Description de la table d'Id fonctionnels

                // Tells the preload which columns of the pointing table make up the functional id
                // of an entry.
                string nomTable = _echangePointage.NomTable;

                string nomColonneCollaCreation = _echangePointage.CollaCreationEcriture.ColumnName;
                string nomColonneSiteCreation = _echangePointage.SiteCreation.ColumnName;
                string nomColonneNoOrdre = _echangePointage.NoOrdreEcriture.ColumnName;
                string nomColonneDateCreation = _echangePointage.DtCreation.ColumnName;
                string nomColonneProvenance = _echangePointage.ProvenanceEcriId.ColumnName;
                var description = new DescriptionTableIdFonctionnelEcriture()
                {
                    NomTable = nomTable,
                    NomColonneCollaCreation = nomColonneCollaCreation,
                    NomColonneSiteCreation = nomColonneSiteCreation,
                    NomColonneNoOrdre = nomColonneNoOrdre,
                    NomColonneDateCreation = nomColonneDateCreation,
                    NomColonneProvenance = nomColonneProvenance,
                };

                #endregion

                // Preloads the entries of both exercises, together with the extra entries of the
                // straddling rangs, into a dictionary keyed by entry id; the loop looks entries up
                // there by the row's EcritureId.
                var resultat = RechercheEcritureRules.PrechargerListeEcritureAvecCache(conteneur, Fournisseur, Definition.Exercice1Id, Definition.Exercice2Id,
                                                                                      description, _echangePointage.EcritureId.ColumnName,
                                                                                      Definition, NiveauContenuEcritureParIdFonctionnel.IdsPlusNoOrdre,
                                                                                      _setNoOrdre, listeIdFonctionnelEcri);
                hr.Merge(resultat);

                // On récupère pour tous les traitements la date de la dernière déclaration clôturée
                var donneesCloturees = Fournisseur.ChargerDateDerniereDeclarationClotureeEchangePrest(Definition.DossierId);
                hr.Merge(donneesCloturees);

                // When the preload or the closing date load failed, nothing is scanned and no
                // entity row is added.
                if (hr.IsSuccess)
                {
                    // on récupère la liste des DeclaTvaEchangePrest dont le préfixe a été sélectionné
                    // puis celles qui seront intégrées dans les pointages WWZ
                    var lignesDecla = DonnerListeDeclarationIntegrable();
                    hr.Merge(lignesDecla);

                    // Second pass over the same table; rows with the same rang are expected next
                    // to each other, and a rang that comes back later is appended to its existing
                    // list at flush time.
                    foreach (IDataTransferContainerRow lignePointageMvtRow in conteneur[_echangePointage.NomTable])
                    {
                        #region initialisation : récupération de l'écriture portant les mouvements pointés

                        ecriture = null;

                        // Rows outside the exercises, unless their rang straddles them, are
                        // skipped without any warning.
                        if (EstPointageDansFiltre(lignePointageMvtRow, listeRangHorsExo))
                        {
                            datePointage = lignePointageMvtRow.Field<DateTime>(_echangePointage.DatePointage.ColumnName);
                            estRapproTVA = lignePointageMvtRow.Field<bool>(_echangePointage.EstRapprochementTVA.ColumnName);

                            // A row that is not integrable is also skipped silently, so it is
                            // neither pointed nor reported as missing.
                            if (MiseANiveauPointageRules.EstPointageIntegrableWWZ(datePointage, estRapproTVA, donneesCloturees.Value, lignesDecla.Value))
                            {
                                var ecritureId = lignePointageMvtRow.Field<Guid?>(_echangePointage.EcritureId.ColumnName);
                                if (!Lanlavik.GuidHelper.IsNullOrEmpty(ecritureId))
                                {
                                    // TryGetValue leaves ecriture null when the id is unknown,
                                    // which sends the row into the missing entry branch.
                                    resultat.Value.TryGetValue(ecritureId.Value, out ecriture);
                                }

                                #endregion

                                // The entry exists, so the row's movement is searched inside that
                                // entry.
                                if (ecriture != null && !Lanlavik.GuidHelper.IsNullOrEmpty(ecriture.Id))
                                {
                                    //On recherche le mouvement pointé
                                    var retourMouvement = RechercherMouvementDansEcriture(ecriture, lignePointageMvtRow);
                                    hr.Merge(retourMouvement);

                                    // A failed search, a null result or a movement already claimed
                                    // by an earlier row all fall into the else branch and are
                                    // reported as missing movements.
                                    if (retourMouvement.IsSuccess
                                        && retourMouvement.Value != null
                                        && !listeIdMouvements.Contains(retourMouvement.Value.Id))
                                    {
                                        mouvement = retourMouvement.Value;

                                        //On n'oublie pas de remplir le champ DossierId de l'écriture (souvent oublié en Ressource...)
                                        mouvement.DossierId = Definition.DossierId;

                                        // Marks the movement as used so that a second row pointing
                                        // to it cannot add it twice.
                                        listeIdMouvements.Add(mouvement.Id);
                                        // The rang is read only for matched rows, so
                                        // oldNoOrdrePointage only ever holds rangs of matched
                                        // rows.
                                        noOrdrePointage = lignePointageMvtRow.Field<Int32>(_echangePointage.PointageRang.ColumnName);

                                        // Il faut ajouter la dernière ligne dictionnaire si elle n'a pas été ajoutée.
                                        if (oldNoOrdrePointage != 0
                                             && oldNoOrdrePointage != noOrdrePointage)
                                        {
                                            if (rangListeMvtPointables.TryGetValue(oldNoOrdrePointage, out listeMvtPointablesExistante))
                                            {
                                                listeMvtPointablesExistante.AddRange(listeMvtPointablesTemporaire);
                                            }
                                            else
                                            {
                                                // A deep copy is stored because the temporary list
                                                // is cleared and reused right after.
                                                rangListeMvtPointables.Add(oldNoOrdrePointage, Lanlavik.Data.CloneableManager.DeepCopy(listeMvtPointablesTemporaire));
                                            }
                                            listeMvtPointablesTemporaire.Clear();
                                        }

                                        // On initialise le Rapprochement.
                                        if (!rangPointage.TryGetValue(noOrdrePointage, out pointce))
                                        {
                                            var resultatPointage = InitialiserPointage(mouvement.DossierId, mouvement.MvtInfosBase.CompteId, datePointage, lignePointageMvtRow);
                                            hr.Merge(resultatPointage);
                                            // When account resolution fails, the rang gets no
                                            // Rapprochement, and its movements are later ignored
                                            // by ControlerPointage and ConstruireRapprochement.
                                            if (resultatPointage.IsSuccess
                                                && resultatPointage.Value != null)
                                            {
                                                rangPointage.Add(noOrdrePointage, resultatPointage.Value);
                                            }
                                        }

                                        //Pour la liste des mvt rapproches, depuis la V16 avec la nouvelle creation des cles primaires des mouvements on ne peut plus generer
                                        //la cle primaire du mouvement. On va donc attendre generation dans le rules
                                        mouvementAPointer = new MouvementEchangesPrest()
                                        {
                                            Id = mouvement.Id,
                                            ExerciceId = mouvement.MvtInfosBase.ExerciceId,
                                        };

                                        listeMvtPointablesTemporaire.Add(mouvementAPointer);
                                        oldNoOrdrePointage = noOrdrePointage;
                                    }
                                    else
                                    {
                                        // Missing rows carry no rang in their key, so
                                        // ControlerPointage can tie them to a rang only through
                                        // the pointing date and the TVA flag.
                                        var entityKey = EntityKey.Create(
                                            new IdFonctionnelPointage()
                                            {
                                                Date = datePointage,
                                                EstRapprochementTVA = estRapproTVA
                                            }
                                            );

                                        #region Ajout dans le dictionnaire pointage-mouvement manquant
                                        if (cleDatePointageMouvementManquant.TryGetValue(entityKey, out listeMouvementAPointer))
                                        {
                                            // The entry's piece date is kept for the warning text,
                                            // since the entry itself was found.
                                            listeMouvementAPointer.Add(AlimenterMvtEchPrestManquant(lignePointageMvtRow, ecriture.EcritureInfosBase.DatePiece));
                                        }
                                        else
                                        {
                                            listeMouvementAPointer = new List<MouvementEchangesPrest> { AlimenterMvtEchPrestManquant(lignePointageMvtRow, ecriture.EcritureInfosBase.DatePiece) };
                                            cleDatePointageMouvementManquant.Add(entityKey, listeMouvementAPointer);
                                        }
                                        listeMouvementAPointer = null;
                                        #endregion
                                    }
                                }
                                else
                                {
                                    // Same date plus TVA flag key as above, stored in the missing
                                    // entry dictionary instead.
                                    var entityKey = EntityKey.Create(
                                        new IdFonctionnelPointage()
                                        {
                                            Date = datePointage,
                                            EstRapprochementTVA = estRapproTVA
                                        }
                                        );

                                    #region Ajout dans le dictionnaire pointage-ecriture manquante

                                    if (cleDatePointageEcritureManquante.TryGetValue(entityKey, out listeMouvementAPointer))
                                    {
                                        // No piece date is available because the entry is unknown,
                                        // so the warning shows an empty piece date.
                                        listeMouvementAPointer.Add(AlimenterMvtEchPrestManquant(lignePointageMvtRow, null));
                                    }
                                    else
                                    {
                                        listeMouvementAPointer = new List<MouvementEchangesPrest> { AlimenterMvtEchPrestManquant(lignePointageMvtRow, null) };
                                        cleDatePointageEcritureManquante.Add(entityKey, listeMouvementAPointer);
                                    }
                                    listeMouvementAPointer = null;
                                    #endregion
                                }
                            }
                        }
                    }

                    // fin du tour de boucle, on met à jour la dernière ligne dictionnaire.
                    if (rangListeMvtPointables.TryGetValue(oldNoOrdrePointage, out listeMvtPointablesExistante))
                    {
                        listeMvtPointablesExistante.AddRange(listeMvtPointablesTemporaire);
                    }
                    else
                    {
                        rangListeMvtPointables.Add(oldNoOrdrePointage, CloneableManager.DeepCopy(listeMvtPointablesTemporaire));
                    }
                    listeMvtPointablesTemporaire.Clear();

                    // Asks the provider which of the matched movements are already pointed in the
                    // dossier; duplicates are removed before they are stored.
                    var listeIdMvtWWI = Fournisseur.ChargerListeMvtPointeId(Definition.DossierId, listeIdMouvements);
                    hr.Merge(listeIdMvtWWI);
                    if (listeIdMvtWWI.IsSuccess
                        && listeIdMvtWWI.Value != null
                        && listeIdMvtWWI.Value.HasElement())
                    {
                        listeMouvementPointable.AddRange(listeIdMvtWWI.Value.Distinct());
                    }

                    // Returns the rangs to reject and adds one warning per missing row that shares
                    // a key with a rang.
                    var hsCoupleASupprimer = ControlerPointage(rangPointage, rangListeMvtPointables, cleDatePointageMouvementManquant, cleDatePointageEcritureManquante);
                    hr.Merge(hsCoupleASupprimer);

                    // Drops the rejected rangs and removes their movements from the unpointing
                    // list, so only accepted rangs reach the result.
                    MAJDictionnaireListe(hsCoupleASupprimer.Value, listeMouvementPointable, rangPointage, rangListeMvtPointables);

                    // déverser les données dans l'entité des résultats
                    conteneur.AddRow(_echangePointage.NomEntite, new object[] {ConstruireRapprochement(rangPointage, rangListeMvtPointables, listeMouvementPointable)});
                }
            }
            return hr;
        }

        /// <summary>
        /// Returns the selected declarations that may be integrated; a selected declaration passes
        /// only if MiseANiveauDeclarationTVARules accepts it, given the dossier declaration with
        /// the same date (or null when none matches), its closing date and the prestataire flag.
        /// </summary>
        private BusinessResult<List<DeclarationTVAEchangesPrest>> DonnerListeDeclarationIntegrable()
        {
            var value = new BusinessResult<List<DeclarationTVAEchangesPrest>>() { Value = new List<DeclarationTVAEchangesPrest>() };

            // on récupère l'ensemble des déclarations tva du dossier au niveau minimal (pour la comparaison des dates)
            var declarations = Fournisseur.ChargerListeDeclarationTVA(
                Definition.DossierId,
                Definition.Exercice1Id,
                Definition.Exercice2Id,
                NiveauContenuDeclarationTVA.DateDeclarationPlusNoOrdre);
            value.Merge(declarations);

            foreach (var declSelectionnee in Definition.ListeDeclarationTvaSelectionnees)
            {
                // ComparesDates returning 0 means the two declaration dates are equal;
                // FirstOrDefault takes the first dossier declaration with that date.
                if (MiseANiveauDeclarationTVARules.EstDeclarationIntegrable(declarations.Value.FirstOrDefault(d => d.DateDeclaration.ComparesDates(declSelectionnee.DateDeclaration) == 0), declSelectionnee.DateCloture, Definition.EstVersionPrestataire))
                {
                    value.Value.Add(declSelectionnee);
                }
            }

            return value;
        }

        #region WWI

        /// <summary>
        /// Finds the movement pointed by a row inside an already loaded entry, using the movement
        /// order number, the resolved account id and the debit and credit amounts; the Value stays
        /// null when the row has no account number or the account cannot be resolved.
        /// </summary>
        private BusinessResult<Mouvement> RechercherMouvementDansEcriture(Ecriture ecriture, IDataTransferContainerRow lignePointageMvt)
        {
            var hr = new BusinessResult<Mouvement> { Value = null };

            // The movement order number, account and amounts from the row are the only criteria
            // used to pick the movement.
            Int32 noOrdreMouvement = lignePointageMvt.Field<Int32>(_echangePointage.NoOrdreMouvement.ColumnName);

            string numeroCompte = lignePointageMvt.Field<string>(_echangePointage.Compte.ColumnName);
            decimal? montantDebit = lignePointageMvt.Field<decimal?>(_echangePointage.MontantDebitMouvement.ColumnName);
            decimal? montantCredit = lignePointageMvt.Field<decimal?>(_echangePointage.MontantCreditMouvement.ColumnName);


            //  Sans WS
            if (!string.IsNullOrWhiteSpace(numeroCompte))
            {
                // The account is resolved in the entry's own exercise, which may be exercise 1 or
                // exercise 2, using the account number length from the definition.
                var compteInfo = Fournisseur.DonnerCompte(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, numeroCompte, (int)Definition.TailleNumeroCompte, NiveauContenuCompte.IdUniquement);
                hr.Merge(compteInfo);

                if (compteInfo.IsSuccess && compteInfo.Value != null)
                {
                    hr.Value = RechercheEcritureRules.RechercherMouvementPointeDansEcriture(ecriture, noOrdreMouvement, compteInfo.Value.Id, montantDebit, montantCredit);
                }
            }

            return hr;
        }

        /// <summary>
        /// Builds the minimal movement used only for warnings: the account number, both amounts and
        /// the piece date, which is null when the entry is unknown.
        /// </summary>
        private MouvementEchangesPrest AlimenterMvtEchPrestManquant(IDataTransferContainerRow lignePointageMvt, DateTime? datePiece)
        {
            return new MouvementEchangesPrest()
            {
                NumeroCompte = lignePointageMvt.Field<string>(_echangePointage.Compte.ColumnName),
                MontantDebit = lignePointageMvt.Field<decimal?>(_echangePointage.MontantDebitMouvement.ColumnName),
                MontantCredit = lignePointageMvt.Field<decimal?>(_echangePointage.MontantCreditMouvement.ColumnName),
                DatePiece = datePiece,
            };
        }

        #endregion

        /// <summary>
        /// Keeps a row when its exercise period lies inside exercise 1, or inside exercise 2 when
        /// there is one, or otherwise when its rang is one of the straddling rangs found by the
        /// first pass.
        /// </summary>
        private bool EstPointageDansFiltre(IDataTransferContainerRow lignePointageMvt, HashSet<int> listeRangPointageMultiExo)
        {
            var estPointageDansFiltre = false;
            var noOrdrePointage = lignePointageMvt.Field<Int32>(_echangePointage.PointageRang.ColumnName);
            var dtDebutExo = lignePointageMvt.Field<DateTime>(_echangePointage.DtDebutExo.ColumnName);
            var dtFinExo = lignePointageMvt.Field<DateTime>(_echangePointage.DtFinExo.ColumnName);

            // on récupère tous les Pointages du 1er exercice
            if (Definition.DateDebutExercice1.IsLessThanOrEqualTo(dtDebutExo)
                && Definition.DateFinExercice1.IsGreaterThanOrEqualTo(dtFinExo))
            {
                estPointageDansFiltre = true;
            }
            else
            {
                // Exercise 2 is tested only when the definition has one, since its dates are
                // nullable.
                if (Definition.Exercice2Id.HasValue)
                {
                    // on récupère tous les Pointages du 2nd exercice
                    if (Definition.DateDebutExercice2.Value.IsLessThanOrEqualTo(dtDebutExo)
                        && Definition.DateFinExercice2.Value.IsGreaterThanOrEqualTo(dtFinExo))
                    {
                        estPointageDansFiltre = true;
                    }
                }

                // on récupère toutes les lignes dont le rang de pointage a été inclus car une ligne du rang était dans la sélection
                if (!listeRangPointageMultiExo.IsNullOrEmpty()
                    && listeRangPointageMultiExo.Contains(noOrdrePointage))
                {
                    estPointageDansFiltre = true;
                }
            }

            return estPointageDansFiltre;
        }

        /// <summary>
        /// First pass over the pointing table: it rebuilds _setNoOrdre, counts the rows per rang,
        /// and collects the functional entry ids of rows whose exercise start matches neither
        /// exercise; AlimenterListeIdFonctionnelEcri then keeps only the rangs that mix both kinds
        /// of row.
        /// </summary>
        private void AlimenterListeRangPointageMultiExo(IDataTransferContainer conteneur, HashSet<int> listeRangHorsExo,
                                                        List<IdFonctionnelEcriture> listeIdFonctionnelEcri)
        {
            _setNoOrdre = new HashSet<int>();
            var estInclus = false;
            int noOrdrePointage;
            DateTime dtDebutExo;
            var dicoHorsSelectionRangListeEcriFonct = new Dictionary<int, List<IdFonctionnelEcriture>>();
            IdFonctionnelEcriture idEcriFonct;
            var dicoRangNbLignes = new Dictionary<int, int>();
            int tempValeur;
            int noOrdreEcriture;
            List<IdFonctionnelEcriture> listeIdFonctionnelEcriTemp;

            // Au niveau d'un règlement on sait si le pointage a été fait à cheval sur deux exercices
            // pour cela on récupère les écritures du filtre puis on récupère l'ensemble des RangPointage
            // qui ne sont pas entièrement sur un périmètre d'exercice.
            foreach (IDataTransferContainerRow lignePointageMvtRow in conteneur[_echangePointage.NomTable])
            {
                estInclus = false;

                noOrdrePointage = lignePointageMvtRow.Field<Int32>(_echangePointage.PointageRang.ColumnName);
                dtDebutExo = lignePointageMvtRow.Field<DateTime>(_echangePointage.DtDebutExo.ColumnName);
                // The order number is normalised by the rules before it is stored, and every row
                // contributes, whatever its exercise.
                noOrdreEcriture = RechercheEcritureRules.DonnerNoOrdre(lignePointageMvtRow.Field<Int32>(_echangePointage.NoOrdreEcriture.ColumnName));
                _setNoOrdre.Add(noOrdreEcriture);

                // liste de toutes les lignes de pointage
                // pour compter le nombre total de ligne par rang
                if (dicoRangNbLignes.TryGetValue(noOrdrePointage, out tempValeur))
                {
                    dicoRangNbLignes[noOrdrePointage] = tempValeur + 1;
                }
                else
                {
                    dicoRangNbLignes.Add(noOrdrePointage, 1);
                }

                // Cas d'un pointage hors périmètre de filtre
                if (!Definition.DateDebutExercice1.IsEqualTo(dtDebutExo))
                {
                    if (Definition.Exercice2Id.HasValue)
                    {
                        if (!Definition.DateDebutExercice2.Value.IsEqualTo(dtDebutExo))
                        {
                            // pointage ≠ exo1 et ≠ exo2
                            estInclus = true;
                        }
                    }
                    else
                    {
                        // pointage ≠ exo1 et ≠ exo2 (nul)
                        estInclus = true;
                    }
                }

                // on garde le rang des lignes de pointage qui ne sont pas strictement sur une période d'exercice
                // de plus on garde aussi les infos de chaque noOrdreEcriture associé aux pointage
                if (estInclus)
                {
                    // Reuses the rang's list when it exists; otherwise a new list is created and
                    // stored by the indexer assignment below.
                    if (!dicoHorsSelectionRangListeEcriFonct.TryGetValue(noOrdrePointage, out listeIdFonctionnelEcriTemp))
                    {
                        listeIdFonctionnelEcriTemp = new List<IdFonctionnelEcriture>();
                    }

                    // Construction de l'id fonctionnel
                    idEcriFonct = new IdFonctionnelEcriture()
                    {
                        // Champ NoOrdre
                        NoOrdre = noOrdreEcriture
                    };

                    // Champ du CollaCreation
                    idEcriFonct.CollaCreation =
                        RechercheEcritureRules.DonnerCollaCreation(
                            lignePointageMvtRow.Field<string>(_echangePointage.CollaCreationEcriture.ColumnName),
                            idEcriFonct.NoOrdre, Definition);

                    // Each field of the functional id goes through RechercheEcritureRules, so the
                    // ids built here follow the same rules that the preload applies to its
                    // description columns.
                    idEcriFonct.DateCreation = new DateTime?(RechercheEcritureRules.DonnerDateCreation
                        (
                        lignePointageMvtRow.Field<DateTime?>(_echangePointage.DtCreation.ColumnName)));

                    idEcriFonct.Provenance =
                        RechercheEcritureRules.DonnerProvenanceEcriture(
                            lignePointageMvtRow.Field<int?>(_echangePointage.ProvenanceEcriId.ColumnName));

                    idEcriFonct.SiteCreation =
                        RechercheEcritureRules.DonnerSiteCreation(
                            lignePointageMvtRow.Field<string>(_echangePointage.SiteCreation.ColumnName), Definition);

                    listeIdFonctionnelEcriTemp.Add(idEcriFonct);
                    dicoHorsSelectionRangListeEcriFonct[noOrdrePointage] = listeIdFonctionnelEcriTemp;
                }
            }

            listeIdFonctionnelEcri.AddRange(
                AlimenterListeIdFonctionnelEcri(dicoHorsSelectionRangListeEcriFonct, dicoRangNbLignes, listeRangHorsExo));
        }

        /// <summary>
        /// Keeps the rangs whose out-of-scope row count is lower than their total row count, adds
        /// them to listeRangHorsExo, and returns their functional entry ids with duplicates removed
        /// by EntityKey.
        /// </summary>
        private static List<IdFonctionnelEcriture> AlimenterListeIdFonctionnelEcri(
            Dictionary<int, List<IdFonctionnelEcriture>> dicoHorsSelectionRangListeEcriFonct,
            Dictionary<int, int> dicoRangNbLignes, HashSet<int> listeRangHorsExo)
        {
            var dicoIdFonctionnel = new Dictionary<EntityKey, IdFonctionnelEcriture>();
            EntityKey entityKey;
            int nbLignes;
            IdFonctionnelEcriture tempEcri;

            foreach (var itemRang in dicoHorsSelectionRangListeEcriFonct)
            {
                // Example: rang 7 has 3 rows and 1 of them is out of scope, so 1 < 3 and rang 7 is
                // kept. If all 3 rows were out of scope, 3 < 3 is false and the rang is left out
                // entirely.
                if (dicoRangNbLignes.TryGetValue(itemRang.Key, out nbLignes)
                    && itemRang.Value.Count < nbLignes)
                    // ==> une des ligne du pointages n'est pas intégré
                {
                    listeRangHorsExo.Add(itemRang.Key);

                    foreach (var itemIdEcri in itemRang.Value)
                    {
                        entityKey = EntityKey.Create(itemIdEcri);
                        // Several rows of a straddling rang can point to the same entry; the
                        // EntityKey keeps only the first of them.
                        if (!dicoIdFonctionnel.TryGetValue(entityKey, out tempEcri))
                        {
                            dicoIdFonctionnel.Add(entityKey, itemIdEcri);
                        }
                    }
                }
            }

            return dicoIdFonctionnel.Values.ToList();
        }

        /// <summary>
        /// Builds a new Rapprochement from a row. The account comes from the pointed account column
        /// when the file's generation version is at least the compatible version, and from the
        /// movement's account otherwise; the Value is set only while the result is still
        /// successful.
        /// </summary>
        private BusinessResult<Rapprochement> InitialiserPointage(Guid dossierId, Guid compteMvtId, DateTime datePointageCourant, IDataTransferContainerRow lignePointageMvt)
        {
            var hr = new BusinessResult<Rapprochement>();
            Rapprochement retour = new Rapprochement();

            // Older generation files have no pointed account column, so the movement's account
            // stands in for the pointed account.
            if (Definition.VersionGeneration.CompareTo(new Version(CstEchangePrest.VersionGenerationCompatible)) >= 0)
            {
                string numeroCompte = lignePointageMvt.Field<string>(_echangePointage.ComptePointe.ColumnName);
                if (!string.IsNullOrWhiteSpace(numeroCompte))
                {
                    // The pointed account is always resolved in exercise 1; when the column is
                    // blank, CompteId keeps its default value and the result stays successful.
                    var compteInfo = Fournisseur.DonnerCompte(dossierId, Definition.Exercice1Id, numeroCompte, (int)Definition.TailleNumeroCompte, NiveauContenuCompte.IdUniquement);
                    hr.Merge(compteInfo);

                    if (compteInfo.IsSuccess && compteInfo.Value != null)
                    {
                        retour.CompteId = compteInfo.Value.Id;
                    }
                }
            }
            else
            {
                retour.CompteId = compteMvtId;
            }

            if (hr.IsSuccess)
            {
                retour.Commentaire = lignePointageMvt.Field<String>(_echangePointage.Commentaire.ColumnName);
                retour.DateModification = lignePointageMvt.Field<DateTime?>(_echangePointage.DtModif.ColumnName);
                retour.DateRapprochement = datePointageCourant;
                retour.DossierId = dossierId;
                retour.EstRapprochementTVA = lignePointageMvt.Field<bool>(_echangePointage.EstRapprochementTVA.ColumnName);
                // Each build gets a fresh id, so the same rang yields a different Rapprochement id
                // on each run.
                retour.Id = Guid.NewGuid();
                // Starts empty; ConstruireRapprochement adds the ids of the rang's matched
                // movements.
                retour.ListeMvtId = new List<Guid>();
                retour.SoldeCreditAObtenir = lignePointageMvt.Field<decimal?>(_echangePointage.SoldeCreditAObtenir.ColumnName);
                retour.SoldeCreditCalcule = lignePointageMvt.Field<decimal?>(_echangePointage.SoldeCreditCalcule.ColumnName);
                retour.SoldeDebitAObtenir = lignePointageMvt.Field<decimal?>(_echangePointage.SoldeDebitAObtenir.ColumnName);
                retour.SoldeDebitCalcule = lignePointageMvt.Field<decimal?>(_echangePointage.SoldeDebitCalcule.ColumnName);

                hr.Value = retour;
            }
            return hr;
        }

        /// <summary>
        /// On crée la liste des couples hors périmètre (les mouvements d'écriture ou l'écriture ne sont pas trouvés dans les données de l'échange)
        /// </summary>
        private BusinessResult<List<int>> ControlerPointage(
            Dictionary<int, Rapprochement> dicoRangPointage,
            Dictionary<int, List<MouvementEchangesPrest>> dicoRangPointageMvtPointable,
            Dictionary<EntityKey, List<MouvementEchangesPrest>> dicoClePointageMvtManquant,
            Dictionary<EntityKey, List<MouvementEchangesPrest>> dicoClePointageEcriManquante)
        {
            // The returned list holds rang numbers; in the branch without rangs, missing rows
            // produce warnings only and no rang is rejected.
            var hr = new BusinessResult<List<int>>(){Value = new List<int>()};

            if (!dicoRangPointage.IsNullOrEmpty())
            {
                List<MouvementEchangesPrest> listetemp;
                EntityKey entityKey;
                List<MouvementEchangesPrest> varTemp;
                foreach (var itemRangPointage in dicoRangPointage)
                {
                    // Only rangs with both a Rapprochement and a movement list are checked, and a
                    // rang whose date is missing is never rejected.
                    if (dicoRangPointageMvtPointable.TryGetValue(itemRangPointage.Key, out listetemp))
                    {
                        if (itemRangPointage.Value.DateRapprochement.HasValue)
                        {
                            // The key is rebuilt from the Rapprochement's date and TVA flag so
                            // that it matches the keys built for missing rows in the main loop.
                            entityKey = EntityKey.Create(new IdFonctionnelPointage()
                                                                    {
                                                                        Date = itemRangPointage.Value.DateRapprochement.Value,
                                                                        EstRapprochementTVA = itemRangPointage.Value.EstRapprochementTVA,
                                                                    });
                            // Any missing movement with the same date and TVA flag rejects the
                            // whole rang. For example, rangs 4 and 9 sharing a date and TVA flag
                            // with one missing row are both rejected, and that row's warning is
                            // added once for each of them.
                            if (dicoClePointageMvtManquant.TryGetValue(entityKey, out varTemp))
                            {
                                hr.Value.Add(itemRangPointage.Key);
                                hr.Merge(AjouterViolationMouvementPointeManquant(varTemp, itemRangPointage.Value.DateRapprochement, itemRangPointage.Value.EstRapprochementTVA));
                            }

                            // A rang can be added twice, once by each dictionary; the Distinct
                            // call at the end removes the second copy.
                            if (dicoClePointageEcriManquante.TryGetValue(entityKey, out varTemp))
                            {
                                hr.Value.Add(itemRangPointage.Key);
                                hr.Merge(AjouterViolationEcriturePointeManquante(varTemp, itemRangPointage.Value.DateRapprochement, itemRangPointage.Value.EstRapprochementTVA));
                            }
                        }
                    }
                }
            }
            // on a pas de rang, c'est le cas d'échanges avec un fichier généré avant la 3.1
            else
            {
                foreach (var itemPointageMvtManquant in dicoClePointageMvtManquant)
                {
                    // The key is read back by property name; Date may come back as null, and the
                    // warning then shows an empty pointing date.
                    var datePointageManquant = itemPointageMvtManquant.Key["Date"] as DateTime?;
                    var estRapprochementTVA = (bool)itemPointageMvtManquant.Key["EstRapprochementTVA"];
                    hr.Merge(AjouterViolationMouvementPointeManquant(itemPointageMvtManquant.Value, datePointageManquant, estRapprochementTVA));
                }

                foreach (var itemPointageEcritureManquante in dicoClePointageEcriManquante)
                {
                    var datePointageManquant = itemPointageEcritureManquante.Key["Date"] as DateTime?;
                    var estRapprochementTVA = (bool)itemPointageEcritureManquante.Key["EstRapprochementTVA"];
                    hr.Merge(AjouterViolationEcriturePointeManquante(itemPointageEcritureManquante.Value, datePointageManquant, estRapprochementTVA));
                }
            }
            hr.Value = hr.Value.Distinct().ToList();

            return hr;
        }

        #region Ajout politique incohérence

        /// <summary>
        /// Adds one warning per listed movement, showing the pointing date, the amount, the piece
        /// date and the account, each shown as empty when absent. For a TVA rapprochement, it also
        /// records the first rejection motive for the TVA declaration.
        /// </summary>
        private BusinessResult AjouterViolationManquant(List<MouvementEchangesPrest> listeMvt, DateTime? datePointage, bool estRapproTVA, string ressource)
        {
            var hr = new BusinessResult();

            string numComptechamp;
            string MontantChamp;
            string datePieceChamp;

            string datePointageChamp;
            if (datePointage.HasValue)
            {
                datePointageChamp = datePointage.Value.ToShortDateString();
            }
            else
            {
                datePointageChamp = string.Empty;
            }

            foreach (var mvtInfo in listeMvt)
            {
                numComptechamp = string.Empty;
                MontantChamp = string.Empty;
                datePieceChamp = string.Empty;

                if (!string.IsNullOrWhiteSpace(mvtInfo.NumeroCompte))
                {
                    numComptechamp = mvtInfo.NumeroCompte;
                }

                if (mvtInfo.MontantDebit.HasValue)
                {
                    // The debit amount takes priority: a movement with debit 120 and credit 0
                    // shows 120, and credit is used only when debit is null. Amounts and dates use
                    // the current culture.
                    MontantChamp = mvtInfo.MontantDebit.Value.ToString(CultureInfo.CurrentCulture);
                }
                else if (mvtInfo.MontantCredit.HasValue)
                {
                    MontantChamp = mvtInfo.MontantCredit.Value.ToString(CultureInfo.CurrentCulture);
                }

                if (mvtInfo.DatePiece.HasValue)
                {
                    datePieceChamp = mvtInfo.DatePiece.Value.ToShortDateString();
                }

                hr.AddWarning(BusinessErrorKindsCompta.Common.DonneeIncorrecte, ressource, datePointageChamp,
                    MontantChamp, datePieceChamp, numComptechamp);
            }

            // The motive is set only while it is still Aucun, so the first TVA rejection is the
            // one kept; the missing entry case records the same motive as the missing movement
            // case.
            if (estRapproTVA
                && EntrepotDonnees.MotifNonIntegrationDeclTVA == TypeMotifRejetDeclarationTVA.Aucun)
            {
                EntrepotDonnees.MotifNonIntegrationDeclTVA = TypeMotifRejetDeclarationTVA.PointageMvtManquant;
            }

            return hr;
        }

        /// <summary>
        /// Ajout de l'incohérence (mouvement de pointage manquant).
        /// </summary>
        /// <param name="listeMvt">Le mouvement du pointage.</param>
        /// <param name="datePointage">Date de pointage</param>
        /// <param name="estRapproTVA">Rapprochement de TVA</param>
        private BusinessResult AjouterViolationMouvementPointeManquant(List<MouvementEchangesPrest> listeMvt, DateTime? datePointage, bool estRapproTVA)
        {
            // Both wrappers share one formatting routine and differ only in the resource key of
            // the warning message.
            return this.AjouterViolationManquant(listeMvt, datePointage, estRapproTVA, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PointageImpossibleMvtManquant");
        }

        private BusinessResult AjouterViolationEcriturePointeManquante(List<MouvementEchangesPrest> listeMvt, DateTime? datePointage, bool estRapproTVA)
        {
            return this.AjouterViolationManquant(listeMvt, datePointage, estRapproTVA, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PointageImpossibleEcriManquante");
        }

        #endregion

        /// <summary>
        /// Removes each rejected rang from both dictionaries and takes the ids of its matched
        /// movements out of the unpointing list, so that a rejected rang leaves its movements
        /// untouched.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = ResourcesUtils.ExemptionLegitime)]
        private static void MAJDictionnaireListe(List<int> listeCoupleASupprimer, List<Guid> listeMvtIdDepointable, Dictionary<int, Rapprochement> dicoRangPointage, Dictionary<int, List<MouvementEchangesPrest>> dicoRangPointageMvtPointable)
        {
            Rapprochement pointageTemporaire;
            List<MouvementEchangesPrest> listeMvtPointableTemporaire;
            foreach (var noOrdrePointage in listeCoupleASupprimer)
            {
                if (dicoRangPointage.TryGetValue(noOrdrePointage, out pointageTemporaire))
                {
                    dicoRangPointage.Remove(noOrdrePointage);
                }

                if (dicoRangPointageMvtPointable.TryGetValue(noOrdrePointage, out listeMvtPointableTemporaire))
                {
                    foreach (var item in listeMvtPointableTemporaire)
                    {
                        // List.Remove drops only the first occurrence; the list was made distinct
                        // when it was filled, so one removal is enough.
                        listeMvtIdDepointable.Remove(item.Id);
                    }
                    dicoRangPointageMvtPointable.Remove(noOrdrePointage);
                }
            }
        }

        /// <summary>
        /// Builds one RapprochementEchange for each rang that has both a Rapprochement and a
        /// movement list, filling the Rapprochement's ListeMvtId; only entries with at least one
        /// movement are returned.
        /// </summary>
        private static List<RapprochementEchange> ConstruireRapprochement(Dictionary<int, Rapprochement> dicoRangPointage, Dictionary<int, List<MouvementEchangesPrest>> dicoRangPointageMvtPointable, List<Guid> listeMvtIdDepointable)
        {
            List<RapprochementEchange> listeRapprochementEchange = new List<RapprochementEchange>();

            Rapprochement pointage;
            RapprochementEchange rapprochementEchange;
            var i = 0;

            foreach (var itemRangPointage in dicoRangPointage)
            {
                List<MouvementEchangesPrest> listeMvtPointableTemporaire;
                if (dicoRangPointageMvtPointable.TryGetValue(itemRangPointage.Key, out listeMvtPointableTemporaire))
                {
                    rapprochementEchange = new RapprochementEchange();

                    pointage = itemRangPointage.Value;

                    foreach (var item in listeMvtPointableTemporaire)
                    {
                        pointage.ListeMvtId.Add(item.Id);
                    }

                    rapprochementEchange.Rapprochement = pointage;

                    // The unpointing list is attached only to the first entry actually returned:
                    // the counter grows only when an entry is added, so an entry dropped for
                    // having no movement does not use it up. If no entry is returned, the list is
                    // not passed on.
                    if (i < 1)
                    {
                        rapprochementEchange.ListeMvtIdDepointage = new List<Guid>();

                        rapprochementEchange.ListeMvtIdDepointage.AddRange(listeMvtIdDepointable);
                    }

                    // An empty movement list, such as the rang 0 placeholder, produces no entry.
                    if (!pointage.ListeMvtId.IsNullOrEmpty())
                    {
                        listeRapprochementEchange.Add(rapprochementEchange);
                        ++i;
                    }
                }
            }

            return listeRapprochementEchange;
        }

    }
}
