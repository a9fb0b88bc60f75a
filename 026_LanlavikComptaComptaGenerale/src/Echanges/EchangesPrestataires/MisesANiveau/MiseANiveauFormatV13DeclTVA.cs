/*
 * Converts the VAT declaration tables of a provider exchange container into DeclarationTVA entity
 * graphs and adds each accepted graph back to the container as an entity row.
 * MettreANiveauConteneur loads the exchange periods first. The container pass then loads the
 * dossier's existing declarations, the VAT operation types and the preloaded écritures, registers
 * the container's bank accounts with the provider, and converts each declaration row in turn. Each
 * row is checked for selection, integrability and period, then its header is filled and validated,
 * and its TVA codes with their syntheses and tiers, acomptes, bank accounts, forms and tiers
 * movements are built, mostly by walking GetChildRows. Every step returns a BusinessResult that is
 * merged upward, and a declaration is added only when its whole chain succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Declaration-table upgrade step of the V13 collaborative provider exchange. It uses the base
    /// class's Fournisseur for every lookup and load, Definition for the dossier, exercises,
    /// enterprise, account-number size and selected declarations, and EntrepotDonnees for the
    /// rejection reason already recorded for the current enterprise.
    /// </summary>
    public class MiseANiveauFormatV13DeclTVA : MiseANiveauFormatV13CollaboratifEchangePrest
    {
        /// <summary>
        /// Table descriptors: each one supplies a table name (NomTable) and column names
        /// (ColumnName) that every conversion below uses to read container rows. They are created
        /// once in the constructor and only read afterwards. _echangeDeclTVA also gives NomEntite,
        /// the name under which finished declarations are added back to the container.
        /// </summary>
        private readonly EchangeDeclTVA _echangeDeclTVA;
        private readonly EchangeDeclTVAAcompte _echangeDeclTVAAcompte;
        private readonly EchangeDeclTVAAcompteCptBancaire _echangeDeclTVAAcompteCptBancaire;
        private readonly EchangeDeclTVACode _echangeDeclTVACode;
        private readonly EchangeDeclTVACptBancaire _echangeDeclTVACptBancaire;
        private readonly EchangeDeclTVAFormulaire _echangeDeclTVAFormulaire;
        private readonly EchangeDeclTVASynthese _echangeDeclTVASynthese;
        private readonly EchangeDeclTVASyntheseFormulaire _echangeDeclTVASyntheseFormulaire;
        private readonly EchangeDeclTVATiers _echangeDeclTVATiers;
        private readonly EchangeDeclTvaTiersDetail _echangeDeclTVATiersDetail;
        private readonly EchangeDeclTVATiersMvt _echangeDeclTVATiersMvt;
        private readonly EchangeCompteBancaire _echangeCompteBancaire;

        /// <summary>
        /// Order numbers of the écritures referenced by the tiers movement rows, rebuilt by
        /// AlimenterSetNoOrdre on each container pass and handed to the écriture preload. Being a
        /// set, the same number appearing on several movement rows is stored once.
        /// </summary>
        private HashSet<int> _setNoOrdre;
        /// <summary>
        /// Exchange periods, assigned by MettreANiveauConteneur before any row is converted.
        /// LigneDeclTVAVersEntiteDeclTVA passes them to PeutEnregistrerSurExerciceVise with each
        /// declaration date, so they must be loaded before the conversion runs.
        /// </summary>
        private List<Periodes.Periode> _periodesEchange;

        /// <summary>
        /// Hands the provider, the definition and the data store to the base class, then creates
        /// one descriptor per exchange table read by this step. No data is loaded here; all loading
        /// happens per container in MettreANiveauConteneur.
        /// </summary>
        public MiseANiveauFormatV13DeclTVA(IFournisseurDonneesEchangePrest fournisseur,
        Parametrages.DefinitionFormatV13EchangePrest definition,
        Parametrages.EntrepotDonneesEchangePrest entrepotDonnees) : base(fournisseur, definition, entrepotDonnees)
        {
            _echangeDeclTVA = new EchangeDeclTVA();
            _echangeDeclTVAAcompte = new EchangeDeclTVAAcompte();
            _echangeDeclTVAAcompteCptBancaire = new EchangeDeclTVAAcompteCptBancaire();
            _echangeDeclTVACode = new EchangeDeclTVACode();
            _echangeDeclTVACptBancaire = new EchangeDeclTVACptBancaire();
            _echangeDeclTVAFormulaire = new EchangeDeclTVAFormulaire();
            _echangeDeclTVASynthese = new EchangeDeclTVASynthese();
            _echangeDeclTVASyntheseFormulaire = new EchangeDeclTVASyntheseFormulaire();
            _echangeDeclTVATiers = new EchangeDeclTVATiers();
            _echangeDeclTVATiersDetail = new EchangeDeclTvaTiersDetail();
            _echangeDeclTVATiersMvt = new EchangeDeclTVATiersMvt();
            _echangeCompteBancaire = new EchangeCompteBancaire();
        }

        /// <summary>
        /// Entry point for one container. It fetches the exchange periods, then runs the
        /// declaration conversion and returns both results merged together.
        /// </summary>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            var result = new BusinessResult();
            // The periods are stored in _periodesEchange even when this call reports a failure,
            // and the conversion below is not guarded by IsSuccess. A failed period load therefore
            // appears only in the merged result that is returned.
            var retourDonner = EchangesCollaboratifRules.DonnerPeriodesEchangePrest(Fournisseur, Definition);
            result.Merge(retourDonner);
            _periodesEchange = retourDonner.Value;

            result.Merge(ConteneurDeclTVAVersEntiteDeclTVA(conteneur));

            return result;
        }

        /// <summary>
        /// Container-level pass. A null container, a definition without an enterprise, or an
        /// enterprise whose declarations already have a rejection reason other than Aucun all
        /// return the fresh result with nothing converted and no message added.
        /// </summary>
        private BusinessResult ConteneurDeclTVAVersEntiteDeclTVA(IDataTransferContainer conteneur)
        {
            var result = new BusinessResult();
            if (conteneur != null)
            {
                if (Definition.EntrepriseId.HasValue && EntrepotDonnees.MotifNonIntegrationDeclTVA == TypeMotifRejetDeclarationTVA.Aucun) // La tva n'a pas déjà été rejetée pour l'entreprise courante
                {
                    // Loads every declaration of the dossier across both exercises at full content
                    // level. This list is used to find the existing declaration with the same date
                    // as each incoming row, and by the ordering and calculation-mode checks, which
                    // compare against earlier and later declarations.
                    var retourListeDecl = Fournisseur.ChargerListeDeclarationTVA(Definition.DossierId, Definition.Exercice1Id, Definition.Exercice2Id, NiveauContenuDeclarationTVA.ToutEspace);
                    result.Merge(retourListeDecl);
                    // Operation types are matched by code when TVA code rows are converted. An
                    // empty list stops the whole pass further down.
                    var retourListeTypeOperation = Fournisseur.DonnerListeTypeOperationsTVA();
                    result.Merge(retourListeTypeOperation);
                    // Tells the écriture preload which columns of the tiers movement table hold
                    // each part of an écriture's functional identifier: creator, site, order
                    // number, creation date and provenance. The preload can then resolve movement
                    // rows to écritures without one query per row.
                    var description = new DescriptionTableIdFonctionnelEcriture
                    {
                        NomTable = _echangeDeclTVATiersMvt.NomTable,
                        NomColonneCollaCreation = _echangeDeclTVATiersMvt.CollaCreationEcriture.ColumnName,
                        NomColonneSiteCreation = _echangeDeclTVATiersMvt.SiteCreationEcriture.ColumnName,
                        NomColonneNoOrdre = _echangeDeclTVATiersMvt.NoOrdreEcriture.ColumnName,
                        NomColonneDateCreation = _echangeDeclTVATiersMvt.DtCreationEcriture.ColumnName,
                        NomColonneProvenance = _echangeDeclTVATiersMvt.ProvenanceEcritureId.ColumnName
                    };
                    // Must run before the preload, because _setNoOrdre is one of its arguments and
                    // is rebuilt here from the current container's rows.
                    AlimenterSetNoOrdre(conteneur);
                    // The preload returns a dictionary keyed by Guid.
                    // AlimenterInformationsEcriture later looks up each tiers movement row's
                    // EcritureId value in it to fill DateFacture and MouvementId.
                    var retourEcri = RechercheEcritureRules.PrechargerListeEcritureAvecCache(conteneur, Fournisseur, Definition.Exercice1Id, Definition.Exercice2Id, description, _echangeDeclTVATiersMvt.EcritureId.ColumnName, 
                        Definition, NiveauContenuEcritureParIdFonctionnel.IdFonctionnel, _setNoOrdre);
                    result.Merge(retourEcri);
                    // Conversion only proceeds when all three loads have merged without failure
                    // and at least one operation type exists. A null or empty operation type list
                    // stops the pass without adding an error, so no declaration is converted and
                    // the result can still report success.
                    if (result.IsSuccess && !retourListeTypeOperation.Value.IsNullOrEmpty())
                    {
                        // Bank accounts from the container are registered with the provider before
                        // any declaration row is read. Every later RechercherCompteBancaireId call
                        // therefore runs after this registration, and a failure here prevents all
                        // declaration conversion.
                        result.Merge(AlimenterInfosComptebancaire(conteneur));
                        if (result.IsSuccess)
                        {
                            // Each declaration row builds its own result, which is merged here
                            // without a break. An error in one declaration therefore does not stop
                            // later declarations from being converted and added, although the
                            // combined result reports the failure.
                            foreach (IDataTransferContainerRow ligneDeclTVA in conteneur[_echangeDeclTVA.NomTable])
                            {
                                result.Merge(LigneDeclTVAVersEntiteDeclTVA(conteneur, ligneDeclTVA, retourListeDecl.Value, retourListeTypeOperation.Value, retourEcri.Value));
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Converts one declaration row into a DeclarationTVA with its children. It adds the
        /// declaration to the container only when every step succeeds; a row that is not selected,
        /// not integrable or outside the target exercise is skipped without an error.
        /// </summary>
        private BusinessResult LigneDeclTVAVersEntiteDeclTVA(IDataTransferContainer conteneur, IDataTransferContainerRow ligneDeclTVA, List<DeclarationTVA> listeDeclTVA,
            List<TypeOperationTVA> listeTypeOperationTVA, Dictionary<Guid,Ecriture> dicoEcriturePreChargee)
        {
            var result = new BusinessResult();
            // The three child lists start empty so the Add calls in the list-filling methods never
            // meet a null list. A declaration with no child rows still carries empty lists rather
            // than null.
            var declaration = new DeclarationTVA
            {
                ListeAcompte = new List<AcompteTVA>(),
                ListeCptBancaires = new List<DeclTvaCptBancaire>(),
                ListeTVACode = new List<DeclarationTVACode>()
            };

            DeclarationTVA declarationExistante = null;
            var listeDeclTvaTiers = new List<DeclarationTVATiers>();

            // Only rows whose Id appears in the definition's selected declarations are processed;
            // all others are ignored silently.
            declaration.Id = ligneDeclTVA.Field<Guid>(_echangeDeclTVA.Id.ColumnName);
            if (Definition.ListeDeclarationTvaSelectionnees.Exists(d => d.Id.IsEqual(declaration.Id)))
            {
                declaration.DateDeclaration = ligneDeclTVA.Field<DateTime>(_echangeDeclTVA.DateDecl.ColumnName);

                if (!listeDeclTVA.IsNullOrEmpty())
                {
                    // Matching is by calendar day only. An existing declaration dated 31/03 at
                    // 00:00 matches an incoming one dated 31/03 at 18:00. When several share that
                    // day, the first in list order is taken. With no existing declarations,
                    // declarationExistante stays null.
                    declarationExistante = listeDeclTVA.FirstOrDefault(d => d.DateDeclaration.ComparesDates(declaration.DateDeclaration, DateComparisonType.DateOnly) == 0);
                }
                // Two gates apply. The integrability rule looks at the existing declaration, the
                // incoming closing date and the provider-version flag, and the exercise check
                // looks at the declaration date against the loaded periods. If either gate fails,
                // the row is dropped without a message.
                if (MiseANiveauDeclarationTVARules.EstDeclarationIntegrable(declarationExistante, ligneDeclTVA.Field<DateTime?>(_echangeDeclTVA.DateCloture.ColumnName), Definition.EstVersionPrestataire) &&
                    EchangesCollaboratifRules.PeutEnregistrerSurExerciceVise(declaration.DateDeclaration, Definition, _periodesEchange))
                {
                    // Fills and validates the header. Its boolean value is true when the
                    // declaration's refund bank account lookup produced a violation. That value is
                    // passed on as estCompteBancaireManquant, so acomptes and bank account lines
                    // skip their own bank account lookups.
                    var retourControlerInfos = AlimenterControlerInfosDeclarationTVA(declaration, ligneDeclTVA, listeDeclTVA, declarationExistante);
                    result.Merge(retourControlerInfos);
                    if (result.IsSuccess)
                    {
                        // Read only to be passed to AddRow with the rest of the graph; nothing in
                        // this class interprets it.
                        var dateEnregReference = ligneDeclTVA.Field<DateTime?>(_echangeDeclTVA.DateReference.ColumnName);

                        // Builds TVA codes (collecting tiers into listeDeclTvaTiers along the
                        // way), acomptes and declaration bank accounts. Those steps need the
                        // header already filled, in particular the declaration Id and date.
                        result.Merge(AlimenterListes(conteneur, ligneDeclTVA, declaration, listeTypeOperationTVA, listeDeclTvaTiers, retourControlerInfos.Value, declarationExistante));
                        if (result.IsSuccess)
                        {
                            var listeDeclTvaFormulaire = new List<DeclarationTVAFormulaire>();
                            // Form rows are taken from the container's whole form table rather
                            // than through GetChildRows of this declaration row. Their conversion
                            // returns no BusinessResult, so it cannot fail this declaration.
                            foreach (IDataTransferContainerRow ligneDeclTVAFormulaire in conteneur[_echangeDeclTVAFormulaire.NomTable])
                            {
                                listeDeclTvaFormulaire.Add(ConteneurDeclTVAFormulaireVersDeclTVAFormulaire(conteneur, ligneDeclTVAFormulaire));
                            }

                            var listeDeclTvaTiersMvt = new List<DeclarationTVATiersMvt>();
                            // Tiers movements are also read from the whole movement table. A
                            // movement with a missing or unknown account, or an unknown VAT code
                            // on one of its details, fails the result and prevents the insertion
                            // below.
                            result.Merge(AlimenterListeTiersMvt(conteneur, dicoEcriturePreChargee, listeDeclTvaTiersMvt, declaration.DateDeclaration));
                            if (result.IsSuccess)
                            {
                                // Insertion
                                conteneur.AddRow(_echangeDeclTVA.NomEntite, declaration, declarationExistante, listeDeclTvaFormulaire, listeDeclTvaTiersMvt, listeDeclTvaTiers, dateEnregReference);
                            }
                        }
                    }

                }
            }
            return result;
        }

        /// <summary>
        /// Chains the three list builders in a fixed order, each running only if everything before
        /// succeeded. The same estCompteBancaireManquant value goes to the acompte and bank account
        /// steps. Because a bool is passed by value, a violation found inside one step does not
        /// change what the other receives.
        /// </summary>
        private BusinessResult AlimenterListes(IDataTransferContainer conteneur, IDataTransferContainerRow ligneDeclTVA, DeclarationTVA declaration,
            List<TypeOperationTVA> listeTypeOperationTVA, List<DeclarationTVATiers> listeDeclTvaTiers, bool estCompteBancaireManquant, DeclarationTVA declarationExistante)
        {
            // Besides filling declaration.ListeTVACode, this step adds every tiers line found
            // under the syntheses to listeDeclTvaTiers, which the caller later passes to AddRow.
            var result = AlimenterListeTVACode(conteneur, ligneDeclTVA, declaration, listeTypeOperationTVA, listeDeclTvaTiers);
            if (result.IsSuccess)
            {
                result.Merge(AlimenterListeAcompteTVA(conteneur, ligneDeclTVA, declaration, estCompteBancaireManquant, declarationExistante));
                if (result.IsSuccess)
                {
                    result.Merge(AlimenterListeCptBancaire(conteneur, ligneDeclTVA, declaration, estCompteBancaireManquant));
                }
            }
            return result;
        }

        /// <summary>
        /// Collects the écriture order numbers of all tiers movement rows in the container into a
        /// new set. A previous container's numbers are discarded because the set is recreated on
        /// every call.
        /// </summary>
        private void AlimenterSetNoOrdre(IDataTransferContainer conteneur)
        {
            _setNoOrdre = new HashSet<int>();
            foreach (IDataTransferContainerRow ligneDeclTVATiersMvt in conteneur[_echangeDeclTVATiersMvt.NomTable])
            {
                // Each raw column value goes through DonnerNoOrdre, the same helper used when
                // building functional identifiers in RenseignerEcriODId, so the set holds numbers
                // in the form the écriture lookups use.
                _setNoOrdre.Add(RechercheEcritureRules.DonnerNoOrdre(ligneDeclTVATiersMvt.Field<int?>(_echangeDeclTVATiersMvt.NoOrdreEcriture.ColumnName)));
            }
        }

        /// <summary>
        /// Converts every tiers movement row of the container into listeDeclTvaTiersMvt. It stops
        /// at the first failure, which leaves the list partly filled but makes the returned result
        /// fail.
        /// </summary>
        private BusinessResult AlimenterListeTiersMvt(IDataTransferContainer conteneur, Dictionary<Guid, Ecriture> dicoEcriturePreChargee, List<DeclarationTVATiersMvt> listeDeclTvaTiersMvt, DateTime dateDeclaration)
        {
            var result = new BusinessResult();
            foreach (IDataTransferContainerRow ligneMvt in conteneur[_echangeDeclTVATiersMvt.NomTable])
            {
                // This check sits at the top of the loop, so the row that caused a failure is
                // fully processed and merged, and only the following rows are skipped.
                if (!result.IsSuccess)
                {
                    break;
                }
                var retour = ConteneurDeclTVATiersMvtVersEntiteDeclTVATiersMvt(conteneur, ligneMvt, dicoEcriturePreChargee, dateDeclaration);
                result.Merge(retour);
                // Movements that failed, or came back with no value, are not added.
                if (retour.IsSuccess && (retour.Value != null))
                {
                    listeDeclTvaTiersMvt.Add(retour.Value);
                }
            }
            return result;
        }

        /// <summary>
        /// Converts the declaration's bank account child rows. When the header's refund account was
        /// missing, every row is skipped and the list stays empty. Otherwise rows are converted
        /// until one reports a violation, and the remaining rows are skipped without a lookup.
        /// </summary>
        private BusinessResult AlimenterListeCptBancaire(IDataTransferContainer conteneur, IDataTransferContainerRow ligneDeclTVA, DeclarationTVA declaration, bool estCompteBancaireManquant)
        {
            var result = new BusinessResult();
            foreach (IDataTransferContainerRow ligneCptBancaire in conteneur.GetChildRows(ligneDeclTVA, _echangeDeclTVACptBancaire.NomTable))
            {
                if (!result.IsSuccess)
                {
                    break;
                }
                BusinessResult<DeclTvaCptBancaire> retour;
                if (!estCompteBancaireManquant)
                {
                    retour = ConteneurDeclarationTVACptBancaireVersEntiteDeclarationTVACptBancaire(ligneCptBancaire, declaration.DateDeclaration);
                    result.Merge(retour);
                    // Trace with three account rows where the second has an unknown account: the
                    // first is resolved and added, the second raises the bank account warning and
                    // comes back without a value, so it is not added, and the flag turns true, so
                    // the third is skipped without being read.
                    estCompteBancaireManquant = retour.HasViolations();

                    if (retour.IsSuccess && (retour.Value != null))
                    {
                        declaration.ListeCptBancaires.Add(retour.Value);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Converts each acompte child row of the declaration, stopping at the first failure.
        /// Acomptes that succeed with a value are appended to declaration.ListeAcompte.
        /// </summary>
        private BusinessResult AlimenterListeAcompteTVA(IDataTransferContainer conteneur, IDataTransferContainerRow ligneDeclTVA, DeclarationTVA declaration, bool estCompteBancaireManquant,
            DeclarationTVA declarationExistante)
        {
            var result = new BusinessResult();
            BusinessResult<AcompteTVA> retour;
            foreach (IDataTransferContainerRow ligneAcompteTVA in conteneur.GetChildRows(ligneDeclTVA, _echangeDeclTVAAcompte.NomTable))
            {
                if (!result.IsSuccess)
                {
                    break;
                }
                // The declaration's Id becomes the acompte's DeclTVAId. The existing declaration
                // is passed so the acompte can find its stored counterpart. The flag is passed by
                // value on every call, so a bank account violation found inside one acompte does
                // not suppress lookups in the next acompte.
                retour = ConteneurAcompteTVAVersEntiteAcompteTVA(conteneur, ligneAcompteTVA, declaration.Id, declaration.DateDeclaration, estCompteBancaireManquant, declarationExistante);
                result.Merge(retour);
                if (retour.IsSuccess && (retour.Value != null))
                {
                    declaration.ListeAcompte.Add(retour.Value);
                }
            }
            return result;
        }

        /// <summary>
        /// Converts each TVA code child row of the declaration, stopping at the first failure.
        /// Successful codes go to declaration.ListeTVACode, and their tiers lines go to
        /// listeDeclTvaTiers.
        /// </summary>
        private BusinessResult AlimenterListeTVACode(IDataTransferContainer conteneur, IDataTransferContainerRow ligneDeclTVA, DeclarationTVA declaration, List<TypeOperationTVA> listeTypeOperation, List<DeclarationTVATiers> listeDeclTvaTiers)
        {
            var result = new BusinessResult();
            BusinessResult<DeclarationTVACode> retour;
            foreach (IDataTransferContainerRow ligneTVACode in conteneur.GetChildRows(ligneDeclTVA, _echangeDeclTVACode.NomTable))
            {
                if (!result.IsSuccess)
                {
                    break;
                }
                // The declaration Id and date are passed down so that tiers lines carry the
                // declaration Id and error messages show the declaration date.
                retour = ConteneurDeclarationTVACodeVersEntiteDeclarationTVACode(conteneur, ligneTVACode, listeTypeOperation, listeDeclTvaTiers, declaration.Id, declaration.DateDeclaration);
                result.Merge(retour);
                if (retour.IsSuccess && (retour.Value != null))
                {
                    declaration.ListeTVACode.Add(retour.Value);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds one form entry from a form row and its synthesis link rows. It does no lookups
        /// and adds no errors; the amounts stay null when their columns are null.
        /// </summary>
        private DeclarationTVAFormulaire ConteneurDeclTVAFormulaireVersDeclTVAFormulaire(IDataTransferContainer conteneur, IDataTransferContainerRow ligneDeclTVAFormulaire)
        {
            var retour = new DeclarationTVAFormulaire
            {
                CodeFormulaireTVA = ligneDeclTVAFormulaire.Field<string>(_echangeDeclTVAFormulaire.FormulaireTvaCode.ColumnName),
                CodeLigneFormulaireTVA = ligneDeclTVAFormulaire.Field<string>(_echangeDeclTVAFormulaire.FormulaireTvaLigneCode.ColumnName),
                DeclarationTVAId = ligneDeclTVAFormulaire.Field<Guid>(_echangeDeclTVAFormulaire.DeclTVAId.ColumnName),
                Id = ligneDeclTVAFormulaire.Field<Guid>(_echangeDeclTVAFormulaire.Id.ColumnName),
                ListeDeclarationTVASynthese = new List<Guid>(),
                MontantHT = ligneDeclTVAFormulaire.Field<decimal?>(_echangeDeclTVAFormulaire.MontantHt.ColumnName),
                MontantTVA = ligneDeclTVAFormulaire.Field<decimal?>(_echangeDeclTVAFormulaire.MontantTva.ColumnName)
            };

            // DeclarationTVACodeId is taken from the link rows. With no link rows it stays
            // Guid.Empty. With several, the code id of the last link row wins, while every
            // synthesis id is kept: link rows pointing to codes A then B give B, and the list
            // holds both synthesis ids.
            var id = Guid.Empty;
            foreach (IDataTransferContainerRow ligneDeclTVASynthese in conteneur.GetChildRows(ligneDeclTVAFormulaire, _echangeDeclTVASyntheseFormulaire.NomTable))
            {
                id = ligneDeclTVASynthese.Field<Guid>(_echangeDeclTVASyntheseFormulaire.DeclTvaCodeId.ColumnName);
                retour.ListeDeclarationTVASynthese.Add(ligneDeclTVASynthese.Field<Guid>(_echangeDeclTVASyntheseFormulaire.DeclTvaSyntheseId.ColumnName));
            }
            retour.DeclarationTVACodeId = id;
            return retour;
        }

        /// <summary>
        /// Converts one tiers movement row with its details. The account number must be present and
        /// must resolve to an account id in the dossier; otherwise an error naming the declaration
        /// date (and the number, when present) is added and no value is returned.
        /// </summary>
        private BusinessResult<DeclarationTVATiersMvt> ConteneurDeclTVATiersMvtVersEntiteDeclTVATiersMvt(IDataTransferContainer conteneur, IDataTransferContainerRow ligneDeclTvaTiersMvt,
            Dictionary<Guid, Ecriture> dicoEcriturePrechargee, DateTime dateDeclaration)
        {
            var result = new BusinessResult<DeclarationTVATiersMvt>();
            var declTvaTiersMvt = new DeclarationTVATiersMvt
            {
                CodeJournal = ligneDeclTvaTiersMvt.Field<string>(_echangeDeclTVATiersMvt.CodeJournal.ColumnName),
                CodeLettrage = ligneDeclTvaTiersMvt.Field<string>(_echangeDeclTVATiersMvt.CodeLettr.ColumnName)
            };

            var noCompte = ligneDeclTvaTiersMvt.Field<string>(_echangeDeclTVATiersMvt.Compte.ColumnName);
            if (!string.IsNullOrWhiteSpace(noCompte))
            {
                // The number is resolved in the definition's dossier using the dossier's
                // account-number size setting. Every other field of the movement is filled only
                // once this lookup succeeds with an id.
                var retour = Fournisseur.DonnerCompteId(Definition.DossierId, noCompte, Definition.TailleNumeroCompte);
                result.Merge(retour);
                if (retour.IsSuccess && retour.Value.HasValue)
                {
                    declTvaTiersMvt.CompteId = retour.Value.Value;
                    declTvaTiersMvt.DatePiece = ligneDeclTvaTiersMvt.Field<DateTime>(_echangeDeclTVATiersMvt.DatePiece.ColumnName);
                    declTvaTiersMvt.DateValeurLettrage = ligneDeclTvaTiersMvt.Field<DateTime?>(_echangeDeclTVATiersMvt.DateValeurLettr.ColumnName);
                    declTvaTiersMvt.DeclTVAId = ligneDeclTvaTiersMvt.Field<Guid>(_echangeDeclTVATiersMvt.DeclTVAId.ColumnName);
                    declTvaTiersMvt.DossierId = Definition.DossierId;
                    declTvaTiersMvt.EstIgnore = ligneDeclTvaTiersMvt.Field<bool>(_echangeDeclTVATiersMvt.EstIgnore.ColumnName);
                    declTvaTiersMvt.Id = ligneDeclTvaTiersMvt.Field<Guid>(_echangeDeclTVATiersMvt.Id.ColumnName);
                    declTvaTiersMvt.LibelleMouvement = ligneDeclTvaTiersMvt.Field<string>(_echangeDeclTVATiersMvt.LibelleMouvement.ColumnName);
                    declTvaTiersMvt.ListeTVATiersDetail = new List<DeclarationTVATiersDetail>();
                    // The cash-basis treatment mode is optional: when the column is null,
                    // ModeTraitementEncais keeps its default.
                    var modeTraitementId = ligneDeclTvaTiersMvt.Field<int?>(_echangeDeclTVATiersMvt.ModeTraitementEncaisId.ColumnName);
                    if (modeTraitementId.HasValue)
                    {
                        declTvaTiersMvt.ModeTraitementEncais = EnumHelper.GetValueOfEnum<ModeTraitementEncais>(modeTraitementId.Value);
                    }
                    declTvaTiersMvt.MontantAutreCredit = ligneDeclTvaTiersMvt.Field<decimal?>(_echangeDeclTVATiersMvt.MontantAutreCredit.ColumnName);
                    declTvaTiersMvt.MontantAutreDebit = ligneDeclTvaTiersMvt.Field<decimal?>(_echangeDeclTVATiersMvt.MontantAutreDebit.ColumnName);
                    declTvaTiersMvt.MontantTTCCredit = ligneDeclTvaTiersMvt.Field<decimal?>(_echangeDeclTVATiersMvt.MontantTtcCredit.ColumnName);
                    declTvaTiersMvt.MontantTTCDebit = ligneDeclTvaTiersMvt.Field<decimal?>(_echangeDeclTVATiersMvt.MtTtcDebit.ColumnName);
                    declTvaTiersMvt.NumeroPiece = ligneDeclTvaTiersMvt.Field<string>(_echangeDeclTVATiersMvt.NoPiece.ColumnName);

                    // Links the movement to a preloaded écriture and to one of its movements when
                    // possible. A missing link leaves the fields unset and is not an error.
                    AlimenterInformationsEcriture(ligneDeclTvaTiersMvt, dicoEcriturePrechargee, declTvaTiersMvt);

                    // Detail rows are converted until one fails. A detail whose VAT code is
                    // unknown fails the whole movement, and therefore the declaration.
                    foreach (IDataTransferContainerRow ligneTVATiersDetail in conteneur.GetChildRows(ligneDeclTvaTiersMvt, _echangeDeclTVATiersDetail.NomTable))
                    {
                        if (!result.IsSuccess)
                        {
                            break;
                        }
                        var resultTVATiersDetail = ConteneurDeclarationTVATiersDetailVersDeclarationTVATiersDetail(ligneTVATiersDetail, dateDeclaration);
                        result.Merge(resultTVATiersDetail);
                        if (resultTVATiersDetail.IsSuccess && resultTVATiersDetail.Value != null)
                        {
                            declTvaTiersMvt.ListeTVATiersDetail.Add(resultTVATiersDetail.Value);
                        }
                    }
                }
                else
                {
                    // The account number was given but no account id came back, either because the
                    // lookup failed or because it returned no value. Both cases produce the same
                    // "unknown account" error.
                    result.AddError(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeclTVAImpossibleCompteInexistant",
                        dateDeclaration.ToShortDateString(), noCompte);
                }
            }
            else
            {
                // A blank or whitespace-only account number is an error rather than a skipped
                // field, so a movement cannot be stored without an account.
                result.AddError(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeclTVAImpossibleCompteNonRenseigne",
                    dateDeclaration.ToShortDateString());
            }

            // Value is left null on any failure. Callers therefore check both IsSuccess and a
            // non-null Value before adding the movement.
            if (result.IsSuccess)
            {
                // Succès : Insertion
                result.Value = declTvaTiersMvt;
            }
            return result;
        }

        /// <summary>
        /// Copies the invoice date from the preloaded écriture and finds the matching movement
        /// inside it by order number. It has no result object: every miss silently leaves the
        /// target fields as they were.
        /// </summary>
        private void AlimenterInformationsEcriture(IDataTransferContainerRow ligneDeclTvaTiersMvt, Dictionary<Guid, Ecriture> dicoEcriturePrechargee, DeclarationTVATiersMvt declTvaTiersMvt)
        {
            var ecritureId = ligneDeclTvaTiersMvt.Field<Guid?>(_echangeDeclTVATiersMvt.EcritureId.ColumnName);
            // Rows without an écriture id, or with an id the preload did not return, are skipped.
            // The dictionary can contain a null écriture, which the next test covers.
            if (!ecritureId.IsNullOrEmpty() && dicoEcriturePrechargee.TryGetValue(ecritureId.Value, out Ecriture ecriture))
            {
                if (ecriture?.EcritureInfosSaisie != null)
                {
                    declTvaTiersMvt.DateFacture = ecriture.EcritureInfosSaisie.DateFacture;

                    // The movement order number is read as a non-nullable int, unlike the
                    // écriture's own order number column.
                    var noOrdreMvt = ligneDeclTvaTiersMvt.Field<int>(_echangeDeclTVATiersMvt.NoOrdreMouvement.ColumnName);
                    // The first movement of the écriture with the same NoOrdre is taken. If none
                    // matches, MouvementId stays unset while DateFacture has already been copied.
                    var mouvement = ecriture.ListeMouvement.FirstOrDefault(m => m.MvtInfosBase.NoOrdre == noOrdreMvt);
                    if (mouvement != null)
                    {
                        declTvaTiersMvt.MouvementId = mouvement.Id;
                    }
                }
            }
        }

        /// <summary>
        /// Converts one tiers detail row. Ids, the ignore flag and the four amounts come straight
        /// from the row. The VAT code is optional here, unlike on TVA code rows.
        /// </summary>
        private BusinessResult<DeclarationTVATiersDetail> ConteneurDeclarationTVATiersDetailVersDeclarationTVATiersDetail(IDataTransferContainerRow ligneDetail, DateTime dateDeclaration)
        {
            var result = new BusinessResult<DeclarationTVATiersDetail>();
            var entite = new DeclarationTVATiersDetail
            {
                DeclTVAId = ligneDetail.Field<Guid>(_echangeDeclTVATiersDetail.DeclTVAId.ColumnName),
                DeclTVATiersMvtId = ligneDetail.Field<Guid>(_echangeDeclTVATiersDetail.DeclTvaTiersMvtId.ColumnName),
                DossierId = Definition.DossierId,
                EstIgnore = ligneDetail.Field<bool>(_echangeDeclTVATiersDetail.EstIgnore.ColumnName),
                Id = ligneDetail.Field<Guid>(_echangeDeclTVATiersDetail.Id.ColumnName),
                MontantHTCredit = ligneDetail.Field<decimal?>(_echangeDeclTVATiersDetail.MontantHtCredit.ColumnName),
                MontantHTDebit = ligneDetail.Field<decimal?>(_echangeDeclTVATiersDetail.MontantHtDebit.ColumnName),
                MontantTVACredit = ligneDetail.Field<decimal?>(_echangeDeclTVATiersDetail.MontantTvaCredit.ColumnName),
                MontantTVADebit = ligneDetail.Field<decimal?>(_echangeDeclTVATiersDetail.MontantTvaDebit.ColumnName)
            };

            var codeTVA = ligneDetail.Field<string>(_echangeDeclTVATiersDetail.CodeTVA.ColumnName);
            // A blank code leaves TvaId and TauxTVA unset without an error, and the detail is
            // still returned.
            if (!string.IsNullOrWhiteSpace(codeTVA))
            {
                var retour = Fournisseur.DonnerTVA(Definition.DossierId, codeTVA);
                result.Merge(retour);
                if (retour.IsSuccess && (retour.Value != null))
                {
                    entite.TvaId = retour.Value.Id;
                    // The rate is kept only when the code resolves to a VAT rate of the dossier;
                    // otherwise the detail fails with an "unknown VAT code" error.
                    entite.TauxTVA = ligneDetail.Field<decimal?>(_echangeDeclTVATiersDetail.TauxTva.ColumnName);
                }
                else
                {
                    // Reached both when the lookup fails and when it succeeds with no rate. The
                    // message names the declaration date and the code.
                    result.AddError(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeclTVAImpossibleCodeTVAInexistant",
                        dateDeclaration.ToShortDateString(), codeTVA);
                }
            }
            if (result.IsSuccess)
            {
                result.Value = entite;
            }
            return result;
        }

        /// <summary>
        /// Converts one acompte row and its bank account child rows. Many amount and option fields
        /// are forced to null. The sending states are merged with the stored acompte of the same
        /// date, and bank account lookups stop at the first violation.
        /// </summary>
        private BusinessResult<AcompteTVA> ConteneurAcompteTVAVersEntiteAcompteTVA(IDataTransferContainer conteneur, IDataTransferContainerRow ligneAcompteTVA, Guid declTVAId, DateTime dateDeclaration, bool estCompteBancaireManquant, DeclarationTVA declarationExistante)
        {
            var result = new BusinessResult<AcompteTVA>();
            var acompteTVA = new AcompteTVA();
            acompteTVA.DeclTVAId = declTVAId;
            acompteTVA.DossierId = Definition.DossierId;
            acompteTVA.DtAcompte = ligneAcompteTVA.Field<DateTime>(_echangeDeclTVAAcompte.DateAcompte.ColumnName);

            AcompteTVA acompteExistant = null;
            if (declarationExistante != null && !declarationExistante.ListeAcompte.IsNullOrEmpty())
            {
                // Within the existing declaration, the stored acompte is matched by calendar day
                // only, the same way the declaration itself was matched.
                acompteExistant = declarationExistante.ListeAcompte.FirstOrDefault(a => a.DtAcompte.ComparesDates(acompteTVA.DtAcompte, DateComparisonType.DateOnly) == 0);
            }

            BusinessResult<DeclTvaCptBancaire> retourCompteBancaire;

            // The refund account is looked up only while no bank account violation has been seen
            // for this declaration or acompte. A violation here marks the flag, so this acompte's
            // bank account rows are skipped below.
            if (!estCompteBancaireManquant)
            {
                var retour = RenseignerCptRembtId(acompteTVA, ligneAcompteTVA, dateDeclaration);
                result.Merge(retour);
                estCompteBancaireManquant = retour.HasViolations();
            }

            acompteTVA.DtEnvoi = ligneAcompteTVA.Field<DateTime?>(_echangeDeclTVAAcompte.DateGenerationEdiAcompte.ColumnName);
            acompteTVA.DtEnvoiRembt = ligneAcompteTVA.Field<DateTime?>(_echangeDeclTVAAcompte.DateGenerationEdiRembtAcompte.ColumnName);
            // These fields are set to null rather than read from the row, so an acompte added
            // through this step never carries values for them.
            acompteTVA.EstAcompteSuspendu = null;
            acompteTVA.EstEnvoiEdiSansRglt = ligneAcompteTVA.Field<bool>(_echangeDeclTVAAcompte.EstEnvoiEdiSansRglt.ColumnName);
            acompteTVA.EstGenerationAuto = ligneAcompteTVA.Field<bool>(_echangeDeclTVAAcompte.EstGenerationAuto.ColumnName);
            // Must come after DtAcompte is set and the stored acompte is found, since the stored
            // sending states are what it compares against.
            AlimenterEtatDepotAcompte(acompteTVA, ligneAcompteTVA, acompteExistant);
            acompteTVA.ExcedentsImputes = null;
            acompteTVA.Id = ligneAcompteTVA.Field<Guid>(_echangeDeclTVAAcompte.Id.ColumnName);
            acompteTVA.ImputationCreanceFiscale = null;
            acompteTVA.ListeCptBancaires = new List<DeclTvaCptBancaire>();
            acompteTVA.ModulationAjustement = null;
            acompteTVA.MtAPayer = null;
            acompteTVA.MtDeclare = null;
            acompteTVA.MtInitial = ligneAcompteTVA.Field<decimal?>(_echangeDeclTVAAcompte.MontantInitial.ColumnName);
            acompteTVA.RembTVAImmos = null;

            // Alimenter la liste
            foreach (IDataTransferContainerRow ligneAcompteCptBancaire in conteneur.GetChildRows(ligneAcompteTVA, _echangeDeclTVAAcompteCptBancaire.NomTable))
            {
                if (!result.IsSuccess)
                {
                    break;
                }
                // Once the refund account or an earlier bank account row of this acompte produced
                // a violation, remaining rows are skipped without a lookup. The acompte itself is
                // still returned with a shorter list.
                if (!estCompteBancaireManquant)
                {
                    retourCompteBancaire = ConteneurDeclarationTVAAcompteCptBancaireVersEntiteDeclarationTVACptBancaire(ligneAcompteCptBancaire, dateDeclaration);
                    result.Merge(retourCompteBancaire);
                    estCompteBancaireManquant = retourCompteBancaire.HasViolations();

                    if (retourCompteBancaire.IsSuccess && (retourCompteBancaire.Value != null))
                    {
                        acompteTVA.ListeCptBancaires.Add(retourCompteBancaire.Value);
                    }
                }
            }
            // The acompte is returned only when nothing failed. A bank account warning alone does
            // not clear it here; whether it counts as a failure depends on IsSuccess.
            if (result.IsSuccess)
            {
                result.Value = acompteTVA;
            }
            return result;
        }

        /// <summary>
        /// Sets the acompte's filing and refund filing states from the row, then keeps a state of
        /// Envoyee from the stored acompte.
        /// </summary>
        private void AlimenterEtatDepotAcompte(AcompteTVA acompte, IDataTransferContainerRow ligneAcompteTVA, AcompteTVA acompteExistant)
        {
            // The filing state column is required, while the refund filing state is applied only
            // when present.
            acompte.EtatDepotDGFIP = EnumHelper.GetValueOfEnum<EtatEnvoiDeclarationTVA>(ligneAcompteTVA.Field<int>(_echangeDeclTVAAcompte.EtatEnvoiAcompteId.ColumnName));
            var etatEnvoiReb = ligneAcompteTVA.Field<int?>(_echangeDeclTVAAcompte.EtatEnvoiRembtAcompteId.ColumnName);
            if (etatEnvoiReb.HasValue)
            {
                acompte.EtatDepotRembDGFIP = EnumHelper.GetValueOfEnum<EtatEnvoiDeclarationTVA>(etatEnvoiReb.Value);
            }
            // Envoyee is sticky. If the stored acompte was already sent, an incoming state of not
            // sent is replaced by Envoyee. Any other stored state leaves the incoming value
            // unchanged.
            if (acompteExistant != null)
            {
                if (acompteExistant.EtatDepotDGFIP == EtatEnvoiDeclarationTVA.Envoyee)
                {
                    acompte.EtatDepotDGFIP = EtatEnvoiDeclarationTVA.Envoyee;
                }

                if (acompteExistant.EtatDepotRembDGFIP != null)
                {
                    if (acompteExistant.EtatDepotRembDGFIP.Value == EtatEnvoiDeclarationTVA.Envoyee)
                    {
                        acompte.EtatDepotRembDGFIP = EtatEnvoiDeclarationTVA.Envoyee;
                    }
                }
            }
        }

        /// <summary>
        /// Converts an acompte bank account row. The percentage is read only when the account id
        /// resolves, and no value is returned when the lookup raised the bank account warning.
        /// </summary>
        private BusinessResult<DeclTvaCptBancaire> ConteneurDeclarationTVAAcompteCptBancaireVersEntiteDeclarationTVACptBancaire(IDataTransferContainerRow ligneAcompteCptBancaire, DateTime dateDeclaration)
        {
            var result = new BusinessResult<DeclTvaCptBancaire>();
            var cptBancaire = new DeclTvaCptBancaire();
            result.Merge(RenseignerCptBancaireAcompteId(cptBancaire, ligneAcompteCptBancaire, dateDeclaration));
            if (!result.HasViolations())
            {
                cptBancaire.Prc = ligneAcompteCptBancaire.Field<decimal>(_echangeDeclTVAAcompteCptBancaire.Prc.ColumnName);
                result.Value = cptBancaire;
            }
            return result;
        }

        /// <summary>
        /// Same conversion for a declaration-level bank account row, reading the declaration bank
        /// account table instead of the acompte one.
        /// </summary>
        private BusinessResult<DeclTvaCptBancaire> ConteneurDeclarationTVACptBancaireVersEntiteDeclarationTVACptBancaire(IDataTransferContainerRow ligneCptBancaire, DateTime dateDeclaration)
        {
            var result = new BusinessResult<DeclTvaCptBancaire>();
            var cptBancaire = new DeclTvaCptBancaire();
            result.Merge(RenseignerCptBancaireId(cptBancaire, ligneCptBancaire, dateDeclaration));
            if (!result.HasViolations())
            {
                cptBancaire.Prc = ligneCptBancaire.Field<decimal>(_echangeDeclTVACptBancaire.Prc.ColumnName);
                result.Value = cptBancaire;
            }
            return result;
        }

        /// <summary>
        /// Converts one TVA code row with its syntheses. The VAT code is required and must resolve
        /// in the dossier. The operation type is optional and matched by code. Each synthesis's
        /// tiers lines go to the shared listeDeclTvaTiers.
        /// </summary>
        private BusinessResult<DeclarationTVACode> ConteneurDeclarationTVACodeVersEntiteDeclarationTVACode(IDataTransferContainer conteneur, IDataTransferContainerRow ligneTVACode, List<TypeOperationTVA> listeTypeOperation, List<DeclarationTVATiers> listeDeclTvaTiers, Guid declTVAId, DateTime dateDeclaration)
        {
            var result = new BusinessResult<DeclarationTVACode>();
            var declarationTVACode = new DeclarationTVACode
            {
                Code = ligneTVACode.Field<string>(_echangeDeclTVACode.Code.ColumnName),
                EstExcluDeclaration = ligneTVACode.Field<bool>(_echangeDeclTVACode.EstExcluDeclaration.ColumnName),
                FaitGenerateurTVA = EnumHelper.GetValueOfEnum<FaitGenerateurTVA>(ligneTVACode.Field<int>(_echangeDeclTVACode.FaitGenerateurId.ColumnName)),
                Id = ligneTVACode.Field<Guid>(_echangeDeclTVACode.Id.ColumnName),
                Libelle = ligneTVACode.Field<string>(_echangeDeclTVACode.Libelle.ColumnName)
            };

            var codeTVA = ligneTVACode.Field<string>(_echangeDeclTVACode.CodeTVA.ColumnName);
            // A blank code is an error here, whereas a blank code on a tiers detail is accepted.
            if (!string.IsNullOrWhiteSpace(codeTVA))
            {
                var retour = Fournisseur.DonnerTVA(Definition.DossierId, codeTVA);
                result.Merge(retour);
                if (retour.IsSuccess && retour.Value != null)
                {
                    declarationTVACode.TVAId = retour.Value.Id;
                    var codeTypeOperationTVA = ligneTVACode.Field<string>(_echangeDeclTVACode.TypeOperationTVACode.ColumnName);
                    if (!string.IsNullOrWhiteSpace(codeTypeOperationTVA))
                    {
                        // Matched with ordinal comparison ignoring case. An unknown operation code
                        // leaves TypeOperationTVA unset without an error.
                        var typeOperation = listeTypeOperation.FirstOrDefault(t => string.Compare(t.Code, codeTypeOperationTVA, StringComparison.OrdinalIgnoreCase) == 0);
                        if (typeOperation != null)
                        {
                            declarationTVACode.TypeOperationTVA = typeOperation;
                        }
                    }
                    // The synthesis list is created only when the VAT code resolves. On the
                    // failure paths the code is not returned anyway, so no caller sees a null
                    // list.
                    declarationTVACode.ListeTVASynthese = new List<DeclarationTVASynthese>();
                    foreach (IDataTransferContainerRow ligneTVASynthese in conteneur.GetChildRows(ligneTVACode, _echangeDeclTVASynthese.NomTable))
                    {
                        if (!result.IsSuccess)
                        {
                            break;
                        }
                        var tvaSyntheseResult = ConteneurDeclarationTVASyntheseVersEntiteDeclarationTVASynthese(conteneur, ligneTVASynthese, listeDeclTvaTiers, declTVAId, declarationTVACode.Id, dateDeclaration);
                        result.Merge(tvaSyntheseResult);
                        if (tvaSyntheseResult.IsSuccess && (tvaSyntheseResult.Value != null))
                        {
                            declarationTVACode.ListeTVASynthese.Add(tvaSyntheseResult.Value);
                        }
                    }
                }
                else
                {
                    // Reached when the VAT lookup fails or returns no rate; the message names the
                    // declaration date and the code.
                    result.AddError(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeclTVAImpossibleCodeTVAInexistant",
                        dateDeclaration.ToShortDateString(), codeTVA);
                }
            }
            else
            {
                result.AddError(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeclTVAImpossibleCodeTVANonRenseigne",
                    dateDeclaration.ToShortDateString());
            }
            if (result.IsSuccess)
            {
                result.Value = declarationTVACode;
            }
            return result;
        }

        /// <summary>
        /// Converts one synthesis row of a TVA code. Every amount column is copied as is. Its tiers
        /// lines are converted and appended to the shared listeDeclTvaTiers, not to the synthesis's
        /// own ListeTVATiers, which stays empty.
        /// </summary>
        private BusinessResult<DeclarationTVASynthese> ConteneurDeclarationTVASyntheseVersEntiteDeclarationTVASynthese(IDataTransferContainer conteneur, IDataTransferContainerRow ligneTVASynthese, List<DeclarationTVATiers> listeDeclTvaTiers, Guid declTVAId, Guid declTVACodeId, DateTime dateDeclaration)
        {
            var result = new BusinessResult<DeclarationTVASynthese>();
            var syntheseTVA = new DeclarationTVASynthese
            {
                Id = ligneTVASynthese.Field<Guid>(_echangeDeclTVASynthese.Id.ColumnName),
                ListeTVATiers = new List<DeclarationTVATiers>(),
                MontantHTMvtCredit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantHtMvtCredit.ColumnName),
                MontantHTMvtDebit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantHtMvtDebit.ColumnName),
                MontantHTNonRegleCredit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantHtNonRegleCredit.ColumnName),
                MontantHTNonRegleDebit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantHtNonRegleDebit.ColumnName),
                MontantHTNonReglePrecCredit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantHtNonReglePrecCredit.ColumnName),
                MontantHTNonReglePrecDebit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantHtNonReglePrecDebit.ColumnName),
                MontantHTRecapCredit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantHtRecapCredit.ColumnName),
                MontantHTRecapDebit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantHtRecapDebit.ColumnName),
                MontantHTRecapPrecCredit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantHtRecapPrecCredit.ColumnName),
                MontantHTRecapPrecDebit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantHtRecapPrecDebit.ColumnName),
                MontantTVAMvtCredit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantTvaMvtCredit.ColumnName),
                MontantTVAMvtDebit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantTvaMvtDebit.ColumnName),
                MontantTVANonRegleCredit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantTvaNonRegleCredit.ColumnName),
                MontantTVANonRegleDebit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantTvaNonRegleDebit.ColumnName),
                MontantTVANonReglePrecCredit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantTvaNonReglePrecCredit.ColumnName),
                MontantTVANonReglePrecDebit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantTvaNonReglePrecDebit.ColumnName),
                MontantTVARecapCredit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantTvaRecapCredit.ColumnName),
                MontantTVARecapDebit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantTvaRecapDebit.ColumnName),
                MontantTVARecapPrecCredit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantTvaRecapPrecCredit.ColumnName),
                MontantTVARecapPrecDebit = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.MontantTvaRecapPrecDebit.ColumnName),
                TauxTVA = ligneTVASynthese.Field<decimal?>(_echangeDeclTVASynthese.TauxTva.ColumnName)
            };
            BusinessResult<DeclarationTVATiers> retour;
            foreach (IDataTransferContainerRow ligneTVATiers in conteneur.GetChildRows(ligneTVASynthese, _echangeDeclTVATiers.NomTable))
            {
                if (!result.IsSuccess)
                {
                    break;
                }
                // Each tiers line receives the declaration, TVA code and synthesis ids, so the
                // flat list can still be tied back to its place in the tree.
                retour = ConteneurTVATiersVersEntiteTVATiers(ligneTVATiers, declTVAId, declTVACodeId, syntheseTVA.Id, dateDeclaration);
                result.Merge(retour);
                if (retour.IsSuccess && (retour.Value != null))
                {
                    // Tiers lines from every code and synthesis of the declaration end up in this
                    // one list, which the caller passes to AddRow next to the declaration.
                    listeDeclTvaTiers.Add(retour.Value);
                }
            }
            if (result.IsSuccess)
            {
                result.Value = syntheseTVA;
            }
            return result;
        }

        /// <summary>
        /// Converts one tiers row. As for tiers movements, the account number is required and must
        /// resolve in the dossier, with the same two error messages; all other fields are copied
        /// only when it does.
        /// </summary>
        private BusinessResult<DeclarationTVATiers> ConteneurTVATiersVersEntiteTVATiers(IDataTransferContainerRow ligneTVATiers, Guid declTVAId,
            Guid declTVACodeId, Guid declTVASyntheseId, DateTime dateDeclaration)
        {
            var result = new BusinessResult<DeclarationTVATiers>();
            var declTVATiers = new DeclarationTVATiers
            {
                CodeLettrage = ligneTVATiers.Field<string>(_echangeDeclTVATiers.CodeLettr.ColumnName)
            };

            var noCompte = ligneTVATiers.Field<string>(_echangeDeclTVATiers.Compte.ColumnName);
            if (!string.IsNullOrWhiteSpace(noCompte))
            {
                var retour = Fournisseur.DonnerCompteId(Definition.DossierId, noCompte, Definition.TailleNumeroCompte);
                result.Merge(retour);
                if (retour.IsSuccess && retour.Value.HasValue)
                {
                    declTVATiers.CompteId = retour.Value.Value;
                    declTVATiers.DateValeurLettrage = ligneTVATiers.Field<DateTime?>(_echangeDeclTVATiers.DateValeurLettr.ColumnName);
                    declTVATiers.DeclTVACodeId = declTVACodeId;
                    declTVATiers.DeclTVAId = declTVAId;
                    declTVATiers.DeclTVASyntheseId = declTVASyntheseId;
                    declTVATiers.DossierId = Definition.DossierId;
                    declTVATiers.Id = ligneTVATiers.Field<Guid>(_echangeDeclTVATiers.Id.ColumnName);
                    declTVATiers.MontantHTAffecteCredit = ligneTVATiers.Field<decimal?>(_echangeDeclTVATiers.MontantHtAffecteCredit.ColumnName);
                    declTVATiers.MontantHTAffecteDebit = ligneTVATiers.Field<decimal?>(_echangeDeclTVATiers.MontantHtAffecteDebit.ColumnName);
                    declTVATiers.MontantHTRegulCredit = ligneTVATiers.Field<decimal?>(_echangeDeclTVATiers.MontantHtRegulCredit.ColumnName);
                    declTVATiers.MontantHTRegulDebit = ligneTVATiers.Field<decimal?>(_echangeDeclTVATiers.MontantHtRegulDebit.ColumnName);
                    declTVATiers.MontantHTRepartiCredit = ligneTVATiers.Field<decimal?>(_echangeDeclTVATiers.MontantHtRepartiCredit.ColumnName);
                    declTVATiers.MontantHTRepartiDebit = ligneTVATiers.Field<decimal?>(_echangeDeclTVATiers.MontantHtRepartiDebit.ColumnName);
                    declTVATiers.MontantTTCAffecteCredit = ligneTVATiers.Field<decimal?>(_echangeDeclTVATiers.MontantTtcAffecteCredit.ColumnName);
                    declTVATiers.MontantTTCAffecteDebit = ligneTVATiers.Field<decimal?>(_echangeDeclTVATiers.MontantTtcAffecteDebit.ColumnName);
                    declTVATiers.MontantTTCARepartirCredit = ligneTVATiers.Field<decimal?>(_echangeDeclTVATiers.MontantTtcARepartirCredit.ColumnName);
                    declTVATiers.MontantTTCARepartirDebit = ligneTVATiers.Field<decimal?>(_echangeDeclTVATiers.MontantTtcARepartirDebit.ColumnName);
                    declTVATiers.MontantTVAAffecteCredit = ligneTVATiers.Field<decimal?>(_echangeDeclTVATiers.MontantTvaAffecteCredit.ColumnName);
                    declTVATiers.MontantTVAAffecteDebit = ligneTVATiers.Field<decimal?>(_echangeDeclTVATiers.MontantTvaAffecteDebit.ColumnName);
                    declTVATiers.MontantTVARegulCredit = ligneTVATiers.Field<decimal?>(_echangeDeclTVATiers.MontantTvaRegulCredit.ColumnName);
                    declTVATiers.MontantTVARegulDebit = ligneTVATiers.Field<decimal?>(_echangeDeclTVATiers.MontantTvaRegulDebit.ColumnName);
                    declTVATiers.MontantTVARepartiCredit = ligneTVATiers.Field<decimal?>(_echangeDeclTVATiers.MontantTvaRepartiCredit.ColumnName);
                    declTVATiers.MontantTVARepartiDebit = ligneTVATiers.Field<decimal?>(_echangeDeclTVATiers.MontantTvaRepartiDebit.ColumnName);
                    declTVATiers.PourcentageHTAffecte = ligneTVATiers.Field<decimal?>(_echangeDeclTVATiers.PourcHtAffecte.ColumnName);
                    declTVATiers.PourcentageTVAAffecte = ligneTVATiers.Field<decimal?>(_echangeDeclTVATiers.PourcTvaAffecte.ColumnName);
                    // Value is set inside the success branch. On either error path it stays null,
                    // so the caller adds nothing.
                    result.Value = declTVATiers;
                }
                else
                {
                    result.AddError(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeclTVAImpossibleCompteInexistant",
                        dateDeclaration.ToShortDateString(), noCompte);
                }
            }
            else
            {
                result.AddError(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeclTVAImpossibleCompteNonRenseigne",
                    dateDeclaration.ToShortDateString());
            }
            return result;
        }

        /// <summary>
        /// Fills the declaration header from the row and validates it against existing
        /// declarations. It checks ordering first, then the calculation mode, then the form code,
        /// and stops at the first failure. The boolean value reports a refund bank account
        /// violation and stays false when any earlier check fails.
        /// </summary>
        private BusinessResult<bool> AlimenterControlerInfosDeclarationTVA(DeclarationTVA declaration, IDataTransferContainerRow ligneDeclTVA, List<DeclarationTVA> listeDeclaration, DeclarationTVA declarationExistante)
        {
            var result = new BusinessResult<bool> { Value = false };
            DeclarationTVA declarationPrecedente = null;

            declaration.DossierId = Definition.DossierId;
            declaration.EtatDecl = EnumHelper.GetValueOfEnum<EtatDeclarationTVA>(ligneDeclTVA.Field<int>(_echangeDeclTVA.EtatDeclTVAId.ColumnName));
            // The version number is built from the version and revision columns, both nullable, by
            // DeclarationTVARules.
            declaration.NoVersApplicationCalcul = DeclarationTVARules.CreerVersionDeclaration(ligneDeclTVA.Field<int?>(_echangeDeclTVA.NoVersApplicationCalcul.ColumnName), ligneDeclTVA.Field<int?>(_echangeDeclTVA.NoRevisionApplicationCalcul.ColumnName));
            declaration.ModeCalcul = EnumHelper.GetValueOfEnum<ModeCalculDeclarationTVA>(ligneDeclTVA.Field<int>(_echangeDeclTVA.ModeCalculDeclTVAId.ColumnName));
            declaration.Periodicite = EnumHelper.GetValueOfEnum<CFGIP.General.Parametres.Tiers.PeriodiciteTVA>(ligneDeclTVA.Field<int>(_echangeDeclTVA.PeriodiciteTVAId.ColumnName));
            declaration.DateRefTvaAvantDeclaration = ligneDeclTVA.Field<DateTime>(_echangeDeclTVA.DateRefTVAAvantDecl.ColumnName);
            // A null column counts as false. The DBNull test runs first so that Field<bool> is
            // read only when the column holds a value.
            declaration.EstValidationDefinitive = !(ligneDeclTVA[_echangeDeclTVA.EstValidationDefinitive.ColumnName] is DBNull) && ligneDeclTVA.Field<bool>(_echangeDeclTVA.EstValidationDefinitive.ColumnName);
            declaration.DtValidationDefinitive = ligneDeclTVA.Field<DateTime?>(_echangeDeclTVA.DtValidationDefinitive.ColumnName);

            // Ordering is checked before anything depends on the previous declaration; with an
            // ordering error, the calculation mode check and the rest of the header are skipped.
            result.Merge(ControlerCoherenceDeclaration(listeDeclaration, declaration.DateDeclaration, declaration.EtatDecl));
            if (result.IsSuccess)
            {
                // The previous declaration is looked up once here and reused for the calculation
                // mode check and the independence rules below.
                declarationPrecedente = DonnerDeclarationPrecedente(listeDeclaration, declaration.DateDeclaration);
                result.Merge(ControlerCoherenceModeCalcul(listeDeclaration, declaration, declarationPrecedente));
            }
            if (result.IsSuccess)
            {
                // For a declaration that is not open, independence is derived from the calculation
                // modes. With no previous declaration, the declaration counts as independent and
                // has no previous end date. For an open declaration, the flag is taken from the
                // row.
                if (declaration.EtatDecl != EtatDeclarationTVA.Ouverte)
                {
                    if (declarationPrecedente != null)
                    {
                        declaration.DateFinDeclPrecedente = declarationPrecedente.DateDeclaration;
                        // Trace: a current Encaissement declaration after a previous Debit one
                        // gives true; the same current mode after a previous Facturation one gives
                        // false. Either way, the previous end date is the previous declaration's
                        // date.
                        declaration.EstIndependanteDerniereDecl = EstDeclarationIndependantePrecedente(declaration.ModeCalcul, declarationPrecedente.ModeCalcul);
                    }
                    else
                    {
                        declaration.DateFinDeclPrecedente = null;
                        declaration.EstIndependanteDerniereDecl = true;
                    }
                }
                else
                {
                    // An open declaration keeps a previous end date only when it is not
                    // independent and a previous declaration exists; otherwise the end date is
                    // cleared.
                    declaration.EstIndependanteDerniereDecl = ligneDeclTVA.Field<bool>(_echangeDeclTVA.EstIndependanteDerniereDecl.ColumnName);
                    if (!declaration.EstIndependanteDerniereDecl && declarationPrecedente != null)
                    {
                        declaration.DateFinDeclPrecedente = declarationPrecedente.DateDeclaration;
                    }
                    else
                    {
                        declaration.DateFinDeclPrecedente = null;
                    }
                }

                // An unknown form code is an error and stops the rest of the header from being
                // filled, including the refund account check, so the returned flag stays false.
                result.Merge(RenseignerCodeFormulaire(declaration, ligneDeclTVA));
                if (result.IsSuccess)
                {
                    var typeAssujetiTVAId = ligneDeclTVA.Field<int?>(_echangeDeclTVA.TypeAssujetiTVAId.ColumnName);
                    if (typeAssujetiTVAId.HasValue)
                    {
                        declaration.TypeAssujeti = EnumHelper.GetValueOfEnum<CFGIP.General.Parametres.Tiers.InformationAssujetissement>(typeAssujetiTVAId.Value);
                    }

                    AlimenterEtatEnvoiDeclaration(declaration, ligneDeclTVA, declarationExistante);
                    declaration.DateCloture = ligneDeclTVA.Field<DateTime?>(_echangeDeclTVA.DateCloture.ColumnName);
                    declaration.DateDebutRecherche = ligneDeclTVA.Field<DateTime>(_echangeDeclTVA.DateDebutRecherche.ColumnName);
                    declaration.EstANouveauxExclus = ligneDeclTVA.Field<bool>(_echangeDeclTVA.EstANExclus.ColumnName);
                    declaration.EstCalculAPartirPtageExistant = ligneDeclTVA.Field<bool>(_echangeDeclTVA.EstCalculAPartirPtage.ColumnName);
                    declaration.EstCalculEncais = ligneDeclTVA.Field<bool>(_echangeDeclTVA.EstCalculEncais.ColumnName);
                    declaration.EstCalculEncaisManuel = ligneDeclTVA.Field<bool>(_echangeDeclTVA.EstCalculEncaisManuel.ColumnName);
                    declaration.EstControleDeclOk = ligneDeclTVA.Field<bool?>(_echangeDeclTVA.EstCtrlDeclOk.ColumnName);
                    declaration.EstControleEcartOk = ligneDeclTVA.Field<bool>(_echangeDeclTVA.EstCtrlEcartOk.ColumnName);
                    declaration.EstControleEncaisOk = ligneDeclTVA.Field<bool>(_echangeDeclTVA.EstCtrlEncaisOk.ColumnName);
                    declaration.EstControleMouvementOk = ligneDeclTVA.Field<bool>(_echangeDeclTVA.EstCtrlMvtOk.ColumnName);
                    declaration.EstEnvoiEdiSansRglt = ligneDeclTVA.Field<bool>(_echangeDeclTVA.EstEnvoiEdiSansRglt.ColumnName);
                    declaration.TauxPourConges = ligneDeclTVA.Field<decimal?>(_echangeDeclTVA.TauxPourConges.ColumnName);
                    declaration.DtGeneration = ligneDeclTVA.Field<DateTime?>(_echangeDeclTVA.DateGenerationEdiDeclTVA.ColumnName);
                    declaration.DtGenerationRembt = ligneDeclTVA.Field<DateTime?>(_echangeDeclTVA.DateGenerationEdiRembtDeclTVA.ColumnName);
                    declaration.DateReferenceTVAAvantModif = ligneDeclTVA.Field<DateTime?>(_echangeDeclTVA.DateRefTVAAvantModif.ColumnName);
                    // Called only after the header fields above are filled, including period and
                    // previous end date, since it receives the whole declaration.
                    declaration.DateDebutDeclaration = DeclarationTVARules.ObtenirDateDebutDeclaration(declaration);
                    var exigibiliteTVAId = ligneDeclTVA.Field<int?>(_echangeDeclTVA.ExigibiliteTVAId.ColumnName);
                    // Converted with a direct cast rather than EnumHelper, so an integer outside
                    // the enum's members is kept as is.
                    declaration.ExigibiliteTVA = exigibiliteTVAId.HasValue
                        ? (CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA?)(CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA)exigibiliteTVAId.Value
                        : null;
                    // Result amounts are not taken from the row; they are left null on the
                    // incoming declaration.
                    declaration.MontantADecaisser = null;
                    declaration.MontantARembourser = null;
                    declaration.MontantAReporter = null;
                    declaration.MontantTVABrute = null;
                    declaration.MontantTVADeductible = null;

                    // Both écriture lookups add only warnings when nothing is found, and they run
                    // without a success check between them.
                    result.Merge(RenseignerEcriODId(declaration, ligneDeclTVA));
                    result.Merge(RenseignerEcriRegulId(declaration, ligneDeclTVA));
                    // The refund account lookup only ever adds a warning. Whether that warning
                    // counts as a violation is what the method returns to drive the bank account
                    // skips downstream.
                    BusinessResult check = RenseignerCptRembtId(declaration, ligneDeclTVA);
                    result.Merge(check);
                    result.Value = check.HasViolations();
                }
            }
            return result;
        }

        /// <summary>
        /// True only when the current mode is Facturation, Encaissement or DebitPartiel and the
        /// previous one is Debit. Any other pair, such as Debit after Debit, gives false.
        /// </summary>
        private static bool EstDeclarationIndependantePrecedente(ModeCalculDeclarationTVA modeCourant, ModeCalculDeclarationTVA modePrecedent)
        {
            return ((((modeCourant == ModeCalculDeclarationTVA.Facturation) || (modeCourant == ModeCalculDeclarationTVA.Encaissement)) ||
                        (modeCourant == ModeCalculDeclarationTVA.DebitPartiel)) && (modePrecedent == ModeCalculDeclarationTVA.Debit));
        }

        /// <summary>
        /// Sets the filing and refund filing states of the declaration from the row, then keeps
        /// Envoyee from the stored declaration, mirroring the acompte rule.
        /// </summary>
        private void AlimenterEtatEnvoiDeclaration(DeclarationTVA declaration, IDataTransferContainerRow ligneDeclTVA, DeclarationTVA declarationExistante)
        {
            var etatEnvoiReb = ligneDeclTVA.Field<int?>(_echangeDeclTVA.EtatEnvoiRembtDeclTvaId.ColumnName);
            if (etatEnvoiReb.HasValue)
            {
                declaration.EtatEnvoiRembt = EnumHelper.GetValueOfEnum<EtatEnvoiDeclarationTVA>(etatEnvoiReb.Value);
            }
            declaration.EtatEnvoi = EnumHelper.GetValueOfEnum<EtatEnvoiDeclarationTVA>(ligneDeclTVA.Field<int>(_echangeDeclTVA.EtatEnvoiDeclTvaId.ColumnName));

            // If the stored declaration was already sent, or its refund was, that state is kept as
            // Envoyee whatever the incoming row says. Other stored states leave the incoming
            // values.
            if (declarationExistante != null)
            {
                if (declarationExistante.EtatEnvoiRembt == EtatEnvoiDeclarationTVA.Envoyee)
                {
                    declaration.EtatEnvoiRembt = EtatEnvoiDeclarationTVA.Envoyee;
                }
                if (declarationExistante.EtatEnvoi == EtatEnvoiDeclarationTVA.Envoyee)
                {
                    declaration.EtatEnvoi = EtatEnvoiDeclarationTVA.Envoyee;
                }
            }
        }

        /// <summary>
        /// Méthode qui permet de récupérer la déclaration précédente de celle du paramètre dateDeclaration
        /// </summary>
        private static DeclarationTVA DonnerDeclarationPrecedente(List<DeclarationTVA> listeDeclaration, DateTime dateDeclaration)
        {
            // Returns the first declaration in list order whose date is strictly earlier by
            // calendar day. Which one that is depends on the order in which the list was loaded. A
            // null or empty list, or no earlier date, gives null.
            DeclarationTVA retour = null;
            if (!listeDeclaration.IsNullOrEmpty())
            {
                retour = listeDeclaration.FirstOrDefault(d => d.DateDeclaration.ComparesDates(dateDeclaration, DateComparisonType.DateOnly) < 0);
            }
            return retour;
        }

        /// <summary>
        /// Applies only to declarations that are not open. It passes the current mode, the previous
        /// declaration's mode and date, and the date of the one before that to DeclarationTVARules,
        /// and adds an error when the combination is refused.
        /// </summary>
        private static BusinessResult ControlerCoherenceModeCalcul(List<DeclarationTVA> listeDeclaration, DeclarationTVA declaration, DeclarationTVA declarationPrecedente)
        {
            var result = new BusinessResult();
            // La validation concerné par la problématique des modes de calcul est sur les déclarations fermées
            if (declaration.EtatDecl != EtatDeclarationTVA.Ouverte)
            {
                ModeCalculDeclarationTVA? modePrecedent;
                DateTime? datePrecedente;
                DateTime? dateDeclarationAvantPrecedente;

                if (declarationPrecedente != null)
                {
                    modePrecedent = declarationPrecedente.ModeCalcul;
                    datePrecedente = declarationPrecedente.DateDeclaration;
                    // The declaration before the previous one is found with the same
                    // first-earlier-in-list rule, starting from the previous declaration's date.
                    var declarationAvantPrecedente = DonnerDeclarationPrecedente(listeDeclaration, datePrecedente.Value);
                    // S'il existe une déclaration avant la précédente on prend sa date sinon on met null
                    dateDeclarationAvantPrecedente = declarationAvantPrecedente != null ? declarationAvantPrecedente.DateDeclaration : (DateTime?)null;
                }
                else
                {
                    modePrecedent = null;
                    datePrecedente = null;
                    dateDeclarationAvantPrecedente = null;
                }

                if (!DeclarationTVARules.EstModeCalculAutorise(declaration.ModeCalcul, modePrecedent, declaration.Periodicite, declaration.DateRefTvaAvantDeclaration, datePrecedente, dateDeclarationAvantPrecedente))
                {
                    // The message shows the previous mode, or an empty text when there is no
                    // previous declaration.
                    var modePA = declarationPrecedente != null? declarationPrecedente.ModeCalcul.ToString(): string.Empty;
                    result.AddError(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeclTVAImpossibleModeCalcul",
                        declaration.DateDeclaration.ToShortDateString(), declaration.ModeCalcul.ToString(), modePA);
                }   
            }
            return result;
        }

        /// <summary>
        /// Vérification avant de rajouter une nouvelle déclaration.
        /// Elle est possible si il y a qu'une ouverte. Il n'y en a pas d'autres en cours de validation par exemple.
        /// Elle est possible si son état est ouverte et qu'il n'y a pas de fermées de la même date.
        /// </summary>
        private static BusinessResult ControlerCoherenceDeclaration(List<DeclarationTVA> listeDeclaration, DateTime dateDeclaration, EtatDeclarationTVA etatDeclaration)
        {
            // Trace against existing declarations. An incoming closed 28/02 fails if any non-open
            // declaration has another date, say closed 31/01. Otherwise it fails if any
            // declaration of any state is later, say open 31/03. An incoming open declaration
            // fails if any non-open declaration is earlier. An empty list always passes.
            var result = new BusinessResult();
            if (!listeDeclaration.IsNullOrEmpty())
            {
                if (etatDeclaration != EtatDeclarationTVA.Ouverte)
                {
                    if (listeDeclaration.Any(d => d.EtatDecl != EtatDeclarationTVA.Ouverte && d.DateDeclaration.ComparesDates(dateDeclaration, DateComparisonType.DateOnly) != 0))
                    {
                        result.AddError(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeclTVAImpossibleOuvertePresente",
                            dateDeclaration.ToShortDateString());
                    }
                    else if (listeDeclaration.Any(d => d.DateDeclaration.ComparesDates(dateDeclaration, DateComparisonType.DateOnly) > 0))
                    {
                        result.AddError(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeclTVAImpossibleOuvertePosterieure",
                            dateDeclaration.ToShortDateString());
                    }
                }
                else
                {
                    if (listeDeclaration.Any(d => d.EtatDecl != EtatDeclarationTVA.Ouverte && d.DateDeclaration.ComparesDates(dateDeclaration, DateComparisonType.DateOnly) < 0))
                    {
                        result.AddError(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeclTVAImpossibleOuverte",
                            dateDeclaration.ToShortDateString());
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Resolves the Guid of an acompte bank account row through the provider. When nothing
        /// comes back, the id is left unset and only a warning naming the declaration date is
        /// added.
        /// </summary>
        private BusinessResult RenseignerCptBancaireAcompteId(DeclTvaCptBancaire declTvaCptBancaire, IDataTransferContainerRow ligneAcompteCptBancaire, DateTime dateDeclaration)
        {
            var result = new BusinessResult();
            var compteBancaireId = ligneAcompteCptBancaire.Field<Guid>(_echangeDeclTVAAcompteCptBancaire.CompteBancaireId.ColumnName);
            // Lookups run after AlimenterInfosComptebancaire has registered the container's bank
            // accounts for the enterprise.
            var retour = Fournisseur.RechercherCompteBancaireId(compteBancaireId);
            if (!retour.IsNullOrEmpty())
            {
                declTvaCptBancaire.CompteBancaireId = retour.Value;
            }
            else
            {
                // l'identifiant traité ne trouve pas de référence en base, il ne représente pas un compte bancaire 
                result.Merge(AjouterAvertissementComptebancaire(dateDeclaration));
            }
            return result;
        }

        /// <summary>
        /// Same resolution for a declaration bank account row, reading the declaration bank account
        /// table's column.
        /// </summary>
        private BusinessResult RenseignerCptBancaireId(DeclTvaCptBancaire declTvaCptBancaire, IDataTransferContainerRow ligneCptBancaire, DateTime dateDeclaration)
        {
            var result = new BusinessResult();
            var compteBancaireId = ligneCptBancaire.Field<Guid>(_echangeDeclTVACptBancaire.CompteBancaireId.ColumnName);
            var retour = Fournisseur.RechercherCompteBancaireId(compteBancaireId);
            if (!retour.IsNullOrEmpty())
            {
                declTvaCptBancaire.CompteBancaireId = retour.Value;
            }
            else
            {
                // l'identifiant traité ne trouve pas de référence en base, il ne représente pas un compte bancaire 
                result.Merge(AjouterAvertissementComptebancaire(dateDeclaration));
            }
            return result;
        }

        /// <summary>
        /// Resolves the refund bank account of an acompte when the column holds a value. A null or
        /// empty id skips the lookup with no message, while an unresolved id adds the bank account
        /// warning.
        /// </summary>
        private BusinessResult RenseignerCptRembtId(AcompteTVA acompteTVA, IDataTransferContainerRow ligneAcompteTVA, DateTime dateDeclaration)
        {
            var result = new BusinessResult();
            var compteBancaireId = ligneAcompteTVA.Field<Guid?>(_echangeDeclTVAAcompte.RembtCptBancaireId.ColumnName);
            if (!compteBancaireId.IsNullOrEmpty())
            {
                var retour = Fournisseur.RechercherCompteBancaireId(compteBancaireId.Value);
                if (!retour.IsNullOrEmpty())
                {
                    acompteTVA.CptBancaireRemboursement = retour.Value;
                }
                else
                {
                    // l'identifiant traité ne trouve pas de référence en base, il ne représente pas un compte bancaire 
                    result.Merge(AjouterAvertissementComptebancaire(dateDeclaration));
                }
            }
            return result;
        }

        /// <summary>
        /// Same refund account resolution at declaration level. Its warning is what makes
        /// AlimenterControlerInfosDeclarationTVA return true, which then disables the bank account
        /// lookups of the acomptes and the declaration bank account lines.
        /// </summary>
        private BusinessResult RenseignerCptRembtId(DeclarationTVA declaration, IDataTransferContainerRow ligneDeclTVA)
        {
            var result = new BusinessResult();
            var compteBancaireId = ligneDeclTVA.Field<Guid?>(_echangeDeclTVA.RembtCptBancaireId.ColumnName);
            if (!compteBancaireId.IsNullOrEmpty())
            {
                var retour = Fournisseur.RechercherCompteBancaireId(compteBancaireId.Value);
                if (!retour.IsNullOrEmpty())
                {
                    declaration.CptBancaireRemboursement = retour.Value;
                }
                else
                {
                    // l'identifiant traité ne trouve pas de référence en base, il ne représente pas un compte bancaire 
                    result.Merge(AjouterAvertissementComptebancaire(declaration.DateDeclaration));
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a result holding only the bank account warning with the declaration date. Every
        /// unresolved bank account goes through it, so they all report the same message.
        /// </summary>
        private static BusinessResult AjouterAvertissementComptebancaire(DateTime dateDeclaration)
        {
            var r = new BusinessResult();
            r.AddWarning(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeclTVACompteBancaire",dateDeclaration.ToShortDateString());
            return r;
        }

        /// <summary>
        /// The form code must exist according to the provider. Both a failed check and a check
        /// returning false add the "form" error, and then FormulaireTVACode stays unset.
        /// </summary>
        private BusinessResult RenseignerCodeFormulaire(DeclarationTVA declaration, IDataTransferContainerRow ligneDeclTVA)
        {
            var result = new BusinessResult();
            var code = ligneDeclTVA.Field<string>(_echangeDeclTVA.FormulaireTVACode.ColumnName);
            // The code is passed as read, without a blank test, so a null or empty code is judged
            // by ExisteFormulaireTVA.
            var retour = Fournisseur.ExisteFormulaireTVA(code);
            result.Merge(retour);
            if (retour.IsSuccess && retour.Value)
            {
                declaration.FormulaireTVACode = code;
            }
            else
            {
                result.AddError(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeclTVAImpossibleFormulaire",
                    declaration.DateDeclaration.ToShortDateString());
            }
            return result;
        }

        /// <summary>
        /// Looks up an écriture from the functional identifier stored in the declaration row's
        /// écriture columns. The lookup happens only when provenance, creation date and order
        /// number are all present; otherwise nothing is set and no message is added.
        /// </summary>
        private BusinessResult RenseignerEcriODId(DeclarationTVA declaration, IDataTransferContainerRow ligneDeclTVA)
        {
            var result = new BusinessResult();
            var provenanceId = ligneDeclTVA.Field<int?>(_echangeDeclTVA.ProvenanceEcriId.ColumnName);
            var siteCreationId = ligneDeclTVA.Field<String>(_echangeDeclTVA.SiteEcriId.ColumnName);
            var idCollaCreation = ligneDeclTVA.Field<String>(_echangeDeclTVA.CollaCreationEcri.ColumnName);
            var dateCreation = ligneDeclTVA.Field<DateTime?>(_echangeDeclTVA.DateCreationEcri.ColumnName);
            var noOrdre = ligneDeclTVA.Field<int?>(_echangeDeclTVA.NoOrdreEcri.ColumnName);
            // Site and creator may be null; they are resolved by the helpers below with the
            // definition, whereas the three tested values are required.
            if (provenanceId.HasValue && dateCreation.HasValue && noOrdre.HasValue)
            {
                var ecritureId = new IdFonctionnelEcriture
                {
                    NoOrdre = RechercheEcritureRules.DonnerNoOrdre(noOrdre.Value),
                    DateCreation = RechercheEcritureRules.DonnerDateCreation(dateCreation.Value),
                    Provenance = RechercheEcritureRules.DonnerProvenanceEcriture((provenanceId.Value))
                };
                ecritureId.SiteCreation = RechercheEcritureRules.DonnerSiteCreation(siteCreationId, Definition);
                // The creator is resolved from the already normalized order number, so NoOrdre
                // must be set before this call.
                ecritureId.CollaCreation = RechercheEcritureRules.DonnerCollaCreation(idCollaCreation, ecritureId.NoOrdre, Definition);
                var ecritureResult = Fournisseur.ChargerEcritureParIdFonctionnel(Definition.DossierId, null, null, ecritureId.SiteCreation, ecritureId.CollaCreation, ecritureId.NoOrdre, ecritureId.DateCreation, ecritureId.Provenance);
                result.Merge(ecritureResult);
                // When no écriture is found, the id is cleared and a warning naming the
                // declaration date is added, so the declaration can still be integrated.
                if (ecritureResult.IsSuccess && ecritureResult.Value != null)
                {
                    declaration.EcriRegulId = ecritureResult.Value.Id;
                }
                else
                {
                    declaration.EcriRegulId = null;
                    result.AddWarning(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeclTVAEcriODNonTrouvee",
                        declaration.DateDeclaration.ToShortDateString());
                }
            }
            return result;
        }

        /// <summary>
        /// Same functional-identifier lookup, using the cash-regularisation écriture columns and
        /// filling EcriRegulEncaisId. An écriture that is not found gives its own warning.
        /// </summary>
        private BusinessResult RenseignerEcriRegulId(DeclarationTVA declaration, IDataTransferContainerRow ligneDeclTVA)
        {
            var result = new BusinessResult();
            var provenanceId = ligneDeclTVA.Field<int?>(_echangeDeclTVA.ProvenanceEcriRegulEncaisId.ColumnName);
            var siteCreationId = ligneDeclTVA.Field<String>(_echangeDeclTVA.SiteEcriRegulEncaisId.ColumnName);
            var idCollaCreation = ligneDeclTVA.Field<String>(_echangeDeclTVA.CollaCreationEcriRegulEncais.ColumnName);
            var dateCreation = ligneDeclTVA.Field<DateTime?>(_echangeDeclTVA.DateCreationEcriRegulEncais.ColumnName);
            var noOrdre = ligneDeclTVA.Field<int?>(_echangeDeclTVA.NoOrdreEcriRegulEncais.ColumnName);
            if (provenanceId.HasValue && dateCreation.HasValue && noOrdre.HasValue)
            {
                var ecritureId = new IdFonctionnelEcriture
                {
                    NoOrdre = RechercheEcritureRules.DonnerNoOrdre(noOrdre.Value),
                    DateCreation = RechercheEcritureRules.DonnerDateCreation(dateCreation.Value),
                    Provenance = RechercheEcritureRules.DonnerProvenanceEcriture((provenanceId.Value))
                };
                ecritureId.SiteCreation = RechercheEcritureRules.DonnerSiteCreation(siteCreationId, Definition);
                ecritureId.CollaCreation = RechercheEcritureRules.DonnerCollaCreation(idCollaCreation, ecritureId.NoOrdre, Definition);
                var ecritureResult = Fournisseur.ChargerEcritureParIdFonctionnel(Definition.DossierId, null, null, ecritureId.SiteCreation, ecritureId.CollaCreation, ecritureId.NoOrdre, ecritureId.DateCreation, ecritureId.Provenance);
                result.Merge(ecritureResult);
                if (ecritureResult.IsSuccess && ecritureResult.Value != null)
                {
                    declaration.EcriRegulEncaisId = ecritureResult.Value.Id;
                }
                else
                {
                    declaration.EcriRegulEncaisId = null;
                    result.AddWarning(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeclTVAEcriRegulNonTrouvee",
                        declaration.DateDeclaration.ToShortDateString());
                }
            }
            return result;
        }

        /// <summary>
        /// Registers every bank account row of the container with the provider for the current
        /// enterprise, stopping at the first failure. It is only called after the caller has
        /// checked that EntrepriseId has a value, which its .Value access relies on.
        /// </summary>
        private BusinessResult AlimenterInfosComptebancaire(IDataTransferContainer conteneur)
        {
            var retour = new BusinessResult();
            foreach (IDataTransferContainerRow ligneSystemeCompteBancaire in conteneur[_echangeCompteBancaire.NomTable])
            {
                if(!retour.IsSuccess)
                {
                    break;
                }
                var id = ligneSystemeCompteBancaire.Field<Guid>(_echangeCompteBancaire.Id.ColumnName);
                var codeBanque = ligneSystemeCompteBancaire.Field<string>(_echangeCompteBancaire.CodeBanque.ColumnName);
                var codeGuichet = ligneSystemeCompteBancaire.Field<string>(_echangeCompteBancaire.CodeGuichet.ColumnName);
                var numeroCpt = ligneSystemeCompteBancaire.Field<string>(_echangeCompteBancaire.NumeroCompte.ColumnName);
                var cleRib = ligneSystemeCompteBancaire.Field<string>(_echangeCompteBancaire.CleRib.ColumnName);
                var iban = ligneSystemeCompteBancaire.Field<string>(_echangeCompteBancaire.IBan.ColumnName);
                var codeBic = ligneSystemeCompteBancaire.Field<string>(_echangeCompteBancaire.CodeBic.ColumnName);
                // Bank codes, account number, key, IBAN and BIC are passed as read from the row,
                // with no check here; the provider receives each row's Guid together with those
                // details.
                retour.Merge(Fournisseur.AlimenterDicoCompteBancaireId(Definition.EntrepriseId.Value, id, codeBanque, codeGuichet, numeroCpt, cleRib, iban, codeBic));
            }
            return retour;
        }
    }
}
