/*
 * Turns each row of the statement table in an exchange container into a ReleveCaisse entity,
 * attaches the rows of its child tables, and adds the finished entity back to the container.
 * MettreANiveauConteneur hands the work to ConteneurReleveCaisseVersEntiteReleveCaisse. That
 * method first gathers the order numbers of the statement rows into _setNoOrdre and passes them to
 * the entry search; only when that search succeeds does RenseignerReleveCaisse walk the rows. For
 * each row, the Fournisseur is asked whether a statement already exists for the same cash register
 * and date, which decides between adding and updating and which Id is kept. A row is skipped when
 * neither a caisse nor a coffre matches its register id, and it is added only if its date passes
 * the target-exercise check. Every provider result is merged into the one BusinessResult returned
 * to the caller.
 */
#region Usings

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Fournisseur, Definition and EntrepotDonnees are not declared here, so they are inherited
    /// members of the base class; this class only supplies the statement-specific container
    /// upgrade.
    /// </summary>
    public class MiseANiveauFormatV13ReleveCaisse : MiseANiveauFormatV13CollaboratifEchangePrest
    {
        /// <summary>
        /// Table descriptors for the statement table and each child table, created once in the
        /// constructor. They are only read for table names, entity names and column names when rows
        /// are read or entities are added.
        /// </summary>
        private readonly EchangeReleveCaisse _echangeReleveCaisse;
        private readonly EchangeReleveCaisseVente _echangeReleveCaisseVente;
        private readonly EchangeReleveReglementCaisse _echangeReleveReglementCaisse;
        private readonly EchangeReleveDepenseApportSortie _echangeReleveDepenseApportSortie;
        private readonly EchangeRemiseBanque _echangeRemiseBanque;
        private readonly EchangeStockCaisse _echangeStockCaisse;
        private readonly EchangeTransactionCaisse _echangeTransactionCaisse;
        private readonly EchangeMvtCreditClientCaisse _echangeMvtCreditClientCaisse;
        /// <summary>
        /// Order numbers of the statement rows in the current container. AlimenterSetNoOrdre
        /// replaces it on every pass, and it stays null until that first call. Duplicate order
        /// numbers collapse into one entry.
        /// </summary>
        private HashSet<Int32> _setNoOrdre;

        /// <summary>
        /// The base constructor receives the provider, the format definition and the data store.
        /// The local work is only building the eight table descriptors.
        /// </summary>
        public MiseANiveauFormatV13ReleveCaisse(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees)
            : base(fournisseur, definition, entrepotDonnees)
        {
            _echangeReleveCaisse = new EchangeReleveCaisse();
            _echangeReleveCaisseVente = new EchangeReleveCaisseVente();
            _echangeReleveReglementCaisse = new EchangeReleveReglementCaisse();
            _echangeReleveDepenseApportSortie = new EchangeReleveDepenseApportSortie();
            _echangeRemiseBanque = new EchangeRemiseBanque();
            _echangeStockCaisse = new EchangeStockCaisse();
            _echangeTransactionCaisse = new EchangeTransactionCaisse();
            _echangeMvtCreditClientCaisse = new EchangeMvtCreditClientCaisse();
        }

        #region Méthodes overridées

        /// <summary>
        /// Redéfinition d'une méthode virtuelle de la classe de base
        /// </summary>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // Collects the results of the single conversion step, so warnings and errors from
            // every provider call reach the caller in one object.
            BusinessResult resultatMethode = new BusinessResult();

            // All statement rows and their children are handled in this one call; there is no
            // other upgrade step for this container.
            BusinessResult resultatMettreANiveauReleveCaisseEPS = ConteneurReleveCaisseVersEntiteReleveCaisse(conteneur);
            resultatMethode.Merge(resultatMettreANiveauReleveCaisseEPS);

            return resultatMethode;
        }

        #endregion Méthodes overridées

        #region Méthodes privées

        /// <summary>
        /// Runs the entry search over the statement rows and, only if it succeeds, converts them to
        /// entities. The result holds every merged violation.
        /// </summary>
        private BusinessResult ConteneurReleveCaisseVersEntiteReleveCaisse(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = new BusinessResult();

            // A null container returns an empty result and adds nothing.
            if (conteneur is not null)
            {
                // Tells the entry search which columns of the statement table hold the creator,
                // site, order number, creation date and provenance of each entry.
                DescriptionTableIdFonctionnelEcriture descriptionTable = new()
                {
                    NomTable = _echangeReleveCaisse.NomTable,
                    NomColonneCollaCreation = _echangeReleveCaisse.CollaCreationEcriture.ColumnName,
                    NomColonneSiteCreation = _echangeReleveCaisse.SiteCreationEcriture.ColumnName,
                    NomColonneNoOrdre = _echangeReleveCaisse.NoOrdreEcriture.ColumnName,
                    NomColonneDateCreation = _echangeReleveCaisse.DtCreationEcriture.ColumnName,
                    NomColonneProvenance = _echangeReleveCaisse.ProvenanceEcriture.ColumnName
                };

                // Must come before the search, because the search receives _setNoOrdre and would
                // otherwise get null or the numbers of a previous container.
                AlimenterSetNoOrdre(conteneur);

                // The search is limited to the two exercises of the definition and to the order
                // numbers just collected. The statement's EcritureId column name tells it where
                // the entry id sits in each row.
                resultat.Merge(RechercheEcritureRules.RechercherListeEcritureExosActifsAvecCache(conteneur, Fournisseur, Definition.Exercice1Id, Definition.Exercice2Id, descriptionTable, _echangeReleveCaisse.EcritureId.ColumnName, Definition, _setNoOrdre));

                // If the search reports a failure, no statement is converted and the container
                // gets no new entity rows from this class.
                if (resultat.IsSuccess)
                {
                    resultat.Merge(RenseignerReleveCaisse(conteneur));
                }
            }
            return resultat;
        }

        private void AlimenterSetNoOrdre(IDataTransferContainer conteneur)
        {
            // A new set on each call keeps order numbers from an earlier container out of this
            // search.
            _setNoOrdre = new HashSet<int>();

            foreach (IDataTransferContainerRow ligne in conteneur[_echangeReleveCaisse.NomTable])
            {
                // The nullable order number passes through DonnerNoOrdre, so a row with an empty
                // order-number column still adds whatever value that method returns.
                _setNoOrdre.Add(RechercheEcritureRules.DonnerNoOrdre(ligne.Field<Int32?>(_echangeReleveCaisse.NoOrdreEcriture.ColumnName)));
            }
        }

        /// <summary>
        /// Builds one ReleveCaisse for each statement row, fills its child collections, and adds it
        /// to the container when it is new or changed and its date falls in the target exercise.
        /// </summary>
        private BusinessResult RenseignerReleveCaisse(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = new BusinessResult();

            // The periods are fetched once and reused for the exercise check of every row. The
            // value is read even when the merged result carries violations.
            BusinessResult<List<Periode>> br = EchangesCollaboratifRules.DonnerPeriodesEchangePrest(Fournisseur, Definition);
            resultat.Merge(br);
            List<Periode> periodes = br.Value;

            foreach (IDataTransferContainerRow ligne in conteneur[_echangeReleveCaisse.NomTable])
            {
                // Starts as an add; it becomes false only when the provider already holds a
                // statement for this register and date.
                Boolean estEnAjout = true;
                // Fields are copied straight from the row. EtatReleve is read as a non-nullable
                // integer, so that column must hold a value. The nullable control type is handled
                // in the next step.
                ReleveCaisse releveCaisseCourant = new ReleveCaisse
                {
                    DossierId = Definition.DossierId,
                    DomaineId = Definition.DomaineId,
                    CaisseId = ligne.Field<Guid>(_echangeReleveCaisse.CaisseId.ColumnName),
                    DateReleve = ligne.Field<DateTime?>(_echangeReleveCaisse.DateReleve.ColumnName),
                    EtatReleve = EnumHelper.GetValueOfEnum<EtatReleveCaisse>(ligne.Field<Int32>(_echangeReleveCaisse.EtatReleveCaisseId.ColumnName)),
                    DtModifReleve = ligne.Field<DateTime?>(_echangeReleveCaisse.DateModificationReleve.ColumnName),
                    NbClient = ligne.Field<Int32?>(_echangeReleveCaisse.NbClient.ColumnName),
                    FondCaisseTheorique = ligne.Field<Decimal?>(_echangeReleveCaisse.FondCaisseTheorique.ColumnName),
                    FondCaisseConstate = ligne.Field<Decimal?>(_echangeReleveCaisse.FondCaisseConstate.ColumnName),
                    ChiffreAffaire = ligne.Field<Decimal?>(_echangeReleveCaisse.ChiffreAffaire.ColumnName),
                    ChiffreAffaireTTC = ligne.Field<Decimal?>(_echangeReleveCaisse.ChiffreAffaireTTC.ColumnName),
                    AchatMoyen = ligne.Field<Decimal?>(_echangeReleveCaisse.AchatMoyen.ColumnName),
                    AchatMoyenTTC = ligne.Field<Decimal?>(_echangeReleveCaisse.AchatMoyenTTC.ColumnName),
                    Ecart = ligne.Field<Decimal?>(_echangeReleveCaisse.Ecart.ColumnName),
                    MontantRembt = ligne.Field<Decimal?>(_echangeReleveCaisse.MontantRemboursement.ColumnName),
                    MontantCredit = ligne.Field<Decimal?>(_echangeReleveCaisse.MontantCredit.ColumnName),
                    MontantAvance = ligne.Field<Decimal?>(_echangeReleveCaisse.MontantAvance.ColumnName),
                    EstSansActivite = ligne.Field<Boolean?>(_echangeReleveCaisse.EstSansActivite.ColumnName),
                    RepriseRelevePrec = ligne.Field<Boolean?>(_echangeReleveCaisse.RepriseRelevePrecedent.ColumnName),
                    DtCreationReleve = ligne.Field<DateTime?>(_echangeReleveCaisse.DateCreationReleve.ColumnName),
                    DtValidationReleve = ligne.Field<DateTime?>(_echangeReleveCaisse.DateValidationReleve.ColumnName),
                    DtComptaReleve = ligne.Field<DateTime?>(_echangeReleveCaisse.DateComptaReleve.ColumnName),
                    CoffreIdReleveCoffreAssocie = ligne.Field<Guid?>(_echangeReleveCaisse.CoffreAssocieId.ColumnName)
                };

                // The control type is set only when the column has a value; otherwise
                // TypeControleCaisse keeps whatever value the new ReleveCaisse starts with.
                Int32? type = ligne.Field<Int32?>(_echangeReleveCaisse.TypeControleCaisseId.ColumnName);
                if (type.HasValue)
                {
                    releveCaisseCourant.TypeControleCaisse = EnumHelper.GetValueOfEnum<NiveauControleCaisse?>(type.Value);
                }

                // Looks up an existing statement by dossier, domain, register and date, with no
                // statement id. DateReleve.Value throws InvalidOperationException if the row's
                // date column is empty, so every statement row must carry a date.
                BusinessResult<ReleveCaisse> releveBaseResult = Fournisseur.DonnerReleve(Definition.DossierId, Definition.DomaineId, default(Guid?), releveCaisseCourant.CaisseId, releveCaisseCourant.DateReleve.Value);
                resultat.Merge(releveBaseResult);
                ReleveCaisse releveBase = releveBaseResult.Value;

                Boolean estAModifier;
                // An existing statement is processed only when EstUnReleveAModifier reports a
                // difference. An unchanged one is skipped completely: no children are read and no
                // row is added.
                if (releveBase != null)
                {
                    estEnAjout = false;
                    estAModifier = MiseANiveauReleveCaisseRules.EstUnReleveAModifier(releveCaisseCourant, releveBase);
                }
                else
                {
                    // A statement that does not exist yet is always processed.
                    estAModifier = true;
                }

                if (estAModifier)
                {
                    // The Id must be set before the child steps below, because each child copies
                    // releveCaisseCourant.Id into its own statement reference.
                    ValoriseReleveIdentifiantReleveEtEcriture(estEnAjout, releveCaisseCourant, releveBase, ligne);

                    // This step's warnings and errors are kept, but only the caisse and coffre
                    // result decides whether the statement goes on.
                    resultat.Merge(AlimenterReleveCoffre(releveCaisseCourant, ligne));
                    BusinessResult resultatCaisseCoffre = AlimenterCaisseCoffre(releveCaisseCourant, ligne);
                    resultat.Merge(resultatCaisseCoffre);

                    // Pas de renseignement des relevés ou des releves dépense si la caisse n'existe pas
                    if (!resultatCaisseCoffre.HasViolations(COBusinessErrorKinds.DonneeIntrouvable))
                    {
                        // Child collections are filled in a fixed order. Only the transaction and
                        // credit-movement steps return results to merge, because they call the
                        // provider.
                        RenseignerCommentaireReleve(ligne, releveCaisseCourant);

                        RenseignerStockReleve(conteneur, ligne, releveCaisseCourant);

                        RenseignerReleveVentes(conteneur, ligne, releveCaisseCourant);

                        RenseignerReleveReglementCaisse(conteneur, ligne, releveCaisseCourant, estEnAjout);

                        RenseignerReleveRemiseBanque(conteneur, ligne, releveCaisseCourant);

                        RenseignerReleveDepenseApportSortie(conteneur, ligne, releveCaisseCourant);

                        // Transactions whose destination statement cannot be found are sent to
                        // EntrepotDonnees rather than onto this statement; see
                        // RenseignerTransactionReleve.
                        resultat.Merge(RenseignerTransactionReleve(conteneur, ligne, releveCaisseCourant));

                        // This step also adds one CreditClientCaisse row to the container for each
                        // movement, separate from the statement entity.
                        resultat.Merge(RenseignerMvtCreditClientCaisse(conteneur, ligne, releveCaisseCourant));

                        // Calcul des nouveaux champs créés en v13
                        if (Definition.VersionFichier != null && Definition.VersionFichier.CompareTo(new Version(CstEchangePrest.VersionFichier)) < 0)
                        {   
                            // Runs only when the file declares a version lower than
                            // CstEchangePrest.VersionFichier. The TTC turnover and TTC average
                            // basket read from the row are then replaced by computed values, after
                            // all child lists are attached. A null VersionFichier keeps the values
                            // read from the row.
                            releveCaisseCourant.ChiffreAffaireTTC = MiseANiveauReleveCaisseRules.CalculChiffreAffaireTTC(releveCaisseCourant);
                            releveCaisseCourant.AchatMoyenTTC = MiseANiveauReleveCaisseRules.CalculPanierMoyenTTC(releveCaisseCourant);
                        }

                        // A statement whose date falls outside the target exercise is fully built
                        // but discarded. Its credit rows were already added to the container by
                        // RenseignerMvtCreditClientCaisse.
                        if (EchangesCollaboratifRules.PeutEnregistrerSurExerciceVise(releveCaisseCourant.DateReleve, Definition, periodes))
                        {
                            // estEnAjout is passed with the entity, so the row is marked as new
                            // only when no matching statement was found.
                            conteneur.AddRow(_echangeReleveCaisse.NomEntite, releveCaisseCourant, estEnAjout);
                        }
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Sets EcritureId and Id on the statement. When estEnAjout is false, the caller guarantees
        /// releveBase is not null.
        /// </summary>
        private void ValoriseReleveIdentifiantReleveEtEcriture(Boolean estEnAjout, ReleveCaisse releveCaisseCourant, ReleveCaisse releveBase, IDataTransferContainerRow ligneReleveCaisse)
        {
            // The entry id is copied only for a statement in the Comptabilise state and only when
            // the column is neither null nor empty. Otherwise EcritureId keeps the value the new
            // entity starts with.
            if (releveCaisseCourant.EtatReleve == EtatReleveCaisse.Comptabilise)
            {
                Guid? ecritureId = ligneReleveCaisse.Field<Guid?>(_echangeReleveCaisse.EcritureId.ColumnName);
                if (!ecritureId.IsNullOrEmpty())
                {
                    releveCaisseCourant.EcritureId = ecritureId;
                }
            }

            // Récupération de l'id du releve de caisse courant ou existant
            if (estEnAjout)
            {
                // A new statement keeps the Id sent in the file.
                releveCaisseCourant.Id = ligneReleveCaisse.Field<Guid>(_echangeReleveCaisse.Id.ColumnName);
            }
            else
            {
                // An existing statement takes the stored Id, so the update points at the record
                // already in the database rather than at the id in the file.
                releveCaisseCourant.Id = releveBase.Id;
            }
        }

        /// <summary>
        /// Two provider lookups on the associated coffre id and the associated coffre statement
        /// date. The first, with no statement id, fills ReleveCoffre. The second passes the current
        /// ReleveCoffreAssocieId as the statement id and sets that id from what it finds.
        /// </summary>
        private BusinessResult AlimenterReleveCoffre(ReleveCaisse releveCaisseCourant, IDataTransferContainerRow ligneReleveCaisse)
        {
            BusinessResult resultatMethode = new BusinessResult();
            BusinessResult<ReleveCaisse> releveCoffreResult = Fournisseur.DonnerReleve(Definition.DossierId, Definition.DomaineId, default(Guid?), ligneReleveCaisse.Field<Guid?>(_echangeReleveCaisse.CoffreAssocieId.ColumnName), ligneReleveCaisse.Field<DateTime?>(_echangeReleveCaisse.DateReleveCoffreAssocie.ColumnName));

            resultatMethode.Merge(releveCoffreResult);
            // ReleveCoffre is set only when a statement is found; a failed or empty lookup leaves
            // the property as it was.
            if (releveCoffreResult.IsSuccess && releveCoffreResult.Value is not null)
            {
                releveCaisseCourant.ReleveCoffre = releveCoffreResult.Value;
            }

            BusinessResult<ReleveCaisse> releveBaseResult = Fournisseur.DonnerReleve(Definition.DossierId, Definition.DomaineId, releveCaisseCourant.ReleveCoffreAssocieId, ligneReleveCaisse.Field<Guid?>(_echangeReleveCaisse.CoffreAssocieId.ColumnName), ligneReleveCaisse.Field<DateTime?>(_echangeReleveCaisse.DateReleveCoffreAssocie.ColumnName));
            resultatMethode.Merge(releveBaseResult);

            // A failed lookup leaves ReleveCoffreAssocieId unchanged. A successful lookup that
            // finds nothing resets it to default, so the statement does not keep a link to a
            // coffre statement that no longer matches.
            if (releveBaseResult.IsSuccess)
            {
                if (releveBaseResult.Value is not null)
                {
                    releveCaisseCourant.ReleveCoffreAssocieId = releveBaseResult.Value.Id;
                }
                else
                {
                    releveCaisseCourant.ReleveCoffreAssocieId = default;
                }
            }

            return resultatMethode;
        }

        /// <summary>
        /// The register id from the row is looked up both as a Caisse and as a Coffre, so a
        /// statement can belong to either. Each found object is attached to the statement.
        /// </summary>
        private BusinessResult AlimenterCaisseCoffre(ReleveCaisse releveCaisseCourant, IDataTransferContainerRow ligneReleveCaisse)
        {
            BusinessResult resultatMethode = new BusinessResult();
            BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse> caisseResult = Fournisseur.DonnerCaisse(Definition.DomaineId, Definition.DossierId, ligneReleveCaisse.Field<Guid>(_echangeReleveCaisse.CaisseId.ColumnName));
            resultatMethode.Merge(caisseResult);
            if (((BusinessResult)caisseResult).IsSuccess && caisseResult.Value is not null)
            {
                releveCaisseCourant.Caisse = caisseResult.Value;
            }

            BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Coffre> coffreResult = Fournisseur.DonnerCoffre(Definition.DomaineId, Definition.DossierId, ligneReleveCaisse.Field<Guid>(_echangeReleveCaisse.CaisseId.ColumnName));
            resultatMethode.Merge(coffreResult);

            if (((BusinessResult)coffreResult).IsSuccess && coffreResult.Value is not null)
            {
                releveCaisseCourant.Coffre = coffreResult.Value;
            }

            // Checks only the values, so a failed lookup that returns no value counts as not
            // found. When both are missing, the DonneeIntrouvable warning makes the caller skip
            // this statement.
            if (coffreResult.Value is null && caisseResult.Value is null)
            {
                resultatMethode.AddWarning(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CaisseCoffreReleveCaisseIntrouvable");
            }

            return resultatMethode;
        }

        /// <summary>
        /// Gathers the three comment columns of the statement row into one ReleveCommentaire. It is
        /// linked to the statement through ReleveCaisseId and CaisseId, which must already be set.
        /// </summary>
        private void RenseignerCommentaireReleve(IDataTransferContainerRow ligneReleveCaisse, ReleveCaisse releveCaisseCourant)
        {
            ReleveCommentaire releveCommentaireCourant = new ReleveCommentaire
            {
                ReleveCaisseId = releveCaisseCourant.Id,
                DomaineId = Definition.DomaineId,
                DossierId = Definition.DossierId,
                CaisseId = releveCaisseCourant.CaisseId,
                JustificatifEcart = ligneReleveCaisse.Field<String>(_echangeReleveCaisse.JustifEcart.ColumnName),
                CommentaireAucuneActivite = ligneReleveCaisse.Field<String>(_echangeReleveCaisse.CommentaireAucuneActivite.ColumnName),
                CommentaireReleve = ligneReleveCaisse.Field<String>(_echangeReleveCaisse.CommentaireReleve.ColumnName)
            };
            releveCaisseCourant.Commentaire = releveCommentaireCourant;
        }

        /// <summary>
        /// Rebuilds both stock lists from the child rows. Each row goes into the initial or the
        /// final list according to TypeStockId.
        /// </summary>
        private void RenseignerStockReleve(IDataTransferContainer conteneur, IDataTransferContainerRow ligneReleveCaisse, ReleveCaisse releveCaisseCourant)
        {
            releveCaisseCourant.ListeStockCaisseInitial = new List<StockCaisse>();
            releveCaisseCourant.ListeStockCaisseFinal = new List<StockCaisse>();

            foreach (IDataTransferContainerRow ligneStockCaisse in conteneur.GetChildRows(ligneReleveCaisse, _echangeStockCaisse.NomTable))
            {
                // Les caractéristiques de EPS v1.1.0 Ligne Dépense pour Stock sont les caractéristiques de DepenseApport
                // la nouvelle classe StockCaisse utilisée pour stocker ces informations n'hérite plus de DepenseApport
                // donc je recopie leurs contenus d'après les données stockées dans conteneur dans le bon format
                StockCaisse ligneStockCourant = new StockCaisse
                {
                    DomaineId = releveCaisseCourant.DomaineId,
                    DossierId = releveCaisseCourant.DossierId,
                    CaisseId = releveCaisseCourant.CaisseId,
                    ReleveId = releveCaisseCourant.Id,
                    ModeReglementId = ligneStockCaisse.Field<Guid>(_echangeStockCaisse.ModeReglementId.ColumnName),
                    Id = ligneStockCaisse.Field<Guid?>(_echangeStockCaisse.Id.ColumnName),
                    Montant = ligneStockCaisse.Field<Decimal?>(_echangeStockCaisse.Montant.ColumnName),
                    Nombre = ligneStockCaisse.Field<Int32?>(_echangeStockCaisse.Nombre.ColumnName),
                    MontantDevise = ligneStockCaisse.Field<Decimal?>(_echangeStockCaisse.MontantDevise.ColumnName),
                    TauxChange = ligneStockCaisse.Field<Decimal?>(_echangeStockCaisse.TauxChange.ColumnName),
                    TypeStockId = EnumHelper.GetValueOfEnum<TypeStock>(ligneStockCaisse.Field<Int32>(_echangeStockCaisse.TypeStockId.ColumnName))
                };

                // A stock row whose type is neither FondInitial nor FondFinal is built but added
                // to neither list, so it is dropped.
                if (EnumHelper.GetValueOfEnum<TypeStock>(ligneStockCaisse.Field<Int32>(_echangeStockCaisse.TypeStockId.ColumnName)) == TypeStock.FondInitial)
                {
                    releveCaisseCourant.ListeStockCaisseInitial.Add(ligneStockCourant);
                }
                if (EnumHelper.GetValueOfEnum<TypeStock>(ligneStockCaisse.Field<Int32>(_echangeStockCaisse.TypeStockId.ColumnName)) == TypeStock.FondFinal)
                {
                    releveCaisseCourant.ListeStockCaisseFinal.Add(ligneStockCourant);
                }
            }
        }

        /// <summary>
        /// Replaces the sales list with one ReleveVenteCaisse per child row. Each carries the
        /// statement's dossier, domain, register and Id plus the amounts, VAT data and two
        /// quantities from the row.
        /// </summary>
        private void RenseignerReleveVentes(IDataTransferContainer conteneur, IDataTransferContainerRow ligneReleveCaisse, ReleveCaisse releveCaisseCourant)
        {
            releveCaisseCourant.ListeReleveVentes = new List<ReleveVenteCaisse>();
            foreach (IDataTransferContainerRow ligneReleveVenteCaisse in conteneur.GetChildRows(ligneReleveCaisse, _echangeReleveCaisseVente.NomTable))
            {
                ReleveVenteCaisse ligneVenteCourante = new ReleveVenteCaisse
                {
                    DossierId = releveCaisseCourant.DossierId,
                    DomaineId = releveCaisseCourant.DomaineId,
                    CaisseId = releveCaisseCourant.CaisseId,
                    ReleveId = releveCaisseCourant.Id,
                    CategorieVenteId = ligneReleveVenteCaisse.Field<Guid>(_echangeReleveCaisseVente.CategorieVenteCaisseId.ColumnName),
                    MontantTTC = ligneReleveVenteCaisse.Field<Decimal?>(_echangeReleveCaisseVente.MontantTTC.ColumnName),
                    MontantHT = ligneReleveVenteCaisse.Field<Decimal?>(_echangeReleveCaisseVente.MontantHT.ColumnName),
                    MontantTVA = ligneReleveVenteCaisse.Field<Decimal?>(_echangeReleveCaisseVente.MontantTVA.ColumnName),
                    TauxTVA = ligneReleveVenteCaisse.Field<Decimal?>(_echangeReleveCaisseVente.TauxTVA.ColumnName),
                    Quantite1 = ligneReleveVenteCaisse.Field<Decimal?>(_echangeReleveCaisseVente.Quantite1.ColumnName),
                    Quantite2 = ligneReleveVenteCaisse.Field<Decimal?>(_echangeReleveCaisseVente.Quantite2.ColumnName)
                };
                releveCaisseCourant.ListeReleveVentes.Add(ligneVenteCourante);
            }
        }

        /// <summary>
        /// Appends rather than replaces, so it relies on the new ReleveCaisse providing a non-null
        /// ListeReleveReglementCaisses. EstACreer carries estEnAjout, so on an update the payment
        /// lines are marked as not to create.
        /// </summary>
        private void RenseignerReleveReglementCaisse(IDataTransferContainer conteneur, IDataTransferContainerRow ligneReleveCaisse, ReleveCaisse releveCaisseCourant, Boolean estEnAjout)
        {
            foreach (IDataTransferContainerRow ligneReleveReglementCaisse in conteneur.GetChildRows(ligneReleveCaisse, _echangeReleveReglementCaisse.NomTable))
            {
                ReleveReglementCaisse ligneReglementCourant = new ReleveReglementCaisse
                {
                    DomaineId = releveCaisseCourant.DomaineId,
                    DossierId = releveCaisseCourant.DossierId,
                    CaisseId = releveCaisseCourant.CaisseId,
                    ReleveCaisseId = releveCaisseCourant.Id,
                    ModeReglementId = ligneReleveReglementCaisse.Field<Guid>(_echangeReleveReglementCaisse.ModeReglementId.ColumnName),
                    FondTheorique = ligneReleveReglementCaisse.Field<Decimal?>(_echangeReleveReglementCaisse.FondTheorique.ColumnName),
                    MontantDeviseFondConstate = ligneReleveReglementCaisse.Field<Decimal?>(_echangeReleveReglementCaisse.MontantDeviseFondConstate.ColumnName),
                    MontantDeviseReglementTheorique = ligneReleveReglementCaisse.Field<Decimal?>(_echangeReleveReglementCaisse.MontantDeviseReglementTheorique.ColumnName),
                    MontantFondConstate = ligneReleveReglementCaisse.Field<Decimal?>(_echangeReleveReglementCaisse.MontantFondConstate.ColumnName),
                    NbFondConstate = ligneReleveReglementCaisse.Field<Int32?>(_echangeReleveReglementCaisse.NbFondConstate.ColumnName),
                    NbFondTheorique = ligneReleveReglementCaisse.Field<Int32?>(_echangeReleveReglementCaisse.NbFondTheorique.ColumnName),
                    ReglementTheorique = ligneReleveReglementCaisse.Field<Decimal?>(_echangeReleveReglementCaisse.ReglementTheorique.ColumnName),
                    TauxChange = ligneReleveReglementCaisse.Field<Decimal?>(_echangeReleveReglementCaisse.TauxChange.ColumnName),
                    FondTheoriqueDevise = ligneReleveReglementCaisse.Field<Decimal?>(_echangeReleveReglementCaisse.MontantDeviseTheorique.ColumnName),
                    EstACreer = estEnAjout
                };
                // The MontantDeviseTheorique column feeds FondTheoriqueDevise; the names differ
                // between the exchange table and the entity.
                releveCaisseCourant.ListeReleveReglementCaisses.Add(ligneReglementCourant);
            }
        }

        /// <summary>
        /// Appends one RemiseBanque per child row to ListeRemiseBanque, which must already exist on
        /// the statement. Only the payment mode, amounts, count and exchange rate are copied; no
        /// statement or register id is set on the deposit.
        /// </summary>
        private void RenseignerReleveRemiseBanque(IDataTransferContainer conteneur, IDataTransferContainerRow ligneReleveCaisse, ReleveCaisse releveCaisseCourant)
        {
            foreach (IDataTransferContainerRow ligneRemiseBanque in conteneur.GetChildRows(ligneReleveCaisse, _echangeRemiseBanque.NomTable))
            {
                RemiseBanque remiseBanqueCourante = new RemiseBanque
                {
                    ModeReglementId = ligneRemiseBanque.Field<Guid>(_echangeRemiseBanque.ModeReglementId.ColumnName),
                    Montant = ligneRemiseBanque.Field<Decimal?>(_echangeRemiseBanque.Montant.ColumnName),
                    Nombre = ligneRemiseBanque.Field<Int32?>(_echangeRemiseBanque.Nombre.ColumnName),
                    MontantDevise = ligneRemiseBanque.Field<Decimal?>(_echangeRemiseBanque.MontantDevise.ColumnName),
                    TauxChange = ligneRemiseBanque.Field<Decimal?>(_echangeRemiseBanque.TauxChange.ColumnName)
                };
                releveCaisseCourant.ListeRemiseBanque.Add(remiseBanqueCourante);
            }
        }

        /// <summary>
        /// For each transaction row, looks up the destination statement by destination register and
        /// date. If it is found, the transaction goes onto this statement with that statement's Id.
        /// Otherwise it is kept in EntrepotDonnees with the destination register and date, for
        /// later handling.
        /// </summary>
        private BusinessResult RenseignerTransactionReleve(IDataTransferContainer conteneur, IDataTransferContainerRow ligneReleveCaisse, ReleveCaisse releveCaisseCourant)
        {
            BusinessResult resultatMethode = new BusinessResult();
            foreach (IDataTransferContainerRow ligneTransactionCaisse in conteneur.GetChildRows(ligneReleveCaisse, _echangeTransactionCaisse.NomTable))
            {
                TransactionCaisse transactionCourant = new TransactionCaisse();
                TransactionCaisseEchanges transactionEchangesCourant = new TransactionCaisseEchanges();

                // The domain comes from the statement, which was given Definition.DomaineId when
                // built, so it matches the value used by the other lookups.
                BusinessResult<ReleveCaisse> releveResult = Fournisseur.DonnerReleve(Definition.DossierId, releveCaisseCourant.DomaineId, default(Guid?), ligneTransactionCaisse.Field<Guid>(_echangeTransactionCaisse.CaisseDestinationId.ColumnName), ligneTransactionCaisse.Field<DateTime>(_echangeTransactionCaisse.DateReleveCaisseDestination.ColumnName));
                resultatMethode.Merge(releveResult);

                // Either a TransactionCaisse or a TransactionCaisseEchanges is filled for each
                // row, never both; the other instance is created but left unused.
                if (releveResult.IsSuccess && releveResult.Value is not null)
                {
                    transactionCourant.DomaineId = Definition.DomaineId;
                    transactionCourant.DossierId = Definition.DossierId;
                    transactionCourant.ReleveCaisseId = releveCaisseCourant.Id;
                    transactionCourant.CaisseId = releveCaisseCourant.CaisseId;
                    transactionCourant.ModeReglementId = ligneTransactionCaisse.Field<Guid>(_echangeTransactionCaisse.ModeReglementId.ColumnName);
                    transactionCourant.ReleveCaisseDestinationId = releveResult.Value.Id;
                    transactionCourant.CaisseDestinationId = ligneTransactionCaisse.Field<Guid>(_echangeTransactionCaisse.CaisseDestinationId.ColumnName);
                    transactionCourant.TypeTransactionId = EnumHelper.GetValueOfEnum<TypeTransaction>(ligneTransactionCaisse.Field<Int32>(_echangeTransactionCaisse.TypeTransactionId.ColumnName));
                    transactionCourant.Montant = ligneTransactionCaisse.Field<Decimal?>(_echangeTransactionCaisse.Montant.ColumnName);
                    transactionCourant.Nombre = ligneTransactionCaisse.Field<Int32?>(_echangeTransactionCaisse.Nombre.ColumnName);
                    transactionCourant.MontantDevise = ligneTransactionCaisse.Field<Decimal?>(_echangeTransactionCaisse.MontantDevise.ColumnName);
                    transactionCourant.TauxChange = ligneTransactionCaisse.Field<Decimal?>(_echangeTransactionCaisse.TauxChange.ColumnName);
                    releveCaisseCourant.ListeTransaction.Add(transactionCourant);
                }
                else
                {
                    // The pending form keeps DateReleveCaisseDestination instead of a destination
                    // statement id, because no destination statement was found.
                    transactionEchangesCourant.DomaineId = Definition.DomaineId;
                    transactionEchangesCourant.DossierId = Definition.DossierId;
                    transactionEchangesCourant.ReleveCaisseId = releveCaisseCourant.Id;
                    transactionEchangesCourant.CaisseId = releveCaisseCourant.CaisseId;
                    transactionEchangesCourant.ModeReglementId = ligneTransactionCaisse.Field<Guid>(_echangeTransactionCaisse.ModeReglementId.ColumnName);
                    transactionEchangesCourant.CaisseDestinationId = ligneTransactionCaisse.Field<Guid>(_echangeTransactionCaisse.CaisseDestinationId.ColumnName);
                    transactionEchangesCourant.DateReleveCaisseDestination = ligneTransactionCaisse.Field<DateTime>(_echangeTransactionCaisse.DateReleveCaisseDestination.ColumnName);

                    transactionEchangesCourant.TypeTransactionId = EnumHelper.GetValueOfEnum<TypeTransaction>(ligneTransactionCaisse.Field<Int32>(_echangeTransactionCaisse.TypeTransactionId.ColumnName));
                    transactionEchangesCourant.Montant = ligneTransactionCaisse.Field<Decimal?>(_echangeTransactionCaisse.Montant.ColumnName);
                    transactionEchangesCourant.Nombre = ligneTransactionCaisse.Field<Int32?>(_echangeTransactionCaisse.Nombre.ColumnName);
                    transactionEchangesCourant.MontantDevise = ligneTransactionCaisse.Field<Decimal?>(_echangeTransactionCaisse.MontantDevise.ColumnName);
                    transactionEchangesCourant.TauxChange = ligneTransactionCaisse.Field<Decimal?>(_echangeTransactionCaisse.TauxChange.ColumnName);

                    EntrepotDonnees.ListeTransactionCaisseEchanges.Add(transactionEchangesCourant);
                }
            }

            return resultatMethode;
        }

        /// <summary>
        /// For each credit-movement row, builds a MouvementCreditCaisse on the statement and a
        /// CreditClientCaisse that is added to the container as its own entity. Account lookup and
        /// deletability checks call the provider, and their results are merged.
        /// </summary>
        private BusinessResult RenseignerMvtCreditClientCaisse(IDataTransferContainer conteneur, IDataTransferContainerRow ligneReleveCaisse, ReleveCaisse releveCaisseCourant)
        {
            BusinessResult resultatMethode = new BusinessResult();
            if (conteneur is not null)
            {
                // The movement and the credit share the same CreditClientCaisseId, read from the
                // row, so the credit Id and the movement's reference always match.
                foreach (IDataTransferContainerRow ligneMvtCreditClientCaisse in conteneur.GetChildRows(ligneReleveCaisse, _echangeMvtCreditClientCaisse.NomTable))
                {
                    CreditClientCaisse creditClientCaisseCourant = new CreditClientCaisse();
                    MouvementCreditCaisse mvtCreditCaisseCourant = new MouvementCreditCaisse
                    {
                        CaisseId = releveCaisseCourant.CaisseId,
                        ReleveCaisseId = releveCaisseCourant.Id,
                        CreditClientCaisseId = ligneMvtCreditClientCaisse.Field<Guid>(_echangeMvtCreditClientCaisse.CreditClientCaisseId.ColumnName),
                        MontantAvance = ligneMvtCreditClientCaisse.Field<Decimal?>(_echangeMvtCreditClientCaisse.MontantAvance.ColumnName),
                        MontantCredit = ligneMvtCreditClientCaisse.Field<Decimal?>(_echangeMvtCreditClientCaisse.MontantCredit.ColumnName),
                        MontantRemboursement = ligneMvtCreditClientCaisse.Field<Decimal?>(_echangeMvtCreditClientCaisse.MontantRemboursement.ColumnName)
                    };

                    creditClientCaisseCourant.DomaineId = Definition.DomaineId;
                    creditClientCaisseCourant.DossierId = Definition.DossierId;
                    creditClientCaisseCourant.Id = ligneMvtCreditClientCaisse.Field<Guid>(_echangeMvtCreditClientCaisse.CreditClientCaisseId.ColumnName);

                    Int32? typeCompte = ligneMvtCreditClientCaisse.Field<Int32?>(_echangeMvtCreditClientCaisse.TypeCompteId.ColumnName);
                    // When the account-type column is empty, null is passed, so the account number
                    // is resolved without a type filter.
                    TypeCompte? type = typeCompte.HasValue ? EnumHelper.GetValueOfEnum<TypeCompte>(typeCompte.Value) : (TypeCompte?)null;
                    // The account number text is turned into an account id using the definition's
                    // account-number length. Fournisseur is cast to IFournisseurDonneesEchanges
                    // for this call only.
                    BusinessResult<Guid?> compteIdResult = ((IFournisseurDonneesEchanges)Fournisseur).DonnerCompteId(Definition.DossierId, ligneMvtCreditClientCaisse.Field<String>(_echangeMvtCreditClientCaisse.Compte.ColumnName), (Int32)Definition.TailleNumeroCompte, type);
                    resultatMethode.Merge(compteIdResult);
                    // CompteId is set only when the lookup succeeds and returns a non-empty id;
                    // otherwise it keeps its default.
                    if (((BusinessResult)compteIdResult).IsSuccess && !compteIdResult.Value.IsNullOrEmpty())
                    {
                        creditClientCaisseCourant.CompteId = compteIdResult.Value.Value;
                    }

                    creditClientCaisseCourant.DateCloture = ligneMvtCreditClientCaisse.Field<DateTime?>(_echangeMvtCreditClientCaisse.DateCloture.ColumnName);
                    creditClientCaisseCourant.DateCreation = ligneMvtCreditClientCaisse.Field<DateTime?>(_echangeMvtCreditClientCaisse.DateCreation.ColumnName);
                    creditClientCaisseCourant.Libelle = ligneMvtCreditClientCaisse.Field<String>(_echangeMvtCreditClientCaisse.Libelle.ColumnName);
                    creditClientCaisseCourant.MontantTotal = ligneMvtCreditClientCaisse.Field<Decimal?>(_echangeMvtCreditClientCaisse.MontantTotal.ColumnName);

                    // Looks up the statement by the Id just given to the statement. For a
                    // statement that is being added, this lookup can find nothing, in which case
                    // no later-movement check is done.
                    BusinessResult<ReleveCaisse> releveResult = Fournisseur.DonnerReleveParId(Definition.DomaineId, creditClientCaisseCourant.DossierId, mvtCreditCaisseCourant.ReleveCaisseId);

                    resultatMethode.Merge(releveResult);

                    Boolean estSuppr = false;
                    // When the stored statement exists, the provider is asked whether this credit
                    // has movements after that statement's date. For example, a movement dated
                    // after a statement of the first of a month makes estSuppr true and
                    // EstSupprimable false.
                    if (releveResult.IsSuccess && releveResult.Value is not null)
                    {
                        BusinessResult<Boolean> existeMvtResult = Fournisseur.ExisteMouvementsPosterieurADate(creditClientCaisseCourant.DossierId, Definition.DomaineId, creditClientCaisseCourant.Id, releveResult.Value.DateReleve);
                        resultatMethode.Merge(existeMvtResult);

                        // The Boolean value is read even when the merged result carries
                        // violations.
                        estSuppr = existeMvtResult.Value;
                    }

                    // A credit with no stored statement or no later movements is marked as
                    // deletable.
                    creditClientCaisseCourant.EstSupprimable = !estSuppr;
                    creditClientCaisseCourant.MouvementCreditCaisse = mvtCreditCaisseCourant;

                    releveCaisseCourant.ListeMouvementCredit.Add(mvtCreditCaisseCourant);

                    // Added without the add flag used for statements, and this happens even when
                    // the statement itself is later rejected by the exercise check.
                    conteneur.AddRow(_echangeMvtCreditClientCaisse.NomEntite, creditClientCaisseCourant);
                }
            }
            return resultatMethode;
        }

        /// <summary>
        /// Replaces the expense, contribution and withdrawal list with one entry per child row.
        /// Unlike the other children, CaisseId and ReleveCaisseId are read from the child row
        /// itself rather than copied from the statement.
        /// </summary>
        private void RenseignerReleveDepenseApportSortie(IDataTransferContainer conteneur, IDataTransferContainerRow ligneReleveCaisse, ReleveCaisse releveCaisseCourant)
        {
            releveCaisseCourant.ListeReleveDepenseApportSortie = new List<ReleveDepenseApportSortie>();

            foreach (IDataTransferContainerRow ligneReleveDepenseApportSortie in conteneur.GetChildRows(ligneReleveCaisse, _echangeReleveDepenseApportSortie.NomTable))
            {
                // Mode and category columns are read as nullable. A null or empty value becomes
                // Guid.Empty on the entity rather than null.
                Guid? modeReg = ligneReleveDepenseApportSortie.Field<Guid?>(_echangeReleveDepenseApportSortie.ModeReglementId.ColumnName);
                Guid? categorie = ligneReleveDepenseApportSortie.Field<Guid?>(_echangeReleveDepenseApportSortie.CategorieGeneraleCaisseId.ColumnName);
                ReleveDepenseApportSortie ligneReleveDepenseCourante = new ReleveDepenseApportSortie
                {
                    DomaineId = releveCaisseCourant.DomaineId,
                    DossierId = releveCaisseCourant.DossierId,
                    CaisseId = ligneReleveDepenseApportSortie.Field<Guid>(_echangeReleveDepenseApportSortie.CaisseId.ColumnName),
                    ReleveCaisseId = ligneReleveDepenseApportSortie.Field<Guid>(_echangeReleveDepenseApportSortie.ReleveCaisseId.ColumnName),
                    Id = ligneReleveDepenseApportSortie.Field<Guid>(_echangeReleveDepenseApportSortie.Id.ColumnName),
                    CategorieGeneraleCaisseId = !categorie.IsNullOrEmpty() ? categorie.Value : Guid.Empty,
                    ModeReglementId = !modeReg.IsNullOrEmpty() ? modeReg.Value : Guid.Empty,
                    Libelle = ligneReleveDepenseApportSortie.Field<String>(_echangeReleveDepenseApportSortie.Libelle.ColumnName),
                    MontantHT = ligneReleveDepenseApportSortie.Field<Decimal?>(_echangeReleveDepenseApportSortie.MontantHT.ColumnName),
                    MontantTTC = ligneReleveDepenseApportSortie.Field<Decimal?>(_echangeReleveDepenseApportSortie.MontantTTC.ColumnName),
                    MontantTVA = ligneReleveDepenseApportSortie.Field<Decimal?>(_echangeReleveDepenseApportSortie.MontantTVA.ColumnName),
                    TauxTVA = ligneReleveDepenseApportSortie.Field<Decimal?>(_echangeReleveDepenseApportSortie.TauxTVA.ColumnName),
                    Quantite1 = ligneReleveDepenseApportSortie.Field<Decimal?>(_echangeReleveDepenseApportSortie.Quantite1.ColumnName),
                    Quantite2 = ligneReleveDepenseApportSortie.Field<Decimal?>(_echangeReleveDepenseApportSortie.Quantite2.ColumnName)
                };
                // The entry's own Id comes from the file, so on an update it is kept whatever Id
                // the stored statement has.
                releveCaisseCourant.ListeReleveDepenseApportSortie.Add(ligneReleveDepenseCourante);
            }
        }

        #endregion Méthodes privées
    }
}
