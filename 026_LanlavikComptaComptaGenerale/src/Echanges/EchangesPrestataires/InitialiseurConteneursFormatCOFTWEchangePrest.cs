/*
 * Declares the table layouts of a DataTransferContainer for one exchange format: accounts with
 * their tiers and banking details, entry parameters, accounting entries, fiscal years, journals,
 * VAT codes, matching, reconciliation and analytic activities. Every method follows the same path:
 * it creates a fresh descriptor object, collects its DataColumn objects (taken directly, or
 * through InfosChamp), names the key columns, then calls CreateTable and, for parent/child sets,
 * CreateRelation. The container is the only shared state, and tables are always created before any
 * relation that names them. The IndexDebutEntiteMaitre and IndexFinEntiteMaitre columns appear
 * only on tables that no relation here makes a child.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data.Transfer;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Stateless builder: each method takes the container from its caller and keeps nothing between
    /// calls, so the methods can be called on one container one after another. All methods are
    /// virtual, and InitialiserConteneurCompte calls two of them through virtual dispatch.
    /// </summary>
    public class InitialiseurConteneursFormatCOFTWEchangePrest
    {
        /// <summary>
        /// Builds the account table, its analytic breakdown table and, through the tiers methods,
        /// the tiers and tiers bank tables, then links all four. The column set depends on
        /// `reception` and on the definition: a receiving container always gets the full layout, a
        /// sending one only when EstAutresDonneesCptSelectionne is set.
        /// </summary>
        public virtual void InitialiserConteneurCompte(DataTransferContainer conteneur, DefinitionFormatCOFTWEchangePrest definition, bool reception)
        {

            // Each descriptor instance is used here only for its table name and column objects;
            // relations match tables by name, so the separate instances created in other methods
            // still line up.
            EchangeCOFTWCompte compte = new EchangeCOFTWCompte();
            EchangeCOFTWAnaCpt ana = new EchangeCOFTWAnaCpt();

            // These 38 columns are always present, in this order, and Id comes first because it is
            // the key of the account table.
            List<DataColumn> colonnes = new List<DataColumn>
            {
                compte.Id,
                compte.Compte.InfosChamp,
                compte.Libelle.InfosChamp,
                compte.CodeAlpha.InfosChamp,
                compte.UniteQt1.InfosChamp,
                compte.LibelleQt1.InfosChamp,
                compte.UniteQt2.InfosChamp,
                compte.LibelleQt2.InfosChamp,
                compte.EstSaisieNumero.InfosChamp,
                compte.DernierCodeLettr.InfosChamp,
                compte.TypeCompte.InfosChamp,
                compte.CodeTiers.InfosChamp,
                compte.CptAssocieDebit.InfosChamp,
                compte.CptAssocieCredit.InfosChamp,
                compte.EstCentralisationGL.InfosChamp,
                compte.SensSaisieCpt.InfosChamp,
                compte.TVADefautCode.InfosChamp,
                compte.EstAccesColonneTva.InfosChamp,
                compte.CptCentralisateurNumero.InfosChamp,
                compte.CptRefTraitement.InfosChamp,
                compte.CptLieNumero.InfosChamp,
                compte.EstLettrable.InfosChamp,
                compte.EstDetailANNonLettres.InfosChamp,
                compte.EstPointable.InfosChamp,
                compte.LibMvt.InfosChamp,
                compte.NbActiCpt.InfosChamp,
                compte.CodeDevise.InfosChamp,
                compte.EstCptGC.InfosChamp,
                compte.EstSaisieQt1.InfosChamp,
                compte.EstSaisieQt2.InfosChamp,
                compte.EstArretColonneTVA.InfosChamp,
                compte.EstAnaObligatoire.InfosChamp,
                compte.EstAnaPossible.InfosChamp,
                compte.PossedeDevise.InfosChamp,
                compte.PossedeCommentaire.InfosChamp,
                compte.PossedeRevision.InfosChamp,
                compte.PossedeVisa.InfosChamp,
                compte.IdFonctionnelCycle.InfosChamp
            };

            // With the flag on, the 17 columns below sit between IdFonctionnelCycle and
            // EstPrisEnDAS2, giving 60 columns in all; with it off there are 43. The trailing
            // columns therefore shift: EstPrisEnDAS2 is at zero-based index 55 in the first case
            // and 38 in the second.
            if (reception || definition.EstAutresDonneesCptSelectionne)
            {
                colonnes.AddRange(new List<DataColumn>
                {
                    compte.Filler.InfosChamp,
                    compte.EstTVADebit.InfosChamp,
                    compte.DelaiApresDtFacture.InfosChamp,
                    compte.IndicateurEcheanceFinMois.InfosChamp,
                    compte.LibelleNumero.InfosChamp,
                    compte.LibelleDate1.InfosChamp,
                    compte.LibelleDate2.InfosChamp,
                    compte.CategorieCpt.InfosChamp,
                    compte.UtilisateurPoseVisa.InfosChamp,
                    compte.DtPoseVisa.InfosChamp,
                    compte.TypeTiers.InfosChamp,
                    compte.ModeReglement.InfosChamp,
                    compte.UniteDelaiApresDtFacture.InfosChamp,
                    compte.TypeDelaiRglt.InfosChamp,
                    compte.DelaiApresFinDecade.InfosChamp,
                    compte.UniteDelaiApresFinDecade.InfosChamp,
                    compte.PossedeCommentaireVisa.InfosChamp
                });
            }

            // These five are appended after the optional block whatever the flag, so they always
            // close the layout.
            colonnes.Add(compte.EstPrisEnDAS2.InfosChamp);
            colonnes.Add(compte.Commentaire.InfosChamp);
            colonnes.Add(compte.CommentaireVisa.InfosChamp);
            // The two EntiteMaitre index columns are added as plain DataColumn objects, not
            // through InfosChamp, like Id.
            colonnes.Add(compte.IndexDebutEntiteMaitre);
            colonnes.Add(compte.IndexFinEntiteMaitre);

            // A single-column key: each account row is identified by its Id alone.
            string[] colonnesClefCompte = new string[] { compte.Id.ColumnName };
            // The analytic rows carry EntiteId, which receives the owning account's Id through the
            // relation created below, plus Ordre to tell apart several lines of one account.
            DataColumn[] colonnesAna = new DataColumn[]
            {
                ana.EntiteId,
                ana.Ordre,
                ana.CodeActivite.InfosChamp,
                ana.CodeDecoupe.InfosChamp,
                ana.Libelle.InfosChamp,
                ana.Pourcentage.InfosChamp,
                ana.Prorata.InfosChamp
            };
            // Composite key (EntiteId, Ordre): one account can have many analytic lines, but two
            // lines of the same account cannot share an Ordre value.
            string[] colonnesClefAna = new string[] { ana.EntiteId.ColumnName, ana.Ordre.ColumnName };

            // The column list is turned into an array only here, after every conditional and
            // trailing column has been added.
            conteneur.CreateTable(compte.NomTable, colonnes.ToArray(), colonnesClefCompte);
            // Both tables exist before the relation that names them is created.
            conteneur.CreateTable(ana.NomTable, colonnesAna, colonnesClefAna);
            // Parent account Id maps to child EntiteId; every relation in this class passes true
            // as the last argument.
            conteneur.CreateRelation(compte.NomTable, ana.NomTable, new string[] { compte.Id.ColumnName },
                                                     new string[] { ana.EntiteId.ColumnName }, true);

            #region Echanges cycles

            // The tiers and tiers bank tables are created by these two virtual methods, so an
            // override of either one changes what the account container holds; they must run
            // before the two relations below, which name their tables.
            InitialiserConteneurTiers(conteneur, definition);
            InitialiserConteneurTiersBQ(conteneur, definition);

            #region table Compte Tiers

            // A new tiers descriptor is used just to read the table name and CompteId column for
            // the relation; the table itself was created by InitialiserConteneurTiers.
            EchangeCOFTWTiers compteTiers = new EchangeCOFTWTiers();
            // Account Id maps to the tiers row's CompteId, making tiers a child of the account.
            conteneur.CreateRelation(compte.NomTable, compteTiers.NomTable, new string[] {
                                                                                compte.Id.ColumnName},
                                                                       new string[] {
                                                                               compteTiers.CompteId.ColumnName}, true);
            // Second level of the chain: tiers Id maps to the bank row's TiersId, so the hierarchy
            // is account, then tiers, then tiers bank.
            EchangeCOFTWTiersBQ compteTiersBQ = new EchangeCOFTWTiersBQ();
            conteneur.CreateRelation(compteTiers.NomTable, compteTiersBQ.NomTable, new string[] {
                                                                                compteTiers.Id.ColumnName},
                                                                       new string[] {
                                                                               compteTiersBQ.TiersId.ColumnName}, true);

            #endregion

            #endregion

        }

        /// <summary>
        /// Creates only the tiers table; its link to the account is added by
        /// InitialiserConteneurCompte, which calls this method and then builds the relation.
        /// </summary>
        public virtual void InitialiserConteneurTiers(DataTransferContainer conteneur, DefinitionFormatCOFTWEchangePrest definition)
        {
            EchangeCOFTWTiers compteTiers = new EchangeCOFTWTiers();

            // Id is the key, and CompteId is the column that the account relation fills from the
            // parent account's Id.
            List<DataColumn> colonnes = new List<DataColumn>
            {
                compteTiers.Id,
                compteTiers.CompteId,
                compteTiers.Identifiant1.InfosChamp,
                compteTiers.Identifiant2.InfosChamp,
                compteTiers.Adresse1.InfosChamp,
                compteTiers.Adresse2.InfosChamp,
                compteTiers.Pays.InfosChamp,
                compteTiers.CodePostal.InfosChamp,
                compteTiers.Commune.InfosChamp,
                compteTiers.Telephone.InfosChamp,
                compteTiers.Fax.InfosChamp,
                compteTiers.NumeroTVA.InfosChamp,
                compteTiers.NumeroIdentiteFiscale.InfosChamp,
                compteTiers.Guichet.InfosChamp,
                compteTiers.Etablissement.InfosChamp,
                compteTiers.NumeroCompteBancaire.InfosChamp,
                compteTiers.ReleveIdentiteBancaire.InfosChamp,
                compteTiers.ZoneLibre1.InfosChamp,
                compteTiers.ZoneLibre2.InfosChamp,
                compteTiers.ZoneLibre3.InfosChamp,
                compteTiers.Telephone2.InfosChamp,
                compteTiers.PresenceEmail.InfosChamp,
                compteTiers.PresenceWeb.InfosChamp,
                compteTiers.Domiciliation.InfosChamp,
                compteTiers.Siret.InfosChamp,
                compteTiers.Region.InfosChamp,
                compteTiers.Adresse3.InfosChamp,
                compteTiers.Interlocuteur.InfosChamp,
                compteTiers.Representant.InfosChamp,
                compteTiers.Secteur.InfosChamp,
                compteTiers.CodeBIC.InfosChamp,
                compteTiers.IBAN.InfosChamp,
                compteTiers.TitulaireCompte.InfosChamp,
                compteTiers.CodeTiers.InfosChamp,
                compteTiers.RoleTiers.InfosChamp,
                compteTiers.NatureTiers.InfosChamp,
                compteTiers.Insee.InfosChamp,
                compteTiers.InterlocuteurPrenom.InfosChamp,
                compteTiers.NomCommercial.InfosChamp,
                compteTiers.Profession.InfosChamp,
                compteTiers.Mail.InfosChamp,
                compteTiers.Web.InfosChamp
            };

            // Tiers rows are keyed by Id alone, not by (CompteId, Id) as the child tables of
            // entries are.
            string[] colonnesClef = new string[] {
                compteTiers.Id.ColumnName};

            conteneur.CreateTable(compteTiers.NomTable, colonnes.ToArray(), colonnesClef);
        }

        /// <summary>
        /// Creates only the tiers bank table; InitialiserConteneurCompte adds its relation to the
        /// tiers table through TiersId.
        /// </summary>
        public virtual void InitialiserConteneurTiersBQ(DataTransferContainer conteneur, DefinitionFormatCOFTWEchangePrest definition)
        {
            // The local is named compteTiers, but it holds the bank descriptor, so every column
            // here comes from the bank layout.
            EchangeCOFTWTiersBQ compteTiers = new EchangeCOFTWTiersBQ();

            // TiersId is the column that the tiers relation fills from the parent tiers Id; one
            // tiers row can therefore own several bank rows.
            List<DataColumn> colonnes = new List<DataColumn>
            {
                compteTiers.Id,
                compteTiers.TiersId,
                compteTiers.Etablissement.InfosChamp,
                compteTiers.Guichet.InfosChamp,
                compteTiers.NumeroCompteBancaire.InfosChamp,
                compteTiers.CleRIB.InfosChamp,
                compteTiers.Domiciliation.InfosChamp,
                compteTiers.CodeBIC.InfosChamp,
                compteTiers.IBAN.InfosChamp,
                compteTiers.TitulaireCompte.InfosChamp,
                compteTiers.CompteBancaireDefaut.InfosChamp,
                compteTiers.LibelleCompte.InfosChamp,
                compteTiers.CodePays.InfosChamp
            };

            string[] colonnesClef = new string[] {
                compteTiers.Id.ColumnName};

            conteneur.CreateTable(compteTiers.NomTable, colonnes.ToArray(), colonnesClef);
        }

        /// <summary>
        /// Builds a standalone table of accounts' entry settings, a subset of the account columns
        /// plus the payment delay fields, with no relation to other tables.
        /// </summary>
        public virtual void InitialiserConteneurCptParamSaisie(DataTransferContainer conteneur, DefinitionFormatCOFTWEchangePrest definition)
        {
            EchangeCOFTWCptParamSaisie cpt = new EchangeCOFTWCptParamSaisie();

            // Id is the key, and the two EntiteMaitre index columns close the layout as on the
            // other top-level tables.
            List<DataColumn> colonnes = new List<DataColumn>
            {
                cpt.Id,
                cpt.Compte.InfosChamp,
                cpt.TypeCompte.InfosChamp,
                cpt.CptAssocieDebit.InfosChamp,
                cpt.CptAssocieCredit.InfosChamp,
                cpt.SensSaisieCpt.InfosChamp,
                cpt.TVADefautCode.InfosChamp,
                cpt.EstAccesColonneTva.InfosChamp,
                cpt.LibMvt.InfosChamp,
                cpt.EstArretColonneTVA.InfosChamp,
                cpt.DelaiApresDtFacture.InfosChamp,
                cpt.ModeReglement.InfosChamp,
                cpt.UniteDelaiApresDtFacture.InfosChamp,
                cpt.TypeDelaiRglt.InfosChamp,
                cpt.DelaiApresFinDecade.InfosChamp,
                cpt.UniteDelaiApresFinDecade.InfosChamp,
                cpt.IndexDebutEntiteMaitre,
                cpt.IndexFinEntiteMaitre
            };

            string[] colonnesClef = new string[] {
                cpt.Id.ColumnName};

            conteneur.CreateTable(cpt.NomTable, colonnes.ToArray(), colonnesClef);
        }

        /// <summary>
        /// Builds the full entry hierarchy: the entry table, its two document tables and its
        /// movement table, then the due dates and analytic lines of each movement. Six tables and
        /// five relations are created, all tables first.
        /// </summary>
        public virtual void InitialiserConteneurEcriture(DataTransferContainer conteneur)
        {
            // Six descriptors are created up front because the column arrays and the relations
            // below read table and column names from them.
            EchangeCOFTWEcriture ecriture = new EchangeCOFTWEcriture();
            EchangeCOFTWDocumentURL doc = new EchangeCOFTWDocumentURL();
            EchangeCOFTWDocumentREF docRef = new EchangeCOFTWDocumentREF();
            EchangeCOFTWMouvement mvt = new EchangeCOFTWMouvement();
            EchangeCOFTWEcheanceMvt echeance = new EchangeCOFTWEcheanceMvt();
            EchangeCOFTWAnaMvt ana = new EchangeCOFTWAnaMvt();

            // Id is the key of the entry table and the value that the document, reference and
            // movement tables point back to through their EcritureId columns.
            DataColumn[] colonnesEcriture = new DataColumn[] {
                ecriture.Id,
                ecriture.CodeJournal.InfosChamp,
                ecriture.DtEcri.InfosChamp,
                ecriture.NoPiece.InfosChamp,
                ecriture.Libelle.InfosChamp,
                ecriture.DtFacture.InfosChamp,
                ecriture.SiteCreation.InfosChamp,
                ecriture.CollaCreation.InfosChamp,
                ecriture.ProvenanceEcriId.InfosChamp,
                ecriture.NoOrdre.InfosChamp,
                ecriture.PossedeExtourne.InfosChamp,
                ecriture.FlNonModifibale.InfosChamp,
                ecriture.DtCreation.InfosChamp,
                ecriture.DtDerniereModif.InfosChamp,
                ecriture.CodeEcriture.InfosChamp,
                ecriture.EstEcriSupprimee.InfosChamp,
                ecriture.CodeDevise.InfosChamp,
                ecriture.TypeEcriture.InfosChamp,
                ecriture.EstSaisieLibLibre.InfosChamp,
                ecriture.CptContrepartie.InfosChamp,
                ecriture.PossedeCommentaire.InfosChamp,
                ecriture.NoTransfert.InfosChamp,
                ecriture.NomFichierImage.InfosChamp,
                ecriture.PageLutrin.InfosChamp,
                ecriture.IndexLutrin.InfosChamp,
                ecriture.TypeDocId.InfosChamp,
                ecriture.EstExporte.InfosChamp,
                ecriture.CodeSociete.InfosChamp,
                ecriture.ModeleSaisieSimplId.InfosChamp,
                ecriture.ModeReglement.InfosChamp,
                ecriture.RegistreTVA.InfosChamp,
                ecriture.HeureDerniereModif.InfosChamp,
                ecriture.DtValidation.InfosChamp,
                ecriture.TauxChange.InfosChamp,
                ecriture.NumeroFacture.InfosChamp,
                ecriture.CodeModeReglement.InfosChamp,
                ecriture.Commentaire.InfosChamp,
                ecriture.IndexDebutEntiteMaitre,
                ecriture.IndexFinEntiteMaitre
            };

            // Entries are keyed by Id alone.
            string[] colonnesClefEcriture = new string[] {
                ecriture.Id.ColumnName};

            // EcritureId is listed first and is part of the key, so a document is identified by
            // its entry plus its own Id.
            DataColumn[] colonnesDoc = new DataColumn[] {
                doc.EcritureId,
                doc.Id,
                doc.NomFichier.InfosChamp,
                doc.UrlDocument.InfosChamp
            };

            // Composite key (EcritureId, Id): two documents of different entries may share an Id,
            // but not within one entry.
            string[] colonnesClefDoc = new string[] {
                doc.EcritureId.ColumnName,
                doc.Id.ColumnName};

            // Same shape as the document table, with a ReferenceId field in place of the URL.
            DataColumn[] colonnesDocRef = new DataColumn[] {
                docRef.EcritureId,
                docRef.Id,
                docRef.NomFichier.InfosChamp,
                docRef.ReferenceId.InfosChamp
            };

            // Keyed the same way as the document table: (EcritureId, Id).
            string[] colonnesClefDocRef = new string[] {
                docRef.EcritureId.ColumnName,
                docRef.Id.ColumnName};

            // Movement lines of an entry; EcritureId links each line to its entry, and Id is what
            // the due date and analytic tables point to.
            DataColumn[] colonnesMvt = new DataColumn[] {
                mvt.EcritureId,
                mvt.Id,
                mvt.Compte.InfosChamp,
                mvt.Libelle.InfosChamp,
                mvt.MontantDebit.InfosChamp,
                mvt.MontantCredit.InfosChamp,
                mvt.Quantite1.InfosChamp,
                mvt.Quantite2.InfosChamp,
                mvt.Numero.InfosChamp,
                mvt.CodeTVA.InfosChamp,
                mvt.CodeTVACpt.InfosChamp,
                mvt.PossedeLettrage.InfosChamp,
                mvt.CodeLettrage.InfosChamp,
                mvt.DtPointage.InfosChamp,
                mvt.NbActiMvt.InfosChamp,
                mvt.PossedeEcheance.InfosChamp,
                mvt.DtDeclTVA.InfosChamp,
                mvt.CodeTVA2.InfosChamp,
                mvt.CodeTVA3.InfosChamp,
                mvt.PageLutrin.InfosChamp,
                mvt.IndexLutrin.InfosChamp,
                mvt.DtPiece.InfosChamp,
                mvt.DtValeur.InfosChamp,
                mvt.Date1.InfosChamp,
                mvt.Date2.InfosChamp,
                mvt.LibelleCpt.InfosChamp,
                mvt.FlModifMvt.InfosChamp,
                mvt.NoLigneModeleSaisieSimpl.InfosChamp,
                mvt.QualifiantMvt.InfosChamp,
                mvt.TauxTVA.InfosChamp,
                mvt.CodeDevise.InfosChamp,
                mvt.MontantDebitDevise.InfosChamp,
                mvt.MontantCreditDevise.InfosChamp,
                mvt.TauxChange.InfosChamp,
                mvt.TauxTVAEquivalence.InfosChamp,
                mvt.TauxRetenueSource.InfosChamp,
                mvt.TauxDeductionTVA.InfosChamp,
                mvt.ClasseEcriture.InfosChamp,
                mvt.DateOrigine.InfosChamp,
                mvt.ProvenanceMouvement.InfosChamp
            };

            // Composite key (EcritureId, Id). For example, entries 1 and 2 can both have a
            // movement with Id 1, and each pair stays unique.
            string[] colonnesClefMvts = new string[] {
                mvt.EcritureId.ColumnName,
                mvt.Id.ColumnName};

            // MouvementId receives the movement Id through the relation created below, and Id
            // numbers the due dates within a movement.
            DataColumn[] colonnesEcheanceMvt = new DataColumn[] {
                echeance.MouvementId,
                echeance.Id,
                echeance.Montant.InfosChamp,
                echeance.Taux.InfosChamp,
                echeance.DateEcheance.InfosChamp,
                echeance.TypeRgltEcheance.InfosChamp,
                echeance.EstBloquee.InfosChamp,
                echeance.StatutReglement.InfosChamp,
                echeance.MontantDevise.InfosChamp,
                echeance.CodeModeReglement.InfosChamp,
                echeance.CompteReglement.InfosChamp,
                echeance.NumeroReglement.InfosChamp,
                echeance.MontantRegle.InfosChamp
            };

            // Key (MouvementId, Id): several due dates per movement, each with its own Id.
            string[] colonnesClefEcheanceMvt = new string[] {
                echeance.MouvementId.ColumnName,
                echeance.Id.ColumnName};

            // Same column layout as the account analytic table, but built from the movement
            // analytic descriptor; EntiteId receives the movement Id here.
            DataColumn[] colonnesAna = new DataColumn[] {
                ana.EntiteId,
                ana.Ordre,
                ana.CodeActivite.InfosChamp,
                ana.CodeDecoupe.InfosChamp,
                ana.Libelle.InfosChamp,
                ana.Pourcentage.InfosChamp,
                ana.Prorata.InfosChamp
            };

            // Key (EntiteId, Ordre), as for account analytic lines.
            string[] colonnesClefAna = new string[] {
                ana.EntiteId.ColumnName,
                ana.Ordre.ColumnName};

            // All six tables are created before any relation, because each relation names both its
            // parent and its child table.
            conteneur.CreateTable(ecriture.NomTable, colonnesEcriture, colonnesClefEcriture);
            conteneur.CreateTable(doc.NomTable, colonnesDoc, colonnesClefDoc);
            conteneur.CreateTable(docRef.NomTable, colonnesDocRef, colonnesClefDocRef);
            conteneur.CreateTable(mvt.NomTable, colonnesMvt, colonnesClefMvts);
            conteneur.CreateTable(echeance.NomTable, colonnesEcheanceMvt, colonnesClefEcheanceMvt);
            conteneur.CreateTable(ana.NomTable, colonnesAna, colonnesClefAna);
            // Entry Id maps to the document rows' EcritureId.
            conteneur.CreateRelation(ecriture.NomTable, doc.NomTable, new string[] { ecriture.Id.ColumnName },
                                                     new string[] { doc.EcritureId.ColumnName }, true);
            // Entry Id maps to the reference rows' EcritureId.
            conteneur.CreateRelation(ecriture.NomTable, docRef.NomTable, new string[] { ecriture.Id.ColumnName },
                                                     new string[] { docRef.EcritureId.ColumnName }, true);
            // Entry Id maps to the movement rows' EcritureId.
            conteneur.CreateRelation(ecriture.NomTable, mvt.NomTable, new string[] { ecriture.Id.ColumnName },
                                                     new string[] { mvt.EcritureId.ColumnName }, true);
            // Due dates attach to a movement through its Id column alone; MouvementId is matched
            // against mvt.Id only, not against the (EcritureId, Id) pair that keys movements.
            conteneur.CreateRelation(mvt.NomTable, echeance.NomTable, new string[] { mvt.Id.ColumnName },
                                                     new string[] { echeance.MouvementId.ColumnName }, true);
            // Analytic lines attach to movements the same way, through mvt.Id to EntiteId only.
            conteneur.CreateRelation(mvt.NomTable, ana.NomTable, new string[] { mvt.Id.ColumnName },
                                                     new string[] { ana.EntiteId.ColumnName }, true);
        }


        /// <summary>
        /// Builds the fiscal year table, which has no Id column and no relations.
        /// </summary>
        public virtual void InitialiserConteneurExercice(DataTransferContainer conteneur)
        {
            EchangeCOFTWExercice exercice = new EchangeCOFTWExercice();

            // Every column except the two EntiteMaitre indexes comes through InfosChamp.
            DataColumn[] colonnesExercice = new DataColumn[] {
                exercice.DtDebut.InfosChamp,
                exercice.DtFin.InfosChamp,
                exercice.DestructionEcriture.InfosChamp,
                exercice.EtatExercice.InfosChamp,
                exercice.NbEcriture.InfosChamp,
                exercice.Devise.InfosChamp,
                exercice.DtDeclarationTVA.InfosChamp,
                exercice.PeriodiciteTVA.InfosChamp,
                exercice.IndexDebutEntiteMaitre,
                exercice.IndexFinEntiteMaitre
            };

            // Key is the date pair (DtDebut, DtFin), so two years with the same start and end
            // dates collide, while years that share only one of the two dates are distinct.
            string[] colonnesClefExercice = new string[] {
                exercice.DtDebut.InfosChamp.ColumnName,
                exercice.DtFin.InfosChamp.ColumnName};

            conteneur.CreateTable(exercice.NomTable, colonnesExercice, colonnesClefExercice);
        }

        /// <summary>
        /// Builds the journal table as a standalone table keyed by its code.
        /// </summary>
        public virtual void InitialiserConteneurJournal(DataTransferContainer conteneur)
        {
            EchangeCOFTWJournal journal = new EchangeCOFTWJournal();

            // The journal code is the first column and the only key column.
            DataColumn[] colonnesJournal = new DataColumn[] {
                journal.CodeJournal.InfosChamp,
                journal.LibelleJournal.InfosChamp,
                journal.TypeJournal.InfosChamp,
                journal.ClasseJournal.InfosChamp,
                journal.TypeExtourne.InfosChamp,
                journal.CompteContrepartie.InfosChamp,
                journal.DateDerniereCloture.InfosChamp,
                journal.DateMaximaleEcriture.InfosChamp,
                journal.NumeroPiece.InfosChamp,
                journal.EstExtourne.InfosChamp,
                journal.EstIncrementationNumeroPiece.InfosChamp,
                journal.EstArretNumeroPiece.InfosChamp,
                journal.EstArretDateFacture.InfosChamp,
                journal.EstJournalMensuel.InfosChamp,
                journal.EstArretDateEcheance.InfosChamp,
                journal.IndexDebutEntiteMaitre,
                journal.IndexFinEntiteMaitre
            };

            // Each journal code appears at most once.
            string[] colonnesClefJournal = new string[] {
                journal.CodeJournal.InfosChamp.ColumnName};

            conteneur.CreateTable(journal.NomTable, colonnesJournal, colonnesClefJournal);
        }

        /// <summary>
        /// Builds the VAT code table as a standalone table keyed by its code.
        /// </summary>
        public virtual void InitialiserConteneurTVA(DataTransferContainer conteneur)
        {
            EchangeCOFTWTVA tva = new EchangeCOFTWTVA();

            // The validity dates are ordinary columns, not part of the key.
            DataColumn[] colonnesTVA = new DataColumn[] {
                tva.Code.InfosChamp,
                tva.Libelle.InfosChamp,
                tva.CodeCompte.InfosChamp,
                tva.Taux.InfosChamp,
                tva.TypeTVA.InfosChamp,
                tva.FlgPositionnement.InfosChamp,
                tva.CodeEmplacement.InfosChamp,
                tva.TVAEncaissement.InfosChamp,
                tva.TVA0.InfosChamp,
                tva.TauxDeduction.InfosChamp,
                tva.ClasseTVA.InfosChamp,
                tva.FlgTVAEncaiss.InfosChamp,
                tva.CodeTypeOperation.InfosChamp,
                tva.CodeTypeTaux.InfosChamp,
                tva.DateDebutValiditeCode.InfosChamp,
                tva.DateFinValiditeCode.InfosChamp,
                tva.CodeTVAAutoliquidation.InfosChamp,
                tva.Prorata.InfosChamp,
                tva.IndexDebutEntiteMaitre,
                tva.IndexFinEntiteMaitre
            };

            // Key is the code alone, so one code holds a single row even though
            // DateDebutValiditeCode and DateFinValiditeCode give it a validity period.
            string[] colonnesClefTVA = new string[] {
                tva.Code.InfosChamp.ColumnName};

            conteneur.CreateTable(tva.NomTable, colonnesTVA, colonnesClefTVA);
        }

        /// <summary>
        /// Builds the matching table, whose layout depends on direction: on reception it gains a
        /// leading MvtId column and a three-column key, and otherwise it has no key at all.
        /// </summary>
        public virtual void InitialiserConteneurLettrage(DataTransferContainer conteneur, bool estReception)
        {
            EchangeCOFTWLettrage lettrage = new EchangeCOFTWLettrage();

            // Both lists start empty and are filled conditionally, so the order of columns and key
            // names is set by the branch below.
            List<DataColumn> colonnesLettrage = new List<DataColumn>();
            List<string> colonnesClefLettrage = new List<string>();

            // Only on reception is MvtId placed first and the key set to (CompteLettre,
            // CodeLettre, MvtId).
            if (estReception)
            {
                colonnesLettrage.Add(lettrage.MvtId);

                // CompteLettre and CodeLettre are named in the key before they are added to the
                // column list below; this works because CreateTable receives the complete array
                // only after both lists are filled.
                colonnesClefLettrage.AddRange(new string[]
                 {
                    lettrage.CompteLettre.InfosChamp.ColumnName,
                    lettrage.CodeLettre.InfosChamp.ColumnName,
                    lettrage.MvtId.ColumnName
                 });
            }

            // These 14 columns are always present, so the table has 14 columns when sending and 15
            // on reception.
            colonnesLettrage.AddRange(new DataColumn[] {
                lettrage.RefExo.InfosChamp,
                lettrage.CodeSite.InfosChamp,
                lettrage.CodeUtilisateur.InfosChamp,
                lettrage.CodeEmetteur.InfosChamp,
                lettrage.CodeEcriture.InfosChamp,
                lettrage.DateCreationEcriture.InfosChamp,
                lettrage.NumeroLigne.InfosChamp,
                lettrage.CompteLettre.InfosChamp,
                lettrage.MontantDebit.InfosChamp,
                lettrage.MontantCredit.InfosChamp,
                lettrage.CodeLettre.InfosChamp,
                lettrage.DateValeur.InfosChamp,
                lettrage.IndexDebutEntiteMaitre,
                lettrage.IndexFinEntiteMaitre
            });

            // When estReception is false, colonnesClefLettrages is an empty array, and CreateTable
            // receives no key column.
            DataColumn[] colonnesLettrages = colonnesLettrage.ToArray();
            string[] colonnesClefLettrages = colonnesClefLettrage.ToArray();

            conteneur.CreateTable(lettrage.NomTable, colonnesLettrages, colonnesClefLettrages);
        }

        /// <summary>
        /// Builds the reconciliation table, which follows the same pattern as matching: on
        /// reception a leading Id column and a (DtPointage, Id) key, and when sending no Id and an
        /// empty key.
        /// </summary>
        public virtual void InitialiserConteneurPointage(DataTransferContainer conteneur, bool estReception)
        {
            EchangeCOFTWPointage pointage = new EchangeCOFTWPointage();

            List<DataColumn> colonnespointage = new List<DataColumn>();
            List<string> colonnesClefPointage = new List<string>();

            // On reception Id is placed first, and the key pairs the reconciliation date with that
            // Id.
            if (estReception)
            {
                colonnespointage.Add(pointage.Id);

                // DtPointage is named in the key before being added to the column list further
                // down; the table is only created once both lists are complete.
                colonnesClefPointage.AddRange(new string[]
                 {
                    pointage.DtPointage.InfosChamp.ColumnName,
                    pointage.Id.ColumnName
                 });
            }

            // These 13 columns are present in both directions, giving 13 columns when sending and
            // 14 on reception.
            colonnespointage.AddRange(new DataColumn[] {
                pointage.CodeSite.InfosChamp,
                pointage.CodeUtilisateur.InfosChamp,
                pointage.CodeEmetteur.InfosChamp,
                pointage.NoOrdre.InfosChamp,
                pointage.DtCreation.InfosChamp,
                pointage.NoLigne.InfosChamp,
                pointage.ComptePointe.InfosChamp,
                pointage.MontantDebit.InfosChamp,
                pointage.MontantCredit.InfosChamp,
                pointage.DtPointage.InfosChamp,
                pointage.DtModif.InfosChamp,
                pointage.IndexDebutEntiteMaitre,
                pointage.IndexFinEntiteMaitre
            });

            // When estReception is false, the key array is empty.
            DataColumn[] colonnespointages = colonnespointage.ToArray();
            string[] colonnesClefPointages = colonnesClefPointage.ToArray();

            conteneur.CreateTable(pointage.NomTable, colonnespointages, colonnesClefPointages);
        }

        /// <summary>
        /// Builds the analytic activity table as a standalone table keyed by code and breakdown.
        /// </summary>
        public virtual void InitialiserConteneurActiviteAnalytique(DataTransferContainer conteneur)
        {
            EchangeCOFTWAnaActivite activite = new EchangeCOFTWAnaActivite();

            // Every column except the two EntiteMaitre indexes comes through InfosChamp, and
            // ActiviteReference sits between the eighth and ninth extra quantity columns, so
            // column order does not follow the numbering.
            DataColumn[] colonnesActivite = new DataColumn[] {
                activite.CodeActi.InfosChamp,
                activite.DecoupeActi.InfosChamp,
                activite.Libelle.InfosChamp,
                activite.Filer.InfosChamp,
                activite.Unite1.InfosChamp,
                activite.NbUnite1.InfosChamp,
                activite.CalculAutoSousActi1.InfosChamp,
                activite.Unite2.InfosChamp,
                activite.NbUnite2.InfosChamp,
                activite.CalculAutoSousActi2.InfosChamp,
                activite.EstAffectable.InfosChamp,
                activite.Groupe.InfosChamp,
                activite.SousActivite.InfosChamp,
                activite.RepriseGroupesSousActivites.InfosChamp,
                activite.NbActivitesLiees.InfosChamp,
                activite.NbUniteQuantiteSuppl1.InfosChamp,
                activite.NbUniteQuantiteSuppl2.InfosChamp,
                activite.NbUniteQuantiteSuppl3.InfosChamp,
                activite.NbUniteQuantiteSuppl4.InfosChamp,
                activite.NbUniteQuantiteSuppl5.InfosChamp,
                activite.NbUniteQuantiteSuppl6.InfosChamp,
                activite.NbUniteQuantiteSuppl7.InfosChamp,
                activite.NbUniteQuantiteSuppl8.InfosChamp,
                activite.ActiviteReference.InfosChamp,
                activite.NbUniteQuantiteSuppl9.InfosChamp,
                activite.NbUniteQuantiteSuppl10.InfosChamp,
                activite.NbUniteQuantiteSuppl11.InfosChamp,
                activite.NbUniteQuantiteSuppl12.InfosChamp,
                activite.NbUniteQuantiteSuppl13.InfosChamp,
                activite.NbUniteQuantiteSuppl14.InfosChamp,
                activite.NbUniteQuantiteSuppl15.InfosChamp,
                activite.NbUniteQuantiteSuppl16.InfosChamp,
                activite.NbUniteQuantiteSuppl17.InfosChamp,
                activite.NbUniteQuantiteSuppl18.InfosChamp,
                activite.IndexDebutEntiteMaitre,
                activite.IndexFinEntiteMaitre
            };

            // Composite key (CodeActi, DecoupeActi): the same activity code may appear once for
            // each breakdown value.
            string[] colonnesClefActivite = new string[] {
                activite.CodeActi.InfosChamp.ColumnName,
                activite.DecoupeActi.InfosChamp.ColumnName};

            conteneur.CreateTable(activite.NomTable, colonnesActivite, colonnesClefActivite);
        }
    }
}
