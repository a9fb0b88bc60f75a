/*
 * Sets up, inside a DataTransferContainer, the empty tables, candidate keys and parent–child
 * relations used for the Cynebex exchange, with one public virtual method per data set. Each
 * method creates a constants object that supplies the table name and column definitions. It
 * collects those columns into an array, picks the column names to use as candidate key (some
 * tables get none) and calls CreateTable. Methods that cover several tables first build each
 * table, often through a helper that returns its constants object. They then join the tables with
 * CreateRelation, naming tables and columns by string. The class has no fields, so every method
 * works only on the container passed in.
 */
using System;
using System.Data;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Every public method is virtual, so a subclass can change the layout of one data set. The two
    /// analytic table builders are public virtual too, so overriding them also changes what
    /// InitialiserConteneurAnalytique builds.
    /// </summary>
    public class InitialiseurConteneurEchangeCynebex
    {
        /// <summary>
        /// Bank reconciliation data set: a single table keyed on Id. Id is added as a DataColumn
        /// directly, while every other field goes through its InfosChamp. Because the array is
        /// declared DataColumn[], each InfosChamp here must yield a DataColumn.
        /// </summary>
        public virtual void InitialiserConteneurRapprochementBancaire(DataTransferContainer conteneur)
        {
            // The constants object is used only to read the table name and column definitions.
            // This class does not keep it after the call.
            var constantes = new EchangeCynebexRapprochementBancaire();
            DataColumn[] colonnes = 
            {
                constantes.Id, constantes.DateModificationRapp.InfosChamp, constantes.NoOrdreRapp.InfosChamp, constantes.DateRapprochement.InfosChamp, constantes.Compte.InfosChamp,
                constantes.SoldeCreditAObtenir.InfosChamp, constantes.SoldeDebitAObtenir.InfosChamp, constantes.SoldeCreditPointe.InfosChamp, constantes.SoldeDebitPointe.InfosChamp,
                constantes.IndicateurCommentaire.InfosChamp, constantes.Commentaire.InfosChamp
            };
            // Keys are passed as column names rather than columns. Here the single name is that of
            // the Id column included first in the array above.
            var cleCandidate = new[] {constantes.Id.ColumnName};
            conteneur.CreateTable(constantes.NomTable, colonnes, cleCandidate);
        }

        /// <summary>
        /// Automatic label data set: one table of label, linked account, amount and code fields,
        /// keyed on the Identifiant column.
        /// </summary>
        public virtual void InitialiserConteneurLibelleAutomatique(DataTransferContainer conteneur)
        {
            var constantes = new EchangeCynebexLibelleAuto();
            var colonnes = new[]
            {
                constantes.Identifiant.InfosChamp, constantes.NoOrdre.InfosChamp, constantes.LibellePiece.InfosChamp, constantes.CptLieTresorerie.InfosChamp, constantes.CptLieAutresJournaux.InfosChamp,
                constantes.LibelleMouvementOuPiece.InfosChamp, constantes.Numero.InfosChamp, constantes.MontantDebit.InfosChamp, constantes.MontantCredit.InfosChamp, constantes.NoMouvement.InfosChamp,
                constantes.LibelleMouvement.InfosChamp, constantes.CodeOperation.InfosChamp, constantes.TypeSolde.InfosChamp, constantes.CodeJournal.InfosChamp, constantes.CodeBanque.InfosChamp
            };
            // The key name is taken from the column wrapped by Identifiant.InfosChamp, the same
            // column placed first in the array.
            var cleCandidate = new[]{constantes.Identifiant.InfosChamp.ColumnName};
            conteneur.CreateTable(constantes.NomTable, colonnes, cleCandidate);
        }

        /// <summary>
        /// Model entries: creates the model table keyed on Code, then its movement lines keyed on
        /// MouvementModeleId, then their analytic allocations with no key. It links them in a
        /// chain: model, then movement line, then allocation.
        /// </summary>
        public virtual void InitialiserConteneurModeleEcriture(DataTransferContainer conteneur)
        {
            var constantes = new EchangeCynebexEcritureModele();
            var colonnes = new[]
            {
                constantes.EcritureModeleId, constantes.Code.InfosChamp, constantes.Libelle.InfosChamp, constantes.Categorie.InfosChamp, constantes.Periodicite.InfosChamp, constantes.DateEcheance.InfosChamp, 
                constantes.JourEcheance1.InfosChamp, constantes.JourEcheance2.InfosChamp, constantes.Journal.InfosChamp, constantes.DatePiece.InfosChamp, constantes.NoPiece.InfosChamp, constantes.LibelleEcriture.InfosChamp, 
                constantes.IndicResaisieLibelle.InfosChamp, constantes.DateFacture.InfosChamp, constantes.DateCreation.InfosChamp, constantes.CompteContrepartie.InfosChamp, constantes.MontantContrepartieDebit.InfosChamp,
                constantes.MontantContrepartieCredit.InfosChamp, constantes.Devise.InfosChamp, constantes.TypeReglement.InfosChamp
            };
            // The key is Code, not EcritureModeleId. EcritureModeleId is still a column of this
            // table and is used below as the parent side of the link to the movement lines.
            var cleCandidate = new[] { constantes.Code.InfosChamp.ColumnName };
            conteneur.CreateTable(constantes.NomTable, colonnes, cleCandidate);

            // The helpers return their constants objects so the relation calls below can read
            // child column names from them. Both child tables exist before any relation names
            // them.
            var constantesMvt = CreerTableMouvementModele(conteneur);
            var constantesAnalytique = CreerTableAffectationAnalytiqueModele(conteneur);
            var clesParent = new[] { constantes.EcritureModeleId.ColumnName };
            var clesEcriture = new[] { constantesMvt.EcritureModeleId.ColumnName };
            // Joins each model row to its movement rows through EcritureModeleId, which is a
            // column in both tables. Every CreateRelation call in this class passes true as its
            // last argument.
            conteneur.CreateRelation(constantes.NomTable, constantesMvt.NomTable, clesParent, clesEcriture, true);

            // Second level of the chain: a model movement line is the parent of its allocation
            // rows, matched on MouvementModeleId. That column is the key of the movement table and
            // a plain column of the allocation table.
            var clesMvtParent = new[] { constantesMvt.MouvementModeleId.ColumnName };
            var clesMvtFils = new[] { constantesAnalytique.MouvementModeleId.ColumnName };
            conteneur.CreateRelation(constantesMvt.NomTable, constantesAnalytique.NomTable, clesMvtParent, clesMvtFils, true);
        }

        /// <summary>
        /// Builds the allocation table for model movement lines: activity, cut, prorata and
        /// percentage columns, plus MouvementModeleId, which points to the parent line. It returns
        /// the constants so the caller can build the relation.
        /// </summary>
        private static EchangeCynebexAffectationAnalytiqueModele CreerTableAffectationAnalytiqueModele(DataTransferContainer conteneur)
        {
            var constantesAnalytique = new EchangeCynebexAffectationAnalytiqueModele();
            var colonnesAnalytique = new[]
            { 
                constantesAnalytique.CodeActivite.InfosChamp, constantesAnalytique.CodeDecoupe.InfosChamp, constantesAnalytique.Prorata.InfosChamp, constantesAnalytique.Pourcentage.InfosChamp,
                constantesAnalytique.MouvementModeleId
            };
            // Tables without a key get an empty string array rather than null. Every keyless table
            // in this class is created the same way.
            conteneur.CreateTable(constantesAnalytique.NomTable, colonnesAnalytique, new string[] { });
            return constantesAnalytique;
        }

        /// <summary>
        /// Builds the movement lines of an entry model, keyed on MouvementModeleId.
        /// EcritureModeleId is added as a plain DataColumn so each line can be matched to its
        /// parent model. It returns the constants for the caller's relations.
        /// </summary>
        private static EchangeCynebexMouvementModele CreerTableMouvementModele(DataTransferContainer conteneur)
        {
            var constantesMvt = new EchangeCynebexMouvementModele();
            var colonnesMvt = new[]
            {
                constantesMvt.MouvementModeleId, constantesMvt.Compte.InfosChamp, constantesMvt.Libelle.InfosChamp, constantesMvt.MontantDebit.InfosChamp, constantesMvt.MontantCredit.InfosChamp, 
                constantesMvt.SensMontant.InfosChamp, constantesMvt.Quantite1.InfosChamp, constantesMvt.Quantite2.InfosChamp, constantesMvt.Numero.InfosChamp, constantesMvt.CodeTVA.InfosChamp,
                constantesMvt.CodeTVACompte.InfosChamp, constantesMvt.CodeTVA2.InfosChamp, constantesMvt.CodeTVA3.InfosChamp, constantesMvt.IndicRepartitionAnalytique.InfosChamp,
                constantesMvt.EcritureModeleId
            };
            var cleCandidateMvt = new[] { constantesMvt.MouvementModeleId.ColumnName };
            conteneur.CreateTable(constantesMvt.NomTable, colonnesMvt, cleCandidateMvt);
            return constantesMvt;
        }

        /// <summary>
        /// Account data set: builds the account, account standard, analytic account standard and
        /// third-party tables, then adds three relations. The account table is the parent of both
        /// standard tables, matched Id to Id. It is itself the child of the third-party table
        /// through CompteBancaireId.
        /// </summary>
        public virtual void InitialiserConteneurCompte(DataTransferContainer conteneur)
        {
            // These four instances serve only to read table and column names for the relations.
            // The helpers called below build the tables from their own, separate instances.
            var constantes = new EchangeCynebexCompte();
            var constantesEtalon = new EchangeCynebexCompteEtalon();
            var constantesEtalonAna = new EchangeCynebexCompteEtalonAnalytique();
            var constantesTiers = new EchangeCynebexTiers();

            //Création des tables
            CreerTableCompte(conteneur);
            // All four tables are created before the relations, so each CreateRelation call names
            // tables already in the container.
            CreerTableCompteEtalon(conteneur);
            CreerTableCompteEtalonAnalytique(conteneur);
            CreerTableTiers(conteneur);

            //Création des relations
            conteneur.CreateRelation(constantes.NomTable, constantesEtalon.NomTable, new[] { constantes.Id.ColumnName }, new[] { constantesEtalon.Id.ColumnName }, true);
            // Same Id-to-Id link for the analytic standard table. That table's key is (Id,
            // NrOrdre), so one account Id can appear on several of its rows.
            conteneur.CreateRelation(constantes.NomTable, constantesEtalonAna.NomTable, new[] { constantes.Id.ColumnName }, new[] { constantesEtalonAna.Id.ColumnName }, true);
            // The direction is reversed here: the third-party table is the parent and the account
            // table the child. Tiers.Id is matched to the account's CompteBancaireId, which
            // CreerTableCompte adds as a plain DataColumn next to Id.
            conteneur.CreateRelation(constantesTiers.NomTable, constantes.NomTable, new[] { constantesTiers.Id.ColumnName }, new[] { constantes.CompteBancaireId.ColumnName }, true);
        }

        /// <summary>
        /// Account standard table: one set of sub-account creation and entry permission settings
        /// per Id, keyed on Id alone. This is the same Id the account table relation uses.
        /// </summary>
        private static void CreerTableCompteEtalon(DataTransferContainer conteneur)
        {
            var constantesEtalon = new EchangeCynebexCompteEtalon();
            var colonnesEtalon = new[]
            {
                constantesEtalon.Id, constantesEtalon.CreationSousCompteAutorise.InfosChamp, constantesEtalon.CreationAPartirQuelChiffre.InfosChamp, constantesEtalon.CompteAutoriseEnSaisieEcriture.InfosChamp,
                constantesEtalon.TypeJournauxAutoriseEnSaisieEcriture.InfosChamp
            };
            var cleCandidateTiers = new[] { constantesEtalon.Id.ColumnName };
            conteneur.CreateTable(constantesEtalon.NomTable, colonnesEtalon, cleCandidateTiers);
        }

        /// <summary>
        /// Analytic account standard table: permitted activity and cut, quantity entry flags, and
        /// minimum and maximum ratio bounds, each bounds pair with its own blocking flag. NrOrdre
        /// comes last in the column list.
        /// </summary>
        private static void CreerTableCompteEtalonAnalytique(DataTransferContainer conteneur)
        {
            var constantesEtalonAna = new EchangeCynebexCompteEtalonAnalytique();
            var colonnesEtalonAna = new[]
            {
                constantesEtalonAna.Id, constantesEtalonAna.CodeActivite.InfosChamp, constantesEtalonAna.CodeDecoupe.InfosChamp, constantesEtalonAna.EstActiviteAutorise.InfosChamp, constantesEtalonAna.SaisieQte1.InfosChamp, 
                constantesEtalonAna.SaisieQte2.InfosChamp, constantesEtalonAna.ControleRatioHtQte1Bloquant.InfosChamp, constantesEtalonAna.RatioMinHtQte1.InfosChamp, constantesEtalonAna.RatioMaxHtQte1.InfosChamp,
                constantesEtalonAna.ControleRatioHtQte2Bloquant.InfosChamp, constantesEtalonAna.RatioMinHtQte2.InfosChamp, constantesEtalonAna.RatioMaxHtQte2.InfosChamp,
                constantesEtalonAna.ControleRatioQte2Qte1Bloquant.InfosChamp, constantesEtalonAna.RatioMinHtQte2Qte1.InfosChamp, constantesEtalonAna.RatioMaxHtQte2Qte1.InfosChamp,
                constantesEtalonAna.NrOrdre
            };
            // Two-column key: Id repeats across the rows of one account and NrOrdre tells them
            // apart. For example, rows (7, 1) and (7, 2) can both belong to account 7.
            var cleCandidateTiers = new[] { constantesEtalonAna.Id.ColumnName, constantesEtalonAna.NrOrdre.ColumnName };
            conteneur.CreateTable(constantesEtalonAna.NomTable, colonnesEtalonAna, cleCandidateTiers);
        }

        /// <summary>
        /// Third-party table with identifiers, address, phone, tax, bank and free-field columns,
        /// keyed on Id. Account rows point to this Id through CompteBancaireId.
        /// </summary>
        private static void CreerTableTiers(DataTransferContainer conteneur)
        {
            var constantesTiers = new EchangeCynebexTiers();
            var colonnesTiers = new[]
            {
                constantesTiers.Id, constantesTiers.Identifiant1.InfosChamp, constantesTiers.Identifiant2.InfosChamp, constantesTiers.Adresse1.InfosChamp, constantesTiers.Adresse2.InfosChamp,
                constantesTiers.Adresse3.InfosChamp, constantesTiers.CodePays.InfosChamp, constantesTiers.CodePostal.InfosChamp, constantesTiers.Commune.InfosChamp, constantesTiers.NoTel.InfosChamp,
                constantesTiers.NoFax.InfosChamp, constantesTiers.NoTva.InfosChamp, constantesTiers.NoIdentificationFiscale.InfosChamp, constantesTiers.NoGuichet.InfosChamp,
                constantesTiers.CodeEtablissement.InfosChamp, constantesTiers.NoCompteBancaire.InfosChamp, constantesTiers.CleRIB.InfosChamp, constantesTiers.ZoneLibreTexte.InfosChamp,
                constantesTiers.ZoneLibreNombre.InfosChamp, constantesTiers.ZoneLibreDate.InfosChamp, constantesTiers.ZoneTel.InfosChamp, constantesTiers.DomiciliationBancaire.InfosChamp,
                constantesTiers.NoSIRET.InfosChamp, constantesTiers.Region.InfosChamp, constantesTiers.Interlocuteur.InfosChamp, constantesTiers.IndicateurAdresseEMail.InfosChamp,
                constantesTiers.IndicateurAdresseSiteWeb.InfosChamp
            };
            var cleCandidateTiers = new[] { constantesTiers.Id.ColumnName };
            conteneur.CreateTable(constantesTiers.NomTable, colonnesTiers, cleCandidateTiers);
        }

        /// <summary>
        /// Main account table. Id and CompteBancaireId are passed as DataColumns directly and the
        /// other fields through InfosChamp. It is keyed on Id, which both standard tables reference
        /// in InitialiserConteneurCompte.
        /// </summary>
        private static void CreerTableCompte(DataTransferContainer conteneur)
        {
            var constantes = new EchangeCynebexCompte();
            var colonnes = new[]
            {
                constantes.Id, constantes.CompteBancaireId, constantes.NoCompte.InfosChamp, constantes.Libelle.InfosChamp, constantes.CodeAlpha.InfosChamp, constantes.TypeCompte.InfosChamp,
                constantes.CompteRegroupement.InfosChamp, constantes.CompteTraitement.InfosChamp, constantes.IndicateurCompteLettrable.InfosChamp, constantes.DetailAnouveauxNonLettre.InfosChamp,
                constantes.IndicateurComptePointable.InfosChamp, constantes.AutorisationTvaCompteClasse4.InfosChamp, constantes.IndicateurCompteGC.InfosChamp, constantes.CompteLie.InfosChamp,
                constantes.IndicateurCommentaire.InfosChamp, constantes.IndicateurNonGestionTvaEncaissement.InfosChamp, constantes.CategorieCompte.InfosChamp, constantes.CodeTvaAssocie.InfosChamp,
                constantes.LibelleMouvement.InfosChamp, constantes.SautTva.InfosChamp, constantes.AffectationLigneObligatoire.InfosChamp, constantes.ArretAffectationAnalytique.InfosChamp,
                constantes.Quantite1Autorise.InfosChamp, constantes.UniteQuantite1.InfosChamp, constantes.LibelleQuantite1.InfosChamp, constantes.Quantite2Autorise.InfosChamp,
                constantes.UniteQuantite2.InfosChamp, constantes.LibelleQuantite2.InfosChamp, constantes.NoAutorise.InfosChamp, constantes.LibelleNumero.InfosChamp, constantes.Date1Autorise.InfosChamp,
                constantes.LibelleDate1.InfosChamp, constantes.Date2Autorise.InfosChamp, constantes.LibelleDate2.InfosChamp, constantes.CompteAssocieDebiteur.InfosChamp, constantes.CompteAssocieCrediteur.InfosChamp,
                constantes.CentralisationAuGrandLivre.InfosChamp, constantes.SensSaisie.InfosChamp, constantes.CodeLettrageMax.InfosChamp, constantes.TypeTiers.InfosChamp, constantes.TypeReglement.InfosChamp,
                constantes.NbLigneRepartitionAnalytique.InfosChamp,  constantes.EcheanceNbJourApresFacture.InfosChamp, constantes.EcheanceFacturationJourMois.InfosChamp,
                constantes.EcheanceNetFinDecadeFinMois.InfosChamp, constantes.EcheanceNbJourFinDecade.InfosChamp, constantes.EcheanceFinDecadeJourMois.InfosChamp, constantes.Commentaire.InfosChamp
            };
            var cleCandidate = new[] { constantes.Id.ColumnName };
            conteneur.CreateTable(constantes.NomTable, colonnes, cleCandidate);
        }

        /// <summary>
        /// Version table of Id, version and compatibility number, created with no candidate key.
        /// </summary>
        public virtual void InitialiserConteneurVersion(DataTransferContainer conteneur)
        {
            var constantes = new EchangeCynebexVersion();
            var colonnes = new[] { constantes.Id, constantes.Version.InfosChamp, constantes.NoCompatibilite.InfosChamp };
            var cleCandidate = new string[] { };
            conteneur.CreateTable(constantes.NomTable, colonnes, cleCandidate);
        }

        /// <summary>
        /// Folder identity table of code, label and type, with no key.
        /// </summary>
        public virtual void InitialiserConteneurDossier(DataTransferContainer conteneur)
        {
            var constantes = new EchangeCynebexDossier();
            var colonnes = new[] { constantes.CodeDossier.InfosChamp, constantes.LibelleDossier.InfosChamp, constantes.TypeDossier.InfosChamp };
            var cleCandidate = new string[] { };
            conteneur.CreateTable(constantes.NomTable, colonnes, cleCandidate);
        }

        /// <summary>
        /// Table with a single column, the bank recognition mode, and no key.
        /// </summary>
        public virtual void InitialiserConteneurReconnaissanceBancaire(DataTransferContainer conteneur)
        {
            var constantes = new EchangeCynebexReconnaissanceBancaire();
            var colonnes = new[] { constantes.ModeReconnaissance.InfosChamp };
            var cleCandidate = new string[] { };
            conteneur.CreateTable(constantes.NomTable, colonnes, cleCandidate);
        }

        /// <summary>
        /// Financial year table, keyed on CodeAlpha even though Code is also one of its columns.
        /// </summary>
        public virtual void InitialiserConteneurExercice(DataTransferContainer conteneur)
        {
	        var constantes = new EchangeCynebexExercice();
            // Column order here is the order CreateTable receives: CodeAlpha first, Code last.
            var colonnesExercice = new[] { constantes.CodeAlpha.InfosChamp, constantes.DateDebut.InfosChamp, constantes.DateFin.InfosChamp, constantes.EtatExercice.InfosChamp, constantes.EtatVisa.InfosChamp, constantes.DernierNoPiece.InfosChamp, constantes.Code.InfosChamp };
            var clePrimaireExercice = new[] { constantes.CodeAlpha.InfosChamp.ColumnName };
            conteneur.CreateTable(constantes.NomTable, colonnesExercice, clePrimaireExercice);
        }

        /// <summary>
        /// Standards settings: two standard codes, an analytic standard code and the activation
        /// flags for each area. The table has no key.
        /// </summary>
        public virtual void InitialiserConteneurEtalon(DataTransferContainer conteneur)
        {
            var constantes = new EchangeCynebexEtalon();
            var colonnes = new[] 
            { 
                constantes.CodeEtalon1.InfosChamp, constantes.CodeEtalon2.InfosChamp, constantes.CodeEtalonAnalytique.InfosChamp, constantes.CompteEtalon1Actif.InfosChamp, constantes.CompteEtalon2Actif.InfosChamp,
                constantes.TVAEtalon1Actif.InfosChamp, constantes.JournauxEtalon1Actif.InfosChamp, constantes.EtalonAnalytiqueActif.InfosChamp, constantes.EtalonImmobilisationActif.InfosChamp,
                constantes.EtalonEmpruntActif.InfosChamp, constantes.EtalonStocksActif.InfosChamp
            };
            var cleCandidate = new string[] { };
            conteneur.CreateTable(constantes.NomTable, colonnes, cleCandidate);
        }

        /// <summary>
        /// Entries: builds the entry table keyed on Id, then the movement, due date, analytic
        /// allocation and attached document tables. It then adds four relations: entry to movement,
        /// movement to due date, movement to allocation, and entry to document.
        /// </summary>
        public virtual void InitialiserConteneurEcriture(DataTransferContainer conteneur)
        {
            var constantes = new EchangeCynebexEcriture();
            // Commentaire comes last and is passed as a DataColumn directly, like Id, instead of
            // through InfosChamp.
            var colonnes = new[]
            {
                constantes.Id, constantes.Journal.InfosChamp, constantes.TypeEcriture.InfosChamp, constantes.DatePiece.InfosChamp,constantes.NoPiece.InfosChamp, constantes.LibelleEcriture.InfosChamp,
                constantes.DateFacture.InfosChamp, constantes.Site.InfosChamp, constantes.Collaborateur.InfosChamp, constantes.Emetteur.InfosChamp, constantes.NoOrdre.InfosChamp, 
                constantes.IndicateurEcritureExtournee.InfosChamp, constantes.IndicateurEcritureNonModifiable.InfosChamp, constantes.DateCreation.InfosChamp, constantes.DateModification.InfosChamp, 
                constantes.NoFiscal.InfosChamp, constantes.IndicateurDestructionEcriture.InfosChamp, constantes.Devise.InfosChamp, constantes.IndicateurReSaisieLibelle.InfosChamp,constantes.CompteContrepartie.InfosChamp,
                constantes.NoModification.InfosChamp, constantes.MontantContrePartieDebit.InfosChamp, constantes.MontantContrePartieCredit.InfosChamp, constantes.NoTransfertInterface.InfosChamp,
                constantes.TypeDocument.InfosChamp, constantes.IndicateurExport.InfosChamp, constantes.CodeSocieteModele.InfosChamp, constantes.GUIDModele.InfosChamp, constantes.TypeReglement.InfosChamp,
                constantes.RegistreTVA.InfosChamp, constantes.IndicateurCommentaireEcriture.InfosChamp, constantes.IndicateurPieceJointe.InfosChamp, constantes.HeureModification.InfosChamp, constantes.Commentaire
            };
            // This array is used three times: as the entry table key and as the parent columns of
            // both relations that start at the entry table.
            var cleCandidate = new[] { constantes.Id.ColumnName };
            conteneur.CreateTable(constantes.NomTable, colonnes, cleCandidate);


            // The four child tables are created before any relation. Each helper returns its
            // constants so the relation calls can read the child column names.
            var constantesMouvement = CreerTableMouvement(conteneur);
            var constantesEcheance = CreerTableEcheance(conteneur);
            var constantesAnalytique = CreerTableAffectationAnalytique(conteneur);
            var constantesDocument = CreerTableDocument(conteneur);
            

            // Matches entry Id to the movement column EcritureId, which is also the first part of
            // the movement key (EcritureId, Id).
            conteneur.CreateRelation(constantes.NomTable, constantesMouvement.NomTable, cleCandidate,new[] { constantesMouvement.EcritureId.ColumnName }, true);

            // The parent side of both relations below is the single movement Id column. It is
            // matched to the MouvementId column of the due date table and of the allocation table.
            var cleCandidateMouvement = new[] { constantesMouvement.Id.ColumnName };
            conteneur.CreateRelation(constantesMouvement.NomTable, constantesEcheance.NomTable, cleCandidateMouvement,new[] { constantesEcheance.MouvementId.ColumnName }, true);
            conteneur.CreateRelation(constantesMouvement.NomTable, constantesAnalytique.NomTable, cleCandidateMouvement,new[] { constantesAnalytique.MouvementId.ColumnName }, true);

            
            // Attached documents hang directly off the entry. They are joined by the same entry Id
            // as the movements.
            conteneur.CreateRelation(constantes.NomTable, constantesDocument.NomTable, cleCandidate, new[] { constantesDocument.EcritureId.ColumnName }, true);
        }

        /// <summary>
        /// Document table of entry id, document id and file name, keyed on (EcritureId, Id). A
        /// document Id only has to be unique within one entry: (10, 1) and (11, 1) can both exist.
        /// </summary>
        private static EchangeCynebexDocument CreerTableDocument(DataTransferContainer conteneur)
        {
            var constantesDocument = new EchangeCynebexDocument();
            var colonnesDocument = new[] { constantesDocument.EcritureId, constantesDocument.Id, constantesDocument.NomFichier };
            var cleCandidate = new [] {constantesDocument.EcritureId.ColumnName, constantesDocument.Id.ColumnName};
            conteneur.CreateTable(constantesDocument.NomTable, colonnesDocument, cleCandidate);
            return constantesDocument;
        }

        /// <summary>
        /// Movement lines: account, label, amounts, quantities, VAT codes, matching and pointing
        /// dates, flags and ClasseMouvement. EcritureId and Id come first and together form the
        /// key.
        /// </summary>
        private static EchangeCynebexMouvement CreerTableMouvement(DataTransferContainer conteneur)
        {
            var constantesMouvement = new EchangeCynebexMouvement();
            var colonnesMouvement = new[]
            {
                constantesMouvement.EcritureId, constantesMouvement.Id, constantesMouvement.Compte.InfosChamp, constantesMouvement.Libelle.InfosChamp, constantesMouvement.DatePiece.InfosChamp,
                constantesMouvement.NoPiece.InfosChamp, constantesMouvement.MontantDebit.InfosChamp, constantesMouvement.MontantCredit.InfosChamp, constantesMouvement.SensMontant.InfosChamp,
                constantesMouvement.Quantite1.InfosChamp, constantesMouvement.Quantite2.InfosChamp, constantesMouvement.Numero.InfosChamp, constantesMouvement.CodeTva.InfosChamp,
                constantesMouvement.CodeTvaCompte.InfosChamp, constantesMouvement.IndicateurLettrage.InfosChamp, constantesMouvement.CodeLettrage.InfosChamp, constantesMouvement.DatePointage.InfosChamp,
                constantesMouvement.DateDeclaration.InfosChamp, constantesMouvement.CodeTva2.InfosChamp, constantesMouvement.CodeTva3.InfosChamp, constantesMouvement.DateValeurLettrage.InfosChamp,
                constantesMouvement.Date1.InfosChamp, constantesMouvement.Date2.InfosChamp, constantesMouvement.IndicateurNonModifiable.InfosChamp, constantesMouvement.NoLigneModele.InfosChamp, 
                constantesMouvement.QualifiantMouvement.InfosChamp, constantesMouvement.IndicateurEcheance.InfosChamp, constantesMouvement.IndicateurRepartitionAnalytique.InfosChamp, constantesMouvement.ClasseMouvement
            };
            var cleCandidateMouvement = new[] { constantesMouvement.EcritureId.ColumnName, constantesMouvement.Id.ColumnName };
            conteneur.CreateTable(constantesMouvement.NomTable, colonnesMouvement, cleCandidateMouvement);
            return constantesMouvement;
        }

        /// <summary>
        /// Due date table per movement, keyed on (MouvementId, Id). One movement can therefore have
        /// several due dates, each with a date, amount, rate, payment mode and blocked or paid
        /// flags.
        /// </summary>
        private static EchangeCynebexEcheanceMouvement CreerTableEcheance(DataTransferContainer conteneur)
        {
            var constantesEcheance = new EchangeCynebexEcheanceMouvement();
            var colonnesEcheance = new[]
            {
                constantesEcheance.MouvementId, constantesEcheance.Id, constantesEcheance.DateEcheance.InfosChamp, constantesEcheance.MontantEcheance.InfosChamp, constantesEcheance.TauxEcheance.InfosChamp,
                constantesEcheance.ModeReglement.InfosChamp, constantesEcheance.IndicateurEcheanceBloquee.InfosChamp, constantesEcheance.IndicateurEcheanceReglee.InfosChamp
            };
            var cleCandidateEcheance = new[] { constantesEcheance.MouvementId.ColumnName, constantesEcheance.Id.ColumnName };
            conteneur.CreateTable(constantesEcheance.NomTable, colonnesEcheance, cleCandidateEcheance);
            return constantesEcheance;
        }

        /// <summary>
        /// Analytic allocation table per movement, keyed on (MouvementId, Ordre). Ordre only has to
        /// be unique within a single movement.
        /// </summary>
        private static EchangeCynebexAffectationAnalytique CreerTableAffectationAnalytique(DataTransferContainer conteneur)
        {
            var constantesAnalytique = new EchangeCynebexAffectationAnalytique();
            var colonnesAnalytique = new[]
            { 
                constantesAnalytique.MouvementId, constantesAnalytique.Ordre, constantesAnalytique.CodeActivite.InfosChamp, constantesAnalytique.CodeDecoupe.InfosChamp,
                constantesAnalytique.Prorata.InfosChamp, constantesAnalytique.Pourcentage.InfosChamp
            };
            var cleCandidateAnalytique = new[] { constantesAnalytique.MouvementId.ColumnName, constantesAnalytique.Ordre.ColumnName };
            conteneur.CreateTable(constantesAnalytique.NomTable, colonnesAnalytique, cleCandidateAnalytique);
            return constantesAnalytique;
        }

        /// <summary>
        /// Matching table: account, relative year, origin fields, amounts, matching code and
        /// movement order number. It has no key and no relation.
        /// </summary>
        public virtual void InitialiserConteneurLettrage(DataTransferContainer conteneur)
        {
            var constantes = new EchangeCynebexLettrage();
            var colonnes = new[]
            {
                constantes.Compte.InfosChamp, constantes.ExerciceRelatif.InfosChamp, constantes.Site.InfosChamp, constantes.Collaborateur.InfosChamp, constantes.Emetteur.InfosChamp,
                constantes.NoOrdre.InfosChamp, constantes.DateCreation.InfosChamp, constantes.MontantDebit.InfosChamp, constantes.MontantCredit.InfosChamp, constantes.CodeLettrage.InfosChamp,
                constantes.DateValeurLettrage.InfosChamp, constantes.NoOrdreMouvement.InfosChamp
            };
            var cleCandidate = new string[] { };
            conteneur.CreateTable(constantes.NomTable, colonnes, cleCandidate);
        }

        /// <summary>
        /// Analytic data set: builds the activity table, then the quantity table, then joins
        /// activity Id to the quantity column ActiviteId. Both builders are virtual, so an override
        /// must still supply the Id and ActiviteId columns this relation names.
        /// </summary>
        public virtual void InitialiserConteneurAnalytique(DataTransferContainer conteneur)
        {
            var constantes = new EchangeCynebexActiviteAnalytique();
            var constantesQte = new EchangeCynebexQuantiteAnalytique();
            CreerTableActiviteAnalytique(conteneur);
            CreerTableQuantiteAnalytiquee(conteneur);
            // The relation uses the Id column, not the (Code, Decoupe) pair that
            // CreerTableActiviteAnalytique sets as the activity key.
            conteneur.CreateRelation(constantes.NomTable, constantesQte.NomTable, new[] { constantes.Id.ColumnName }, new[] { constantesQte.ActiviteId.ColumnName }, true);
        }

        public virtual void CreerTableActiviteAnalytique(DataTransferContainer conteneur)
        {
            var constantes = new EchangeCynebexActiviteAnalytique();
            var colonnes = new[] { constantes.Id, constantes.Code.InfosChamp, constantes.Decoupe.InfosChamp, constantes.Libelle.InfosChamp, constantes.EstAffectable.InfosChamp, constantes.InterdictionAffectationSelonJournal.InfosChamp, constantes.NbLigneRepartitionAna.InfosChamp };
            // The activity table is keyed on the pair Code and Decoupe, so the same Code can
            // appear once for each cut.
            var cleCandidate = new[] { constantes.Code.InfosChamp.ColumnName, constantes.Decoupe.InfosChamp.ColumnName };
            conteneur.CreateTable(constantes.NomTable, colonnes, cleCandidate);
        }

        public virtual void CreerTableQuantiteAnalytiquee(DataTransferContainer conteneur)
        {
            var constantes = new EchangeCynebexQuantiteAnalytique();
            // ActiviteId and CodeActiAna are passed as plain DataColumns. Since there is no key,
            // several quantity rows can point to the same activity Id.
            var colonnes = new[] { constantes.ActiviteId, constantes.CodeActiAna, constantes.NoQteV12.InfosChamp, constantes.Quantite.InfosChamp, constantes.Unite.InfosChamp, constantes.EstCalculAuto.InfosChamp };
            var cleCandidate = new string[] { };
            conteneur.CreateTable(constantes.NomTable, colonnes, cleCandidate);
        }

        /// <summary>
        /// Journal table: code, label, class, journal and reversal types, account, piece number
        /// counter and closing settings, keyed on Id.
        /// </summary>
        public virtual void InitialiserConteneurJournal(DataTransferContainer conteneur)
        {
            var constantes = new EchangeCynebexJournal();
            var colonnes = new[]
            {
                constantes.Id, constantes.Code.InfosChamp, constantes.Libelle.InfosChamp, constantes.Classe.InfosChamp, constantes.TypeJournaux.InfosChamp, constantes.TypeExtourne.InfosChamp,
                constantes.Compte.InfosChamp, constantes.CompteurNoPiece.InfosChamp, constantes.DateDerniereCloture.InfosChamp, constantes.ArretNoPiece.InfosChamp, constantes.ArretDateFacture.InfosChamp, 
                constantes.NumerotationPiece.InfosChamp, constantes.GestionDateEcheance.InfosChamp, constantes.IndicateurMensuel.InfosChamp
            };
            var cleCandidate = new[] { constantes.Id.ColumnName };
            conteneur.CreateTable(constantes.NomTable, colonnes, cleCandidate);
        }

        /// <summary>
        /// VAT code table: code, label, account, rate, type, zero-rate and cash-basis flags, and
        /// filing location code, keyed on Id.
        /// </summary>
        public virtual void InitialiserConteneurTva(DataTransferContainer conteneur)
        {
            var constantes = new EchangeCynebexTva();
            var colonnes = new[] { constantes.Id, constantes.Code.InfosChamp, constantes.Libelle.InfosChamp, constantes.Compte.InfosChamp, constantes.Taux.InfosChamp, constantes.TypeCodesTva.InfosChamp, constantes.Tva0.InfosChamp, constantes.TvaEncaissement.InfosChamp, constantes.CodeEmplacementLiasse.InfosChamp };
            var cleCandidate = new[] { constantes.Id.ColumnName };
            conteneur.CreateTable(constantes.NomTable, colonnes, cleCandidate);
        }

        /// <summary>
        /// Folder-wide settings: account size, tax regime, legal form, management flags, VAT filing
        /// frequency, entry controls and activity fields. The table has no key.
        /// </summary>
        public virtual void InitialiserConteneurDossiersDivers(DataTransferContainer conteneur)
        {
            var constantes = new EchangeCynebexDosDiv();
            var colonnes = new[]
            {
                constantes.TailleComptes.InfosChamp, constantes.CategorieRevenu.InfosChamp, constantes.RegimeFiscal.InfosChamp, constantes.DossierTenuSurEngagement.InfosChamp, constantes.FormeSocietaire.InfosChamp,
                constantes.GestionTva.InfosChamp, constantes.FormeJuridique.InfosChamp, constantes.GestionTiers.InfosChamp, constantes.GestionChargesPrive.InfosChamp, constantes.GestionDecoupeAnalytique.InfosChamp, 
                constantes.JournalEcartReglement.InfosChamp, constantes.PeriodiciteDeclarationTva.InfosChamp, constantes.AutorisationRepartitionAnalytiqueSup100.InfosChamp, constantes.CtrlSaisieEtalonActivite.InfosChamp,
                constantes.CtrlSaisieEtalonComptes.InfosChamp, constantes.ChoixIncrementationNoPiece.InfosChamp, constantes.IndicateurPresenceEmailComptable.InfosChamp,
                constantes.IndicateurDossierEnGestion.InfosChamp, constantes.DateRevisionParametreEnvoiCynebex.InfosChamp, constantes.IndicateurAssistantRapprochementBancaire.InfosChamp, constantes.Activite.InfosChamp,
                constantes.CategorieService.InfosChamp
            };
            var cleCandidate = new string[] { };
            conteneur.CreateTable(constantes.NomTable, colonnes, cleCandidate);
        }

        /// <summary>
        /// Folder parameters: code, label, two alpha values, two numeric values, a memo flag and
        /// the Memo column, which is passed directly rather than through InfosChamp. The table has
        /// no key.
        /// </summary>
        public virtual void InitialiserConteneurParametresDossier(DataTransferContainer conteneur)
        {
            var constantes = new EchangeCynebexParamDossier();
            var colonnes = new[] { constantes.Code.InfosChamp, constantes.Libelle.InfosChamp, constantes.ValeurAlpha1.InfosChamp, constantes.ValeurAlpha2.InfosChamp, constantes.ValeurNumerique1.InfosChamp, constantes.ValeurNumerique2.InfosChamp, constantes.IndicateurPresenceMemo1.InfosChamp, constantes.Memo };
            var cleCandidate = new string[] { };
            conteneur.CreateTable(constantes.NomTable, colonnes, cleCandidate);
        }

        /// <summary>
        /// Third-party radicals table: central account, radical and third-party type, with no key
        /// and no relation.
        /// </summary>
        public virtual void InitialiserConteneurRadicauxTiers(DataTransferContainer conteneur)
        {
            var constantes = new EchangeCynebexRadicauxTiers();
            var colonnes = new[] { constantes.CompteCentralisateur.InfosChamp, constantes.Radical.InfosChamp, constantes.TypeTiers.InfosChamp };
            var cleCandidate = new string[] { };
            conteneur.CreateTable(constantes.NomTable, colonnes, cleCandidate);
        }


    }
}
