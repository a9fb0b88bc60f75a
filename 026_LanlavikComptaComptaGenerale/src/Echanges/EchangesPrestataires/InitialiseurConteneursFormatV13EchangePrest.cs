/*
 * Builds the schema of a DataTransferContainer for provider exchanges: the tables, their primary
 * keys and the parent-child relations for exercises, accounts, entries, VAT returns, analytics,
 * bank and cash statements, third parties, dashboards and preferences. Each method only calls
 * CreateTable and CreateRelation on the container it receives. It gets table names, column objects
 * and column names from Echange or Descripteur objects created locally, so the class keeps no
 * state between calls. Inside a method, tables are created before any relation that names them. A
 * few relations point to a parent table that another Initialiser method creates. Parameters such
 * as estEnReception or the file version only change which columns or key columns are declared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Classe permettant d'initialiser les conteneurs d'échanges.
    /// </summary>
    public class InitialiseurConteneursFormatV13EchangePrest
    {
        #region Initialisation des conteneurs d'échanges pour récuperer tous les fichiers XML.

        /// <summary>
        /// Initialiser le conteneur d'échange des Exercices.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurExercice(DataTransferContainer conteneur)
        {
            // The exercise table is keyed on its start and end dates, not on Code.
            // InitialiserConteneurPeriode relates periods to it through that same DtDeb/DtFin
            // pair, so two exercises cannot share both dates.
            EchangeExercice echExercice = new EchangeExercice();
            // Twelve columns are exchanged. Only DtDeb and DtFin form the key; the code, the
            // closing date, the last piece number and the state identifiers are ordinary values.
            DataColumn[] chpsExercice = { echExercice.Code, echExercice.CodeAlpha, echExercice.DtDeb, echExercice.DtFin, echExercice.EtatExoId, echExercice.DtCloture, echExercice.EstSvgArchive, echExercice.DernierNoPiece, echExercice.EtatStockId, echExercice.EtatContratId, echExercice.EtatEmpruntId, echExercice.EtatImmoId };
            string[] prmExo = { echExercice.DtDeb.ColumnName, echExercice.DtFin.ColumnName };
            // CreateTable takes the table name, the column objects and the names of the key
            // columns. The key names are read from ColumnName on columns passed in the same call,
            // so each key name matches a column of the new table.
            conteneur.CreateTable(echExercice.NomTable, chpsExercice, prmExo);
        }

        /// <summary>
        /// Creates the period table and hangs it under the exercise table. Only the child is
        /// created here. The exercise table is only named in CreateRelation and comes from
        /// InitialiserConteneurExercice, so call that method first on the same container.
        /// </summary>
        public virtual void InitialiserConteneurPeriode(DataTransferContainer conteneur)
        {
            // This EchangeExercice instance is not used to create a table. It only supplies the
            // exercise table name and its DtDeb/DtFin column names for the relation below.
            EchangeExercice echExercice = new EchangeExercice();
            EchangePeriode echPeriode = new EchangePeriode();
            DataColumn[] chpsPeriode = { echPeriode.EtatPeriodeId, echPeriode.ModeAlimentationSituId, echPeriode.Libelle, echPeriode.IdFonctionnel, echPeriode.DtFin, echPeriode.EstSituation, echPeriode.PossedeArchivEcri, echPeriode.Commentaire, echPeriode.DtDebutExo, echPeriode.DtFinExo };
            // A period is identified by its exercise dates plus IdFonctionnel, so the same
            // IdFonctionnel can recur in different exercises. Example: IdFonctionnel 3 in two
            // exercises gives two keys, because DtDebutExo/DtFinExo differ.
            string[] pk = { echPeriode.DtDebutExo.ColumnName, echPeriode.DtFinExo.ColumnName, echPeriode.IdFonctionnel.ColumnName };
            conteneur.CreateTable(echPeriode.NomTable, chpsPeriode, pk);

            // The parent list (DtDeb, DtFin) and the child list (DtDebutExo, DtFinExo) are written
            // in the same order, so start date pairs with start date and end date with end date.
            string[] prmExo = { echExercice.DtDeb.ColumnName, echExercice.DtFin.ColumnName };
            string[] prmPeriode = { echPeriode.DtDebutExo.ColumnName, echPeriode.DtFinExo.ColumnName };
            // The arguments are parent table, child table, parent columns, child columns, then
            // true, as in every relation of this class. Many periods can hang under one exercise
            // because the child key adds IdFonctionnel.
            conteneur.CreateRelation(echExercice.NomTable, echPeriode.NomTable, prmExo, prmPeriode, true);
        }

        /// <summary>
        /// Initialiser le conteneur d'échange des Balances.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurBalance(DataTransferContainer conteneur)
        {
            // Balance rows carry cumulated debit and credit, two pairs of quantity cumulations and
            // a movement count for an account in a period.
            EchangeBalance echBalance = new EchangeBalance();
            DataColumn[] chpsBalance = { echBalance.DtFin, echBalance.EstAN, echBalance.CumulDebit, echBalance.CumulCredit, echBalance.CumulQte1Debit, echBalance.CumulQte1Credit,
                                             echBalance.CumulQte2Debit, echBalance.CumulQte2Credit, echBalance.NbMvt, echBalance.ClasseEcriId, echBalance.NumeroCompte, echBalance.PeriodeIdFonctionnel };
            // The five-column key makes a row unique per account, period, entry class, end date
            // and EstAN flag. Example: the same account and period may appear once with EstAN set
            // and once without, as two separate rows.
            string[] prm = { echBalance.NumeroCompte.ColumnName, echBalance.PeriodeIdFonctionnel.ColumnName, echBalance.ClasseEcriId.ColumnName, 
                                echBalance.DtFin.ColumnName, echBalance.EstAN.ColumnName };
            // No relation is declared for the balance table, so it is not linked to the period or
            // account tables in the container.
            conteneur.CreateTable(echBalance.NomTable, chpsBalance, prm);
        }

        /// <summary>
        /// Creates two tables with the same column layout, one from EchangeEcriAN and one from
        /// EchangeEcriSoldeResultat. estEnReception only appends an EcritureId column to each. That
        /// column is outside the key, so the key is the same whether sending or receiving.
        /// </summary>
        public virtual void InitialiserConteneurANouveau(DataTransferContainer conteneur, bool estEnReception)
        {
            EchangeEcriAN echEcriAN = new EchangeEcriAN();
            // The columns are gathered in a List rather than an array so that the reception-only
            // column can be appended before ToArray hands them to CreateTable.
            var chpsEcriAN = new List<DataColumn>{ echEcriAN.DtDebutExo, echEcriAN.DtFinExo, echEcriAN.SiteCreation, echEcriAN.CollaCreation,
                                                   echEcriAN.ProvenanceEcriId, echEcriAN.NoOrdreEcriture, echEcriAN.DtCreation, echEcriAN.ClasseEcritureId };
            // When receiving, EcritureId goes last in the column list. When sending, the table has
            // no such column at all.
            if (estEnReception)
                chpsEcriAN.Add(echEcriAN.EcritureId);

            // The key is the exercise dates plus ClasseEcritureId, so this table holds at most one
            // row per exercise and entry class. NoOrdreEcriture and the creation fields are plain
            // columns.
            string[] prmEcriAN = { echEcriAN.DtDebutExo.ColumnName, echEcriAN.DtFinExo.ColumnName, echEcriAN.ClasseEcritureId.ColumnName };
            conteneur.CreateTable(echEcriAN.NomTable, chpsEcriAN.ToArray(), prmEcriAN);


            // Same construction for the result-balance entries, with their own descriptor and
            // table name but the same eight base columns and the same optional EcritureId.
            EchangeEcriSoldeResultat echEcriSoldeResultat = new EchangeEcriSoldeResultat();
            var chpsEcriResultat = new List<DataColumn>{ echEcriSoldeResultat.DtDebutExo, echEcriSoldeResultat.DtFinExo, echEcriSoldeResultat.SiteCreation, echEcriSoldeResultat.CollaCreation,
                                                   echEcriSoldeResultat.ProvenanceEcriId, echEcriSoldeResultat.NoOrdreEcriture, echEcriSoldeResultat.DtCreation, echEcriSoldeResultat.ClasseEcritureId };
            if (estEnReception)
                chpsEcriResultat.Add(echEcriSoldeResultat.EcritureId);

            string[] prmEcriResultat = { echEcriSoldeResultat.DtDebutExo.ColumnName, echEcriSoldeResultat.DtFinExo.ColumnName, echEcriSoldeResultat.ClasseEcritureId.ColumnName };
            // Neither table is related to the other or to the exercise table; each is created
            // standalone.
            conteneur.CreateTable(echEcriSoldeResultat.NomTable, chpsEcriResultat.ToArray(), prmEcriResultat);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des parametres de cloture (ainsi que leurs conteneurs fils: LigneParamClot).
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurParamsCloture(DataTransferContainer conteneur)
        {
            // Closing parameters for one exercise: report and suppression flags, fiscal and
            // management results, the result-assignment flag and the journal codes used for
            // opening and result entries.
            EchangeParamsCloture echParams = new EchangeParamsCloture();
            DataColumn[] chpsParams = { echParams.DtDebutExo, echParams.DtFinExo, echParams.EstReportAN, echParams.EstReportQtes, echParams.EstDetailMvtNonLettres, echParams.EstDetailMvtNonPointes,
                                          echParams.EstSupprCptesNonUtilises, echParams.EstSupprActisNonUtilisees, echParams.EstPassageExtournes, echParams.EstReportValeursQteAna, echParams.EstReportRepartAna, echParams.EstReportVEC,
                                          echParams.EstRecopieParamStocks, echParams.ResultFisc, echParams.ResultGest, echParams.EstAffectationResult, echParams.CodeJnlAN, echParams.CodeJnlResultMixte,
                                          echParams.CodeJnlResultFiscal, echParams.CodeJnlResultGest };

            // The exercise date pair is the key. Both relations below use the same two names as
            // their parent side.
            string[] prmParams = { echParams.DtDebutExo.ColumnName, echParams.DtFinExo.ColumnName };
            conteneur.CreateTable(echParams.NomTable, chpsParams, prmParams);

            // Child table listing accounts for the exercise. Its key adds Compte to the dates, so
            // an account appears at most once per exercise.
            EchangeParamsClotureCptAN echCompteAN = new EchangeParamsClotureCptAN();
            conteneur.CreateTable(echCompteAN.NomTable,
                new DataColumn[] { echCompteAN.DtDebutExo, echCompteAN.DtFinExo, echCompteAN.Compte },
                new string[] { echCompteAN.DtDebutExo.ColumnName, echCompteAN.DtFinExo.ColumnName, echCompteAN.Compte.ColumnName });

            // The parameters are linked to the account rows on the two exercise dates only. The
            // child's extra key column Compte lets many account rows sit under one parameter row.
            conteneur.CreateRelation(echParams.NomTable, echCompteAN.NomTable,
                new string[] { echParams.DtDebutExo.ColumnName, echParams.DtFinExo.ColumnName },
                new string[] { echCompteAN.DtDebutExo.ColumnName, echCompteAN.DtFinExo.ColumnName },
                true);

            // Second child table, listing journals for the same exercise, keyed by the dates plus
            // Journal.
            EchangeParamsClotureJnlExtourne echJournalExtourne = new EchangeParamsClotureJnlExtourne();
            conteneur.CreateTable(echJournalExtourne.NomTable,
                new DataColumn[] { echJournalExtourne.DtDebutExo, echJournalExtourne.DtFinExo, echJournalExtourne.Journal },
                new string[] { echJournalExtourne.DtDebutExo.ColumnName, echJournalExtourne.DtFinExo.ColumnName, echJournalExtourne.Journal.ColumnName });

            // Same date pairing as for the account table, so both child tables hang off the same
            // parameter row.
            conteneur.CreateRelation(echParams.NomTable, echJournalExtourne.NomTable,
                new string[] { echParams.DtDebutExo.ColumnName, echParams.DtFinExo.ColumnName },
                new string[] { echJournalExtourne.DtDebutExo.ColumnName, echJournalExtourne.DtFinExo.ColumnName },
                true);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des Comptes.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurCompte(DataTransferContainer conteneur)
        {
            // Each CreerConteneur helper creates one table and returns its descriptor, so the
            // relations below can read table and column names. The four helpers whose result is
            // not kept produce tables that get no relation in this method.
            EchangeCompte echCompte = CreerConteneurCompte(conteneur);
            EchangeCptExo echCptExo = CreerConteneurCptExo(conteneur);
            EchangeCptDonneeExtraCompta echCptDonneesExtraCompta = CreerConteneurCptDonneeExtraCompta(conteneur);
            EchangeCptLibTraduit echCompteLibTraduit = CreerConteneurCptLibTraduit(conteneur);
            CreerConteneurCptCommentaire(conteneur);
            CreerConteneurCptPerioVisa(conteneur);
            CreerConteneurCptPerioCommentaire(conteneur);
            CreerConteneurCptZoneLibre(conteneur);
            EchangeCptParamAna echCptparamAna = CreerConteneurCptParamAna(conteneur);
            EchangeAnaLigneAffCpte echAnaLigneAffCpte = CreerConteneurAnaLigneAffCpte(conteneur);
            // The account table's Compte is the parent column and pairs with CompteNumero in the
            // per-exercise account table.
            string[] prmCompte = { echCompte.Compte.ColumnName };
            string[] prmCptExo = { echCptExo.CompteNumero.ColumnName };
            // One account can have one per-exercise row for each exercise, since the child key is
            // the dates plus CompteNumero.
            conteneur.CreateRelation(echCompte.NomTable, echCptExo.NomTable, prmCompte, prmCptExo, true);

            // Child side for the extra-accounting data relation: account number, then exercise
            // start and end dates.
            string[] prmCptAnnuelles = { echCptDonneesExtraCompta.CompteNumero.ColumnName, echCptDonneesExtraCompta.DtDebutExo.ColumnName,
                                   echCptDonneesExtraCompta.DtFinExo.ColumnName};
            // The parent list is written as CompteNumero, DtDebutExo, DtFinExo, not in the
            // per-exercise table's key order (dates first). This lines it up position by position
            // with the child lists it is paired with.
            string[] prmCptExoAnnuelle = { echCptExo.CompteNumero.ColumnName, echCptExo.DtDebutExo.ColumnName, echCptExo.DtFinExo.ColumnName};
            // Extra-accounting data hangs off the per-exercise account row. Its own key adds
            // TypeAutreDonneeCptId, so one account and exercise can carry several data types.
            conteneur.CreateRelation(echCptExo.NomTable, echCptDonneesExtraCompta.NomTable, prmCptExoAnnuelle , prmCptAnnuelles, true);

            // Translated labels depend on the account number alone, not on an exercise, so they
            // relate to the account table.
            string[] prmCptLibTraduit = { echCompteLibTraduit.CompteNumero.ColumnName };
            conteneur.CreateRelation(echCompte.NomTable, echCompteLibTraduit.NomTable, prmCompte, prmCptLibTraduit, true);

            // The analytic account parameters use the same account-plus-exercise triple as child
            // side and reuse prmCptExoAnnuelle as parent side.
            string[] prmAcptParamAna = { echCptparamAna.CompteNumero.ColumnName, echCptparamAna.DtDebutExo.ColumnName, echCptparamAna.DtFinExo.ColumnName};
            conteneur.CreateRelation(echCptExo.NomTable, echCptparamAna.NomTable, prmCptExoAnnuelle, prmAcptParamAna, true);
            // For the next relation the parent is the analytic parameter table itself, so its full
            // four-column key including CodeAxe is used.
            string[] prmCptparamAna = { echCptparamAna.CompteNumero.ColumnName, echCptparamAna.DtDebutExo.ColumnName, echCptparamAna.DtFinExo.ColumnName, echCptparamAna.CodeAxe.ColumnName};
            string[] prmAnaLigneAffCpte = { echAnaLigneAffCpte.CompteNumero.ColumnName, echAnaLigneAffCpte.DtDebutExo.ColumnName, echAnaLigneAffCpte.DtFinExo.ColumnName,
                                            echAnaLigneAffCpte.CodeAxe.ColumnName};
            // Assignment lines are children of one account, exercise and axis. Their key adds
            // Ordre. Example: axis A with Ordre 1 and Ordre 2 gives two assignment rows under the
            // same parameter row.
            conteneur.CreateRelation(echCptparamAna.NomTable, echAnaLigneAffCpte.NomTable, prmCptparamAna, prmAnaLigneAffCpte, true);
        }

        /// <summary>
        /// Creates the chart-of-accounts table keyed by Compte alone and returns its descriptor for
        /// callers that need its names. Being public static, it can be called without an
        /// initialiser instance.
        /// </summary>
        public static EchangeCompte CreerConteneurCompte(DataTransferContainer conteneur)
        {
            EchangeCompte echanges = new EchangeCompte();
            // Centralising and linked account numbers, DAS2 and structure flags, IBAN and bank
            // codes, currency and category are all plain columns.
            DataColumn[] chps = { echanges.Compte, echanges.CptCentralisateurNumero, echanges.CptLieNumero, echanges.TypeCptId,
                                      echanges.CodeAlpha, echanges.EstCentralisationGL, echanges.EstPrisEnDas2, echanges.EstStructure, echanges.CptRefTraitement, echanges.EstCptGC, echanges.Iban, echanges.CodeBanque,
                                      echanges.CodeGuichet, echanges.DeviseId, echanges.CategorieIdFonctionnel};
            string[] prm = { echanges.Compte.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
            return echanges;
        }

        /// <summary>
        /// Creates the per-exercise account table (label, VAT-on-debit, lettering and pointing
        /// settings, cycle) and returns its descriptor.
        /// </summary>
        public static EchangeCptExo CreerConteneurCptExo(DataTransferContainer conteneur)
        {
            EchangeCptExo echanges = new EchangeCptExo();
            DataColumn[] chps = { echanges.DtDebutExo, echanges.DtFinExo, echanges.CompteNumero, echanges.Libelle, echanges.EstTVADebit,
                                     echanges.EstLettrable, echanges.EstLettrEnAuto, echanges.DernierCodeLettr, echanges.EstDetailANNonLettres, echanges.EstPointable,
                                      echanges.IdFonctionnelCycle, echanges.AccesAssistantRapprochement};
            // An account number occurs once per exercise. The key is the date pair followed by
            // CompteNumero, an order that InitialiserConteneurCompte rearranges when it builds
            // relation lists.
            string[] prm = { echanges.DtDebutExo.ColumnName, echanges.DtFinExo.ColumnName, echanges.CompteNumero.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
            return echanges;
        }

        /// <summary>
        /// Creates the table of extra-accounting data attached to an account for one exercise, with
        /// unit, format and cumulation settings.
        /// </summary>
        public static EchangeCptDonneeExtraCompta CreerConteneurCptDonneeExtraCompta(DataTransferContainer conteneur)
        {
            EchangeCptDonneeExtraCompta echCptAnnuelles = new EchangeCptDonneeExtraCompta();
            DataColumn[] chps = { echCptAnnuelles.CompteNumero, echCptAnnuelles.DtDebutExo, echCptAnnuelles.DtFinExo, echCptAnnuelles.Libelle, echCptAnnuelles.Unite,
                                          echCptAnnuelles.TypeAutreDonneeCptId, echCptAnnuelles.EstCumulable, echCptAnnuelles.Format, echCptAnnuelles.EstSaisie };
            // The fourth key column, TypeAutreDonneeCptId, allows one row per data type for the
            // same account and exercise.
            string[] prm = { echCptAnnuelles.CompteNumero.ColumnName, echCptAnnuelles.DtDebutExo.ColumnName, echCptAnnuelles.DtFinExo.ColumnName, echCptAnnuelles.TypeAutreDonneeCptId.ColumnName };
            conteneur.CreateTable(echCptAnnuelles.NomTable, chps, prm);
            return echCptAnnuelles;
        }

        /// <summary>
        /// Creates the translated account label table and returns its descriptor.
        /// </summary>
        public static EchangeCptLibTraduit CreerConteneurCptLibTraduit(DataTransferContainer conteneur)
        {
            EchangeCptLibTraduit echCptLibelleTraduit = new EchangeCptLibTraduit();
            DataColumn[] chps = { echCptLibelleTraduit.CompteNumero, echCptLibelleTraduit.LanguageId, echCptLibelleTraduit.Libelle };
            // One label per account and language. A second row with the same CompteNumero and
            // LanguageId has the same key.
            string[] prm = { echCptLibelleTraduit.CompteNumero.ColumnName, echCptLibelleTraduit.LanguageId.ColumnName };
            conteneur.CreateTable(echCptLibelleTraduit.NomTable, chps, prm);
            return echCptLibelleTraduit;
        }

        /// <summary>
        /// Creates the analytic parameters of an account for an exercise and an axis: mandatory,
        /// stop-in-column and accessibility flags.
        /// </summary>
        public static EchangeCptParamAna CreerConteneurCptParamAna(DataTransferContainer conteneur)
        {
            EchangeCptParamAna echCptparamAna = new EchangeCptParamAna();
            DataColumn[] chpsCptparamAna = { echCptparamAna.CompteNumero, echCptparamAna.DtDebutExo, echCptparamAna.DtFinExo, echCptparamAna.CodeAxe,
                                          echCptparamAna.EstAnaObligatoire,echCptparamAna.EstArretColonneAna, echCptparamAna.EstAxeAccessible };
            // The four key names are rebuilt in the same order by InitialiserConteneurCompte as
            // the parent side of the assignment-line relation.
            string[] prm = { echCptparamAna.CompteNumero.ColumnName, echCptparamAna.DtDebutExo.ColumnName, echCptparamAna.DtFinExo.ColumnName, echCptparamAna.CodeAxe.ColumnName };
            conteneur.CreateTable(echCptparamAna.NomTable, chpsCptparamAna, prm);
            return echCptparamAna;
        }

        /// <summary>
        /// Creates the analytic assignment lines of an account, with activity, decoupe, quantity
        /// code, percentage and prorata flag.
        /// </summary>
        public static EchangeAnaLigneAffCpte CreerConteneurAnaLigneAffCpte(DataTransferContainer conteneur)
        {
            EchangeAnaLigneAffCpte echAnaLigneAffCpte = new EchangeAnaLigneAffCpte();
            DataColumn[] chpsAnaLigneAffCpte = { echAnaLigneAffCpte.CompteNumero, echAnaLigneAffCpte.DtDebutExo, echAnaLigneAffCpte.DtFinExo, echAnaLigneAffCpte.CodeActivite,
                                                 echAnaLigneAffCpte.CodeDecoupe, echAnaLigneAffCpte.CodeAxe, echAnaLigneAffCpte.Ordre, echAnaLigneAffCpte.CodeQte, echAnaLigneAffCpte.Prc,
                                                 echAnaLigneAffCpte.EstRepartitionProrata, echAnaLigneAffCpte.DtModif };
            // The key extends the parameter key with Ordre, so several lines may share account,
            // exercise and axis.
            string[] prm = { echAnaLigneAffCpte.CompteNumero.ColumnName, echAnaLigneAffCpte.DtDebutExo.ColumnName, echAnaLigneAffCpte.DtFinExo.ColumnName,
                                echAnaLigneAffCpte.CodeAxe.ColumnName, echAnaLigneAffCpte.Ordre.ColumnName };
            conteneur.CreateTable(echAnaLigneAffCpte.NomTable, chpsAnaLigneAffCpte, prm);
            return echAnaLigneAffCpte;
        }

        /// <summary>
        /// Creates the account comment table with one comment row per account number, CompteNumero
        /// being the only key column.
        /// </summary>
        public static EchangeCptCommentaire CreerConteneurCptCommentaire(DataTransferContainer conteneur)
        {
            EchangeCptCommentaire echCptCommentaire = new EchangeCptCommentaire();
            DataColumn[] chps = { echCptCommentaire.CompteNumero, echCptCommentaire.Commentaire };
            string[] prm = { echCptCommentaire.CompteNumero.ColumnName };
            conteneur.CreateTable(echCptCommentaire.NomTable, chps, prm);
            return echCptCommentaire;
        }

        /// <summary>
        /// Creates the per-period visa table for accounts, with visa state, dates and the users who
        /// set or removed it.
        /// </summary>
        public static EchangeCptPerioVisa CreerConteneurCptPerioVisa(DataTransferContainer conteneur)
        {
            EchangeCptPerioVisa echCptPeriodeVisa = new EchangeCptPerioVisa();
            DataColumn[] chps = { echCptPeriodeVisa.CompteNumero, echCptPeriodeVisa.IdFonctionnelPeriode, echCptPeriodeVisa.EtatVisaId, echCptPeriodeVisa.TypeVisaId,
                                    echCptPeriodeVisa.DtPoseVisa, echCptPeriodeVisa.DtRetraitVisa, echCptPeriodeVisa.UtilisateurPoseVisa, echCptPeriodeVisa.UtilisateurRetraitVisa,
                                  echCptPeriodeVisa.OrigineVisaId};
            // The key combines account, period identifier and visa type, so an account can carry
            // one visa of each type for each period.
            string[] prm = { echCptPeriodeVisa.CompteNumero.ColumnName, echCptPeriodeVisa.IdFonctionnelPeriode.ColumnName, echCptPeriodeVisa.TypeVisaId.ColumnName };
            conteneur.CreateTable(echCptPeriodeVisa.NomTable, chps, prm);
            return echCptPeriodeVisa;
        }

        /// <summary>
        /// Creates the per-period account comment table, with authors, flags, amount and text.
        /// </summary>
        public static EchangeCptPerioCommentaire CreerConteneurCptPerioCommentaire(DataTransferContainer conteneur)
        {
            EchangeCptPerioCommentaire echCptPeriodeCommentaire = new EchangeCptPerioCommentaire();
            DataColumn[] chps = { echCptPeriodeCommentaire.IdFonctionnel, echCptPeriodeCommentaire.CompteNumero, echCptPeriodeCommentaire.IdFonctionnelPeriode,
                                    echCptPeriodeCommentaire.TypePointSuspensId, echCptPeriodeCommentaire.NoOrdre, echCptPeriodeCommentaire.DtCreation, echCptPeriodeCommentaire.UtilisateurCreationCommentaire,
                                     echCptPeriodeCommentaire.DtModif, echCptPeriodeCommentaire.UtilisateurModifCommentaire, echCptPeriodeCommentaire.EstCommentaireClient,
                                     echCptPeriodeCommentaire.EstImportant, echCptPeriodeCommentaire.EstModifiable, echCptPeriodeCommentaire.Montant, echCptPeriodeCommentaire.EstNoteSynthese,
                                    echCptPeriodeCommentaire.EstReportN1, echCptPeriodeCommentaire.EstExcluEditionDossierAnnuel, echCptPeriodeCommentaire.EstResolu, echCptPeriodeCommentaire.Commentaire};
            // Unlike the other account tables, this one is keyed on its own IdFonctionnel alone,
            // so several comments can exist for the same account and period.
            string[] prm = { echCptPeriodeCommentaire.IdFonctionnel.ColumnName};
            conteneur.CreateTable(echCptPeriodeCommentaire.NomTable, chps, prm);
            return echCptPeriodeCommentaire;
        }

        /// <summary>
        /// Creates the free-zone table, three value columns keyed by NumeroCompte. It returns
        /// nothing, is private, and in this class is called only from InitialiserConteneurCompte.
        /// </summary>
        static void CreerConteneurCptZoneLibre(DataTransferContainer conteneur)
        {
            EchangeCptZoneLibre echCptZoneLibre = new EchangeCptZoneLibre();
            DataColumn[] chps = { echCptZoneLibre.NumeroCompte, echCptZoneLibre.ValeurZoneLibre1, echCptZoneLibre.ValeurZoneLibre2, echCptZoneLibre.ValeurZoneLibre3 };
            string[] prm = { echCptZoneLibre.NumeroCompte.ColumnName };
            conteneur.CreateTable(echCptZoneLibre.NomTable, chps, prm);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges de la TVA.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurTVA(DataTransferContainer conteneur)
        {
            // Both tables are created by private helpers that return their descriptors, which are
            // then used for the relation.
            EchangeTVA echTVA = CreerConteneurTVA(conteneur);
            EchangeTVAExo echTVAExo = CreerConteneurTVAExo(conteneur);

            // The VAT code table's Code is the parent column and pairs with TVACode in the
            // per-exercise VAT table.
            string[] prmTVA = { echTVA.Code.ColumnName };
            string[] prmTVAExo = { echTVAExo.TVACode.ColumnName };
            // A VAT code can have one child row per exercise, since the child key is the dates
            // plus TVACode.
            conteneur.CreateRelation(echTVA.NomTable, echTVAExo.NomTable, prmTVA, prmTVAExo, true);

        }

        /// <summary>
        /// Creates the VAT code table keyed by Code. Its validity dates DtDeb and DtFin, rate type,
        /// VAT class and reverse-charge code are plain columns.
        /// </summary>
        static EchangeTVA CreerConteneurTVA(DataTransferContainer conteneur)
        {
            EchangeTVA echanges = new EchangeTVA();
            DataColumn[] chps = {  echanges.TypeCodeTVAId, echanges.TypeTauxTVACodeId, echanges.ClasseTvaId, echanges.Code, echanges.DtDeb, echanges.DtFin, echanges.Libelle,
                                     echanges.EstProrata, echanges.FaitGenerateurTvaId, echanges.TypeOperationTVACode, echanges.TVAAutoLiquidationCode};
            string[] prm = { echanges.Code.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
            return echanges;
        }

        /// <summary>
        /// Creates the per-exercise VAT settings (account and free rate), keyed by the exercise
        /// dates plus TVACode.
        /// </summary>
        static EchangeTVAExo CreerConteneurTVAExo(DataTransferContainer conteneur)
        {
            EchangeTVAExo echanges = new EchangeTVAExo();
            DataColumn[] chps = { echanges.DtDebutExo, echanges.DtFinExo, echanges.TVACode, echanges.CompteNumero, echanges.TauxLibre };
            string[] prm = { echanges.DtDebutExo.ColumnName, echanges.DtFinExo.ColumnName, echanges.TVACode.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
            return echanges;
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des paramètres de saisie.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurCptParamSaisie(DataTransferContainer conteneur)
        {
            // Creates the entry parameters per account and their list of movement labels, then
            // relates them on the account number.
            EchangeCptParamSaisie echParamSaisie = CreerConteneurCptParamSaisie(conteneur);
            EchangeCptLibMvt echLibMvt = CreerConteneurCptLibMvt(conteneur);
            string[] prmParamSaisie = { echParamSaisie.CompteNumero.ColumnName };
            string[] prmCptLibMvt = { echLibMvt.CompteNumero.ColumnName };
            // One parameter row per account can own many label rows, matched on CompteNumero.
            conteneur.CreateRelation(echParamSaisie.NomTable, echLibMvt.NomTable, prmParamSaisie, prmCptLibMvt, true);
        }

        /// <summary>
        /// Creates the entry parameters of an account: default VAT, payment terms and delays,
        /// associated debit/credit accounts, default label and payment mode.
        /// </summary>
        public static EchangeCptParamSaisie CreerConteneurCptParamSaisie(DataTransferContainer conteneur)
        {
            EchangeCptParamSaisie echanges = new EchangeCptParamSaisie();
            DataColumn[] chps = { echanges.CompteNumero, echanges.TypeTauxTVADefautCode, echanges.TypeReglementId, echanges.SensSaisieCptId, echanges.UniteDelaiApresFinDecadeId,
                                    echanges.TVADefautCode, echanges.UniteDelaiApresDtFactureId, echanges.CptBanqueRgltNumero, echanges.TypeDelaiRgltId, echanges.EstArretColonneTVA, echanges.EstAccesColonneTva,
                                    echanges.DelaiApresDtFacture, echanges.DelaiApresFinDecade, echanges.CptAssocieDebit, echanges.CptAssocieCredit, echanges.LibMvt,
                                    echanges.EstAlimentationAutoListeLibMvt,echanges.CodeModeReglement};
            // Keyed by CompteNumero alone, so there is a single parameter row per account.
            string[] prm = { echanges.CompteNumero.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
            return echanges;
        }

        /// <summary>
        /// Creates the table of movement labels offered for an account.
        /// </summary>
        public static EchangeCptLibMvt CreerConteneurCptLibMvt(DataTransferContainer conteneur)
        {
            EchangeCptLibMvt echanges = new EchangeCptLibMvt();
            DataColumn[] chps = { echanges.CompteNumero, echanges.Libelle };
            // Both columns form the key, so a label is stored once per account. Example: one
            // account with labels A and B gives two rows, and a second A for that account has the
            // same key as the first.
            string[] prm = { echanges.CompteNumero.ColumnName, echanges.Libelle.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
            return echanges;
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des modèles d'écritures.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurEcritureModeleDescription(DataTransferContainer conteneur)
        {
            // Three descriptors supply columns for one flattened table. The description,
            // entry-model and model-category columns are all placed in the description's table.
            EchangeEcritureModeleDescription echEcrDesc = new EchangeEcritureModeleDescription();
            EchangeEcritureModele echModeleEcr = new EchangeEcritureModele();
            EchangeEcritureModeleCategorie echModeleEcrCat = new EchangeEcritureModeleCategorie();

            // IdEcritureModele from the model descriptor is one of this table's columns. That is
            // why it can serve as the parent column of the movement relation below, even though it
            // is not in the key.
            DataColumn[] chps = { echEcrDesc.IdEcriModeleDescription, echEcrDesc.PeriodiciteEcriId, echEcrDesc.Code, echEcrDesc.LibelleEcriModeleDescription,
                                       echEcrDesc.JourEcheance1, echEcrDesc.JourEcheance2, echEcrDesc.DateEcheance, echEcrDesc.RepriseMontants, echModeleEcrCat.IdEcriModeleCategorie,
                                       echModeleEcr.TypeDocId, echModeleEcr.MasqueSaisieEcriId, echModeleEcr.CompteContrePartie, echModeleEcr.DatePiece, echModeleEcr.CodeJournal,
                                       echModeleEcr.LibelleEcriModele, echModeleEcr.MontantCredit, echModeleEcr.MontantDebit, echModeleEcr.NoPiece, echModeleEcr.NoFacture,
                                       echModeleEcrCat.LibelleEcriModeleCategorie, echModeleEcr.IdEcritureModele };
            // The flattened table is keyed on the description's Code alone.
            string[] prmEcrDesc = { echEcrDesc.Code.ColumnName };

            // Created before the helpers and relations, since the first relation below names this
            // table as parent.
            conteneur.CreateTable(echEcrDesc.NomTable, chps, prmEcrDesc);

            // Both child tables are created by helpers before either relation uses them.
            EchangeModeleAnaLigneAffMvt echModeleAnaLigneAffMvt = CreerConteneurModeleAnalytique(conteneur);
            EchangeMouvementModele echMvtModele = CreerConteneurMouvementModele(conteneur);

            // The parent side is the IdEcritureModele column of the flattened description table.
            // It pairs with EcritureModeleId on the model movements.
            string[] prmEcrModele = { echModeleEcr.IdEcritureModele.ColumnName };
            string[] prmMouvementModele = { echMvtModele.EcritureModeleId.ColumnName };

            // Description table to model movements: many movements share one IdEcritureModele
            // value.
            conteneur.CreateRelation(echEcrDesc.NomTable, echMvtModele.NomTable, prmEcrModele, prmMouvementModele, true);

            // prmMouvementModele is reassigned here. In the next relation the movement table is
            // the parent, so its own IdMouvementModele is the column matched.
            prmMouvementModele = new[] { echMvtModele.IdMouvementModele.ColumnName };
            string[] prmAnaLigneAffMvt = { echModeleAnaLigneAffMvt.MouvementModeleId.ColumnName };
            // Model movements to their analytic lines, IdMouvementModele pairing with
            // MouvementModeleId.
            conteneur.CreateRelation(echMvtModele.NomTable, echModeleAnaLigneAffMvt.NomTable, prmMouvementModele, prmAnaLigneAffMvt, true);
        }

        /// <summary>
        /// Creates the analytic lines of model movements, with axis, activity, decoupe, percentage,
        /// prorata flag and quantity code.
        /// </summary>
        static EchangeModeleAnaLigneAffMvt CreerConteneurModeleAnalytique(DataTransferContainer conteneur)
        {
            EchangeModeleAnaLigneAffMvt echanges = new EchangeModeleAnaLigneAffMvt();
            DataColumn[] chps = { echanges.MouvementModeleId, echanges.Ordre, echanges.CodeAxe, echanges.CodeActivite, echanges.CodeDecoupe,
                                     echanges.Prc, echanges.EstRepartitionProrata, echanges.CodeQuantite };

            // The key is movement id, Ordre and CodeAxe, so one model movement can carry several
            // lines per axis, told apart by Ordre.
            string[] prm = { echanges.MouvementModeleId.ColumnName, echanges.Ordre.ColumnName, echanges.CodeAxe.ColumnName };

            conteneur.CreateTable(echanges.NomTable, chps, prm);

            return echanges;
        }

        /// <summary>
        /// Creates model movements with amounts, account, VAT, product code, two dates and five
        /// quantities.
        /// </summary>
        static EchangeMouvementModele CreerConteneurMouvementModele(DataTransferContainer conteneur)
        {
            EchangeMouvementModele echanges = new EchangeMouvementModele();
            // EcritureModeleId is a plain column here. It is the child side of the relation from
            // the description table.
            DataColumn[] chps = { echanges.IdMouvementModele, echanges.TypeMvtTVAId, echanges.ClasseEcriId, echanges.QualifiantMvtId, echanges.Numero,
                                     echanges.NoPiece, echanges.NoOrdre, echanges.MontantDebit, echanges.MontantCredit, echanges.Libelle, echanges.Compte,
                                     echanges.TauxTVA, echanges.CodeTVA, echanges.CodeProduit, echanges.Date1, echanges.Date2, echanges.Quantite1,
                                     echanges.Quantite2, echanges.Quantite3, echanges.Quantite4, echanges.Quantite5, echanges.EcritureModeleId};

            // Keyed by IdMouvementModele alone; that same column is the parent side of the
            // analytic-line relation.
            string[] prm = { echanges.IdMouvementModele.ColumnName };

            conteneur.CreateTable(echanges.NomTable, chps, prm);

            return echanges;
        }

        /// <summary>
        /// Initialiser le conteneur d'échange des TBBORD
        /// </summary>
        /// <param name="conteneur">Conteneur à remplir</param>
        public virtual void InitialiserConteneurTbBord(DataTransferContainer conteneur)
        {
            // Dashboard tables are built from descriptor objects: DonnerListeChamp supplies the
            // columns and DonnerListeNomChampClePrimaire the key names, each turned into an array
            // for CreateTable.
            DescripteurTableTbBord descripteurTableTbBord = new DescripteurTableTbBord();
            conteneur.CreateTable(   descripteurTableTbBord.Nom,
                                     descripteurTableTbBord.DonnerListeChamp().ToArray(),
                                     descripteurTableTbBord.DonnerListeNomChampClePrimaire().ToArray());
        }

        /// <summary>
        /// Initialiser le conteneur d'échange des commentaires des tableaux de bord.
        /// </summary>
        /// <param name="conteneur">Conteneur à remplir</param>
        public virtual void InitialiserConteneurTbBordCommentaire(DataTransferContainer conteneur)
        {
            // Creates the dashboard comment table from its descriptor, with name, columns and key
            // taken from it.
            DescripteurTableTbBordCommentaire descripteurTableTbBordCommentaire = new DescripteurTableTbBordCommentaire();
            conteneur.CreateTable(   descripteurTableTbBordCommentaire.Nom,
                                     descripteurTableTbBordCommentaire.DonnerListeChamp().ToArray(),
                                     descripteurTableTbBordCommentaire.DonnerListeNomChampClePrimaire().ToArray());

            // A fresh TbBord descriptor is built only to read the dashboard table's name and key.
            // The table itself is created by InitialiserConteneurTbBord, so call that method first
            // on the same container.
            DescripteurTableTbBord descripteurTableTbBord = new DescripteurTableTbBord();
            // The whole dashboard key is paired with the whole comment key, in the order each
            // descriptor lists them.
            conteneur.CreateRelation(descripteurTableTbBord.Nom,
                                     descripteurTableTbBordCommentaire.Nom,
                                     descripteurTableTbBord.DonnerListeNomChampClePrimaire().ToArray(),
                                     descripteurTableTbBordCommentaire.DonnerListeNomChampClePrimaire().ToArray(),
                                     true);
        }

        /// <summary>
        /// Initialiser le conteneur d'échange des conditions des tableaux de bord.
        /// </summary>
        /// <param name="conteneur">Conteneur à remplir</param>
        public virtual void InitialiserConteneurTbBordCondition(DataTransferContainer conteneur)
        {
            // Condition table created from its descriptor, in the same way as the comment table.
            DescripteurTableTbBordCondition descripteurTableTbBordCondition = new DescripteurTableTbBordCondition();
            conteneur.CreateTable(   descripteurTableTbBordCondition.Nom,
                                     descripteurTableTbBordCondition.DonnerListeChamp().ToArray(),
                                     descripteurTableTbBordCondition.DonnerListeNomChampClePrimaire().ToArray());

            // Same parent as the comment table: the dashboard table from
            // InitialiserConteneurTbBord, read through a new descriptor for its name and key.
            DescripteurTableTbBord descripteurTableTbBord = new DescripteurTableTbBord();
            conteneur.CreateRelation(descripteurTableTbBord.Nom,
                                     descripteurTableTbBordCondition.Nom,
                                     descripteurTableTbBord.DonnerListeNomChampClePrimaire().ToArray(),
                                     descripteurTableTbBordCondition.DonnerListeNomChampClePrimaire().ToArray(),
                                     true);
        }

        /// <summary>
        /// Initialiser le conteneur d'échange des Dossiers de la table TbBordDossier.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurTbBordDossier(DataTransferContainer conteneur)
        {
            // TbBordDossier is described by an Echange object rather than a Descripteur, so its
            // columns and key are listed here explicitly.
            EchangeTbBordDossier echangeTbBordDossier = new EchangeTbBordDossier();
            DataColumn[] chps =
                {
                    echangeTbBordDossier.DomaineId,
                    echangeTbBordDossier.DossierId,
                    echangeTbBordDossier.TbBordPerimetreId,
                    echangeTbBordDossier.TbBordCode,
                    echangeTbBordDossier.EstVisualisable,
                    echangeTbBordDossier.DtModif,
                };
            // The key is domain, dossier, perimeter and dashboard code. EstVisualisable and
            // DtModif are plain columns, giving one visibility row per dashboard and perimeter in
            // a dossier.
            string[] prm =
                {
                    echangeTbBordDossier.DomaineId.ColumnName,
                    echangeTbBordDossier.DossierId.ColumnName,
                    echangeTbBordDossier.TbBordPerimetreId.ColumnName,
                    echangeTbBordDossier.TbBordCode.ColumnName,
                };
            // No relation is declared, so this table is not tied to the dashboard table in the
            // container.
            conteneur.CreateTable(echangeTbBordDossier.NomTable, chps, prm);
        }

        /// <summary>
        /// Initialiser le conteneur d'échange des indicateurs des tableaux de bord.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurTbBordIndicateur(DataTransferContainer conteneur)
        {
            // Indicator table created from its descriptor.
            DescripteurTableTbBordIndicateur descripteurTableTbBordIndicateur = new DescripteurTableTbBordIndicateur();
            conteneur.CreateTable(   descripteurTableTbBordIndicateur.Nom,
                                     descripteurTableTbBordIndicateur.DonnerListeChamp().ToArray(),
                                     descripteurTableTbBordIndicateur.DonnerListeNomChampClePrimaire().ToArray());

            DescripteurTableTbBord descripteurTableTbBord = new DescripteurTableTbBord();
            // The child side is not the indicator's primary key but DomaineId and TbBordId, the
            // indicator's reference to its dashboard. It is paired in order with the dashboard
            // key.
            string[] prm =
            {
                        descripteurTableTbBordIndicateur.DomaineId.ColumnName,
                        descripteurTableTbBordIndicateur.TbBordId.ColumnName
            };
            // The dashboard table named here comes from InitialiserConteneurTbBord, as for the
            // comment and condition tables.
            conteneur.CreateRelation(descripteurTableTbBord.Nom,
                                     descripteurTableTbBordIndicateur.Nom,
                                     descripteurTableTbBord.DonnerListeNomChampClePrimaire().ToArray(),
                                     prm,
                                     true);

        }

        /// <summary>
        /// Initialiser le conteneur d'échange des périmètres des tableaux de bord ajoutés.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurTbBordPerimetresEmbarques(DataTransferContainer conteneur)
        {
            // Embedded perimeter rows with domain, dossier, perimeter type, label and suffix.
            EchangeTbBordPerimetresEmbarques echangeTbBordPerimetresEmbarques = new EchangeTbBordPerimetresEmbarques();
            DataColumn[] chps =
                {
                    echangeTbBordPerimetresEmbarques.Id,
                    echangeTbBordPerimetresEmbarques.DomaineId,
                    echangeTbBordPerimetresEmbarques.DossierId,
                    echangeTbBordPerimetresEmbarques.TypePerimetreId,
                    echangeTbBordPerimetresEmbarques.Libelle,
                    echangeTbBordPerimetresEmbarques.Suffixe,
                };
            // Keyed by the row's own Id; DomaineId and DossierId are plain columns.
            string[] prm =
                {
                    echangeTbBordPerimetresEmbarques.Id.ColumnName,
                };
            conteneur.CreateTable(echangeTbBordPerimetresEmbarques.NomTable, chps, prm);
        }

        /// <summary>
        /// Initialiser le conteneur d'échange des indicateurs des tableaux de bord.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurTbIndicateur(DataTransferContainer conteneur)
        {
            // Indicator definitions table, described by its descriptor and created without any
            // relation.
            DescripteurTableTbIndicateur descripteurTableTbIndicateur = new DescripteurTableTbIndicateur();
            conteneur.CreateTable(   descripteurTableTbIndicateur.Nom,
                                     descripteurTableTbIndicateur.DonnerListeChamp().ToArray(),
                                     descripteurTableTbIndicateur.DonnerListeNomChampClePrimaire().ToArray());
        }

        /// <summary>
        /// Initialiser le conteneur d'échange des Indicateur des tableaux de bord
        /// </summary>
        /// <param name="conteneur">Conteneur à remplir</param>
        public virtual void InitialiserConteneurTbIndicateurCommentaire(DataTransferContainer conteneur)
        {
            // Indicator comments, described by their descriptor, with no relation declared.
            DescripteurTableTbIndicateurCommentaire descripteurTableTbIndicateurCommentaire = new DescripteurTableTbIndicateurCommentaire();
            conteneur.CreateTable(descripteurTableTbIndicateurCommentaire.Nom,
                                     descripteurTableTbIndicateurCommentaire.DonnerListeChamp().ToArray(),
                                     descripteurTableTbIndicateurCommentaire.DonnerListeNomChampClePrimaire().ToArray());
        }

        /// <summary>
        /// Initialiser le conteneur d'échange des Condition des tableaux de bord
        /// </summary>
        /// <param name="conteneur">Conteneur à remplir</param>
        public virtual void InitialiserConteneurTbIndicateurCondition(DataTransferContainer conteneur)
        {
            // Unlike its neighbours, this table is described inline with literal names and types:
            // an int DomaineId, a Guid TbIndicateurId and a string Condition. The two ids form the
            // key, so there is one condition row per indicator within a domain.
            conteneur.CreateTable(
                "TbIndicateurCondition",
                new List<DataColumn>
                    {
                        new DataColumn("DomaineId", typeof (int)),
                        new DataColumn("TbIndicateurId", typeof (Guid)),
                        new DataColumn("Condition", typeof (string))
                    }.ToArray(),
                new List<string>()
                    {
                        "DomaineId",
                        "TbIndicateurId",
                    }.ToArray());
        }

        /// <summary>
        /// Initialiser le conteneur d'échange des Ligne de calcul de constante de la table TbIndicateurLigneCalculConstante des tableaux de bord
        /// </summary>
        /// <param name="conteneur">Conteneur à remplir</param>
        public virtual void InitialiserConteneurTbIndicateurLigneCalculConstante(DataTransferContainer conteneur)
        {
            // Constant calculation lines of indicators, taken entirely from their descriptor.
            DescripteurTableTbIndicateurLigneCalculConstante descripteurTableTbIndicateurLigneCalculConstante = new DescripteurTableTbIndicateurLigneCalculConstante();
            conteneur.CreateTable(descripteurTableTbIndicateurLigneCalculConstante.Nom,
                                     descripteurTableTbIndicateurLigneCalculConstante.DonnerListeChamp().ToArray(),
                                     descripteurTableTbIndicateurLigneCalculConstante.DonnerListeNomChampClePrimaire().ToArray());
        }

        /// <summary>
        /// Initialiser le conteneur d'échange des Ligne de calcul d'indicateur de la table TbIndicateurLigneCalculIndicateur des tableaux de bord
        /// </summary>
        /// <param name="conteneur">Conteneur à remplir</param>
        public virtual void InitialiserConteneurTbIndicateurLigneCalculIndicateur(DataTransferContainer conteneur)
        {
            // Indicator-based calculation lines, taken from their descriptor and not related to
            // the indicator table here.
            DescripteurTableTbIndicateurLigneCalculIndicateur descripteurTableTbIndicateurLigneCalculIndicateur = new DescripteurTableTbIndicateurLigneCalculIndicateur();
            conteneur.CreateTable(descripteurTableTbIndicateurLigneCalculIndicateur.Nom,
                                     descripteurTableTbIndicateurLigneCalculIndicateur.DonnerListeChamp().ToArray(),
                                     descripteurTableTbIndicateurLigneCalculIndicateur.DonnerListeNomChampClePrimaire().ToArray());
        }

        /// <summary>
        /// Initialiser le conteneur d'échange des Ligne cptable de la table TbIndicateurLigneCpt des tableaux de bord
        /// </summary>
        /// <param name="conteneur">Conteneur à remplir</param>
        public virtual void InitialiserConteneurTbIndicateurLigneCptable(DataTransferContainer conteneur)
        {
            // Accounting calculation lines of indicators, described by their descriptor.
            DescripteurTableTbIndicateurLigneCptable descripteurTableTbIndicateurLigneCptable = new DescripteurTableTbIndicateurLigneCptable();
            conteneur.CreateTable(descripteurTableTbIndicateurLigneCptable.Nom,
                                     descripteurTableTbIndicateurLigneCptable.DonnerListeChamp().ToArray(),
                                     descripteurTableTbIndicateurLigneCptable.DonnerListeNomChampClePrimaire().ToArray());
        }

        /// <summary>
        /// Initialiser le conteneur d'échange des Indicateur des tableaux de bord sur les journaux exclus
        /// </summary>
        /// <param name="conteneur">Conteneur à remplir</param>
        public virtual void InitialiserConteneurTbIndicateurTypeJnlExclu(DataTransferContainer conteneur)
        {
            // Excluded journal types per indicator, described by their descriptor; no relation is
            // declared.
            DescripteurTableTbIndicateurTypeJnlExclu descripteurTableTbIndicateurTypeJnlExclu = new DescripteurTableTbIndicateurTypeJnlExclu();
            conteneur.CreateTable(descripteurTableTbIndicateurTypeJnlExclu.Nom,
                                     descripteurTableTbIndicateurTypeJnlExclu.DonnerListeChamp().ToArray(),
                                     descripteurTableTbIndicateurTypeJnlExclu.DonnerListeNomChampClePrimaire().ToArray());
        }

        /// <summary>
        /// Initialiser le conteneur d'échange des valeurs d'indicateurs mensuelles sur les tableaux de bord
        /// </summary>
        /// <param name="conteneur">Conteneur à remplir.</param>
        public virtual void InitialiserConteneurTbValeurIndicateurMois(DataTransferContainer conteneur)
        {
            // Monthly indicator values per dossier and perimeter.
            EchangeTbValeurIndicateurMois echangeTbValeurIndicateurMois = new EchangeTbValeurIndicateurMois();

            DataColumn[] chps =
                {
                    echangeTbValeurIndicateurMois.DomaineId,
                    echangeTbValeurIndicateurMois.DossierId,
                    echangeTbValeurIndicateurMois.PerimetreIndicateurId,
                    echangeTbValeurIndicateurMois.CodeIndicateur,
                    echangeTbValeurIndicateurMois.DateDebutMois,
                    echangeTbValeurIndicateurMois.Valeur,
                };

            // The key includes DateDebutMois, and Valeur is the only non-key column. Example: the
            // same indicator, dossier and perimeter for two months gives two rows.
            string[] prm =
                {
                    echangeTbValeurIndicateurMois.DomaineId.ColumnName,
                    echangeTbValeurIndicateurMois.DossierId.ColumnName,
                    echangeTbValeurIndicateurMois.PerimetreIndicateurId.ColumnName,
                    echangeTbValeurIndicateurMois.CodeIndicateur.ColumnName,
                    echangeTbValeurIndicateurMois.DateDebutMois.ColumnName,
                };

            conteneur.CreateTable(echangeTbValeurIndicateurMois.NomTable, chps, prm);
        }

        /// <summary>
        /// Initialiser le conteneur d'échange des Favoris des tableaux de bord.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurTbFavorisTbBord(DataTransferContainer conteneur)
        {
            // Dashboard favourites with order, comparison flag, perimeter, dashboard code and
            // deletion date.
            EchangeTbFavorisTbBord echanges = new EchangeTbFavorisTbBord();
            DataColumn[] chps =
                {
                    echanges.Id,
                    echanges.NoOrdre,
                    echanges.EstComparaison,
                    echanges.TbBordPerimetreId,
                    echanges.TbBordCode,
                    echanges.DateSuppression,
                };
            // Keyed by Id alone; NoOrdre and DateSuppression are plain columns.
            string[] prm =
                {
                    echanges.Id.ColumnName,
                };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des journaux.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurJournal(DataTransferContainer conteneur)
        {
            // Journal table keyed by Code. The journal's account and label are plain columns.
            EchangeJournal echJournal = new EchangeJournal();
            DataColumn[] chpsJournal = { echJournal.Compte, echJournal.Code, echJournal.Libelle };
            string[] prm = { echJournal.Code.ColumnName };
            conteneur.CreateTable(echJournal.NomTable, chpsJournal, prm);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des comptes complémentaires des journaux
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurJournalExo(DataTransferContainer conteneur)
        {
            // Per-exercise journal settings: last piece number, closing date, numbering and
            // control flags, extourne type, journal type and entry class.
            EchangeJournalExo echJournalExo = new EchangeJournalExo();
            DataColumn[] chpsEchJournalExo = {echJournalExo.CodeJournal, echJournalExo.DtDebutExo, echJournalExo.DtFinExo, echJournalExo.DernierNoPiece,
                                              echJournalExo.DtCloture, echJournalExo.EstMensuel, echJournalExo.EstIncrementNoPiece, echJournalExo.EstArretNoPiece,
                                              echJournalExo.EstArretDtFacture, echJournalExo.EstArretDtEcheance, echJournalExo.TypeExtourneId, echJournalExo.TypeJnlId,
                                              echJournalExo.ClasseEcriId, echJournalExo.EstJournalExtourne};
            // Keyed by journal code and exercise dates. No relation to the journal table is
            // declared here.
            string[] prmEchJournalExo = { echJournalExo.CodeJournal.ColumnName, echJournalExo.DtDebutExo.ColumnName, echJournalExo.DtFinExo.ColumnName };
            conteneur.CreateTable(echJournalExo.NomTable, chpsEchJournalExo, prmEchJournalExo);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des modes de règlements client/fournisseur.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurModeReglement(DataTransferContainer conteneur)
        {
            // Client and supplier payment modes, with perimeter, label, payment type, account and
            // active flag.
            EchangeModeReglement echangesModeRglt = new EchangeModeReglement();
            DataColumn[] chps = { echangesModeRglt.CodeModeReglement, echangesModeRglt.CodeDossier, echangesModeRglt.CodeDomaine, echangesModeRglt.TypePerimetre,
                                    echangesModeRglt.Libelle, echangesModeRglt.TypeReglement, echangesModeRglt.Compte, echangesModeRglt.EstActif};
            // The key is mode code, dossier code and domain code, so the same mode code can exist
            // in several dossiers or domains.
            string[] prm = { echangesModeRglt.CodeModeReglement.ColumnName, echangesModeRglt.CodeDossier.ColumnName, echangesModeRglt.CodeDomaine.ColumnName };
            conteneur.CreateTable(echangesModeRglt.NomTable, chps, prm);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des devises.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurDevise(DataTransferContainer conteneur)
        {
            // Currencies per dossier, keyed by CodeDevise plus CodeDossier. Rounding and precision
            // of unit prices and the symbol are plain columns.
            EchangeDevise echangeDevise = new EchangeDevise();
            DataColumn[] chps = { echangeDevise.CodeDevise, echangeDevise.CodeDossier, echangeDevise.ArrondiPU, echangeDevise.PrecisionPU, echangeDevise.Symbole};
            string[] prm = { echangeDevise.CodeDevise.ColumnName, echangeDevise.CodeDossier.ColumnName };
            conteneur.CreateTable(echangeDevise.NomTable, chps, prm);
        }

        /// <summary>
        /// Creates the standard-dossier link table and its role table, then relates them on
        /// DossierEtalonCode. Both tables are created before the relation that names them.
        /// </summary>
        public virtual void InitialiserConteneurLienDossierEtalon(DataTransferContainer conteneur)
        {
            EchangeLienDossierEtalon echLienDossierEtalon = new EchangeLienDossierEtalon();
            EchangeLienDossierEtalonRole echLienDossierEtalonRole = new EchangeLienDossierEtalonRole();

            DataColumn[] chpsLienDossierEtalon = { echLienDossierEtalon.DossierEtalonCode, echLienDossierEtalon.Ordre};
            // The link table is keyed by the standard dossier code alone; Ordre is a plain column.
            string[] prmLienDossierEtalon = { echLienDossierEtalon.DossierEtalonCode.ColumnName};
            DataColumn[] chpsLienDossierEtalonRole = { echLienDossierEtalonRole.DossierEtalonCode, echLienDossierEtalonRole.RoleEtalonId };
            // The role table is keyed by code and role id, so one standard dossier can hold
            // several roles.
            string[] prmLienDossierEtalonRole = { echLienDossierEtalonRole.DossierEtalonCode.ColumnName, echLienDossierEtalonRole.RoleEtalonId.ColumnName };

            conteneur.CreateTable(echLienDossierEtalon.NomTable, chpsLienDossierEtalon, prmLienDossierEtalon);
            conteneur.CreateTable(echLienDossierEtalonRole.NomTable, chpsLienDossierEtalonRole, prmLienDossierEtalonRole);
            // Link table to role table on DossierEtalonCode, one link row owning its role rows.
            conteneur.CreateRelation(echLienDossierEtalon.NomTable, echLienDossierEtalonRole.NomTable,
                new string[] { echLienDossierEtalon.DossierEtalonCode.ColumnName },
                new string[] { echLienDossierEtalonRole.DossierEtalonCode.ColumnName }, true);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des Libelles automatiques
        /// </summary>
        /// <param name="conteneur">Conteneur à remplir.</param>
        public virtual void InitialiserConteneurLibelleAutomatique(DataTransferContainer conteneur)
        {
            // Attributs libellé automatique
            EchangeLibelleAutomatique echLibelleAutomatique = new EchangeLibelleAutomatique();
            // Descriptors for complementary labels, rubrics and categories, created alongside the
            // automatic-label descriptor above.
            EchangeLibelleComplementaire echLibelleComplementaire = new EchangeLibelleComplementaire();
            EchangeRubrique echRubrique = new EchangeRubrique();
            EchangeCategorie echCategorie = new EchangeCategorie();

            // Rubrics keyed by IdFonctionnel, with label, deletion flag and type.
            DataColumn[] chpsRubrique = { echRubrique.IdFonctionnel, echRubrique.Libelle, echRubrique.EstSupprime, echRubrique.TypeRubrique };
            string[] prmRubrique = { echRubrique.IdFonctionnel.ColumnName };

            // Categories are keyed by their own IdFonctionnel. RubriqueIdFonctionnel, the icon,
            // the VAT settings and the consultation and bank-statement flags are plain columns.
            DataColumn[] chpsCategorie = { echCategorie.IdFonctionnel, echCategorie.Libelle, echCategorie.EstSupprime, echCategorie.RubriqueIdFonctionnel, echCategorie.NomIcone,
                                                echCategorie.TauxLibre, echCategorie.CodeTypeTauxTVA, echCategorie.EstCategorieConsultation, echCategorie.EstCategorieReleveBancaire};
            string[] prmCategorie = { echCategorie.IdFonctionnel.ColumnName };

            // Automatic label rules: recognition criteria, amount bounds, journals and accounts,
            // SEPA operation code, and detected and fed categories.
            DataColumn[] chpsLibelle = {echLibelleAutomatique.Id, echLibelleAutomatique.TypeLibelleAutoId, echLibelleAutomatique.TypeSoldeLibAutoId,
                                                                             echLibelleAutomatique.LibellePiece, echLibelleAutomatique.Ordre, echLibelleAutomatique.CodeCptTresorerie, echLibelleAutomatique.LibelleMouvement,
                                                                             echLibelleAutomatique.NumeroMouvement, echLibelleAutomatique.LibelleReconnaissance, echLibelleAutomatique.CodeOperation,
                                                                             echLibelleAutomatique.NumeroOperation, echLibelleAutomatique.CodeEtablissement, echLibelleAutomatique.MontantMini, echLibelleAutomatique.MontantMaxi,
                                                                             echLibelleAutomatique.CodeJournal, echLibelleAutomatique.CodeCptAutresJournaux, echLibelleAutomatique.AlimentationCommentaireEcri, echLibelleAutomatique.CodeOperationSEPA,
                                                                             echLibelleAutomatique.CodeCptEngagement, echLibelleAutomatique.EstCritereReconnaissance, echLibelleAutomatique.EstLibelleSaisie, echLibelleAutomatique.CategorieDetecteeIdFonctionnel,
                                                                             echLibelleAutomatique.CategorieAlimenteeIdFonctionnel};

            // Each rule is keyed by its Id.
            string[] prmLibelle = { echLibelleAutomatique.Id.ColumnName };

            // Complementary labels carry the parent rule id LibelleAutomatiqueId and their own Id,
            // plus extraction bounds and counterpart accounts.
            DataColumn[] chpsLibelleComplementaire = { echLibelleComplementaire.Id, echLibelleComplementaire.LibelleAutomatiqueId, echLibelleComplementaire.SensMontantLibelleComplId, echLibelleComplementaire.ZonesLibelleComplId, echLibelleComplementaire.Ordre,
                                   echLibelleComplementaire.LibelleReconnaissance, echLibelleComplementaire.CaractDebut, echLibelleComplementaire.CaractFin, echLibelleComplementaire.CodeCompte,
                                   echLibelleComplementaire.LibelleMouvement, echLibelleComplementaire.NumeroMouvement, echLibelleComplementaire.MontantFixe, echLibelleComplementaire.CodeCptContrePartie };

            // The key puts the parent rule id first and then the line's Id.
            string[] prmLibelleComplementaire = { echLibelleComplementaire.LibelleAutomatiqueId.ColumnName, echLibelleComplementaire.Id.ColumnName };

            // Création des tables et relations
            conteneur.CreateTable(echRubrique.NomTable, chpsRubrique, prmRubrique);
            // Categories and rules are created without any relation to rubrics or categories.
            conteneur.CreateTable(echCategorie.NomTable, chpsCategorie, prmCategorie);
            conteneur.CreateTable(echLibelleAutomatique.NomTable, chpsLibelle, prmLibelle);
            // The complementary table is created last, so both tables of the relation below exist.
            conteneur.CreateTable(echLibelleComplementaire.NomTable, chpsLibelleComplementaire, prmLibelleComplementaire);

            // The rule's Id pairs with LibelleAutomatiqueId, so one rule can own many
            // complementary labels.
            conteneur.CreateRelation(echLibelleAutomatique.NomTable, echLibelleComplementaire.NomTable, new[] { echLibelleAutomatique.Id.ColumnName }, new[] { echLibelleComplementaire.LibelleAutomatiqueId.ColumnName }, true);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des ids des libelles automatiques supprimés
        /// </summary>
        /// <param name="conteneur">Conteneur à remplir.</param>
        public virtual void InitialiserConteneurLibellesAutoSupprimes(DataTransferContainer conteneur)
        {
            // Attributs libellé automatique supprimé
            EchangeLibelleAutoSupprime echLibelleAutomatiqueSupprime = new EchangeLibelleAutoSupprime();
            // Deleted rule ids: a one-column table where the id is also the key.
            DataColumn[] chpsLibelleSupprime = { echLibelleAutomatiqueSupprime.IdSupprime };
            string[] prmLibelleSupprime = { echLibelleAutomatiqueSupprime.IdSupprime.ColumnName };
            conteneur.CreateTable(echLibelleAutomatiqueSupprime.NomTable, chpsLibelleSupprime, prmLibelleSupprime);

            // Attributs dates de script de purge
            DataColumn[] chpsPurge = { echLibelleAutomatiqueSupprime.TypePurge, echLibelleAutomatiqueSupprime.DatePurge };
            // The same descriptor provides a second table, NomTablePurge. Its key is TypePurge,
            // giving one date per purge type.
            string[] prmPurge = { echLibelleAutomatiqueSupprime.TypePurge.ColumnName };
            conteneur.CreateTable(echLibelleAutomatiqueSupprime.NomTablePurge, chpsPurge, prmPurge);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des déclarations de TVA.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        /// <param name="estEnReception">Vrai si on est en réception de données</param>
        public virtual void InitialiserConteneurDeclarationTVA(DataTransferContainer conteneur, bool estEnReception)
        {
            // Attributs Declaration TVA.
            EchangeDeclTVA echEchangeDeclTVA = new EchangeDeclTVA();
            // All descriptors are built first. Tables and relations are then declared in
            // dependency order, with each child after the table or tables it refers to.
            EchangeDeclTVAAcompte echEchangeDeclTVAAcompte = new EchangeDeclTVAAcompte();
            EchangeDeclTVAAcompteCptBancaire echEchangeDeclTVAAcompteCptBancaire = new EchangeDeclTVAAcompteCptBancaire();
            EchangeDeclTVACode echEchangeDeclTVACode = new EchangeDeclTVACode();
            EchangeDeclTVACptBancaire echEchangeDeclTVACptBancaire = new EchangeDeclTVACptBancaire();
            EchangeDeclTVAFormulaire echEchangeDeclTVAFormulaire = new EchangeDeclTVAFormulaire();
            EchangeDeclTVASynthese echEchangeDeclTVASynthese = new EchangeDeclTVASynthese();
            EchangeDeclTVASyntheseFormulaire echEchangeDeclTVASyntheseFormulaire = new EchangeDeclTVASyntheseFormulaire();
            EchangeDeclTVATiers echEchangeDeclTVATiers = new EchangeDeclTVATiers();
            EchangeDeclTvaTiersDetail echEchangeDeclTvaTiersDetail = new EchangeDeclTvaTiersDetail();
            EchangeDeclTVATiersMvt echEchangeDeclTVATiersMvt = new EchangeDeclTVATiersMvt();
            EchangeCompteBancaire echCompteBancaire = new EchangeCompteBancaire();

            // The bank account table here is keyed by Id. CreerConteneurCompteBancaire keys the
            // same descriptor's table on IBAN, BIC, bank code and dates instead.
            DataColumn[] chpsCompteBancaire = { echCompteBancaire.Id, echCompteBancaire.CodeBanque, echCompteBancaire.CodeGuichet, echCompteBancaire.NumeroCompte, echCompteBancaire.CleRib, echCompteBancaire.IBan, echCompteBancaire.CodeBic };
            string[] prmCompteBancaire = { echCompteBancaire.Id.ColumnName };
            conteneur.CreateTable(echCompteBancaire.NomTable, chpsCompteBancaire, prmCompteBancaire);


            // Root table of a declaration, keyed by Id. The other declaration tables in this
            // method carry a DeclTVAId column pointing back to it.
            DataColumn[] chpsDeclTVA = { echEchangeDeclTVA.Id,  echEchangeDeclTVA.EtatDeclTVAId, echEchangeDeclTVA.NoVersApplicationCalcul, echEchangeDeclTVA.NoRevisionApplicationCalcul,
                                              echEchangeDeclTVA.FormulaireTVACode, echEchangeDeclTVA.TypeAssujetiTVAId, echEchangeDeclTVA.FormulaireAcompteTVAFormulaireTVACode, echEchangeDeclTVA.FormulaireAcompteTVAOrdre,
                                              echEchangeDeclTVA.ModeCalculDeclTVAId, echEchangeDeclTVA.CollaCreationEcri, echEchangeDeclTVA.SiteEcriId, echEchangeDeclTVA.NoOrdreEcri,
                                              echEchangeDeclTVA.ProvenanceEcriId, echEchangeDeclTVA.DateCreationEcri, echEchangeDeclTVA.PeriodiciteTVAId, echEchangeDeclTVA.CollaCreationEcriRegulEncais,
                                              echEchangeDeclTVA.SiteEcriRegulEncaisId, echEchangeDeclTVA.NoOrdreEcriRegulEncais, echEchangeDeclTVA.ProvenanceEcriRegulEncaisId, echEchangeDeclTVA.DateCreationEcriRegulEncais,
                                              echEchangeDeclTVA.EtatEnvoiRembtDeclTvaId, echEchangeDeclTVA.RembtCptBancaireId, echEchangeDeclTVA.EtatEnvoiDeclTvaId,echEchangeDeclTVA.DateCloture, echEchangeDeclTVA.DateDebutRecherche,
                                              echEchangeDeclTVA.DateDecl, echEchangeDeclTVA.DateRefTVAAvantDecl, echEchangeDeclTVA.EstANExclus,echEchangeDeclTVA.EstCalculAPartirPtage, echEchangeDeclTVA.EstCalculEncais,
                                              echEchangeDeclTVA.EstCalculEncaisManuel, echEchangeDeclTVA.EstCtrlEcartOk, echEchangeDeclTVA.EstCtrlEncaisOk, echEchangeDeclTVA.EstCtrlMvtOk, echEchangeDeclTVA.TauxPourConges,
                                              echEchangeDeclTVA.DateGenerationEdiDeclTVA, echEchangeDeclTVA.DateGenerationEdiRembtDeclTVA , echEchangeDeclTVA.EstEnvoiEdiSansRglt , echEchangeDeclTVA.EstIndependanteDerniereDecl,
                                              echEchangeDeclTVA.DateRefTVAAvantModif, echEchangeDeclTVA.EstCtrlDeclOk, echEchangeDeclTVA.DateReference, echEchangeDeclTVA.ExigibiliteTVAId, echEchangeDeclTVA.EstValidationDefinitive, echEchangeDeclTVA.DtValidationDefinitive};
            // Only the declaration Id is key; the state, form, calculation mode, linked entries,
            // dates and control flags are plain columns.
            string[] prmDeclTVA = { echEchangeDeclTVA.Id.ColumnName };
            conteneur.CreateTable(echEchangeDeclTVA.NomTable, chpsDeclTVA, prmDeclTVA);

            // Down-payments (acomptes) of a declaration, each with its own Id, transmission
            // states, refund bank account, date and amount.
            DataColumn[] chpsDeclTVAAcompte = { echEchangeDeclTVAAcompte.DeclTVAId, echEchangeDeclTVAAcompte.Id, echEchangeDeclTVAAcompte.EtatEnvoiAcompteId, echEchangeDeclTVAAcompte.EtatEnvoiRembtAcompteId, echEchangeDeclTVAAcompte.RembtCptBancaireId, echEchangeDeclTVAAcompte.DateAcompte,
                                                   echEchangeDeclTVAAcompte.MontantInitial, echEchangeDeclTVAAcompte.DateGenerationEdiAcompte , echEchangeDeclTVAAcompte.DateGenerationEdiRembtAcompte, echEchangeDeclTVAAcompte.EstGenerationAuto, echEchangeDeclTVAAcompte.EstEnvoiEdiSansRglt };
            string[] prmDeclTVAAcompte = { echEchangeDeclTVAAcompte.Id.ColumnName };
            conteneur.CreateTable(echEchangeDeclTVAAcompte.NomTable, chpsDeclTVAAcompte, prmDeclTVAAcompte);

            // Declaration Id pairs with DeclTVAId on the acompte rows.
            conteneur.CreateRelation(echEchangeDeclTVA.NomTable, echEchangeDeclTVAAcompte.NomTable, new[] { echEchangeDeclTVA.Id.ColumnName }, new[] { echEchangeDeclTVAAcompte.DeclTVAId.ColumnName }, true);

            // The bank split of an acompte carries both DeclTVAId and DeclTVAAcompteId, so it can
            // be related to two parents.
            DataColumn[] chpsDeclTVAAcompteCptBancaire = { echEchangeDeclTVAAcompteCptBancaire.DeclTVAId,  echEchangeDeclTVAAcompteCptBancaire.DeclTVAAcompteId, echEchangeDeclTVAAcompteCptBancaire.CompteBancaireId, echEchangeDeclTVAAcompteCptBancaire.Prc };
            // The key is the déclaration, the acompte and the bank account, so one bank-split row
            // per acompte and account. Prc carries the share.
            string[] prmDeclTVAAcompteCptBancaire = { echEchangeDeclTVAAcompteCptBancaire.DeclTVAId.ColumnName, echEchangeDeclTVAAcompteCptBancaire.DeclTVAAcompteId.ColumnName, echEchangeDeclTVAAcompteCptBancaire.CompteBancaireId.ColumnName };
            conteneur.CreateTable(echEchangeDeclTVAAcompteCptBancaire.NomTable, chpsDeclTVAAcompteCptBancaire, prmDeclTVAAcompteCptBancaire);

            // This table gets two parents, the declaration and the acompte. Both relations are
            // declared only after all three tables exist.
            conteneur.CreateRelation(echEchangeDeclTVA.NomTable, echEchangeDeclTVAAcompteCptBancaire.NomTable, new[] { echEchangeDeclTVA.Id.ColumnName }, new[] { echEchangeDeclTVAAcompteCptBancaire.DeclTVAId.ColumnName }, true);
            conteneur.CreateRelation(echEchangeDeclTVAAcompte.NomTable, echEchangeDeclTVAAcompteCptBancaire.NomTable, new[] { echEchangeDeclTVAAcompte.Id.ColumnName }, new[] { echEchangeDeclTVAAcompteCptBancaire.DeclTVAAcompteId.ColumnName }, true);

            // The VAT codes used in the declaration are keyed by their own Id, with generating
            // event, VAT code, operation type, label and exclusion flag.
            DataColumn[] chpsDeclTVACode = { echEchangeDeclTVACode.DeclTVAId, echEchangeDeclTVACode.Id, echEchangeDeclTVACode.FaitGenerateurId, echEchangeDeclTVACode.CodeTVA, echEchangeDeclTVACode.TypeOperationTVACode, echEchangeDeclTVACode.Code,
                                                   echEchangeDeclTVACode.Libelle, echEchangeDeclTVACode.EstExcluDeclaration};
            string[] prmDeclTVACode = { echEchangeDeclTVACode.Id.ColumnName };
            conteneur.CreateTable(echEchangeDeclTVACode.NomTable, chpsDeclTVACode, prmDeclTVACode);

            conteneur.CreateRelation(echEchangeDeclTVA.NomTable, echEchangeDeclTVACode.NomTable, new[] { echEchangeDeclTVA.Id.ColumnName }, new[] {echEchangeDeclTVACode.DeclTVAId.ColumnName}, true);


            // The bank split of the declaration itself is keyed by declaration and bank account;
            // Prc is the only non-key column.
            DataColumn[] chpsDeclTVACptBancaire = { echEchangeDeclTVACptBancaire.DeclTVAId, echEchangeDeclTVACptBancaire.CompteBancaireId, echEchangeDeclTVACptBancaire.Prc };
            string[] prmDeclTVACptBancaire = { echEchangeDeclTVACptBancaire.DeclTVAId.ColumnName, echEchangeDeclTVACptBancaire.CompteBancaireId.ColumnName };
            conteneur.CreateTable(echEchangeDeclTVACptBancaire.NomTable, chpsDeclTVACptBancaire, prmDeclTVACptBancaire);

            conteneur.CreateRelation(echEchangeDeclTVA.NomTable, echEchangeDeclTVACptBancaire.NomTable, new[] { echEchangeDeclTVA.Id.ColumnName }, new[] { echEchangeDeclTVACptBancaire.DeclTVAId.ColumnName }, true);

            // Form lines carry the form and line codes with VAT and HT amounts, keyed by Id.
            DataColumn[] chpsDeclTVAFormulaire = { echEchangeDeclTVAFormulaire.DeclTVAId, echEchangeDeclTVAFormulaire.Id, echEchangeDeclTVAFormulaire.FormulaireTvaCode, echEchangeDeclTVAFormulaire.FormulaireTvaLigneCode, echEchangeDeclTVAFormulaire.MontantTva, echEchangeDeclTVAFormulaire.MontantHt };
            string[] prmDeclTVAFormulaire = { echEchangeDeclTVAFormulaire.Id.ColumnName };
            conteneur.CreateTable(echEchangeDeclTVAFormulaire.NomTable, chpsDeclTVAFormulaire, prmDeclTVAFormulaire);

            conteneur.CreateRelation(echEchangeDeclTVA.NomTable, echEchangeDeclTVAFormulaire.NomTable, new[] { echEchangeDeclTVA.Id.ColumnName }, new[] { echEchangeDeclTVAFormulaire.DeclTVAId.ColumnName }, true);

            // Synthesis rows hold debit and credit HT and VAT amounts for movements, unpaid,
            // previous unpaid, previous recap and recap. Each belongs to a declaration and to a
            // declared VAT code.
            DataColumn[] chpsDeclTVASynthese = { echEchangeDeclTVASynthese.DeclTVAId, echEchangeDeclTVASynthese.DeclTvaCodeId, echEchangeDeclTVASynthese.Id, echEchangeDeclTVASynthese.TauxTva, echEchangeDeclTVASynthese.MontantTvaMvtDebit, echEchangeDeclTVASynthese.MontantTvaMvtCredit,
                                                  echEchangeDeclTVASynthese.MontantHtMvtDebit, echEchangeDeclTVASynthese.MontantHtMvtCredit,  echEchangeDeclTVASynthese.MontantTvaNonRegleDebit, echEchangeDeclTVASynthese.MontantTvaNonRegleCredit,
                                                  echEchangeDeclTVASynthese.MontantHtNonRegleDebit, echEchangeDeclTVASynthese.MontantHtNonRegleCredit, echEchangeDeclTVASynthese.MontantTvaNonReglePrecDebit,
                                                  echEchangeDeclTVASynthese.MontantTvaNonReglePrecCredit, echEchangeDeclTVASynthese.MontantHtNonReglePrecDebit, echEchangeDeclTVASynthese.MontantHtNonReglePrecCredit,
                                                  echEchangeDeclTVASynthese.MontantTvaRecapPrecDebit, echEchangeDeclTVASynthese.MontantTvaRecapPrecCredit, echEchangeDeclTVASynthese.MontantHtRecapPrecDebit, echEchangeDeclTVASynthese.MontantHtRecapPrecCredit ,
                                                  echEchangeDeclTVASynthese.MontantTvaRecapDebit, echEchangeDeclTVASynthese.MontantTvaRecapCredit, echEchangeDeclTVASynthese.MontantHtRecapDebit, echEchangeDeclTVASynthese.MontantHtRecapCredit};
            string[] prmDeclTVASynthese = { echEchangeDeclTVASynthese.Id.ColumnName };
            conteneur.CreateTable(echEchangeDeclTVASynthese.NomTable, chpsDeclTVASynthese, prmDeclTVASynthese);

            conteneur.CreateRelation(echEchangeDeclTVA.NomTable, echEchangeDeclTVASynthese.NomTable, new[] { echEchangeDeclTVA.Id.ColumnName }, new[] { echEchangeDeclTVASynthese.DeclTVAId.ColumnName }, true);
            // Second parent of a synthesis row: the declared code, whose Id pairs with
            // DeclTvaCodeId. The code table was created earlier, so this relation can name it.
            conteneur.CreateRelation(echEchangeDeclTVACode.NomTable, echEchangeDeclTVASynthese.NomTable, new[] { echEchangeDeclTVACode.Id.ColumnName }, new[] { echEchangeDeclTVASynthese.DeclTvaCodeId.ColumnName }, true);

            // Link rows between a synthesis and a form line. All four id columns form the key.
            DataColumn[] chpsDeclTVASyntheseFormulaire = { echEchangeDeclTVASyntheseFormulaire.DeclTVAId, echEchangeDeclTVASyntheseFormulaire.DeclTvaCodeId, echEchangeDeclTVASyntheseFormulaire.DeclTvaSyntheseId, echEchangeDeclTVASyntheseFormulaire.DeclTvaFormulaireId };
            string[] prmDeclTVASyntheseFormulaire = { echEchangeDeclTVASyntheseFormulaire.DeclTVAId.ColumnName, echEchangeDeclTVASyntheseFormulaire.DeclTvaCodeId.ColumnName, echEchangeDeclTVASyntheseFormulaire.DeclTvaSyntheseId.ColumnName, echEchangeDeclTVASyntheseFormulaire.DeclTvaFormulaireId.ColumnName };
            conteneur.CreateTable(echEchangeDeclTVASyntheseFormulaire.NomTable, chpsDeclTVASyntheseFormulaire, prmDeclTVASyntheseFormulaire);

            conteneur.CreateRelation(echEchangeDeclTVA.NomTable, echEchangeDeclTVASyntheseFormulaire.NomTable, new[] { echEchangeDeclTVA.Id.ColumnName }, new[] { echEchangeDeclTVASyntheseFormulaire.DeclTVAId.ColumnName }, true);
            // The form line's Id pairs with DeclTvaFormulaireId. With the declaration relation
            // above, this link table has two parents.
            conteneur.CreateRelation(echEchangeDeclTVAFormulaire.NomTable, echEchangeDeclTVASyntheseFormulaire.NomTable, new[] { echEchangeDeclTVAFormulaire.Id.ColumnName }, new[] { echEchangeDeclTVASyntheseFormulaire.DeclTvaFormulaireId.ColumnName }, true);

            // Third-party allocation rows: affected, to-distribute, distributed and regularisation
            // amounts with percentages, lettering code and value date.
            DataColumn[] chpsDeclTVATiers = { echEchangeDeclTVATiers.DeclTVAId, echEchangeDeclTVATiers.DeclTvaCodeId, echEchangeDeclTVATiers.Id, echEchangeDeclTVATiers.DeclTvaSyntheseId, echEchangeDeclTVATiers.Compte, echEchangeDeclTVATiers.CodeLettr, echEchangeDeclTVATiers.MontantHtAffecteDebit,
                                                  echEchangeDeclTVATiers.MontantHtAffecteCredit, echEchangeDeclTVATiers.MontantTvaAffecteDebit, echEchangeDeclTVATiers.MontantTvaAffecteCredit, echEchangeDeclTVATiers.MontantTtcAffecteDebit,
                                                  echEchangeDeclTVATiers.MontantTtcAffecteCredit, echEchangeDeclTVATiers.PourcTvaAffecte, echEchangeDeclTVATiers.PourcHtAffecte, echEchangeDeclTVATiers.MontantTtcARepartirDebit,
                                                  echEchangeDeclTVATiers.MontantTtcARepartirCredit,echEchangeDeclTVATiers.MontantHtRepartiDebit , echEchangeDeclTVATiers.MontantHtRepartiCredit,
                                                  echEchangeDeclTVATiers.MontantTvaRepartiDebit, echEchangeDeclTVATiers.MontantTvaRepartiCredit, echEchangeDeclTVATiers.MontantHtRegulDebit,
                                                  echEchangeDeclTVATiers.MontantHtRegulCredit, echEchangeDeclTVATiers.MontantTvaRegulDebit, echEchangeDeclTVATiers.MontantTvaRegulCredit,
                                                  echEchangeDeclTVATiers.DateValeurLettr, echEchangeDeclTVATiers.EstIgnore };
            string[] prmDeclTVATiers = { echEchangeDeclTVATiers.Id.ColumnName };
            conteneur.CreateTable(echEchangeDeclTVATiers.NomTable, chpsDeclTVATiers, prmDeclTVATiers);

            conteneur.CreateRelation(echEchangeDeclTVA.NomTable, echEchangeDeclTVATiers.NomTable, new[] { echEchangeDeclTVA.Id.ColumnName }, new[] { echEchangeDeclTVATiers.DeclTVAId.ColumnName }, true);
            // Third-party rows hang off both the declaration and a synthesis row, through
            // DeclTvaSyntheseId.
            conteneur.CreateRelation(echEchangeDeclTVASynthese.NomTable, echEchangeDeclTVATiers.NomTable, new[] { echEchangeDeclTVASynthese.Id.ColumnName }, new[] { echEchangeDeclTVATiers.DeclTvaSyntheseId.ColumnName }, true);

            // Detail rows per third-party movement. DeclTvaTiersMvtId points to a row of the
            // movement table, which is created further down.
            DataColumn[] chpsDeclTvaTiersDetail = { echEchangeDeclTvaTiersDetail.DeclTvaTiersMvtId, echEchangeDeclTvaTiersDetail.DeclTVAId, echEchangeDeclTvaTiersDetail.Id, echEchangeDeclTvaTiersDetail.CodeTVA,
                                                  echEchangeDeclTvaTiersDetail.TauxTva, echEchangeDeclTvaTiersDetail.MontantHtDebit, echEchangeDeclTvaTiersDetail.MontantHtCredit, echEchangeDeclTvaTiersDetail.MontantTvaDebit, echEchangeDeclTvaTiersDetail.MontantTvaCredit,
                                                  echEchangeDeclTvaTiersDetail.EstIgnore};
            string[] prmDeclTvaTiersDetail = { echEchangeDeclTvaTiersDetail.Id.ColumnName };
            conteneur.CreateTable(echEchangeDeclTvaTiersDetail.NomTable, chpsDeclTvaTiersDetail, prmDeclTvaTiersDetail);

            // At this point only the declaration relation can be declared. The link to the
            // movement table is added at the end, once that table exists.
            conteneur.CreateRelation(echEchangeDeclTVA.NomTable, echEchangeDeclTvaTiersDetail.NomTable, new[] { echEchangeDeclTVA.Id.ColumnName }, new[] { echEchangeDeclTvaTiersDetail.DeclTVAId.ColumnName }, true);

            // The movement columns are held in a List so that the reception-only EcritureId can be
            // appended before the table is created.
            var chpsDeclTVATiersMvt = new List<DataColumn> { echEchangeDeclTVATiersMvt.DeclTVAId, echEchangeDeclTVATiersMvt.Id, echEchangeDeclTVATiersMvt.ModeTraitementEncaisId, echEchangeDeclTVATiersMvt.Compte,
                                                   echEchangeDeclTVATiersMvt.DatePiece, echEchangeDeclTVATiersMvt.NoPiece, echEchangeDeclTVATiersMvt.LibelleMouvement,
                                                   echEchangeDeclTVATiersMvt.MontantAutreDebit, echEchangeDeclTVATiersMvt.MontantAutreCredit, echEchangeDeclTVATiersMvt.MtTtcDebit, echEchangeDeclTVATiersMvt.MontantTtcCredit,
                                                   echEchangeDeclTVATiersMvt.CodeLettr, echEchangeDeclTVATiersMvt.DateValeurLettr, echEchangeDeclTVATiersMvt.CodeJournal,
                                                   echEchangeDeclTVATiersMvt.CollaCreationEcriture, echEchangeDeclTVATiersMvt.SiteCreationEcriture, echEchangeDeclTVATiersMvt.ProvenanceEcritureId,
                                                   echEchangeDeclTVATiersMvt.DtCreationEcriture, echEchangeDeclTVATiersMvt.NoOrdreEcriture, echEchangeDeclTVATiersMvt.NoOrdreMouvement, echEchangeDeclTVATiersMvt.EstIgnore };

            // id écriture pas renseigné dans le cas des lignes au préalable ajoutées dans la bannette de réception de la declaration.
            if (estEnReception)
                chpsDeclTVATiersMvt.Add(echEchangeDeclTVATiersMvt.EcritureId);


            // Keyed by Id only, so the optional EcritureId never changes the key.
            string[] prmDeclTVATiersMvt = { echEchangeDeclTVATiersMvt.Id.ColumnName };
            conteneur.CreateTable(echEchangeDeclTVATiersMvt.NomTable, chpsDeclTVATiersMvt.ToArray(), prmDeclTVATiersMvt);

            conteneur.CreateRelation(echEchangeDeclTVA.NomTable, echEchangeDeclTVATiersMvt.NomTable, new[] { echEchangeDeclTVA.Id.ColumnName }, new[] { echEchangeDeclTVATiersMvt.DeclTVAId.ColumnName }, true);
            // Declared last, now that both tables exist. Example: a movement with Id 5 owns the
            // detail rows whose DeclTvaTiersMvtId is 5.
            conteneur.CreateRelation(echEchangeDeclTVATiersMvt.NomTable, echEchangeDeclTvaTiersDetail.NomTable, new[] { echEchangeDeclTVATiersMvt.Id.ColumnName }, new[] { echEchangeDeclTvaTiersDetail.DeclTvaTiersMvtId.ColumnName }, true);


        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des écritures.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        /// <param name="versionFichier">Version du fichier échangé.</param>
        /// <param name="estEnReception">Vrai si on est en réception de données</param>
        public virtual void InitialiserConteneurEcriture(DataTransferContainer conteneur, Version versionFichier, bool estEnReception)
        {
            // The helpers create six tables. estEnReception only affects the entry table and
            // versionFichier only the echeance table, before the five relations tie them together.
            EchangeEcriture echEcriture = CreerConteneurEcriture(conteneur, estEnReception);
            EchangeMouvement echMouvement = CreerConteneurMouvement(conteneur);
            EchangeAnaLigneAffMvt echAffectationMvt = CreerConteneurAffectationMvt(conteneur);
            EchangeEcheance echEcheance = CreerConteneurEcheance(conteneur, versionFichier);
            EchangeTVATiers echTVATiers = CreerConteneurTVATiers(conteneur);
            EchangeDocument echDocument = CreerConteneurDocument(conteneur);

            // An entry is identified by five creation columns. The movement side uses
            // NoOrdreEcriture in place of NoOrdre, and both arrays follow the same order. Example:
            // an entry with NoOrdre 12 owns the movements whose NoOrdreEcriture is 12 and whose
            // other four values match.
            conteneur.CreateRelation(echEcriture.NomTable, echMouvement.NomTable,
                new[] { echEcriture.CollaCreation.ColumnName, echEcriture.DtCreation.ColumnName, echEcriture.NoOrdre.ColumnName, echEcriture.ProvenanceEcriId.ColumnName, echEcriture.SiteCreation.ColumnName },
                new[] { echMouvement.CollaCreation.ColumnName, echMouvement.DtCreation.ColumnName, echMouvement.NoOrdreEcriture.ColumnName, echMouvement.ProvenanceEcriId.ColumnName, echMouvement.SiteCreation.ColumnName },
                true);

            // Attached documents hang off the entry on the same five columns, the document's
            // NoOrdreEcriture standing for the entry's NoOrdre.
            conteneur.CreateRelation(echEcriture.NomTable, echDocument.NomTable,
                new[] { echEcriture.CollaCreation.ColumnName, echEcriture.DtCreation.ColumnName, echEcriture.NoOrdre.ColumnName, echEcriture.ProvenanceEcriId.ColumnName, echEcriture.SiteCreation.ColumnName },
                new[] { echDocument.CollaCreation.ColumnName, echDocument.DtCreation.ColumnName, echDocument.NoOrdreEcriture.ColumnName, echDocument.ProvenanceEcriId.ColumnName, echDocument.SiteCreation.ColumnName },
                true);

            // A movement is identified by the entry's five columns plus its own NoOrdre. Analytic
            // lines refer to it through NoOrdreMvt.
            conteneur.CreateRelation(echMouvement.NomTable, echAffectationMvt.NomTable,
                new[] { echMouvement.NoOrdre.ColumnName, echMouvement.CollaCreation.ColumnName, echMouvement.DtCreation.ColumnName, echMouvement.NoOrdreEcriture.ColumnName, echMouvement.ProvenanceEcriId.ColumnName, echMouvement.SiteCreation.ColumnName },
                new[] { echAffectationMvt.NoOrdreMvt.ColumnName, echAffectationMvt.CollaCreation.ColumnName, echAffectationMvt.DtCreation.ColumnName, echAffectationMvt.NoOrdreEcriture.ColumnName, echAffectationMvt.ProvenanceEcriId.ColumnName, echAffectationMvt.SiteCreation.ColumnName },
                true);

            // Echeances refer to their movement through NoOrdreMouvement and the same five entry
            // columns.
            conteneur.CreateRelation(echMouvement.NomTable, echEcheance.NomTable,
                new[] { echMouvement.NoOrdre.ColumnName, echMouvement.CollaCreation.ColumnName, echMouvement.DtCreation.ColumnName, echMouvement.NoOrdreEcriture.ColumnName, echMouvement.ProvenanceEcriId.ColumnName, echMouvement.SiteCreation.ColumnName },
                new[] { echEcheance.NoOrdreMouvement.ColumnName, echEcheance.CollaCreation.ColumnName, echEcheance.DtCreation.ColumnName, echEcheance.NoOrdreEcriture.ColumnName, echEcheance.ProvenanceEcriId.ColumnName, echEcheance.SiteCreation.ColumnName },
                true);

            // VAT third-party rows also hang off the movement on six columns, even though their
            // own key is only Id.
            conteneur.CreateRelation(echMouvement.NomTable, echTVATiers.NomTable,
                new[] { echMouvement.NoOrdre.ColumnName, echMouvement.CollaCreation.ColumnName, echMouvement.DtCreation.ColumnName, echMouvement.NoOrdreEcriture.ColumnName, echMouvement.ProvenanceEcriId.ColumnName, echMouvement.SiteCreation.ColumnName },
                new[] { echTVATiers.NoOrdreMouvement.ColumnName, echTVATiers.CollaCreation.ColumnName, echTVATiers.DtCreation.ColumnName, echTVATiers.NoOrdreEcriture.ColumnName, echTVATiers.ProvenanceEcriId.ColumnName, echTVATiers.SiteCreation.ColumnName },
                true);
        }

        /// <summary>
        /// Creates the entry table and returns its descriptor; it is public static so other
        /// exchange code can build the same table.
        /// </summary>
        public static EchangeEcriture CreerConteneurEcriture(DataTransferContainer conteneur, bool estEnReception)
        {
            EchangeEcriture echanges = new EchangeEcriture();
            // Around forty columns cover journal, dates, amounts in account and foreign currency,
            // piece and invoice numbers, the generated extourne entry's identity and flags.
            var chps = new List<DataColumn> { echanges.CodeJournal, echanges.CollaCreation, echanges.CollaCreationEcriExtourneGeneree, echanges.Commentaire, echanges.Compte, echanges.DtCreation,
                                    echanges.DtCreationEcriExtourneGeneree, echanges.DtDebutExo, echanges.DtDerniereModif, echanges.DtEcri, echanges.DtFacture, echanges.DtFinExo, echanges.DtValidation,
                                    echanges.EstDansDeclTVA, echanges.EstExporte, echanges.EstModifiable, echanges.EstSaisieLibLibre, echanges.IdFonctionnelPeriode, echanges.Libelle,
                                    echanges.MasqueSaisieEcriId, echanges.MontantCredit, echanges.MontantDebit, echanges.NoFacture, echanges.NoFiscal, echanges.NoOrdre, echanges.NoOrdreEcriExtourneGeneree,
                                    echanges.NoPiece, echanges.NoTransfert, echanges.ProvenanceEcriExtourneGenereeId, echanges.OrigineEcriId, echanges.ProvenanceEcriId, echanges.SiteCreation,
                                    echanges.SiteCreationEcriExtourneGeneree, echanges.TauxChange, echanges.TypeDocId, echanges.CodeModeReglement, echanges.EstLieeFeuilleTravail, echanges.DeviseId,
                                    echanges.MontantCreditDevise, echanges.MontantDebitDevise };
            // When receiving, the entry's Id is appended as a plain column. The key stays the five
            // creation columns.
            if (estEnReception)
                chps.Add(echanges.Id);

            // The five columns identify an entry by creating collaborator, creation date, order
            // number, provenance and creation site.
            string[] prm = { echanges.CollaCreation.ColumnName, echanges.DtCreation.ColumnName, echanges.NoOrdre.ColumnName, echanges.ProvenanceEcriId.ColumnName, echanges.SiteCreation.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps.ToArray(), prm);
            return echanges;
        }

        public static EchangeMouvement CreerConteneurMouvement(DataTransferContainer conteneur)
        {
            // Creates the movement table with accounts, dates, amounts in account and foreign
            // currency, VAT, five quantities and the identity of the original movement.
            EchangeMouvement echanges = new EchangeMouvement();
            DataColumn[] chps = { echanges.ClasseEcriId, echanges.CodeProduit, echanges.CodeTVA, echanges.CollaCreation, echanges.CollaCreationMvtOrigine, echanges.Compte, echanges.CompteContrepartie,
                                    echanges.Date1, echanges.Date2, echanges.DtCreation, echanges.DtCreationMvtOrigine, echanges.DtDebutExo, echanges.DtFinExo, echanges.DtOrigine, echanges.DtPiece,
                                    echanges.EstModifiable, echanges.EstVerrouille, echanges.IdFonctionnelPeriode, echanges.Libelle, echanges.MontantCredit, echanges.MontantCreditDevise, echanges.MontantDebit,
                                    echanges.MontantDebitDevise, echanges.MontantHT, echanges.NoOrdre, echanges.NoOrdreEcriture, echanges.NoOrdreEcritureMvtOrigine, echanges.NoOrdreMvtOrigine, echanges.NoPiece,
                                    echanges.Numero, echanges.ProvenanceEcriId, echanges.ProvenanceEcriMvtOrigineId, echanges.ProvenanceMvtId, echanges.QualifiantMvtId, echanges.Quantite1, echanges.Quantite2,
                                    echanges.Quantite3, echanges.Quantite4, echanges.Quantite5, echanges.SiteCreation, echanges.SiteCreationMvtOrigine, echanges.TauxProrata, echanges.TauxTVA,
                                    echanges.TypeMvtTVAId, echanges.TauxChange, echanges.DeviseId };
            // The key is the movement's NoOrdre plus the five entry columns, with NoOrdreEcriture
            // holding the entry's order number.
            string[] prm = { echanges.NoOrdre.ColumnName, echanges.CollaCreation.ColumnName, echanges.DtCreation.ColumnName, echanges.NoOrdreEcriture.ColumnName, echanges.ProvenanceEcriId.ColumnName, echanges.SiteCreation.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
            return echanges;
        }

        public static EchangeAnaLigneAffMvt CreerConteneurAffectationMvt(DataTransferContainer conteneur)
        {
            EchangeAnaLigneAffMvt echanges = new EchangeAnaLigneAffMvt();
            // Analytic lines of entry movements, with axis, order, activity, decoupe, quantity
            // code, percentage and remainders.
            DataColumn[] chps = { echanges.CodeAxe, echanges.Ordre, echanges.SiteCreation, echanges.CollaCreation, echanges.ProvenanceEcriId, echanges.NoOrdreEcriture, echanges.DtCreation,
                                    echanges.NoOrdreMvt, echanges.DtDebutExo, echanges.DtFinExo, echanges.CodeActi, echanges.CodeDecoupe, echanges.CodeQte, echanges.Prc, echanges.RadActivite,
                                    echanges.RadDecoupe, echanges.EstRepartitionProrata, echanges.DtModif };
            // The key is the six movement columns plus CodeAxe and Ordre, so a movement can have
            // several lines per axis. The exercise dates are plain columns.
            string[] prm = { echanges.NoOrdreMvt.ColumnName, echanges.CollaCreation.ColumnName, echanges.DtCreation.ColumnName, echanges.NoOrdreEcriture.ColumnName, echanges.ProvenanceEcriId.ColumnName,
                               echanges.SiteCreation.ColumnName, echanges.CodeAxe.ColumnName, echanges.Ordre.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
            return echanges;
        }

        public static EchangeEcheance CreerConteneurEcheance(DataTransferContainer conteneur, Version versionFichier)
        {
            // Creates the echeance table. Its key depends on the version of the exchanged file.
            EchangeEcheance echanges = new EchangeEcheance();
            DataColumn[] chps = { echanges.EcheancePieceId, echanges.CollaCreation, echanges.Compte, echanges.DtCreation, echanges.DtDebutExo, echanges.Dt, echanges.DtFinExo, echanges.EstBloque,
                                    echanges.Montant, echanges.NoOrdreEcriture, echanges.NoOrdreMouvement, echanges.NoPiece, echanges.Ordre, echanges.ProvenanceEcriId, echanges.SiteCreation,
                                    echanges.StatutReglementId, echanges.TypeReglementId, echanges.CodeModeReglement, echanges.DeviseId, echanges.MontantDevise };
            // The base key has seven columns: the movement's identification plus the echeance's
            // Ordre.
            var prm = new List<string> { echanges.CollaCreation.ColumnName, echanges.DtCreation.ColumnName, echanges.NoOrdreEcriture.ColumnName, echanges.NoOrdreMouvement.ColumnName,
                                         echanges.Ordre.ColumnName, echanges.ProvenanceEcriId.ColumnName, echanges.SiteCreation.ColumnName };
            // EcheancePieceId joins the key only when a version is given and Version.CompareTo
            // finds it equal to or later than the version parsed from
            // CstEchangePrest.VersionFichier. Example: with versionFichier null the key keeps
            // seven columns; at or above that version it has eight.
            if (versionFichier != null && versionFichier.CompareTo(new Version(Constantes.CstEchangePrest.VersionFichier)) >= 0)
                prm.Add(echanges.EcheancePieceId.ColumnName);

            // prm is turned into an array only after the optional key column has been decided.
            conteneur.CreateTable(echanges.NomTable, chps, prm.ToArray());
            return echanges;
        }

        public static EchangeTVATiers CreerConteneurTVATiers(DataTransferContainer conteneur)
        {
            EchangeTVATiers echanges = new EchangeTVATiers();
            // VAT third-party rows with code, rate, HT and VAT amounts, tiers line count and the
            // movement's identifying columns.
            DataColumn[] chps = { echanges.Id, echanges.CodeTVA, echanges.CollaCreation, echanges.DtCreation, echanges.EstIgnore, echanges.ModeTraitementEncaisId, echanges.MontantHTCredit,
                                    echanges.MontantHTDebit, echanges.MontantTVACredit, echanges.MontantTVADebit, echanges.NbLigneTiers, echanges.NoOrdreMouvement, echanges.NoOrdreEcriture,
                                    echanges.ProvenanceEcriId, echanges.SiteCreation, echanges.Taux };
            // Keyed by Id alone. The movement columns are used only by the relation in
            // InitialiserConteneurEcriture.
            string[] prm = { echanges.Id.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
            return echanges;
        }

        public static EchangeDocument CreerConteneurDocument(DataTransferContainer conteneur)
        {
            EchangeDocument echanges = new EchangeDocument();
            // Documents carry their Id, the entry's EcritureId and the five entry columns used by
            // the relation, plus storage mode, location type, file name and sending date.
            DataColumn[] chps = { echanges.Id, echanges.EcritureId, echanges.CollaCreation, echanges.DtCreation, echanges.NoOrdreEcriture, echanges.ProvenanceEcriId, echanges.SiteCreation,
                                    echanges.IdFonctionnelPeriode, echanges.ModeStockageFichierId, echanges.TypeEmplacementId, echanges.DtModif, echanges.NomFichier, echanges.DateEnvoiPrestataire,
                                    echanges.ReferenceId };
            // The key is Id plus EcritureId, not the five columns the relation uses.
            string[] prm = { echanges.Id.ColumnName, echanges.EcritureId.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
            return echanges;
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des écritures supprimées.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurEcritureSupprimee(DataTransferContainer conteneur)
        {
            // Deleted entries with deletion date, fiscal number, period and exercise dates.
            EchangeEcriSupprimee echEcriSupprimee = new EchangeEcriSupprimee();
            DataColumn[] chps = { echEcriSupprimee.CollaCreation, echEcriSupprimee.DtCreation, echEcriSupprimee.DtSuppression, echEcriSupprimee.IdFonctionnelPeriode, echEcriSupprimee.NoFiscal,
                                    echEcriSupprimee.NoOrdre, echEcriSupprimee.ProvenanceEcriId, echEcriSupprimee.SiteCreation, echEcriSupprimee.DtDebutExo, echEcriSupprimee.DtFinExo };
            // The key uses the same five columns as the entry table's key.
            string[] prm = { echEcriSupprimee.CollaCreation.ColumnName, echEcriSupprimee.DtCreation.ColumnName, echEcriSupprimee.NoOrdre.ColumnName, echEcriSupprimee.ProvenanceEcriId.ColumnName, echEcriSupprimee.SiteCreation.ColumnName };
            conteneur.CreateTable(echEcriSupprimee.NomTable, chps, prm);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des mouvements de stocks et approvisionnements.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        /// <param name="estEnReception">Vrai si on est en réception de données</param>
        public virtual void InitialiserConteneurStockAppro(DataTransferContainer conteneur, bool estEnReception)
        {
            // Two pairs of tables: stock/supply data on entry movements, and free stock/supply
            // movements, each with its own analytic lines.
            EchangeMouvementStockAppro echMvtStockAppro = new EchangeMouvementStockAppro();
            EchangeAnaLigneAffMvtStockAppro echAnaLigneAffMvtStockAppro = new EchangeAnaLigneAffMvtStockAppro();

            var chpsMvtStockAppro = new List<DataColumn> { echMvtStockAppro.DtDebutExo, echMvtStockAppro.DtFinExo, echMvtStockAppro.SiteCreation, echMvtStockAppro.CollaCreation,
                                                           echMvtStockAppro.ProvenanceEcriId, echMvtStockAppro.NoOrdreEcriture, echMvtStockAppro.DtCreation, echMvtStockAppro.NoOrdre,
                                                           echMvtStockAppro.IdFonctionnelPeriode, echMvtStockAppro.PrcEnMagasin, echMvtStockAppro.PrcEnCours, echMvtStockAppro.PrcConsomme,
                                                           echMvtStockAppro.EstGenereeStocks };
            // When receiving, EcritureId is appended; it is not in the key.
            if (estEnReception)
                chpsMvtStockAppro.Add(echMvtStockAppro.EcritureId);

            // The key is the movement's NoOrdre and the five entry columns, the same shape as the
            // entry movement key.
            string[] prmMvtStockAppro = { echMvtStockAppro.NoOrdre.ColumnName, echMvtStockAppro.CollaCreation.ColumnName, echMvtStockAppro.DtCreation.ColumnName,
                                          echMvtStockAppro.NoOrdreEcriture.ColumnName, echMvtStockAppro.ProvenanceEcriId.ColumnName, echMvtStockAppro.SiteCreation.ColumnName };
            conteneur.CreateTable(echMvtStockAppro.NomTable, chpsMvtStockAppro.ToArray(), prmMvtStockAppro);

            // The analytic lines carry the movement's identity, axis, order, activity, decoupe,
            // quantity code, percentage, remainders and TypeMvtStockAppro.
            DataColumn[] chpsAnaLigneAffMvtStockAppro = { echAnaLigneAffMvtStockAppro.DtDebutExo, echAnaLigneAffMvtStockAppro.DtFinExo, echAnaLigneAffMvtStockAppro.SiteCreation,
                                                          echAnaLigneAffMvtStockAppro.CollaCreation, echAnaLigneAffMvtStockAppro.ProvenanceEcriId, echAnaLigneAffMvtStockAppro.NoOrdreEcriture,
                                                          echAnaLigneAffMvtStockAppro.DtCreation, echAnaLigneAffMvtStockAppro.NoOrdreMouvement, echAnaLigneAffMvtStockAppro.CodeAxe,
                                                          echAnaLigneAffMvtStockAppro.NoOrdre, echAnaLigneAffMvtStockAppro.CodeQte, echAnaLigneAffMvtStockAppro.CodeActi,
                                                          echAnaLigneAffMvtStockAppro.CodeDecoupe, echAnaLigneAffMvtStockAppro.Prc, echAnaLigneAffMvtStockAppro.RadActivite,
                                                          echAnaLigneAffMvtStockAppro.RadDecoupe, echAnaLigneAffMvtStockAppro.EstRepartitionProrata, echAnaLigneAffMvtStockAppro.DtModif,
                                                          echAnaLigneAffMvtStockAppro.TypeMvtStockAppro };
            // This key adds the exercise dates, CodeAxe and the line's NoOrdre to the movement
            // columns, ten columns in all.
            string[] prmAnaLigneAffMvtStockAppro = { echAnaLigneAffMvtStockAppro.DtDebutExo.ColumnName, echAnaLigneAffMvtStockAppro.DtFinExo.ColumnName, echAnaLigneAffMvtStockAppro.SiteCreation.ColumnName,
                                                     echAnaLigneAffMvtStockAppro.CollaCreation.ColumnName, echAnaLigneAffMvtStockAppro.ProvenanceEcriId.ColumnName, echAnaLigneAffMvtStockAppro.NoOrdreEcriture.ColumnName,
                                                     echAnaLigneAffMvtStockAppro.DtCreation.ColumnName, echAnaLigneAffMvtStockAppro.NoOrdreMouvement.ColumnName, echAnaLigneAffMvtStockAppro.CodeAxe.ColumnName,
                                                     echAnaLigneAffMvtStockAppro.NoOrdre.ColumnName };
            conteneur.CreateTable(echAnaLigneAffMvtStockAppro.NomTable, chpsAnaLigneAffMvtStockAppro, prmAnaLigneAffMvtStockAppro);

            // Relation on the six movement columns; the child uses NoOrdreMouvement for the
            // movement's NoOrdre.
            conteneur.CreateRelation(echMvtStockAppro.NomTable, echAnaLigneAffMvtStockAppro.NomTable,
                new[] { echMvtStockAppro.NoOrdre.ColumnName, echMvtStockAppro.CollaCreation.ColumnName, echMvtStockAppro.DtCreation.ColumnName, echMvtStockAppro.NoOrdreEcriture.ColumnName, echMvtStockAppro.ProvenanceEcriId.ColumnName, echMvtStockAppro.SiteCreation.ColumnName },
                new[] { echAnaLigneAffMvtStockAppro.NoOrdreMouvement.ColumnName, echAnaLigneAffMvtStockAppro.CollaCreation.ColumnName, echAnaLigneAffMvtStockAppro.DtCreation.ColumnName, echAnaLigneAffMvtStockAppro.NoOrdreEcriture.ColumnName, echAnaLigneAffMvtStockAppro.ProvenanceEcriId.ColumnName, echAnaLigneAffMvtStockAppro.SiteCreation.ColumnName },
                true);

            EchangeMouvementLibreStockAppro echMvtLibreStockAppro = new EchangeMouvementLibreStockAppro();
            EchangeAnaLigneAffMvtLibreStockAppro echAnaLigneAffMvtLibreStockAppro = new EchangeAnaLigneAffMvtLibreStockAppro();

            // Free movements are not tied to an entry. They carry their own account, date, label,
            // amount, two quantities and stock percentages.
            DataColumn[] chpsMvtLibreStockAppro = { echMvtLibreStockAppro.DtDebutExo, echMvtLibreStockAppro.DtFinExo, echMvtLibreStockAppro.Id, echMvtLibreStockAppro.IdFonctionnelPeriode,
                                                    echMvtLibreStockAppro.Compte, echMvtLibreStockAppro.PrcEnMagasin, echMvtLibreStockAppro.PrcEnCours, echMvtLibreStockAppro.PrcConsomme,
                                                    echMvtLibreStockAppro.EstGenereeStocks, echMvtLibreStockAppro.DtMvt, echMvtLibreStockAppro.Libelle, echMvtLibreStockAppro.Montant,
                                                    echMvtLibreStockAppro.Qte1, echMvtLibreStockAppro.Qte2 };
            // Keyed by the exercise dates and their Id.
            string[] prmMvtLibreStockAppro = { echMvtLibreStockAppro.DtDebutExo.ColumnName, echMvtLibreStockAppro.DtFinExo.ColumnName, echMvtLibreStockAppro.Id.ColumnName };
            conteneur.CreateTable(echMvtLibreStockAppro.NomTable, chpsMvtLibreStockAppro, prmMvtLibreStockAppro);

            // Analytic lines of free movements refer to them by MvtLibreId rather than by entry
            // columns.
            DataColumn[] chpsAnaLigneAffMvtLibreStockAppro = { echAnaLigneAffMvtLibreStockAppro.DtDebutExo, echAnaLigneAffMvtLibreStockAppro.DtFinExo, echAnaLigneAffMvtLibreStockAppro.MvtLibreId,
                                                               echAnaLigneAffMvtLibreStockAppro.CodeAxe, echAnaLigneAffMvtLibreStockAppro.NoOrdre, echAnaLigneAffMvtLibreStockAppro.CodeQte,
                                                               echAnaLigneAffMvtLibreStockAppro.CodeActi, echAnaLigneAffMvtLibreStockAppro.CodeDecoupe, echAnaLigneAffMvtLibreStockAppro.Prc,
                                                               echAnaLigneAffMvtLibreStockAppro.RadActivite, echAnaLigneAffMvtLibreStockAppro.RadDecoupe, echAnaLigneAffMvtLibreStockAppro.EstRepartitionProrata,
                                                               echAnaLigneAffMvtLibreStockAppro.DtModif, echAnaLigneAffMvtLibreStockAppro.TypeMvtStockAppro };
            string[] prmAnaLigneAffMvtLibreStockAppro = { echAnaLigneAffMvtLibreStockAppro.DtDebutExo.ColumnName, echAnaLigneAffMvtLibreStockAppro.DtFinExo.ColumnName,
                                                          echAnaLigneAffMvtLibreStockAppro.MvtLibreId.ColumnName, echAnaLigneAffMvtLibreStockAppro.CodeAxe.ColumnName, echAnaLigneAffMvtStockAppro.NoOrdre.ColumnName };
            // Created after the free movement table so the relation below can name both.
            conteneur.CreateTable(echAnaLigneAffMvtLibreStockAppro.NomTable, chpsAnaLigneAffMvtLibreStockAppro, prmAnaLigneAffMvtLibreStockAppro);

            // Exercise dates plus Id pair with exercise dates plus MvtLibreId.
            conteneur.CreateRelation(echMvtLibreStockAppro.NomTable, echAnaLigneAffMvtLibreStockAppro.NomTable,
                new[] { echMvtLibreStockAppro.DtDebutExo.ColumnName, echMvtLibreStockAppro.DtFinExo.ColumnName, echMvtLibreStockAppro.Id.ColumnName },
                new[] { echAnaLigneAffMvtLibreStockAppro.DtDebutExo.ColumnName, echAnaLigneAffMvtLibreStockAppro.DtFinExo.ColumnName, echAnaLigneAffMvtLibreStockAppro.MvtLibreId.ColumnName },
                true);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des mouvements fusionnés.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        /// <param name="estEnReception">Vrai si on est en réception de données</param>
        public virtual void InitialiserConteneurMvtFusion(DataTransferContainer conteneur, bool estEnReception)
        {
            // Merged movements link a son movement to a master movement. Each side is identified
            // by the six entry-movement columns with the suffix MvtFils or MvtMaitre.
            EchangeMouvementFusion echMvtFusion = new EchangeMouvementFusion();
            var chps = new List<DataColumn> { echMvtFusion.DtDebutExo, echMvtFusion.DtFinExo, echMvtFusion.SiteCreationMvtFils, echMvtFusion.CollaCreationMvtFils, echMvtFusion.ProvenanceEcriIdMvtFils,
                                              echMvtFusion.NoOrdreEcritureMvtFils, echMvtFusion.DtCreationMvtFils, echMvtFusion.NoOrdreMvtFils, echMvtFusion.SiteCreationMvtMaitre,
                                              echMvtFusion.CollaCreationMvtMaitre, echMvtFusion.ProvenanceEcriIdMvtMaitre, echMvtFusion.NoOrdreEcritureMvtMaitre, echMvtFusion.DtCreationMvtMaitre,
                                              echMvtFusion.NoOrdreMvtMaitre };
            // When receiving, the entry ids of both the son and the master are appended.
            if (estEnReception)
            {
                // Neither appended id is part of the key.
                chps.Add(echMvtFusion.EcritureIdFils);
                chps.Add(echMvtFusion.EcritureIdMaitre);
            }

            // The key is the exercise dates plus the son movement's six columns, so a son movement
            // appears at most once and points to a single master.
            string[] prm = { echMvtFusion.DtDebutExo.ColumnName, echMvtFusion.DtFinExo.ColumnName, echMvtFusion.SiteCreationMvtFils.ColumnName, echMvtFusion.CollaCreationMvtFils.ColumnName,
                               echMvtFusion.ProvenanceEcriIdMvtFils.ColumnName, echMvtFusion.NoOrdreEcritureMvtFils.ColumnName, echMvtFusion.DtCreationMvtFils.ColumnName, echMvtFusion.NoOrdreMvtFils.ColumnName };
            conteneur.CreateTable(echMvtFusion.NomTable, chps.ToArray(), prm);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges du lettrage.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        /// <param name="estEnReception">Vrai si on est en réception de données</param>
        public virtual void InitialiserConteneurLettrage(DataTransferContainer conteneur, bool estEnReception)
        {
            // Lettering state of a movement: code, rank, partial flag, mode, value date, amounts
            // and account.
            EchangeLettrageMouvement echLettrage = new EchangeLettrageMouvement();
            var chps = new List<DataColumn> { echLettrage.Code, echLettrage.CollaCreationLettrage, echLettrage.DtValeur, echLettrage.DtModif, echLettrage.EstPartiel, echLettrage.LettrageRang,
                                              echLettrage.ModeLettrageId, echLettrage.CollaCreationEcriture, echLettrage.DtCreation, echLettrage.NoOrdreEcriture, echLettrage.NoOrdreMouvement,
                                              echLettrage.ProvenanceEcriId, echLettrage.SiteCreation, echLettrage.IdFonctionnelPeriode, echLettrage.DtDebutExo, echLettrage.DtFinExo,
                                              echLettrage.MontantDebit, echLettrage.MontantCredit, echLettrage.Compte };
            // When receiving, EcritureId is added as a plain column.
            if (estEnReception)
                chps.Add(echLettrage.EcritureId);

            // The key is the six movement columns, so there is one lettering row per movement. The
            // lettering Code and rank are plain columns.
            string[] prm = { echLettrage.CollaCreationEcriture.ColumnName, echLettrage.DtCreation.ColumnName, echLettrage.NoOrdreEcriture.ColumnName, echLettrage.NoOrdreMouvement.ColumnName,
                               echLettrage.ProvenanceEcriId.ColumnName, echLettrage.SiteCreation.ColumnName };
            conteneur.CreateTable(echLettrage.NomTable, chps.ToArray(), prm);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges du pointage.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        /// <param name="estEnReception">Vrai si on est en réception de données</param>
        public virtual void InitialiserConteneurPointage(DataTransferContainer conteneur, bool estEnReception)
        {
            // Pointing state of a movement: date, comment, balances to reach and computed, rank
            // and amounts.
            EchangePointage echPointage = new EchangePointage();
            var chps = new List<DataColumn> { echPointage.CollaCreationEcriture, echPointage.Commentaire, echPointage.Compte, echPointage.DatePointage, echPointage.DtCreation, echPointage.DtModif,
                                              echPointage.EstRapprochementTVA, echPointage.NoOrdreEcriture, echPointage.NoOrdreMouvement, echPointage.ProvenanceEcriId, echPointage.SiteCreation,
                                              echPointage.SoldeDebitAObtenir, echPointage.SoldeCreditAObtenir, echPointage.SoldeDebitCalcule, echPointage.SoldeCreditCalcule, echPointage.PointageRang,
                                              echPointage.DtDebutExo, echPointage.DtFinExo, echPointage.IdFonctionnelPeriode, echPointage.MontantDebitMouvement, echPointage.MontantCreditMouvement,
                                              echPointage.ComptePointe };
            // When receiving, EcritureId is added outside the key.
            if (estEnReception)
                chps.Add(echPointage.EcritureId);

            // Keyed on the same six movement columns as lettering, so there is one pointing row
            // per movement.
            string[] prm = { echPointage.CollaCreationEcriture.ColumnName, echPointage.DtCreation.ColumnName, echPointage.NoOrdreEcriture.ColumnName, echPointage.NoOrdreMouvement.ColumnName,
                               echPointage.ProvenanceEcriId.ColumnName, echPointage.SiteCreation.ColumnName };
            conteneur.CreateTable(echPointage.NomTable, chps.ToArray(), prm);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges de l'analytique.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurAnalytique(DataTransferContainer conteneur)
        {
            // Analytic axes per exercise, keyed by dates and Code.
            EchangeAnaAxe echAxe = new EchangeAnaAxe();
            DataColumn[] chpsAxe = { echAxe.DtDebutExo, echAxe.DtFinExo, echAxe.Code, echAxe.Libelle, echAxe.Ordre, echAxe.CodeActNonAffecte, echAxe.EstStructure, echAxe.EstAffectationMvt };
            string[] prmAxe = { echAxe.DtDebutExo.ColumnName, echAxe.DtFinExo.ColumnName, echAxe.Code.ColumnName };
            conteneur.CreateTable(echAxe.NomTable, chpsAxe, prmAxe);

            // Activities per axis and exercise, with label, flags and reference activity code.
            EchangeAnaActivite echangeActivite = new EchangeAnaActivite();
            DataColumn[] chpsActivite = { echangeActivite.DtDebutExo, echangeActivite.DtFinExo, echangeActivite.CodeAxe, echangeActivite.Code, echangeActivite.Decoupe, echangeActivite.Libelle,
                                          echangeActivite.EstAffectable, echangeActivite.RepriseGroupesSousActivites, echangeActivite.EstStructure, echangeActivite.CreationSousActiviteAutorisee,
                                          echangeActivite.CodeActiRef };
            // Activities are keyed by dates, axis code, activity code and Decoupe.
            string[] prmActivite = { echangeActivite.DtDebutExo.ColumnName, echangeActivite.DtFinExo.ColumnName, echangeActivite.CodeAxe.ColumnName, echangeActivite.Code.ColumnName, echangeActivite.Decoupe.ColumnName };
            conteneur.CreateTable(echangeActivite.NomTable, chpsActivite, prmActivite);
            // The child side is prmActivite without Code and Decoupe. Where keeps the order,
            // leaving DtDebutExo, DtFinExo, CodeAxe to pair with the axis key DtDebutExo,
            // DtFinExo, Code.
            conteneur.CreateRelation(echAxe.NomTable, echangeActivite.NomTable, prmAxe,
                prmActivite.Where(c => !string.Equals(c, echangeActivite.Code.ColumnName) && !string.Equals(c, echangeActivite.Decoupe.ColumnName)).ToArray(), true);

            // Group lines of an activity, with group code, group decoupe, remainders and
            // percentage.
            EchangeAnaLigneGpeActi echangeLigneGpeActi = new EchangeAnaLigneGpeActi();
            DataColumn[] chpsLigneGpeActi = { echangeLigneGpeActi.DtDebutExo, echangeLigneGpeActi.DtFinExo, echangeLigneGpeActi.CodeAxe, echangeLigneGpeActi.CodeActi, echangeLigneGpeActi.DecoupeActi,
                                              echangeLigneGpeActi.Ordre, echangeLigneGpeActi.CodeGpe, echangeLigneGpeActi.DecoupeGpe, echangeLigneGpeActi.RadActi, echangeLigneGpeActi.RadDecoupe,
                                              echangeLigneGpeActi.Pourcentage };
            // The key is the activity's five key columns followed by Ordre.
            string[] prmLigneGpeActi = { echangeLigneGpeActi.DtDebutExo.ColumnName, echangeLigneGpeActi.DtFinExo.ColumnName, echangeLigneGpeActi.CodeAxe.ColumnName, echangeLigneGpeActi.CodeActi.ColumnName,
                                         echangeLigneGpeActi.DecoupeActi.ColumnName, echangeLigneGpeActi.Ordre.ColumnName };
            conteneur.CreateTable(echangeLigneGpeActi.NomTable, chpsLigneGpeActi, prmLigneGpeActi);
            // Dropping Ordre from the child key leaves five columns that line up with prmActivite.
            conteneur.CreateRelation(echangeActivite.NomTable, echangeLigneGpeActi.NomTable, prmActivite,
                prmLigneGpeActi.Where(c => !string.Equals(c, echangeLigneGpeActi.Ordre.ColumnName)).ToArray(), true);

            // Quantity definitions per exercise: unit, format, formula, cumulation flag and
            // reference codes.
            EchangeAnaQuantite echQuantite = new EchangeAnaQuantite();
            DataColumn[] chpsQuantite = { echQuantite.DtDebutExo, echQuantite.DtFinExo, echQuantite.Code, echQuantite.Libelle, echQuantite.Unite, echQuantite.Format, echQuantite.CalculAutoFormule,
                                          echQuantite.FormuleCalcul, echQuantite.EstCumulable, echQuantite.NoQteV12, echQuantite.CodeQteReprise };
            // Keyed by dates and Code.
            string[] prmQuantite = { echQuantite.DtDebutExo.ColumnName, echQuantite.DtFinExo.ColumnName, echQuantite.Code.ColumnName };
            conteneur.CreateTable(echQuantite.NomTable, chpsQuantite, prmQuantite);

            // Quantities attached to an activity, with value and sub-activity calculation flag.
            EchangeAnaActiQte echangeAnaActiQte = new EchangeAnaActiQte();
            DataColumn[] chpsActiQte = { echangeAnaActiQte.DtDebutExo, echangeAnaActiQte.DtFinExo, echangeAnaActiQte.CodeAxe, echangeAnaActiQte.CodeActi, echangeAnaActiQte.DecoupeActi,
                                         echangeAnaActiQte.CodeQte, echangeAnaActiQte.Ordre, echangeAnaActiQte.Quantite, echangeAnaActiQte.CalculAutoSousActi };
            // The key is the activity's key columns followed by CodeQte.
            string[] prmActiQte = { echangeAnaActiQte.DtDebutExo.ColumnName, echangeAnaActiQte.DtFinExo.ColumnName, echangeAnaActiQte.CodeAxe.ColumnName, echangeAnaActiQte.CodeActi.ColumnName,
                                    echangeAnaActiQte.DecoupeActi.ColumnName, echangeAnaActiQte.CodeQte.ColumnName };
            conteneur.CreateTable(echangeAnaActiQte.NomTable, chpsActiQte, prmActiQte);
            // Dropping CodeQte gives DtDebutExo, DtFinExo, CodeAxe, CodeActi, DecoupeActi, which
            // matches the activity key.
            conteneur.CreateRelation(echangeActivite.NomTable, echangeAnaActiQte.NomTable, prmActivite,
                prmActiQte.Where(c => !string.Equals(c, echangeAnaActiQte.CodeQte.ColumnName)).ToArray(), true);
            // Dropping CodeAxe, CodeActi and DecoupeActi leaves DtDebutExo, DtFinExo, CodeQte,
            // which matches the quantity key DtDebutExo, DtFinExo, Code. Each row therefore has
            // two parents.
            conteneur.CreateRelation(echQuantite.NomTable, echangeAnaActiQte.NomTable, prmQuantite,
                prmActiQte.Where(c => !string.Equals(c, echangeAnaActiQte.CodeAxe.ColumnName) && !string.Equals(c, echangeAnaActiQte.CodeActi.ColumnName) && !string.Equals(c, echangeAnaActiQte.DecoupeActi.ColumnName)).ToArray(), true);

            // Distributions of an activity over a target axis, with label, report flag and order.
            EchangeAnaRepartitionActi echangeRepartActi = new EchangeAnaRepartitionActi();
            DataColumn[] chpsRepartActi = { echangeRepartActi.DtDebutExo, echangeRepartActi.DtFinExo, echangeRepartActi.CodeAxeActi, echangeRepartActi.CodeActi, echangeRepartActi.DecoupeActi,
                                            echangeRepartActi.CodeAxe, echangeRepartActi.EstReporteeExerciceSuivant, echangeRepartActi.Libelle, echangeRepartActi.Ordre };
            // The key is the source activity columns (CodeAxeActi, CodeActi, DecoupeActi) followed
            // by the target CodeAxe.
            string[] prmRepartActi = { echangeRepartActi.DtDebutExo.ColumnName, echangeRepartActi.DtFinExo.ColumnName, echangeRepartActi.CodeAxeActi.ColumnName, echangeRepartActi.CodeActi.ColumnName,
                                       echangeRepartActi.DecoupeActi.ColumnName, echangeRepartActi.CodeAxe.ColumnName };
            conteneur.CreateTable(echangeRepartActi.NomTable, chpsRepartActi, prmRepartActi);
            // Removing the three activity columns leaves DtDebutExo, DtFinExo, CodeAxe for the
            // axis parent.
            conteneur.CreateRelation(echAxe.NomTable, echangeRepartActi.NomTable, prmAxe,
                prmRepartActi.Where(c => !string.Equals(c, echangeRepartActi.CodeAxeActi.ColumnName) && !string.Equals(c, echangeRepartActi.CodeActi.ColumnName) && !string.Equals(c, echangeRepartActi.DecoupeActi.ColumnName)).ToArray(), true);
            // Removing CodeAxe leaves the five columns that pair with the activity key.
            conteneur.CreateRelation(echangeActivite.NomTable, echangeRepartActi.NomTable, prmActivite,
                prmRepartActi.Where(c => !string.Equals(c, echangeRepartActi.CodeAxe.ColumnName)).ToArray(), true);

            // Assignment lines of a distribution, with target axis, activity, decoupe, quantity
            // code, percentage and remainders.
            EchangeAnaLigneAffActi echLigneAffActi = new EchangeAnaLigneAffActi();
            DataColumn[] chpsLigneAffActi = { echLigneAffActi.DtDebutExo, echLigneAffActi.DtFinExo, echLigneAffActi.CodeActiAxeRepart, echLigneAffActi.CodeActiRepart, echLigneAffActi.CodeActiDecoupeRepart,
                                              echLigneAffActi.CodeAxeRepart, echLigneAffActi.CodeAxe, echLigneAffActi.CodeActi, echLigneAffActi.CodeDecoupe, echLigneAffActi.CodeQte, echLigneAffActi.Ordre,
                                              echLigneAffActi.Prc, echLigneAffActi.RadActivite, echLigneAffActi.RadDecoupe, echLigneAffActi.EstRepartitionProrata, echLigneAffActi.DtModif };
            // This key is ordered differently from the relation arrays below, so the child side of
            // the first relation is written out rather than filtered.
            string[] prmLigneAffActi = { echLigneAffActi.DtDebutExo.ColumnName, echLigneAffActi.DtFinExo.ColumnName, echLigneAffActi.CodeAxe.ColumnName, echLigneAffActi.CodeAxeRepart.ColumnName,
                                         echLigneAffActi.CodeActiAxeRepart.ColumnName, echLigneAffActi.CodeActiRepart.ColumnName, echLigneAffActi.CodeActiDecoupeRepart.ColumnName, echLigneAffActi.Ordre.ColumnName };
            conteneur.CreateTable(echLigneAffActi.NomTable, chpsLigneAffActi, prmLigneAffActi);
            // The child side lists the Repart columns in prmRepartActi's order: dates, activity
            // axis, activity, decoupe, then target axis.
            conteneur.CreateRelation(echangeRepartActi.NomTable, echLigneAffActi.NomTable, prmRepartActi,
                new[] { echLigneAffActi.DtDebutExo.ColumnName, echLigneAffActi.DtFinExo.ColumnName, echLigneAffActi.CodeActiAxeRepart.ColumnName, echLigneAffActi.CodeActiRepart.ColumnName, echLigneAffActi.CodeActiDecoupeRepart.ColumnName, echLigneAffActi.CodeAxeRepart.ColumnName },
                true);
            // Second parent: the axis, matched on dates and CodeAxe.
            conteneur.CreateRelation(echAxe.NomTable, echLigneAffActi.NomTable, prmAxe,
                new[] { echLigneAffActi.DtDebutExo.ColumnName, echLigneAffActi.DtFinExo.ColumnName, echLigneAffActi.CodeAxe.ColumnName },
                true);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des préférences générales.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurPrefGenerale(DataTransferContainer conteneur)
        {
            // General preferences, each value column followed by its Est...Obligatoire flag.
            EchangePrefGenerale echPref = new EchangePrefGenerale();
            DataColumn[] chps = { echPref.JnlGestion, echPref.EstJnlGestionObligatoire, echPref.JnlExtraCompta, echPref.EstJnlExtraComptaObligatoire, echPref.GestionQuantite, echPref.EstGestionQuantiteObligatoire,
                                    echPref.GestionAnalytique, echPref.EstGestionAnalytiqueObligatoire, echPref.GestionTiers, echPref.EstGestionTiersObligatoire, echPref.PlanComptaMultilingue,
                                    echPref.EstPlanComptaMultilingueObligatoire, echPref.RelevesBancaire, echPref.EstRelevesBancaireObligatoire, echPref.SimulateurFiscal, echPref.EstSimulateurFiscalObligatoire,
                                    echPref.CptAttenteParDefaut, echPref.EstCptAttenteParDefautObligatoire, echPref.JnlODParDefaut, echPref.EstJnlODParDefautObligatoire, echPref.QualiteImpression,
                                    echPref.EstQualiteImpressionObligatoire, echPref.EtatGL, echPref.EstEtatGLObligatoire, echPref.EtatJnl, echPref.EstEtatJnlObligatoire, echPref.EtatBalance,
                                    echPref.EstEtatBalanceObligatoire, echPref.NbDecAffPrixUnitaire, echPref.EstNbDecAffPrixUnitaireObligatoire, echPref.ExportDefaut, echPref.EstExportDefautObligatoire,
                                    echPref.StyleImpression, echPref.EstStyleImpressionObligatoire, echPref.FormatAffichageLibCpte, echPref.EstFormatAffichageLibCpteObligatoire, echPref.FormatAffichageLibEntete,
                                    echPref.EstFormatAffichageLibEnteteObligatoire, echPref.FormatAffichageLibMvt, echPref.EstFormatAffichageLibMvtObligatoire, echPref.FormatAffichageAutreLib,
                                    echPref.EstFormatAffichageAutreLibObligatoire, echPref.FormatMonetaire, echPref.EstFormatMonetaireObligatoire, echPref.FormatRatio, echPref.EstFormatRatioObligatoire,
                                    echPref.FormatQte, echPref.EstFormatQteObligatoire, echPref.FormatNombre, echPref.EstFormatNombreObligatoire, echPref.NomCabinetCompta, echPref.EstNomCabinetComptaObligatoire,
                                    echPref.SiteWebCabinetCompta, echPref.EstSiteWebCabinetComptaObligatoire, echPref.SynchroPlateforme, echPref.EstSynchroPlateformeObligatoire, echPref.CodeDomaineComptable,
                                    echPref.EstCodeDomaineComptableObligatoire, echPref.SynchroEntreeDossier, echPref.EstSynchroEntreeDossierObligatoire, echPref.FichierTransitionPIEnvoye,
                                    echPref.EstFichierTransitionPIEnvoyeObligatoire, echPref.DocumentsEnLigne, echPref.EstDocumentsEnLigneObligatoire };
            // An empty key array creates the table with no key columns.
            conteneur.CreateTable(echPref.NomTable, chps, new string[0]);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des préférences de clôture.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurPrefCloture(DataTransferContainer conteneur)
        {
            // Closing preferences: loss, profit and capital accounts, result-assignment journals
            // and pre-closing options, each paired with its Est...Obligatoire flag.
            EchangePrefCloture echPref = new EchangePrefCloture();
            DataColumn[] chps = { echPref.CptPerte, echPref.EstCptPerteObligatoire, echPref.CptBenefice, echPref.EstCptBeneficeObligatoire, echPref.AffResultat, echPref.EstAffResultatObligatoire,
                                    echPref.CptVariationCapital, echPref.EstCptVariationCapitalObligatoire, echPref.JnlAffResultatFiscal, echPref.EstJnlAffResultatFiscalObligatoire,
                                    echPref.JnlAffResultatGestion, echPref.EstJnlAffResultatGestionObligatoire, echPref.JnlAffResultatMixte, echPref.EstJnlAffResultatMixteObligatoire,
                                    echPref.LettrAvantCloture, echPref.EstLettrAvantClotureObligatoire, echPref.RepriseParamArchivage, echPref.EstRepriseParamArchivageObligatoire,
                                    echPref.RepriseParamSupprExo, echPref.EstRepriseParamSupprExoObligatoire, echPref.CptATransformerGenExt, echPref.EstCptATransformerGenExtObligatoire,
                                    echPref.SupprCptNonUtilises, echPref.EstSupprCptNonUtilisesObligatoire, echPref.SupprActiNonUtilisees, echPref.EstSupprActiNonUtiliseesObligatoire };
            // Created without key columns, like the other preference tables.
            conteneur.CreateTable(echPref.NomTable, chps, new string[0]);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des préférences de règlement fournisseurs.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurPrefRgltFrs(DataTransferContainer conteneur)
        {
            // Supplier payment preferences: generation options, numbering, transfer file naming,
            // SEPA labels, commercial reference and print layouts, each paired with its flag.
            EchangePrefRgltFrs echPref = new EchangePrefRgltFrs();
            DataColumn[] chps = { echPref.DetailMvtTiers, echPref.EstDetailMvtTiersObligatoire, echPref.GenererUnRgltParFrs, echPref.EstGenererUnRgltParFrsObligatoire, echPref.GenererUneEcriRglt,
                                    echPref.EstGenererUneEcriRgltObligatoire, echPref.GlobaliserMvtFrs, echPref.EstGlobaliserMvtFrsObligatoire, echPref.EcriModifiable, echPref.EstEcriModifiableObligatoire,
                                    echPref.ModeGenererNoPiece, echPref.EstModeGenererNoPieceObligatoire, echPref.ModeGenererDtPiece, echPref.EstModeGenererDtPieceObligatoire, echPref.UtiliserCptTransitoire,
                                    echPref.EstUtiliserCptTransitoireObligatoire, echPref.TypeRgltDansLibMvt, echPref.EstTypeRgltDansLibMvtObligatoire, echPref.LibCptDansLibMvt, echPref.EstLibCptDansLibMvtObligatoire,
                                    echPref.NoRgltDansNo, echPref.EstNoRgltDansNoObligatoire, echPref.BilletOrdre403, echPref.EstBilletOrdre403Obligatoire, echPref.CheminFichierVirt,
                                    echPref.EstCheminFichierVirtObligatoire, echPref.DossierDansNomFichier, echPref.EstDossierDansNomFichierObligatoire, echPref.CptBancaireDansNomFichier,
                                    echPref.EstCptBancaireDansNomFichierObligatoire, echPref.LotMsgId, echPref.EstLotMsgIdObligatoire, echPref.DebitGlobalMvt, echPref.EstDebitGlobalMvtObligatoire,
                                    echPref.Lib1Sepa, echPref.EstLib1SepaObligatoire, echPref.Lib2Sepa, echPref.EstLib2SepaObligatoire, echPref.LibPieceDansFichier, echPref.EstLibPieceDansFichierObligatoire,
                                    echPref.RefCommerciale, echPref.EstRefCommercialeObligatoire, echPref.Lib1RefCommerciale, echPref.EstLib1RefCommercialeObligatoire, echPref.Lib2RefCommerciale,
                                    echPref.EstLib2RefCommercialeObligatoire, echPref.EtatLettreAcc, echPref.EstEtatLettreAccObligatoire, echPref.EtatRecap, echPref.EstEtatRecapObligatoire,
                                    echPref.EtatCheque, echPref.EstEtatChequeObligatoire, echPref.EtatBilletOrdre, echPref.EstEtatBilletOrdreObligatoire };
            // No key columns.
            conteneur.CreateTable(echPref.NomTable, chps, new string[0]);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des préférences analytiques.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurPrefAnalytique(DataTransferContainer conteneur)
        {
            // Analytic preferences in value and Est...Obligatoire pairs.
            EchangePrefAnalytique echPref = new EchangePrefAnalytique();
            DataColumn[] chps = { echPref.GereDecoupe, echPref.EstGereDecoupeObligatoire, echPref.CreationSurActiviteAuto, echPref.EstCreationSurActiviteAutoObligatoire, echPref.AffectSupCentPourCent,
                                    echPref.EstAffectSupCentPourCentObligatoire, echPref.ReportAffIndirectesGroupes, echPref.EstReportAffIndirectesGroupesObligatoire,
                                    echPref.AfficherParamAutoSaisieValeursQte, echPref.EstAfficherParamAutoSaisieValeursQteObligatoire, echPref.ModePresentationGLAnaId, echPref.EstModePresentationGLAnaIdObligatoire };
            // No key columns.
            conteneur.CreateTable(echPref.NomTable, chps, new string[0]);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des préférences d'écriture du dossier.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurPrefEcritureDossier(DataTransferContainer conteneur)
        {
            // Entry preferences of the dossier: which fields are entered, echeance handling, tiers
            // account creation, VAT and currency options, each paired with its flag.
            EchangePrefEcritureDossier echPref = new EchangePrefEcritureDossier();
            DataColumn[] chps = { echPref.Quantite1, echPref.EstQuantite1Obligatoire, echPref.Quantite2, echPref.EstQuantite2Obligatoire, echPref.ActiviteAnalytique, echPref.EstActiviteAnalytiqueObligatoire,
                                    echPref.CodeTva, echPref.EstCodeTvaObligatoire, echPref.Numero, echPref.EstNumeroObligatoire, echPref.Date1, echPref.EstDate1Obligatoire, echPref.Date2, echPref.EstDate2Obligatoire,
                                    echPref.QualifiantMouvement, echPref.EstQualifiantMouvementObligatoire, echPref.LibelleMouvement, echPref.EstLibelleMouvementObligatoire, echPref.LibellePiece,
                                    echPref.EstLibellePieceObligatoire, echPref.DateFacture, echPref.EstDateFactureObligatoire, echPref.NumeroFacture, echPref.EstNumeroFactureObligatoire, echPref.TypeDocument,
                                    echPref.EstTypeDocumentObligatoire, echPref.ControleUniciteNumPiece, echPref.EstControleUniciteNumPieceObligatoire, echPref.RetourCurseurEcrSuivante,
                                    echPref.EstRetourCurseurEcrSuivanteObligatoire, echPref.SaisieDatesEcheances, echPref.EstSaisieDatesEcheancesObligatoire, echPref.EcheancesFournisseurs,
                                    echPref.EstEcheancesFournisseursObligatoire, echPref.ComptesFournisseurs, echPref.EstComptesFournisseursObligatoire, echPref.EcheancesClients, echPref.EstEcheancesClientsObligatoire,
                                    echPref.ComptesClients, echPref.EstComptesClientsObligatoire, echPref.DateEcheance, echPref.EstDateEcheanceObligatoire, echPref.ModeReglement, echPref.EstModeReglementObligatoire,
                                    echPref.CompteBanqueReglement, echPref.EstCompteBanqueReglementObligatoire, echPref.CreationAutoCptTiersCodeAlpha, echPref.EstCreationAutoCptTiersCodeAlphaObligatoire,
                                    echPref.TypeSaisieAutoriseRegltLettrage, echPref.EstTypeSaisieAutoriseRegltLettrageObligatoire, echPref.RetraitVisaModifEcrGest, echPref.EstRetraitVisaModifEcrGestObligatoire,
                                    echPref.AfficheListeLibMvtCompte, echPref.EstAfficheListeLibMvtCompteObligatoire, echPref.ComptesConcernes, echPref.EstComptesConcernesObligatoire,
                                    echPref.CompteContrePasseTVA, echPref.EstCompteContrePasseTVAObligatoire, echPref.GestionTVAReleve, echPref.EstGestionTVAReleveObligatoire, echPref.CompteExploitantDefaut,
                                    echPref.EstCompteExploitantDefautObligatoire, echPref.AffecterRgltEnCoursSaisie, echPref.EstAffecterRgltEnCoursSaisieObligatoire, echPref.TypeTauxDeviseId,
                                    echPref.EstTypeTauxDeviseIdObligatoire, echPref.ModificationTauxChange, echPref.EstModificationTauxChangeObligatoire, echPref.SaisirEnDevise, echPref.EstSaisirEnDeviseObligatoire };
            // No key columns.
            conteneur.CreateTable(echPref.NomTable, chps, new string[0]);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des préférences de la comptabilité collaborative.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurPrefComptaCollaboratif(DataTransferContainer conteneur)
        {
            // Collaborative accounting preferences: display options, journal codes per payment
            // type, accounts and VAT codes per rate for goods and services, credit and cash-drawer
            // settings, each paired with its flag.
            EchangePrefComptaCollaboratif echPref = new EchangePrefComptaCollaboratif();
            DataColumn[] chps = { echPref.AfficherNumeroCompte, echPref.EstAfficherNumeroCompteObligatoire, echPref.InverserMontantDebitCredit, echPref.EstInverserMontantDebitCreditObligatoire,
                                    echPref.AfficherNumeroPiece, echPref.EstAfficherNumeroPieceObligatoire, echPref.AfficherDateFacture, echPref.EstAfficherDateFactureObligatoire,
                                    echPref.ModeQualificationId, echPref.EstModeQualificationIdObligatoire, echPref.NbMaxLigneConsultationBalance, echPref.EstNbMaxLigneConsultationBalanceObligatoire,
                                    echPref.NbMaxLigneConsultationGL, echPref.EstNbMaxLigneConsultationGLObligatoire, echPref.ModeUtilisationId, echPref.EstModeUtilisationIdObligatoire,
                                    echPref.AfficherNumeroFacture, echPref.EstAfficherNumeroFactureObligatoire, echPref.CodeJnlVente, echPref.EstCodeJnlVenteObligatoire,
                                    echPref.AutoriserEcritureBanque, echPref.EstAutoriserEcritureBanqueObligatoire, echPref.CodeJnlCommun, echPref.EstCodeJnlCommunObligatoire,
                                    echPref.CodeJnlCB, echPref.EstCodeJnlCBObligatoire, echPref.CodeJnlCheque, echPref.EstCodeJnlChequeObligatoire, echPref.CodeJnlVirement, echPref.EstCodeJnlVirementObligatoire,
                                    echPref.CodeJnlPrelevement, echPref.EstCodeJnlPrelevementObligatoire, echPref.CodeJnlEspeces, echPref.EstCodeJnlEspecesObligatoire, echPref.CodeJnlAutre, echPref.EstCodeJnlAutreObligatoire,
                                    echPref.MarchandisesCptTVA20, echPref.EstMarchandisesCptTVA20Obligatoire, echPref.MarchandisesCodeTVA20, echPref.EstMarchandisesCodeTVA20Obligatoire,
                                    echPref.MarchandisesCptTVA10, echPref.EstMarchandisesCptTVA10Obligatoire, echPref.MarchandisesCodeTVA10, echPref.EstMarchandisesCodeTVA10Obligatoire,
                                    echPref.MarchandisesCptTVA85, echPref.EstMarchandisesCptTVA85Obligatoire, echPref.MarchandisesCodeTVA85, echPref.EstMarchandisesCodeTVA85Obligatoire,
                                    echPref.MarchandisesCptTVA55, echPref.EstMarchandisesCptTVA55Obligatoire, echPref.MarchandisesCodeTVA55, echPref.EstMarchandisesCodeTVA55Obligatoire,
                                    echPref.MarchandisesCptTVA21, echPref.EstMarchandisesCptTVA21Obligatoire, echPref.MarchandisesCodeTVA21, echPref.EstMarchandisesCodeTVA21Obligatoire,
                                    echPref.MarchandisesCptTVA0, echPref.EstMarchandisesCptTVA0Obligatoire, echPref.MarchandisesCodeTVA0, echPref.EstMarchandisesCodeTVA0Obligatoire,
                                    echPref.PrestationsCptTVA20, echPref.EstPrestationsCptTVA20Obligatoire, echPref.PrestationsCodeTVA20, echPref.EstPrestationsCodeTVA20Obligatoire,
                                    echPref.PrestationsCptTVA10, echPref.EstPrestationsCptTVA10Obligatoire, echPref.PrestationsCodeTVA10, echPref.EstPrestationsCodeTVA10Obligatoire,
                                    echPref.PrestationsCptTVA85, echPref.EstPrestationsCptTVA85Obligatoire, echPref.PrestationsCodeTVA85, echPref.EstPrestationsCodeTVA85Obligatoire,
                                    echPref.PrestationsCptTVA55, echPref.EstPrestationsCptTVA55Obligatoire, echPref.PrestationsCodeTVA55, echPref.EstPrestationsCodeTVA55Obligatoire,
                                    echPref.PrestationsCptTVA21, echPref.EstPrestationsCptTVA21Obligatoire, echPref.PrestationsCodeTVA21, echPref.EstPrestationsCodeTVA21Obligatoire,
                                    echPref.PrestationsCptTVA0, echPref.EstPrestationsCptTVA0Obligatoire, echPref.PrestationsCodeTVA0, echPref.EstPrestationsCodeTVA0Obligatoire,
                                    echPref.CptAuxiliaire, echPref.EstCptAuxiliaireObligatoire, echPref.Incrementer, echPref.EstIncrementerObligatoire, echPref.CptAcompte, echPref.EstCptAcompteObligatoire,
                                    echPref.CptVentesMarchandises, echPref.EstCptVentesMarchandisesObligatoire, echPref.CptVentesPrestations, echPref.EstCptVentesPrestationsObligatoire,
                                    echPref.TypeCpt, echPref.EstTypeCptObligatoire, echPref.CptComptable, echPref.EstCptComptableObligatoire, echPref.CptCB, echPref.EstCptCBObligatoire,
                                    echPref.CptCheque, echPref.EstCptChequeObligatoire, echPref.CptVirement, echPref.EstCptVirementObligatoire, echPref.CptPrelevement, echPref.EstCptPrelevementObligatoire,
                                    echPref.CptEspeces, echPref.EstCptEspecesObligatoire, echPref.CptAutre, echPref.EstCptAutreObligatoire, echPref.AutoriserAjoutInterfaceAuDossier,
                                    echPref.EstAutoriserAjoutInterfaceAuDossierObligatoire, echPref.AutoriserVenteCredit, echPref.EstAutoriserVenteCreditObligatoire, echPref.DetaillerCredits,
                                    echPref.EstDetaillerCreditsObligatoire, echPref.CompteEcartMoins, echPref.EstCompteEcartMoinsObligatoire, echPref.CompteEcartPlus, echPref.EstCompteEcartPlusObligatoire,
                                    echPref.CompteCredit, echPref.EstCompteCreditObligatoire, echPref.GererAvancesCredit, echPref.EstGererAvancesCreditObligatoire, echPref.AfficherCompteClientCredit,
                                    echPref.EstAfficherCompteClientCreditObligatoire, echPref.GererStatistiquesClient, echPref.EstGererStatistiquesClientObligatoire, echPref.TypeControleCaisse,
                                    echPref.EstTypeControleCaisseObligatoire, echPref.MontantCalculGraphique, echPref.EstMontantCalculGraphiqueObligatoire, echPref.GererFondCaisse,
                                    echPref.EstGererFondCaisseObligatoire, echPref.ValeurFondCaisse, echPref.EstValeurFondCaisseObligatoire, echPref.BloquerFondCaisse, echPref.EstBloquerFondCaisseObligatoire };
            // No key columns.
            conteneur.CreateTable(echPref.NomTable, chps, new string[0]);
        }

        /// <summary>
        /// Creates the import favourite-dossier table, keyed by Id, holding journal, counterpart
        /// account and import behaviour flags.
        /// </summary>
        private static void CreerConteneurIpaDossierFavori(DataTransferContainer conteneur)
        {
            EchangeIpaDossierFavori echanges = new EchangeIpaDossierFavori();
            DataColumn[] chps = { echanges.Id, echanges.CodeJnl, echanges.CptContrepartie, echanges.EstAffectationCodesTVA, echanges.EstCptContrepartieJnl, echanges.EstCreeJnl, echanges.EstCreeJnlModifiable,
                                    echanges.EstEcriVerrouillee, echanges.EstImportANouveauxAnterieurs, echanges.EstLibCptFichierPrioSurEtalon, echanges.EstMajLibCptSystematique, echanges.EstOrigineParametrage,
                                    echanges.EstSupprEcri, echanges.EstSupprLigneMontantsNuls, echanges.EstSurchargeCorrespondanceActivite, echanges.EstSurchargeCorrespondanceCpt,
                                    echanges.EstSurchargeCorrespondanceCptAuxiliaire, echanges.EstSurchargeCorrespondanceJnl, echanges.EstSurchargeCorrespondanceTVA, echanges.IpaInterfaceDomaineId,
                                    echanges.IpaInterfaceId, echanges.Libelle, echanges.NoOrdre, echanges.CodeUtilisateurModification, echanges.DateModification };
            string[] prm = { echanges.Id.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
        }

        /// <summary>
        /// Activity mappings of an import favourite, input mask to output mask, keyed by Id and
        /// IpaDossierFavoriId.
        /// </summary>
        private static void CreerConteneurIpaCorrespondanceDossierActivite(DataTransferContainer conteneur)
        {
            EchangeIpaCorrespondanceDossierActivite echanges = new EchangeIpaCorrespondanceDossierActivite();
            DataColumn[] chps = { echanges.Id, echanges.IpaDossierFavoriId, echanges.MasqueActiEntree, echanges.MasqueActiSortie, echanges.NoOrdre };
            string[] prm = { echanges.Id.ColumnName, echanges.IpaDossierFavoriId.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
        }

        /// <summary>
        /// Account mappings with input and output masks and labels, keyed by Id and the favourite's
        /// id.
        /// </summary>
        private static void CreerConteneurIpaCorrespondanceDossierCpt(DataTransferContainer conteneur)
        {
            EchangeIpaCorrespondanceDossierCpt echanges = new EchangeIpaCorrespondanceDossierCpt();
            DataColumn[] chps = { echanges.Id, echanges.IpaDossierFavoriId, echanges.NoOrdre, echanges.LibCptEntree, echanges.LibCptSortie, echanges.MasqueCptEntree, echanges.MasqueCptSortie };
            string[] prm = { echanges.Id.ColumnName, echanges.IpaDossierFavoriId.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
        }

        /// <summary>
        /// Auxiliary account mappings with centralising account and truncation flag, using the same
        /// two-column key.
        /// </summary>
        private static void CreerConteneurIpaCorrespondanceDossierCptAuxilaire(DataTransferContainer conteneur)
        {
            EchangeIpaCorrespondanceDossierCptAuxilaire echanges = new EchangeIpaCorrespondanceDossierCptAuxilaire();
            DataColumn[] chps = { echanges.Id, echanges.IpaDossierFavoriId, echanges.NoOrdre, echanges.CptCentralisateur, echanges.EstTroncatureFin, echanges.LibCptEntree, echanges.LibCptSortie,
                                    echanges.MasqueCptEntree, echanges.MasqueCptSortie };
            string[] prm = { echanges.Id.ColumnName, echanges.IpaDossierFavoriId.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
        }

        /// <summary>
        /// Journal mappings with four rupture ids, counterpart account and exclusion flag, using
        /// the same two-column key.
        /// </summary>
        private static void CreerConteneurIpaCorrespondanceDossierJnl(DataTransferContainer conteneur)
        {
            EchangeIpaCorrespondanceDossierJnl echanges = new EchangeIpaCorrespondanceDossierJnl();
            DataColumn[] chps = { echanges.Id, echanges.IpaDossierFavoriId, echanges.Rupture4Id, echanges.Rupture1Id, echanges.Rupture2Id, echanges.Rupture3Id, echanges.NoOrdre, echanges.CptContrepartie,
                                    echanges.EstJnlExclu, echanges.MasqueJnlEntree, echanges.MasqueJnlSortie };
            string[] prm = { echanges.Id.ColumnName, echanges.IpaDossierFavoriId.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
        }

        /// <summary>
        /// Payment mode mappings, input mask to output mask, with the same key.
        /// </summary>
        private static void CreerConteneurIpaCorrespondanceDossierModeRglt(DataTransferContainer conteneur)
        {
            EchangeIpaCorrespondanceDossierModeRglt echanges = new EchangeIpaCorrespondanceDossierModeRglt();
            DataColumn[] chps = { echanges.Id, echanges.IpaDossierFavoriId, echanges.NoOrdre, echanges.MasqueModeEntree, echanges.MasqueModeSortie };
            string[] prm = { echanges.Id.ColumnName, echanges.IpaDossierFavoriId.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
        }

        /// <summary>
        /// VAT mappings, input mask to output mask, with the same key.
        /// </summary>
        private static void CreerConteneurIpaCorrespondanceDossierTVA(DataTransferContainer conteneur)
        {
            EchangeIpaCorrespondanceDossierTVA echanges = new EchangeIpaCorrespondanceDossierTVA();
            DataColumn[] chps = { echanges.Id, echanges.IpaDossierFavoriId, echanges.NoOrdre, echanges.MasqueTVAEntree, echanges.MasqueTVASortie };
            string[] prm = { echanges.Id.ColumnName, echanges.IpaDossierFavoriId.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
        }

        /// <summary>
        /// Column layout of an import favourite: interface type, column type, order and date
        /// format.
        /// </summary>
        private static void CreerConteneurIpaColonneDossier(DataTransferContainer conteneur)
        {
            EchangeIpaColonneDossier echanges = new EchangeIpaColonneDossier();
            DataColumn[] chps = { echanges.Id, echanges.IpaDossierFavoriId, echanges.IpaTypeInterfaceId, echanges.IpaTypeColonneId, echanges.NoOrdre, echanges.FormatDate };
            string[] prm = { echanges.Id.ColumnName, echanges.IpaDossierFavoriId.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des paramétrages d'import.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurIpa(DataTransferContainer conteneur)
        {
            // The eight tables are created in sequence and no relation is declared between them,
            // even though the mapping tables carry IpaDossierFavoriId.
            CreerConteneurIpaDossierFavori(conteneur);
            CreerConteneurIpaCorrespondanceDossierActivite(conteneur);
            CreerConteneurIpaCorrespondanceDossierCpt(conteneur);
            CreerConteneurIpaCorrespondanceDossierCptAuxilaire(conteneur);
            CreerConteneurIpaCorrespondanceDossierJnl(conteneur);
            CreerConteneurIpaCorrespondanceDossierModeRglt(conteneur);
            CreerConteneurIpaCorrespondanceDossierTVA(conteneur);
            CreerConteneurIpaColonneDossier(conteneur);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des relevés bancaires.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        /// <param name="estEnReception">Vrai si on est en réception de données</param>
        public virtual void InitialiserConteneurReleveBancaire(DataTransferContainer conteneur, bool estEnReception)
        {
            // Seven helper calls create the tables; the relations then build a tree rooted at the
            // statement.
            EchangeReleveBancaire echReleve = CreerConteneurReleveBancaire(conteneur);
            EchangeOperationReleveBancaire echOperation = CreerConteneurOperationBancaire(conteneur);
            EchangeMouvementReleve echMouvementReleve = CreerConteneurMouvementReleveBancaire(conteneur);
            EchangeOperationReleveBancaireEcriture echOperationEcriture = CreerConteneurOperationReleveBancaireEcriture(conteneur, estEnReception);
            EchangeOperationReleveBancaireAffectationRglt echOperationAffectationRglt = CreerConteneurOperationReleveBancaireAffectationRglt(conteneur);
            EchangeLibelleReleveBancaire echLibelleReleve = CreerConteneurLibelleReleveBancaire(conteneur);
            EchangeAnaLigneAffMvtReleve echAnaLigneAffMvtReleve = CreerConteneurAffectationAnalytiqueMouvementReleveBancaire(conteneur);

            // The statement's Id pairs with ReleveBancaireId on operations. The other relations
            // start from the operation, except the last one, which starts from the statement
            // movement.
            conteneur.CreateRelation(echReleve.NomTable, echOperation.NomTable, new[] { echReleve.Id.ColumnName }, new[] { echOperation.ReleveBancaireId.ColumnName }, true);
            // Each operation can own several label rows, ordered by NoOrdre.
            conteneur.CreateRelation(echOperation.NomTable, echLibelleReleve.NomTable, new[] { echOperation.Id.ColumnName }, new[] { echLibelleReleve.OperationReleveBancaireId.ColumnName }, true);
            conteneur.CreateRelation(echOperation.NomTable, echMouvementReleve.NomTable, new[] { echOperation.Id.ColumnName }, new[] { echMouvementReleve.OperationReleveId.ColumnName }, true);
            // Operation to its entry link, OperationReleveBancaireId being both foreign column and
            // full key of the child.
            conteneur.CreateRelation(echOperation.NomTable, echOperationEcriture.NomTable, new[] { echOperation.Id.ColumnName }, new[] { echOperationEcriture.OperationReleveBancaireId.ColumnName }, true);
            conteneur.CreateRelation(echOperation.NomTable, echOperationAffectationRglt.NomTable, new[] { echOperation.Id.ColumnName }, new[] { echOperationAffectationRglt.OperationReleveBancaireId.ColumnName }, true);
            // Analytic lines hang off statement movements through MouvementReleveId.
            conteneur.CreateRelation(echMouvementReleve.NomTable, echAnaLigneAffMvtReleve.NomTable, new[] { echMouvementReleve.Id.ColumnName }, new[] { echAnaLigneAffMvtReleve.MouvementReleveId.ColumnName }, true);
        }

        /// <summary>
        /// Bank statement header: format, bank identifiers, import date, old and new balances,
        /// validity, provenance and identifiers, keyed by Id.
        /// </summary>
        private static EchangeReleveBancaire CreerConteneurReleveBancaire(DataTransferContainer conteneur)
        {
            EchangeReleveBancaire echanges = new EchangeReleveBancaire();
            DataColumn[] chps = { echanges.Id, echanges.FormatReleveBancaireId, echanges.IBAN, echanges.CodeBanque, echanges.CodeGuichet, echanges.NumeroCompteBancaire, echanges.DtImport,
                                    echanges.DtAncienSolde, echanges.AncienSoldeDebit, echanges.AncienSoldeCredit, echanges.DtNouveauSolde, echanges.NouveauSoldeDebit, echanges.NouveauSoldeCredit,
                                    echanges.EstValide, echanges.ProvenanceReleveBancaireId, echanges.NumeroCompteComptable, echanges.Identifiant, echanges.IdentifiantInterne };
            string[] prm = { echanges.Id.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
            return echanges;
        }

        /// <summary>
        /// Statement operations with dates, amounts, recognition flags, collaborative dates,
        /// currency, comment, counterpart and category, keyed by Id.
        /// </summary>
        private static EchangeOperationReleveBancaire CreerConteneurOperationBancaire(DataTransferContainer conteneur)
        {
            EchangeOperationReleveBancaire echanges = new EchangeOperationReleveBancaire();
            DataColumn[] chps = { echanges.Id, echanges.ReleveBancaireId, echanges.EtatOperationReleveBancaireId, echanges.DtOperation, echanges.DtValeur, echanges.MontantDebit, echanges.MontantCredit,
                                    echanges.Identifiant, echanges.LibelleEntete, echanges.NoOperation, echanges.DtFacture, echanges.NoPiece, echanges.TypeOperationBancaireCode, echanges.EstReconnueAuto,
                                    echanges.Ordre, echanges.EstRecoAuto1, echanges.EstRecoAuto2, echanges.EstRecoAuto3, echanges.EstQualifCollaboratif, echanges.DateDerniereQualification,
                                    echanges.DateDispoCollaboratif, echanges.DateDispoClientEquipe, echanges.DateEnvoyee, echanges.DateDispoComptable, echanges.DeviseId, echanges.Commentaire,
                                    echanges.NumeroCptContrepartieId, echanges.CategorieIdFonctionnel, echanges.EstSaisieManuelle };
            string[] prm = { echanges.Id.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
            return echanges;
        }

        /// <summary>
        /// Movements proposed for an operation, with label, amounts, VAT, dates, quantities and
        /// accounting account, keyed by Id.
        /// </summary>
        private static EchangeMouvementReleve CreerConteneurMouvementReleveBancaire(DataTransferContainer conteneur)
        {
            EchangeMouvementReleve echanges = new EchangeMouvementReleve();
            DataColumn[] chps = { echanges.Id, echanges.Libelle, echanges.Numero, echanges.MontantDebit, echanges.MontantCredit, echanges.TauxTva, echanges.MontantTvaDebit, echanges.MontantTvaCredit,
                                    echanges.Date1, echanges.Date2, echanges.Quantite1, echanges.Quantite2, echanges.NoOrdre, echanges.CodeTVA, echanges.OperationReleveId, echanges.NumeroCompteComptable };
            string[] prm = { echanges.Id.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
            return echanges;
        }

        /// <summary>
        /// Entry generated for an operation, identified by the five entry creation columns and a
        /// modification date.
        /// </summary>
        private static EchangeOperationReleveBancaireEcriture CreerConteneurOperationReleveBancaireEcriture(DataTransferContainer conteneur, bool estEnReception)
        {
            EchangeOperationReleveBancaireEcriture echanges = new EchangeOperationReleveBancaireEcriture();
            var chps = new List<DataColumn> { echanges.OperationReleveBancaireId, echanges.SiteCreation, echanges.CollaCreation, echanges.NoOrdre, echanges.DtCreation, echanges.ProvenanceEcriId,
                                              echanges.DtDerniereModification };
            // When receiving, EcritureId is appended outside the key.
            if (estEnReception)
                chps.Add(echanges.EcritureId);

            // Keyed by OperationReleveBancaireId alone: at most one entry link per operation.
            string[] prm = { echanges.OperationReleveBancaireId.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps.ToArray(), prm);
            return echanges;
        }

        private static EchangeOperationReleveBancaireAffectationRglt CreerConteneurOperationReleveBancaireAffectationRglt(DataTransferContainer conteneur)
        {
            EchangeOperationReleveBancaireAffectationRglt echanges = new EchangeOperationReleveBancaireAffectationRglt();
            // Payment assignments of an operation to entry movements, identified by the movement's
            // six columns.
            DataColumn[] chps = { echanges.OperationReleveBancaireId, echanges.SiteCreationEcritureMouvement, echanges.CollaCreationEcritureMouvement, echanges.NoOrdreEcritureMouvement,
                                    echanges.DtCreationEcritureMouvement, echanges.ProvenanceEcriIdEcritureMouvement, echanges.NoOrdreMouvement };
            // The key is the operation plus the six movement columns, so an operation can be
            // assigned to several movements, once each.
            string[] prm = { echanges.OperationReleveBancaireId.ColumnName, echanges.SiteCreationEcritureMouvement.ColumnName, echanges.CollaCreationEcritureMouvement.ColumnName,
                               echanges.NoOrdreEcritureMouvement.ColumnName, echanges.DtCreationEcritureMouvement.ColumnName, echanges.ProvenanceEcriIdEcritureMouvement.ColumnName,
                               echanges.NoOrdreMouvement.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
            return echanges;
        }

        private static EchangeAnaLigneAffMvtReleve CreerConteneurAffectationAnalytiqueMouvementReleveBancaire(DataTransferContainer conteneur)
        {
            EchangeAnaLigneAffMvtReleve echanges = new EchangeAnaLigneAffMvtReleve();
            // Analytic lines of statement movements, with exercise dates, activity, decoupe,
            // quantity and percentage.
            DataColumn[] chps = { echanges.CodeAxe, echanges.Ordre, echanges.MouvementReleveId, echanges.DtDebutExo, echanges.DtFinExo, echanges.CodeActi, echanges.CodeDecoupe, echanges.CodeQte,
                                    echanges.Prc, echanges.RadActivite, echanges.RadDecoupe, echanges.EstRepartitionProrata, echanges.DtModif };
            // Keyed by movement id, axis and order.
            string[] prm = { echanges.MouvementReleveId.ColumnName, echanges.CodeAxe.ColumnName, echanges.Ordre.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
            return echanges;
        }

        private static EchangeLibelleReleveBancaire CreerConteneurLibelleReleveBancaire(DataTransferContainer conteneur)
        {
            EchangeLibelleReleveBancaire echanges = new EchangeLibelleReleveBancaire();
            DataColumn[] chps = { echanges.OperationReleveBancaireId, echanges.NoOrdre, echanges.QualifiantLibelleReleveCode, echanges.Libelle };
            // Labels per operation ordered by NoOrdre; the operation id and NoOrdre together form
            // the key.
            string[] prm = { echanges.OperationReleveBancaireId.ColumnName, echanges.NoOrdre.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
            return echanges;
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des opérations de relevés bancaires supprimées.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurOperationReleveBancaireSupprimee(DataTransferContainer conteneur)
        {
            // Only the ids of deleted statement operations are exchanged; the id is also the key.
            EchangeOperationReleveBancaireSupprimee echanges = new EchangeOperationReleveBancaireSupprimee();
            DataColumn[] chps = { echanges.Id };
            string[] prm = { echanges.Id.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des caisses.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurCaisse(DataTransferContainer conteneur)
        {
            // Cash registers keyed by Id, with transit account, journal, opening days, entry
            // requirements and associated safe.
            EchangeCaisse echCaisse = new EchangeCaisse();
            DataColumn[] chpsCaisse = { echCaisse.Id, echCaisse.CodeCptTransitoire, echCaisse.CodeJournalAssocie, echCaisse.Libelle, echCaisse.EstActif, echCaisse.EstOuvertLundi, echCaisse.EstOuvertMardi,
                                        echCaisse.EstOuvertMercredi, echCaisse.EstOuvertJeudi, echCaisse.EstOuvertVendredi, echCaisse.EstOuvertSamedi, echCaisse.EstOuvertDimanche, echCaisse.NoOrdre,
                                        echCaisse.DoitSaisirDepense, echCaisse.DoitSaisirApport, echCaisse.DoitSaisirSortie, echCaisse.CoffreAssocieId, echCaisse.EstCoffre };
            string[] prmCaisse = { echCaisse.Id.ColumnName };
            conteneur.CreateTable(echCaisse.NomTable, chpsCaisse, prmCaisse);

            EchangeCategorieVenteCaisse echCategorieVente = new EchangeCategorieVenteCaisse();
            DataColumn[] chpsCategorieVente = { echCategorieVente.CaisseId, echCategorieVente.Id, echCategorieVente.CodeTVA, echCategorieVente.CodeCompte, echCategorieVente.TypeQuantiteId,
                                                echCategorieVente.Libelle, echCategorieVente.NoOrdre, echCategorieVente.EstActif, echCategorieVente.CodeActivite, echCategorieVente.DecoupeActivite };
            // Sales categories are per register: the key is CaisseId plus Id.
            string[] prmCategorieVente = { echCategorieVente.CaisseId.ColumnName, echCategorieVente.Id.ColumnName };
            conteneur.CreateTable(echCategorieVente.NomTable, chpsCategorieVente, prmCategorieVente);

            EchangeCategorieGeneraleCaisse echCategorieGenerale = new EchangeCategorieGeneraleCaisse();
            DataColumn[] chpsCategorieGenerale = { echCategorieGenerale.Id, echCategorieGenerale.CodeCompte, echCategorieGenerale.CodeTVA, echCategorieGenerale.TypeQuantiteId,
                                                   echCategorieGenerale.TypeCategorieCaisseId, echCategorieGenerale.Libelle, echCategorieGenerale.Ordre, echCategorieGenerale.ParDefaut,
                                                   echCategorieGenerale.IdFonctionnel };
            // General cash categories keyed by Id, with no relation to registers.
            string[] prmCategorieGenerale = { echCategorieGenerale.Id.ColumnName };
            conteneur.CreateTable(echCategorieGenerale.NomTable, chpsCategorieGenerale, prmCategorieGenerale);

            EchangeModeReglementCollaboratif echModeReglement = new EchangeModeReglementCollaboratif();
            DataColumn[] chpsModeReglement = { echModeReglement.Id, echModeReglement.TypeReglementId, echModeReglement.CurrencyId, echModeReglement.Libelle, echModeReglement.NbReglement, echModeReglement.IdFonctionnel };
            // Collaborative payment modes keyed by Id.
            string[] prmModeReglement = { echModeReglement.Id.ColumnName };
            conteneur.CreateTable(echModeReglement.NomTable, chpsModeReglement, prmModeReglement);

            EchangeModeReglementCollaboratifCaisse echModeReglementCaisse = new EchangeModeReglementCollaboratifCaisse();
            DataColumn[] chpsModeReglementCaisse = { echModeReglementCaisse.ModeReglementId, echModeReglementCaisse.CaisseId, echModeReglementCaisse.CodeCompte, echModeReglementCaisse.EstActif, echModeReglementCaisse.Ordre };
            // Register-specific payment mode settings, keyed by mode and register.
            string[] prmModeReglementCaisse = { echModeReglementCaisse.ModeReglementId.ColumnName, echModeReglementCaisse.CaisseId.ColumnName };
            conteneur.CreateTable(echModeReglementCaisse.NomTable, chpsModeReglementCaisse, prmModeReglementCaisse);

            string[] prmRelationCaisse = { echCaisse.Id.ColumnName };
            string[] prmRelationCategorieVente = { echCategorieVente.CaisseId.ColumnName };
            string[] prmRelationModeReglementCaisse = { echModeReglementCaisse.CaisseId.ColumnName };
            // Register to sales categories, matched on Id and CaisseId.
            conteneur.CreateRelation(echCaisse.NomTable, echCategorieVente.NomTable, prmRelationCaisse, prmRelationCategorieVente, true);
            // Register to payment-mode settings, on the same Id and CaisseId pairing.
            conteneur.CreateRelation(echCaisse.NomTable, echModeReglementCaisse.NomTable, prmRelationCaisse, prmRelationModeReglementCaisse, true);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des relevés de caisse.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        /// <param name="estEnReception">Vrai si on est en réception de données</param>
        public virtual void InitialiserConteneurReleveCaisse(DataTransferContainer conteneur, bool estEnReception)
        {
            // A cash statement root plus seven child tables, each related back to it.
            EchangeReleveCaisse echReleve = new EchangeReleveCaisse();
            EchangeReleveCaisseVente echVente = new EchangeReleveCaisseVente();
            EchangeReleveDepenseApportSortie echDepenseApportSortie = new EchangeReleveDepenseApportSortie();
            EchangeMvtCreditClientCaisse echCreditClient = new EchangeMvtCreditClientCaisse();
            EchangeReleveReglementCaisse echReglement = new EchangeReleveReglementCaisse();
            EchangeRemiseBanque echRemiseBanque = new EchangeRemiseBanque();
            EchangeStockCaisse echStock = new EchangeStockCaisse();
            EchangeTransactionCaisse echTransaction = new EchangeTransactionCaisse();

            // The statement holds controls, totals, dates of its life cycle, the generated entry's
            // five columns and comments.
            var chpsReleve = new List<DataColumn> { echReleve.Id, echReleve.CaisseId, echReleve.TypeControleCaisseId, echReleve.EtatReleveCaisseId, echReleve.DateReleve, echReleve.NbClient,
                                                    echReleve.FondCaisseTheorique, echReleve.FondCaisseConstate, echReleve.ChiffreAffaire, echReleve.AchatMoyen, echReleve.Ecart, echReleve.MontantCredit,
                                                    echReleve.MontantRemboursement, echReleve.MontantAvance, echReleve.EstSansActivite, echReleve.RepriseRelevePrecedent, echReleve.DateCreationReleve,
                                                    echReleve.DateModificationReleve, echReleve.DateValidationReleve, echReleve.DateComptaReleve, echReleve.SiteCreationEcriture, echReleve.CollaCreationEcriture,
                                                    echReleve.DtCreationEcriture, echReleve.ProvenanceEcriture, echReleve.NoOrdreEcriture, echReleve.CoffreAssocieId, echReleve.DateReleveCoffreAssocie,
                                                    echReleve.JustifEcart, echReleve.CommentaireAucuneActivite, echReleve.CommentaireReleve, echReleve.ChiffreAffaireTTC, echReleve.AchatMoyenTTC };
            // When receiving, EcritureId is appended outside the key.
            if (estEnReception)
                chpsReleve.Add(echReleve.EcritureId);

            string[] prmReleve = { echReleve.Id.ColumnName };
            // Keyed by the statement's Id, the parent column of every relation below.
            conteneur.CreateTable(echReleve.NomTable, chpsReleve.ToArray(), prmReleve);

            DataColumn[] chpsVente = { echVente.CaisseId, echVente.ReleveCaisseId, echVente.CategorieVenteCaisseId, echVente.MontantTTC, echVente.MontantHT, echVente.MontantTVA, echVente.TauxTVA,
                                       echVente.Quantite1, echVente.Quantite2 };
            // Sales lines get an empty key; they are tied to the statement only through
            // ReleveCaisseId in the relation.
            conteneur.CreateTable(echVente.NomTable, chpsVente, new string[0]);
            conteneur.CreateRelation(echReleve.NomTable, echVente.NomTable, new[] { echReleve.Id.ColumnName }, new[] { echVente.ReleveCaisseId.ColumnName }, true);

            DataColumn[] chpsDepenseApportSortie = { echDepenseApportSortie.CaisseId, echDepenseApportSortie.ReleveCaisseId, echDepenseApportSortie.Id, echDepenseApportSortie.CategorieGeneraleCaisseId,
                                                     echDepenseApportSortie.ModeReglementId, echDepenseApportSortie.Libelle, echDepenseApportSortie.MontantHT, echDepenseApportSortie.MontantTTC,
                                                     echDepenseApportSortie.MontantTVA, echDepenseApportSortie.TauxTVA, echDepenseApportSortie.Quantite1, echDepenseApportSortie.Quantite2 };
            // Expenses, contributions and withdrawals also get no key and hang off the statement
            // by ReleveCaisseId.
            conteneur.CreateTable(echDepenseApportSortie.NomTable, chpsDepenseApportSortie, new string[0]);
            conteneur.CreateRelation(echReleve.NomTable, echDepenseApportSortie.NomTable, new[] { echReleve.Id.ColumnName }, new[] { echDepenseApportSortie.ReleveCaisseId.ColumnName }, true);

            DataColumn[] chpsCreditClient = { echCreditClient.CaisseId, echCreditClient.ReleveCaisseId, echCreditClient.CreditClientCaisseId, echCreditClient.MontantAvance, echCreditClient.MontantCredit,
                                              echCreditClient.MontantRemboursement, echCreditClient.Compte, echCreditClient.TypeCompteId, echCreditClient.DateCloture, echCreditClient.DateCreation,
                                              echCreditClient.Libelle, echCreditClient.MontantTotal };
            // Client credit movements, without key, related through ReleveCaisseId.
            conteneur.CreateTable(echCreditClient.NomTable, chpsCreditClient, new string[0]);
            conteneur.CreateRelation(echReleve.NomTable, echCreditClient.NomTable, new[] { echReleve.Id.ColumnName }, new[] { echCreditClient.ReleveCaisseId.ColumnName }, true);

            DataColumn[] chpsReglement = { echReglement.CaisseId, echReglement.ReleveCaisseId, echReglement.ModeReglementId, echReglement.FondTheorique, echReglement.MontantDeviseFondConstate,
                                           echReglement.MontantDeviseReglementTheorique, echReglement.MontantDeviseTheorique, echReglement.MontantFondConstate, echReglement.NbFondConstate,
                                           echReglement.NbFondTheorique, echReglement.ReglementTheorique, echReglement.TauxChange };
            // Payment totals per mode, theoretical and observed, without key.
            conteneur.CreateTable(echReglement.NomTable, chpsReglement, new string[0]);
            conteneur.CreateRelation(echReleve.NomTable, echReglement.NomTable, new[] { echReleve.Id.ColumnName }, new[] { echReglement.ReleveCaisseId.ColumnName }, true);

            DataColumn[] chpsRemiseBanque = { echRemiseBanque.CaisseId, echRemiseBanque.ReleveCaisseId, echRemiseBanque.ModeReglementId, echRemiseBanque.Montant, echRemiseBanque.MontantDevise,
                                              echRemiseBanque.Nombre, echRemiseBanque.TauxChange };
            // Bank deposits per payment mode, without key.
            conteneur.CreateTable(echRemiseBanque.NomTable, chpsRemiseBanque, new string[0]);
            conteneur.CreateRelation(echReleve.NomTable, echRemiseBanque.NomTable, new[] { echReleve.Id.ColumnName }, new[] { echRemiseBanque.ReleveCaisseId.ColumnName }, true);

            DataColumn[] chpsStock = { echStock.CaisseId, echStock.ReleveCaisseId, echStock.ModeReglementId, echStock.Id, echStock.Montant, echStock.Nombre, echStock.MontantDevise, echStock.TauxChange,
                                       echStock.TypeStockId };
            // Stock per payment mode and stock type, without key.
            conteneur.CreateTable(echStock.NomTable, chpsStock, new string[0]);
            conteneur.CreateRelation(echReleve.NomTable, echStock.NomTable, new[] { echReleve.Id.ColumnName }, new[] { echStock.ReleveCaisseId.ColumnName }, true);

            DataColumn[] chpsTransaction = { echTransaction.CaisseId, echTransaction.ReleveCaisseId, echTransaction.ModeReglementId, echTransaction.CaisseDestinationId,
                                             echTransaction.DateReleveCaisseDestination, echTransaction.TypeTransactionId, echTransaction.Montant, echTransaction.MontantDevise,
                                             echTransaction.Nombre, echTransaction.TauxChange };
            // Transfers to another register, with destination and type, without key.
            conteneur.CreateTable(echTransaction.NomTable, chpsTransaction, new string[0]);
            conteneur.CreateRelation(echReleve.NomTable, echTransaction.NomTable, new[] { echReleve.Id.ColumnName }, new[] { echTransaction.ReleveCaisseId.ColumnName }, true);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des comptes bancaires.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurCompteBancaire(DataTransferContainer conteneur)
        {
            // Bank accounts are created here with false for ajoutTiersIdDansCle.
            // InitialiserConteneurTiers builds the same table with TiersId in the key.
            CreerConteneurCompteBancaire(conteneur, false);
            CreerConteneurCptReleveBancaire(conteneur);
        }

        /// <summary>
        /// The key is IBAN, BIC, bank code, closing date and deactivation date, plus TiersId when
        /// ajoutTiersIdDansCle is true. Example: the same IBAN held by two tiers with the same
        /// dates has one key value unless TiersId is added.
        /// </summary>
        private static void CreerConteneurCompteBancaire(DataTransferContainer conteneur, bool ajoutTiersIdDansCle = false)
        {
            EchangeCompteBancaire echanges = new EchangeCompteBancaire();
            DataColumn[] chps = { echanges.IBan, echanges.CodeBic, echanges.CodeBanque, echanges.CodeGuichet, echanges.Domiciliation, echanges.NumeroCompte, echanges.CleRib, echanges.Titulaire,
                                    echanges.Libelle, echanges.DateCloture, echanges.NumeroContrat, echanges.CountryId, echanges.NormeSEPA, echanges.EstDefaut, echanges.DateDesactivation, echanges.TiersId };
            var prm = new List<string> { echanges.IBan.ColumnName, echanges.CodeBic.ColumnName, echanges.CodeBanque.ColumnName, echanges.DateCloture.ColumnName, echanges.DateDesactivation.ColumnName };
            // TiersId is always a column; the flag only decides whether it is part of the key.
            if (ajoutTiersIdDansCle)
                prm.Add(echanges.TiersId.ColumnName);

            conteneur.CreateTable(echanges.NomTable, chps, prm.ToArray());
        }

        private static void CreerConteneurCptReleveBancaire(DataTransferContainer conteneur)
        {
            EchangeCptReleveBancaire echanges = new EchangeCptReleveBancaire();
            // Bank accounts used for statements, with accounting account, bank identifiers,
            // provenance, identifiers, label and validity dates, keyed by Id.
            DataColumn[] chps = { echanges.Id, echanges.NumeroCompteComptable, echanges.NumeroCompteBancaire, echanges.Iban, echanges.CodeBanque, echanges.CodeGuichet, echanges.ProvenanceReleveBancaireId,
                                    echanges.Identifiant, echanges.IdentifiantInterne, echanges.LibelleCompte, echanges.DateDebut, echanges.DateFin };
            string[] prm = { echanges.Id.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps, prm);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des favoris.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurFavoris(DataTransferContainer conteneur)
        {
            // One descriptor provides three favourite tables for accounts, rubrics and categories,
            // sharing EstComparaison and NoOrdre. None of them has key columns.
            EchangeFavori echFavori = new EchangeFavori();
            conteneur.CreateTable(echFavori.NomTableCompte, new[] { echFavori.NumeroCompte, echFavori.TypeCompte, echFavori.EstComparaison, echFavori.NoOrdre }, new string[0]);
            conteneur.CreateTable(echFavori.NomTableRubrique, new[] { echFavori.IdFonctionnelRubrique, echFavori.EstComparaison, echFavori.NoOrdre }, new string[0]);
            conteneur.CreateTable(echFavori.NomTableCategorie, new[] { echFavori.IdFonctionnelCategorie, echFavori.EstComparaison, echFavori.NoOrdre }, new string[0]);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des tiers.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurTiers(DataTransferContainer conteneur)
        {
            // The descriptors are created once and passed to both the table helpers and the
            // relation helpers, so tables and relations read the same instances.
            EchangeCoordonnees echangeCoordonnees = new EchangeCoordonnees();
            EchangeAdresse echangeAdresse = new EchangeAdresse();
            EchangePersonnePhysique echangePersonnePhysique = new EchangePersonnePhysique();
            EchangeEntreprise echangeEntreprise = new EchangeEntreprise();
            EchangeEtablissement echangeEtablissement = new EchangeEtablissement();
            EchangeFournisseur echangeFournisseur = new EchangeFournisseur();
            EchangeSalarie echangeSalarie = new EchangeSalarie();
            EchangeCooperateur echangeCooperateur = new EchangeCooperateur();
            EchangeClient echangeClient = new EchangeClient();

            // Coordinates and addresses are created before the persons, companies and
            // establishments that refer to them.
            CreerTableTiersCoordonnees(conteneur, echangeCoordonnees);
            CreerTableTiersAdresses(conteneur, echangeAdresse);
            CreerTableTiersPersonnePhysique(conteneur, echangePersonnePhysique);
            CreerTableTiersEntreprise(conteneur, echangeEntreprise);
            CreerTableTiersEtablissement(conteneur, echangeEtablissement);
            CreerTableTiersFournisseur(conteneur, echangeFournisseur);
            CreerTableTiersSalarie(conteneur, echangeSalarie);
            CreerTableTiersCooperateur(conteneur, echangeCooperateur);
            CreerTableTiersClient(conteneur, echangeClient);
            // Third-party bank accounts use TiersId as an extra key column.
            CreerConteneurCompteBancaire(conteneur, true);

            // Relations from coordinates and addresses are declared only after all the tables
            // above exist.
            CreerLiensTableCoordonnees(conteneur, echangeCoordonnees, echangePersonnePhysique, echangeEntreprise, echangeEtablissement);
            CreerLiensTableAdresse(conteneur, echangeAdresse, echangePersonnePhysique, echangeEntreprise, echangeEtablissement);

            // A natural person's TiersId pairs with PersonnePhysiqueTiersId on salaried persons.
            conteneur.CreateRelation(echangePersonnePhysique.NomTable, echangeSalarie.NomTable, new[] { echangePersonnePhysique.TiersId.ColumnName }, new[] { echangeSalarie.PersonnePhysiqueTiersId.ColumnName }, true);
            // A company's TiersId pairs with EntrepriseTiersId on its establishments.
            conteneur.CreateRelation(echangeEntreprise.NomTable, echangeEtablissement.NomTable, new[] { echangeEntreprise.TiersId.ColumnName }, new[] { echangeEtablissement.EntrepriseTiersId.ColumnName }, true);
        }

        private void CreerTableTiersCoordonnees(DataTransferContainer conteneur, EchangeCoordonnees echangeCoordonnees)
        {
            // Contact details keyed by CoordonneesId: phones, fax, e-mail and website.
            DataColumn[] chps = { echangeCoordonnees.CoordonneesId, echangeCoordonnees.TelephoneFixe, echangeCoordonnees.TelephonePortable, echangeCoordonnees.TelephoneFax, echangeCoordonnees.Email, echangeCoordonnees.SiteWeb };
            string[] prm = { echangeCoordonnees.CoordonneesId.ColumnName };
            conteneur.CreateTable(echangeCoordonnees.NomTable, chps, prm);
        }

        private void CreerTableTiersAdresses(DataTransferContainer conteneur, EchangeAdresse echangeAdresse)
        {
            // Postal addresses keyed by AdresseId, with country, postal code, municipality and
            // distribution office data.
            DataColumn[] chps = { echangeAdresse.AdresseId, echangeAdresse.PaysCodeIso, echangeAdresse.LibelleAdresse, echangeAdresse.Complement, echangeAdresse.CodePostal, echangeAdresse.Commune,
                                    echangeAdresse.CodeInseeCommune, echangeAdresse.Departement, echangeAdresse.Province, echangeAdresse.BoitePostale, echangeAdresse.CodePostalBureauDistrib,
                                    echangeAdresse.CommuneBureauDistrib, echangeAdresse.Cedex };
            string[] prm = { echangeAdresse.AdresseId.ColumnName };
            conteneur.CreateTable(echangeAdresse.NomTable, chps, prm);
        }

        private void CreerTableTiersPersonnePhysique(DataTransferContainer conteneur, EchangePersonnePhysique echangePersonnePhysique)
        {
            // Natural persons keyed by TiersId, referring to coordinates and address through
            // CoordonneesId and AdresseId.
            DataColumn[] chps = { echangePersonnePhysique.TiersId, echangePersonnePhysique.CoordonneesId, echangePersonnePhysique.TiersExportId, echangePersonnePhysique.TiersExportNrIdentification,
                                    echangePersonnePhysique.TiersExportAutreIdentifiant, echangePersonnePhysique.TiersExportTypeIdentifiant, echangePersonnePhysique.Prenom,
                                    echangePersonnePhysique.DateDescription, echangePersonnePhysique.NomNaissance, echangePersonnePhysique.NomUsage, echangePersonnePhysique.AdresseId,
                                    echangePersonnePhysique.CodeTitre };
            string[] prm = { echangePersonnePhysique.TiersId.ColumnName };
            conteneur.CreateTable(echangePersonnePhysique.NomTable, chps, prm);
        }

        private void CreerTableTiersEntreprise(DataTransferContainer conteneur, EchangeEntreprise echangeEntreprise)
        {
            // Companies keyed by TiersId, with SIREN, intra-community VAT number, legal category,
            // names and the same coordinate and address references.
            DataColumn[] chps = { echangeEntreprise.TiersId, echangeEntreprise.CoordonneesId, echangeEntreprise.TiersExportId, echangeEntreprise.TiersExportNrIdentification,
                                    echangeEntreprise.TiersExportAutreIdentifiant, echangeEntreprise.TiersExportTypeIdentifiant, echangeEntreprise.Siren, echangeEntreprise.NrTvaIntracommunautaire,
                                    echangeEntreprise.DateDescription, echangeEntreprise.CategorieJuridique, echangeEntreprise.AdresseId, echangeEntreprise.CorrespondanceId, echangeEntreprise.Nom,
                                    echangeEntreprise.Prenom, echangeEntreprise.Denomination, echangeEntreprise.NomCommercial, echangeEntreprise.TypeEntreprise, echangeEntreprise.Commentaire,
                                    echangeEntreprise.CodeTitre };
            string[] prm = { echangeEntreprise.TiersId.ColumnName };
            conteneur.CreateTable(echangeEntreprise.NomTable, chps, prm);
        }

        private void CreerTableTiersEtablissement(DataTransferContainer conteneur, EchangeEtablissement echangeEtablissement)
        {
            // Establishments keyed by EtablissementId, with NIC, main flag and the parent
            // company's TiersId.
            DataColumn[] chps = { echangeEtablissement.EntrepriseTiersId, echangeEtablissement.EtablissementId, echangeEtablissement.NIC, echangeEtablissement.EstPrincipal, echangeEtablissement.CoordonneesId, echangeEtablissement.AdresseId };
            string[] prm = { echangeEtablissement.EtablissementId.ColumnName };
            conteneur.CreateTable(echangeEtablissement.NomTable, chps, prm);
        }

        private void CreerTableTiersFournisseur(DataTransferContainer conteneur, EchangeFournisseur echangeFournisseur)
        {
            // Suppliers keyed by TiersId, with code, reference, account and profession.
            DataColumn[] chps = { echangeFournisseur.TiersId, echangeFournisseur.Code, echangeFournisseur.Reference, echangeFournisseur.NumeroCompte, echangeFournisseur.TypePerimetreOrigine, echangeFournisseur.Profession };
            string[] prm = { echangeFournisseur.TiersId.ColumnName };
            conteneur.CreateTable(echangeFournisseur.NomTable, chps, prm);

            // Second table of the supplier descriptor: one row per supplier and account, both
            // columns forming the key.
            DataColumn[] chpsLiensComptes = { echangeFournisseur.TiersId, echangeFournisseur.NumeroCompte };
            string[] prmLiensComptes = { echangeFournisseur.TiersId.ColumnName, echangeFournisseur.NumeroCompte.ColumnName };
            conteneur.CreateTable(echangeFournisseur.NomTableLiensComptes, chpsLiensComptes, prmLiensComptes);
            // Supplier to account links on TiersId, so a supplier can list several accounts.
            conteneur.CreateRelation(echangeFournisseur.NomTable, echangeFournisseur.NomTableLiensComptes, new[] { echangeFournisseur.TiersId.ColumnName }, new[] { echangeFournisseur.TiersId.ColumnName }, true);
        }

        private void CreerTableTiersSalarie(DataTransferContainer conteneur, EchangeSalarie echangeSalarie)
        {
            // Salaried persons keyed by PersonnePhysiqueTiersId.
            DataColumn[] chps = { echangeSalarie.PersonnePhysiqueTiersId, echangeSalarie.Code, echangeSalarie.TypePerimetreOrigine };
            string[] prm = { echangeSalarie.PersonnePhysiqueTiersId.ColumnName };
            conteneur.CreateTable(echangeSalarie.NomTable, chps, prm);

            // Account links of salaried persons, one row per person and account.
            DataColumn[] chpsLiensComptes = { echangeSalarie.PersonnePhysiqueTiersId, echangeSalarie.NumeroCompte };
            string[] prmLiensComptes = { echangeSalarie.PersonnePhysiqueTiersId.ColumnName, echangeSalarie.NumeroCompte.ColumnName };
            conteneur.CreateTable(echangeSalarie.NomTableLiensComptes, chpsLiensComptes, prmLiensComptes);
            conteneur.CreateRelation(echangeSalarie.NomTable, echangeSalarie.NomTableLiensComptes, new[] { echangeSalarie.PersonnePhysiqueTiersId.ColumnName }, new[] { echangeSalarie.PersonnePhysiqueTiersId.ColumnName }, true);
        }

        private void CreerTableTiersCooperateur(DataTransferContainer conteneur, EchangeCooperateur echangeCooperateur)
        {
            // Cooperators keyed by TiersId.
            DataColumn[] chps = { echangeCooperateur.TiersId, echangeCooperateur.Code, echangeCooperateur.TypePerimetreOrigine };
            string[] prm = { echangeCooperateur.TiersId.ColumnName };
            conteneur.CreateTable(echangeCooperateur.NomTable, chps, prm);

            // Account links of cooperators, keyed by tiers and account.
            DataColumn[] chpsLiensComptes = { echangeCooperateur.TiersId, echangeCooperateur.NumeroCompte };
            string[] prmLiensComptes = { echangeCooperateur.TiersId.ColumnName, echangeCooperateur.NumeroCompte.ColumnName };
            conteneur.CreateTable(echangeCooperateur.NomTableLiensComptes, chpsLiensComptes, prmLiensComptes);
            conteneur.CreateRelation(echangeCooperateur.NomTable, echangeCooperateur.NomTableLiensComptes, new[] { echangeCooperateur.TiersId.ColumnName }, new[] { echangeCooperateur.TiersId.ColumnName }, true);
        }

        private void CreerTableTiersClient(DataTransferContainer conteneur, EchangeClient echangeClient)
        {
            // Clients keyed by TiersId, with code, account and origin perimeter.
            DataColumn[] chps = { echangeClient.TiersId, echangeClient.Code, echangeClient.NumeroCompte, echangeClient.TypePerimetreOrigine };
            string[] prm = { echangeClient.TiersId.ColumnName };
            conteneur.CreateTable(echangeClient.NomTable, chps, prm);

            // Account links of clients, keyed by tiers and account, related to the client on
            // TiersId.
            DataColumn[] chpsLiensComptes = { echangeClient.TiersId, echangeClient.NumeroCompte };
            string[] prmLiensComptes = { echangeClient.TiersId.ColumnName, echangeClient.NumeroCompte.ColumnName };
            conteneur.CreateTable(echangeClient.NomTableLiensComptes, chpsLiensComptes, prmLiensComptes);
            conteneur.CreateRelation(echangeClient.NomTable, echangeClient.NomTableLiensComptes, new[] { echangeClient.TiersId.ColumnName }, new[] { echangeClient.TiersId.ColumnName }, true);
        }

        /// <summary>
        /// One coordinates row can be the parent of natural persons, companies and establishments,
        /// each matched on CoordonneesId.
        /// </summary>
        private void CreerLiensTableCoordonnees(DataTransferContainer conteneur, EchangeCoordonnees echangeCoordonnees, EchangePersonnePhysique echangePersonnePhysique, EchangeEntreprise echangeEntreprise, EchangeEtablissement echangeEtablissement)
        {
            string[] prmCoordonnees = { echangeCoordonnees.CoordonneesId.ColumnName };
            conteneur.CreateRelation(echangeCoordonnees.NomTable, echangePersonnePhysique.NomTable, prmCoordonnees, new[] { echangePersonnePhysique.CoordonneesId.ColumnName }, true);
            conteneur.CreateRelation(echangeCoordonnees.NomTable, echangeEntreprise.NomTable, prmCoordonnees, new[] { echangeEntreprise.CoordonneesId.ColumnName }, true);
            conteneur.CreateRelation(echangeCoordonnees.NomTable, echangeEtablissement.NomTable, prmCoordonnees, new[] { echangeEtablissement.CoordonneesId.ColumnName }, true);
        }

        /// <summary>
        /// Addresses relate to the same three tables through AdresseId.
        /// </summary>
        private void CreerLiensTableAdresse(DataTransferContainer conteneur, EchangeAdresse echangeAdresse, EchangePersonnePhysique echangePersonnePhysique, EchangeEntreprise echangeEntreprise, EchangeEtablissement echangeEtablissement)
        {
            string[] prmAdresse = { echangeAdresse.AdresseId.ColumnName };
            conteneur.CreateRelation(echangeAdresse.NomTable, echangePersonnePhysique.NomTable, prmAdresse, new[] { echangePersonnePhysique.AdresseId.ColumnName }, true);
            conteneur.CreateRelation(echangeAdresse.NomTable, echangeEntreprise.NomTable, prmAdresse, new[] { echangeEntreprise.AdresseId.ColumnName }, true);
            conteneur.CreateRelation(echangeAdresse.NomTable, echangeEtablissement.NomTable, prmAdresse, new[] { echangeEtablissement.AdresseId.ColumnName }, true);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des outils externes.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public virtual void InitialiserConteneurOutilExterne(DataTransferContainer conteneur)
        {
            // A single-column table with no key columns.
            EchangeOutilExterne echOutilExterne = new EchangeOutilExterne();
            conteneur.CreateTable(echOutilExterne.NomTable, new[] { echOutilExterne.DossierCynebexFactId }, new string[0]);
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des lots de règlements tiers.
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        /// <param name="estEnReception">Vrai si on est en réception de données</param>
        public static void InitialiserConteneurReglementTiersLot(DataTransferContainer conteneur, bool estEnReception)
        {
            // Static, so subclasses cannot override it. The lot table is created first, then the
            // echeance table, then the relation between them.
            CreerTableReglementTiersLot(conteneur);
            EchangeEcheanceLotReglement echEcheanceLot = CreerTableEcheanceReglement(conteneur, estEnReception);
            // The lot key (DossierId, Id) pairs with the echeance's DossierId and
            // ReglementTiersLotId. The lot descriptor's members are static, so no instance is
            // created.
            conteneur.CreateRelation(EchangeReglementTiersLot.NomTable, echEcheanceLot.NomTable,
                new[] { EchangeReglementTiersLot.DossierId.ColumnName, EchangeReglementTiersLot.Id.ColumnName },
                new[] { echEcheanceLot.DossierId.ColumnName, EchangeEcheanceLotReglement.ReglementTiersLotId.ColumnName },
                true);
        }

        private static void CreerTableReglementTiersLot(DataTransferContainer conteneur)
        {
            // Lot columns: dates, amount, echeance count, payment account, status, payment type
            // and tiers type.
            DataColumn[] chps =
            {
                EchangeReglementTiersLot.DossierId,
                EchangeReglementTiersLot.Id,
                EchangeReglementTiersLot.DateDebutEcheance,
                EchangeReglementTiersLot.DateEcheanceTraite,
                EchangeReglementTiersLot.DateExecutionVirement,
                EchangeReglementTiersLot.DateFinEcheance,
                EchangeReglementTiersLot.DateGeneration,
                EchangeReglementTiersLot.DateVirement,
                EchangeReglementTiersLot.EstDetailMvtsTiers,
                EchangeReglementTiersLot.EstGenererUnRrgltParTiers,
                EchangeReglementTiersLot.Montant,
                EchangeReglementTiersLot.NbEcheances,
                EchangeReglementTiersLot.NoCompteReglement,
                EchangeReglementTiersLot.StatutReglementId,
                EchangeReglementTiersLot.TypeReglementId,
                EchangeReglementTiersLot.TypeTiersId
            };
            // Keyed by dossier and lot Id, the pair used as parent side of the relation.
            string[] prm = { EchangeReglementTiersLot.DossierId.ColumnName, EchangeReglementTiersLot.Id.ColumnName };
            conteneur.CreateTable(EchangeReglementTiersLot.NomTable, chps, prm);
        }

        private static EchangeEcheanceLotReglement CreerTableEcheanceReglement(DataTransferContainer conteneur, bool estEnReception)
        {
            // The list mixes instance members with static ones: ReglementTiersLotId,
            // MontantReglement, NumeroReglement and the optional EcritureId.
            EchangeEcheanceLotReglement echanges = new EchangeEcheanceLotReglement();
            var chps = new List<DataColumn>
            {
                echanges.DossierId,
                echanges.EcheancePieceId,
                EchangeEcheanceLotReglement.ReglementTiersLotId,
                echanges.CodeModeReglement,
                echanges.CollaCreation,
                echanges.Compte,
                echanges.DeviseId,
                echanges.Dt,
                echanges.DtCreation,
                echanges.DtDebutExo,
                echanges.DtFinExo,
                echanges.EstBloque,
                echanges.Montant,
                echanges.MontantDevise,
                EchangeEcheanceLotReglement.MontantReglement,
                echanges.NoOrdreEcriture,
                echanges.NoOrdreMouvement,
                EchangeEcheanceLotReglement.NumeroReglement,
                echanges.NoPiece,
                echanges.Ordre,
                echanges.ProvenanceEcriId,
                echanges.SiteCreation,
                echanges.StatutReglementId,
                echanges.TypeReglementId
            };
            // When receiving, the static EcritureId column is appended.
            if (estEnReception)
                chps.Add(EchangeEcheanceLotReglement.EcritureId);

            // The key is the six movement columns, Ordre and EcheancePieceId. DossierId and
            // ReglementTiersLotId stay outside it although the relation uses them.
            string[] prm = { echanges.CollaCreation.ColumnName, echanges.DtCreation.ColumnName, echanges.SiteCreation.ColumnName, echanges.ProvenanceEcriId.ColumnName,
                               echanges.NoOrdreEcriture.ColumnName, echanges.NoOrdreMouvement.ColumnName, echanges.Ordre.ColumnName, echanges.EcheancePieceId.ColumnName };
            conteneur.CreateTable(echanges.NomTable, chps.ToArray(), prm);
            return echanges;
        }

        /// <summary>
        /// Initialiser le conteneur d'échanges des documents scannés
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on initialise les échanges.</param>
        public static void InitialiserConteneurDocumentBannette(DataTransferContainer conteneur)
        {
            // Two independent tables with no relation between them.
            CreerTableDocumentBannette(conteneur);
            CreerTableDocumentBannetteSupprime(conteneur);
        }

        private static void CreerTableDocumentBannette(DataTransferContainer conteneur)
        {
            // Scanned documents with name, reference, addition date and user, and sending date.
            DataColumn[] chpsDocumentBannette =
            {
                EchangeDocumentBannette.Id,
                EchangeDocumentBannette.NomFichier,
                EchangeDocumentBannette.ReferenceId,
                EchangeDocumentBannette.DateAjout,
                EchangeDocumentBannette.UtilisateurAjout,
                EchangeDocumentBannette.DateEnvoiPrestataire
            };
            // Keyed by ReferenceId rather than Id.
            string[] pkDocumentBannette = { EchangeDocumentBannette.ReferenceId.ColumnName };
            conteneur.CreateTable(EchangeDocumentBannette.NomTable, chpsDocumentBannette, pkDocumentBannette);
        }

        private static void CreerTableDocumentBannetteSupprime (DataTransferContainer conteneur)
        {
            DataColumn[] chpsDocumentBannetteSupprime =
            {
                EchangeDocumentBannetteSupprime.ReferenceId
            };
            // Deleted scanned documents: only their reference, which is also the key.
            string[] pkDocumentBannetteSupprime = { EchangeDocumentBannetteSupprime.ReferenceId.ColumnName };
            conteneur.CreateTable(EchangeDocumentBannetteSupprime.NomTable, chpsDocumentBannetteSupprime, pkDocumentBannetteSupprime);
        }

        #endregion
    }
}
