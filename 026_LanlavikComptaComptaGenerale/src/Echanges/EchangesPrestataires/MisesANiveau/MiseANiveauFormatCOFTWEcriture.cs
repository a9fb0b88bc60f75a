/*
 * Converts the entry rows of a received COFTW exchange container into accounting entries
 * (Ecriture), with their movements, due dates, analytic assignments and attached documents, and
 * decides for each row whether it creates, modifies, deletes or rejects an entry.
 * MettreANiveauConteneur first loads the folder's payment modes, then
 * ConteneurEcritureVersEntiteEcriture resolves the fiscal year or years, preloads stored entries
 * through the search rules and walks every entry row. Each row is built header first, then
 * movements, and accepted results are added back into the container as rows carrying the entity,
 * movement lists and a TypeModification. Rows in error are collected by id and turned into file
 * positions in EntrepotDonnees, which also gathers the duplicate-key set, lettering and pointing
 * data shared across rows. Instance fields such as _exerciceCourantId and _modesReglementDossier
 * are set during a pass and read by the helpers, so those helpers only work once the pass has set
 * them.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Upgrade step for the entry part of a COFTW exchange, plugged into the base class through
    /// MettreANiveauConteneur. The provider (Fournisseur) does every lookup, creation and update,
    /// and the definition supplies the folder, the company, account number lengths and flags such
    /// as EstVersionPrestataire and ExisteLigneExerciceDansFichier. Subclasses can change the
    /// default entry provenance and how entry and movement labels are read by overriding the
    /// virtual members at the end of the class.
    /// </summary>
    public class MiseANiveauFormatCOFTWEcriture : MiseANiveauFormatCOFTWEchangePrestBase
    {
        // Les elements COFTW
        private readonly EchangeCOFTWEcriture _echangeEcriture;
        /// <summary>
        /// Only its NomEntite is read, to build the key under which the count of unchanged entries
        /// is reported at the end of a pass.
        /// </summary>
        private readonly EchangeEcriNonModifiee _echangeEcriNonModifiee;
        /// <summary>
        /// Table and column descriptors for movement rows, which are read as child rows of an entry
        /// row.
        /// </summary>
        private readonly EchangeCOFTWMouvement _echangeMouvement;
        /// <summary>
        /// Table and column descriptors for due date rows, read as child rows of a movement row.
        /// </summary>
        private readonly EchangeCOFTWEcheanceMvt _echangeEcheance;
        /// <summary>
        /// Table and column descriptors for analytic assignment rows, read as child rows of a
        /// movement row.
        /// </summary>
        private readonly EchangeCOFTWAnaMvt _echangeAnaMvt;
        /// <summary>
        /// Descriptors for the URL document table; its rows are read only when online document
        /// management is on.
        /// </summary>
        private readonly EchangeCOFTWDocumentURL _echangeDocUrl;
        /// <summary>
        /// Descriptors for the document reference table; its rows are read whether or not online
        /// document management is on.
        /// </summary>
        private readonly EchangeCOFTWDocumentREF _echangeDocRef;
        /// <summary>
        /// Search rules for entries by functional id: they preload stored entries, normalize order
        /// number, creator, site and creation date, and resolve the provenance code read from a
        /// row.
        /// </summary>
        protected readonly IRechercheEcritureRules rechercheEcritureRulesInstance;
        /// <summary>
        /// Fiscal year used by every lookup of the current row. It is set for the whole container
        /// by RenseignerExercicesId and then again for each row by RenseignerExerciceCourantId, so
        /// the value seen by the helpers is the one of the row being processed.
        /// </summary>
        private Guid _exerciceCourantId;
        /// <summary>
        /// Second distinct open fiscal year met among the entry dates, or null; it only widens the
        /// preload of stored entries.
        /// </summary>
        private Guid? _exercice2Id;
        /// <summary>
        /// Payment modes of the folder, loaded once per container and searched when converting
        /// entry headers and due dates; an empty list makes those searches find nothing.
        /// </summary>
        private List<ModeReglementCO> _modesReglementDossier;
        /// <summary>
        /// Number of modifications skipped in the current pass, either refused or not newer than
        /// the stored entry; it is reported and reset to zero at the end of each pass.
        /// </summary>
        private int _compteurEcriNonModifiee;

        /// <summary>
        /// Source of the general preferences; it stays null with the four-argument constructor, and
        /// then online document management is treated as off.
        /// </summary>
        private readonly IFournisseurDonneesParametresGeneraux _serviceDonneesParametresGeneraux;
        /// <summary>
        /// Cache for the general preferences, filled on the first successful read through
        /// RecupererPreferencesGenerales.
        /// </summary>
        private CO_PrefGenerale _preferencesGenerales;

        #region Contructeur

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="rechercheEcritureRules">Interface de la règle de d'identification d'une écriture sur le fichier d'échange</param>
        /// <param name="fournisseur">Les données de l'échange</param>
        /// <param name="definition">Défintion de l'échange</param>
        /// <param name="entrepotDonnees">Entrepot de données</param>
        public MiseANiveauFormatCOFTWEcriture(IRechercheEcritureRules rechercheEcritureRules, IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatCOFTWEchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees) : base(fournisseur, definition, entrepotDonnees) 
        {
            // The descriptors are only read for table, entity and column names, so they are
            // created once here and reused for every container this instance processes.
            _echangeEcriture = new EchangeCOFTWEcriture();
            _echangeMouvement = new EchangeCOFTWMouvement();
            _echangeEcheance = new EchangeCOFTWEcheanceMvt();
            _echangeAnaMvt = new EchangeCOFTWAnaMvt();
            _echangeDocUrl = new EchangeCOFTWDocumentURL();
            _echangeDocRef = new EchangeCOFTWDocumentREF();
            _echangeEcriNonModifiee = new EchangeEcriNonModifiee();
            // The counter starts at zero and is set back to zero after each pass, so every pass
            // reports only its own count.
            _compteurEcriNonModifiee = 0;

            // Stored for all functional-id work: preload, matching, identity normalization and
            // provenance resolution.
            rechercheEcritureRulesInstance = rechercheEcritureRules;
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="rechercheEcritureRules">Interface de la règle de d'identification d'une écriture sur le fichier d'échange</param>
        /// <param name="fournisseur">Les données de l'échange</param>
        /// <param name="definition">Défintion de l'échange</param>
        /// <param name="entrepotDonnees">Entrepot de données</param>
        /// <param name="serviceParametresGeneraux">Preferences pour savoir si la gestionDocument est Ligne</param>
        public MiseANiveauFormatCOFTWEcriture(IRechercheEcritureRules rechercheEcritureRules, IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatCOFTWEchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees, IFournisseurDonneesParametresGeneraux serviceParametresGeneraux)
            : this(rechercheEcritureRules, fournisseur, definition, entrepotDonnees)
        {
            // Chains to the four-argument constructor, then keeps the preference source that lets
            // URL documents be integrated.
            _serviceDonneesParametresGeneraux = serviceParametresGeneraux;
        }

        #endregion

        /// <summary>
        /// Entry point for one container. The payment modes are loaded before any row is converted
        /// because the header and due date conversions search _modesReglementDossier. A failed load
        /// puts its errors in the result, but the list falls back to empty so the rows are still
        /// processed and simply get no payment mode from the lookup.
        /// </summary>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            BusinessResult bizRes = new BusinessResult();

            BusinessResult<List<ModeReglementCO>> reglements = Fournisseur.DonnerListeModeReglement(Definition.DossierId, Definition.EstVersionPrestataire);
            bizRes.Merge(reglements);
            // Falling back to an empty list keeps later searches from meeting a null list.
            _modesReglementDossier = reglements.IsSuccess && reglements.Value != null ? reglements.Value : new List<ModeReglementCO>();

            // Errors from the rows are merged after any payment mode error, so the caller sees
            // both in one result.
            bizRes.Merge(ConteneurEcritureVersEntiteEcriture(conteneur));
            return bizRes;
        }

        #region Méthodes privées

        /// <summary>
        /// Main loop over entry rows. It returns an empty success result when the container is null
        /// or has no entry row. Otherwise it fixes the fiscal years, preloads stored entries, then
        /// for each row either builds and validates an entry, handles a deletion, or records the
        /// row as rejected. At the end it reports the count of unchanged entries and turns the ids
        /// in error into file positions in EntrepotDonnees.
        /// </summary>
        private BusinessResult ConteneurEcritureVersEntiteEcriture(IDataTransferContainer conteneur)
        {
           
            Ecriture ecritureCourante;
            Ecriture ecritureExistante = null;
            var bizRes = new BusinessResult();
            // A null container or an empty entry table leaves the result empty and touches no
            // shared state.
            if (conteneur != null && conteneur.RowCount(_echangeEcriture.NomTable) > 0)
            {
                // Ids of the entries whose rows must be reported as rejected; they are mapped back
                // to file positions once every row has been seen.
                var listeIdEcritureEnErreur = new List<Guid>();
                TypeModification typeModif;
                // Resets both fiscal year fields and derives them from the file or from the entry
                // dates; the test that follows reads the value it leaves.
                BusinessResult busResExoId = RenseignerExercicesId(conteneur);
                bizRes.Merge(busResExoId);
                // When no open fiscal year was found, no row is converted and every entry row's
                // position is recorded as rejected in the else branch.
                if (!_exerciceCourantId.IsNullOrEmpty())
                {
                    // Last transfer number of the fiscal year. Each created or modified entry gets
                    // this value plus one, for example last 41 gives 42, and no previous transfer
                    // gives 1.
                    BusinessResult<int?> busResNoTransfert = Fournisseur.DonnerDernierNoTransfertExo(Definition.DossierId, _exerciceCourantId);
                    bizRes.Merge(busResNoTransfert);

                    // Column names from which the search rules read the functional id of each row:
                    // creator, site, order number, creation date and provenance.
                    var descriptionTableIdFctEcriture = new DescriptionTableIdFonctionnelEcriture {
                                                                                               NomTable = _echangeEcriture.NomTable,
                                                                                               NomColonneCollaCreation = _echangeEcriture.CollaCreation.InfosChamp.ColumnName,
                                                                                               NomColonneSiteCreation = _echangeEcriture.SiteCreation.InfosChamp.ColumnName,
                                                                                               NomColonneNoOrdre = _echangeEcriture.NoOrdre.InfosChamp.ColumnName,
                                                                                               NomColonneDateCreation = _echangeEcriture.DtCreation.InfosChamp.ColumnName,
                                                                                               NomColonneProvenance = _echangeEcriture.ProvenanceEcriId.InfosChamp.ColumnName
                                                                                              };

                    // Loads the stored entries that the file may refer to, over the current and
                    // possibly the second fiscal year, keyed by functional id; each row is later
                    // matched against this dictionary, and deletions update it.
                    BusinessResult<Dictionary<EntityKey, Ecriture>> resDicoEcrituresChargees = rechercheEcritureRulesInstance.PrechargerListeEcriture(conteneur, Fournisseur, _exerciceCourantId, _exercice2Id, descriptionTableIdFctEcriture, Definition, ProvenanceEcritureParDefaut);
                    bizRes.Merge(resDicoEcrituresChargees);

                    // If the fiscal year step or the preload failed, no row is processed, but the
                    // counter notification and the rejected-position step below still run, with an
                    // empty id list.
                    if (bizRes.IsSuccess)
                    {
                        // Deletion flag of the current row; it is read before the branch and
                        // reused only inside it.
                        int? codeSuppr = null;
                        string cptContrepartie;
                        // Rows are handled one by one in container order, and each iteration
                        // shares the duplicate-key set, counter and id list with the others.
                        foreach (IDataTransferContainerRow ligneEcriture in conteneur[_echangeEcriture.NomTable])
                        {
                            // Result for this row only; it is merged into the overall result at
                            // the end of the iteration, or just before a continue.
                            var busResEcriture = new BusinessResult();
                            cptContrepartie = null;
                            // The fiscal year can change from one row to the next when the file
                            // has no fiscal year line, since it then follows each row's entry
                            // date.
                            busResEcriture.Merge(RenseignerExerciceCourantId(ligneEcriture));
                            // Creation and last modification dates later than today are errors
                            // that send the row down the rejection branch.
                            busResEcriture.Merge(ControlerDateCreationEtDateModification(ligneEcriture));
                            // A row whose start and end indexes are already in the rejected
                            // positions was rejected by an earlier step and is not converted
                            // again.
                            BusinessResult<bool> busResIsEcritureInRejet = RechercherEcritureErreur(ligneEcriture);
                            busResEcriture.Merge(busResIsEcritureInRejet);
                            // Only a row with no error so far and not already rejected is
                            // converted; the else branch below records it as rejected.
                            if ( busResEcriture.IsSuccess && ! busResIsEcritureInRejet.Value )
                            {
                                // A null or zero flag means create or modify; any other value
                                // takes the deletion path.
                                codeSuppr = ligneEcriture.Field<int?>(_echangeEcriture.EstEcriSupprimee.InfosChamp.ColumnName);
                                if (codeSuppr == null || !Convert.ToBoolean(codeSuppr.Value))
                                {
                                    // The entry is built in a fresh object each row;
                                    // ecritureCourante is reused only as a variable.
                                    ecritureCourante = new Ecriture();
                                    ecritureCourante.DossierId = Definition.DossierId;

                                    // If the header conversion fails, an empty EcritureInfosBase
                                    // is kept so that the error prefix and the id assignments
                                    // below can still read it.
                                    BusinessResult<EcritureInfosBase> busResEcritureInfosBase = LigneEcritureCOFTWVersEcritureInfosBase(ligneEcriture);
                                    busResEcriture.Merge(busResEcritureInfosBase);
                                    if (busResEcritureInfosBase.IsSuccess && busResEcritureInfosBase.Value != null)
                                    {
                                        ecritureCourante.EcritureInfosBase = busResEcritureInfosBase.Value;
                                    }
                                    else
                                    {
                                        ecritureCourante.EcritureInfosBase = new EcritureInfosBase();
                                    }

                                    // The complementary data carries the functional id parts
                                    // (order number, creator, site, creation date), which the
                                    // duplicate check and the matching below need.
                                    BusinessResult<EcritureInfosComplementaire> busResEcritureInfosCompl =
                                        LigneEcritureCOFTWVersEcritureInfosCompl(ligneEcriture);
                                    busResEcriture.Merge(busResEcritureInfosCompl);
                                    if (busResEcritureInfosCompl.IsSuccess && busResEcritureInfosCompl.Value != null)
                                    {
                                        ecritureCourante.EcritureInfosComplementaire = busResEcritureInfosCompl.Value;
                                        // Runs after both header and complementary data are set,
                                        // because the duplicate key mixes provenance from the
                                        // header with the identity fields.
                                        busResEcriture.Merge(ControlerPresenceDoublonFonctionnel(ecritureCourante, ligneEcriture));

                                        // Every accepted entry of the container gets the same
                                        // transfer number, one above the last stored one.
                                        if (busResNoTransfert.Value.HasValue)
                                        {
                                            ecritureCourante.EcritureInfosComplementaire.NoTransfert =
                                                new Nullable<int>(busResNoTransfert.Value.Value + 1);
                                        }
                                        else
                                        {
                                            ecritureCourante.EcritureInfosComplementaire.NoTransfert = new Nullable<int>(1);
                                        }

                                        // Invoice data, free label flag, document type and payment
                                        // mode; this conversion does not fail.
                                        ecritureCourante.EcritureInfosSaisie =
                                            LigneEcritureCOFTWVersEcritureInfosSaisie(ligneEcriture);
                                        // The comment is copied only when the row's comment flag
                                        // equals 1.
                                        ecritureCourante.EcritureCommentaire =
                                            LigneEcritureCOFTWVersEcritureCommentaire(ligneEcriture);

                                        // Cleared every row so a match from a previous row cannot
                                        // leak into this one.
                                        ecritureExistante = null;
                                        // An order number of zero or less means the row has no
                                        // functional id and can only create a new entry.
                                        if (ecritureCourante.EcritureInfosComplementaire.NoOrdre > 0)
                                        {
                                            ecritureExistante =
                                                rechercheEcritureRulesInstance.DonnerEcritureSuivantIdFonctionnel(
                                                    ecritureCourante, resDicoEcrituresChargees.Value, Definition);
                                        }

                                        ecritureCourante.ListeDocument = new List<Document>();
                                        // Modification: the stored entry's input mask and origin
                                        // replace the values just built, so the origin set from
                                        // EstVersionPrestataire does not overwrite the stored one.
                                        if (ecritureExistante != null)
                                        {
                                            ecritureCourante.EcritureInfosComplementaire.MasqueSaisieEcriture = ecritureExistante.EcritureInfosComplementaire.MasqueSaisieEcriture;

                                            ecritureCourante.EcritureInfosComplementaire.OrigineEcriture =
                                                ecritureExistante.EcritureInfosComplementaire.OrigineEcriture;
                                            /*
                                             * Cas de modification d'une ecriture pas saisie par Comptagest
                                             * On met donc a jour le collaborateur de créatrion
                                             */
                                            if (!ecritureExistante.EcritureInfosComplementaire.CollaCreation.IsNullOrEmpty() && ecritureCourante.EcritureInfosComplementaire.CollaCreation.IsNullOrEmpty())
                                            {
                                                ecritureCourante.EcritureInfosComplementaire.CollaCreation = ecritureExistante.EcritureInfosComplementaire.CollaCreation;
                                            }

                                            // Reusing the stored id is what turns this row into an
                                            // update of that entry rather than a new one.
                                            ecritureCourante.Id = ecritureExistante.Id;

                                            typeModif = TypeModification.Modification;
                                            // Existing documents are loaded so that documents from
                                            // the file are added next to them instead of replacing
                                            // them.
                                            BusinessResult<List<Document>> resListeDocumentExistants =
                                                Fournisseur.DonnerListeDocumentsAssociesEcriture(ecritureExistante.Id,
                                                                                                 Definition.DossierId);
                                            busResEcriture.Merge(resListeDocumentExistants);
                                            if (resListeDocumentExistants.IsSuccess && resListeDocumentExistants.Value != null)
                                            {
                                                ecritureCourante.ListeDocument.AddRange(resListeDocumentExistants.Value);
                                            }
                                        }
                                        else
                                        {
                                            // No match: a new id is generated and the row becomes
                                            // a creation.
                                            ecritureCourante.Id = Guid.NewGuid();
                                            typeModif = TypeModification.Creation;
                                        }
                                        // The entry id is written into the row's id column; the
                                        // rejected-position step and later steps read it there.
                                        try
                                        {
                                            ligneEcriture.SetField(_echangeEcriture.Id.ColumnName, ecritureCourante.Id);
                                        }
                                        catch (ConstraintException)
                                        {
                                            // A ConstraintException on the id column is reported
                                            // as the same entry appearing twice in the file; the
                                            // notification is sent at the critical verbosity
                                            // level.
                                            var notifWarning = NotificationEchangeHelper.Initialiser();
                                            notifWarning.VerbosityLevel = CstEchangePrest.NIVEAUCRITIQUE;
                                            notifWarning.DetailRapportConcept.TypeTraitement = TypeTraitementEchangesPrest.Reception;
                                            notifWarning.BusinessResult = new BusinessResult();
                                            notifWarning.BusinessResult.AddError(0,
                                                                                 "ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.ErreurEcritureDoublonFichier");
                                            // The critical flag blocks the rest of the exchange,
                                            // and rethrowing ends this loop, so no later row of
                                            // the container is processed.
                                            Definition.ErreurCritiqueBloquantTraitement = true;
                                            Notifiable.OnError(notifWarning.BusinessResult);
                                            throw;
                                        }

                                        // Must run after the id is known and after the existing
                                        // documents are loaded. AjouterDocumentEcriture adds to
                                        // ListeDocument, so the documents loaded above are kept.
                                        AjouterDocumentEcriture(ligneEcriture, ecritureCourante, conteneur);

                                        // Ids are copied to the sub-objects only after the final
                                        // entry id is known, so creation and modification both end
                                        // with matching ids.
                                        ecritureCourante.EcritureInfosBase.Id = ecritureCourante.Id;
                                        ecritureCourante.EcritureInfosComplementaire.Id = ecritureCourante.Id;
                                        ecritureCourante.EcritureInfosSaisie.Id = ecritureCourante.Id;

                                        // Movements are built only when the header has no error;
                                        // otherwise the row is rejected in the else branch below.
                                        if (busResEcriture.IsSuccess)
                                        {
                                            // Builds the movements, matching them by order number
                                            // against the stored entry when there is one.
                                            busResEcriture.Merge(AlimenterMouvements(conteneur, ecritureCourante, ecritureExistante, ligneEcriture));

                                            if (busResEcriture.IsSuccess)
                                            {
                                                // For a modification, the stored entry is changed
                                                // only if the file's modification date is newer and
                                                // the rules allow it.
                                                if (typeModif == TypeModification.Modification)
                                                {
                                                    // Value false means either not newer, refused by the
                                                    // rules, or in error; the three cases are told apart
                                                    // by IsSuccess below.
                                                    BusinessResult<bool> busResModificationAutorisee = EstEcritureAModifier(ligneEcriture, ecritureCourante, ecritureExistante);
                                                    busResEcriture.Merge(busResModificationAutorisee);
                                                    if (busResModificationAutorisee.IsSuccess && busResModificationAutorisee.Value)
                                                    {
                                                        // The entry's last modification date becomes the
                                                        // file's date and time, or the current time if the
                                                        // file has none.
                                                        ecritureCourante.EcritureInfosComplementaire.DateDerniereModif = new Nullable<DateTime>(AlimenterDateModification(ligneEcriture));
                                                    }
                                                    else
                                                    {
                                                        // Counts every modification that is not applied,
                                                        // including those that failed with an error.
                                                        _compteurEcriNonModifiee++;
                                                    }

                                                    // Only an error marks the row as rejected; a
                                                    // modification skipped because the file is not newer
                                                    // is silently left out.
                                                    if (busResModificationAutorisee.IsSuccess == false)
                                                    {
                                                        listeIdEcritureEnErreur.Add(ecritureCourante.Id);
                                                    }
                                                    // Any skipped modification leaves the container
                                                    // without a row for this entry, and the loop moves
                                                    // on.
                                                    if (busResModificationAutorisee.Value == false)
                                                    {
                                                        bizRes.Merge(busResEcriture);
                                                        continue;
                                                    }
                                                }
                                                else
                                                {
                                                    if (typeModif == TypeModification.Creation)
                                                    {
                                                        // A creation must pass the add rules; a refused
                                                        // creation is rejected and nothing is added to the
                                                        // container.
                                                        BusinessResult busResAjoutEcritureAutorise = ControleurEcritureRules.EstAjoutAutorise(Definition.EstVersionPrestataire,  Definition.DossierId, ecritureCourante, Fournisseur);
                                                        busResEcriture.Merge(busResAjoutEcritureAutorise);
                                                        if (busResAjoutEcritureAutorise.IsSuccess)
                                                        {
                                                            ecritureCourante.EcritureInfosComplementaire.DateDerniereModif = new Nullable<DateTime>(AlimenterDateModification(ligneEcriture));
                                                        }
                                                        else
                                                        {
                                                            listeIdEcritureEnErreur.Add(ecritureCourante.Id);
                                                            bizRes.Merge(busResEcriture);
                                                            continue;
                                                        }
                                                    }
                                                }
                                                // Both a modification and a creation reach this
                                                // point only when their checks passed or produced no
                                                // error.
                                                if (busResEcriture.IsSuccess)
                                                {
                                                    // Updates the entry through the provider and adds
                                                    // the resulting row to the container; a failure
                                                    // marks the row as rejected.
                                                    BusinessResult busResAjoutConteneurEcriture2 = AjouterConteneurEcriture(conteneur, ecritureCourante, ecritureExistante, typeModif);
                                                    busResEcriture.Merge(busResAjoutConteneurEcriture2);
                                                    if (busResAjoutConteneurEcriture2.IsSuccess == false)
                                                    {
                                                        listeIdEcritureEnErreur.Add(ecritureCourante.Id);
                                                    }
                                                }
                                                else
                                                {
                                                    // An error found earlier in this row, such as a
                                                    // duplicate key, rejects it even though the
                                                    // movements were built.
                                                    listeIdEcritureEnErreur.Add(ecritureCourante.Id);
                                                }
                                            }
                                            else
                                            {
                                                // A movement that failed to convert rejects the
                                                // whole entry.
                                                listeIdEcritureEnErreur.Add(ecritureCourante.Id);
                                            }
                                        }
                                        else
                                        {
                                            // The header failed: the journal code, entry date and
                                            // piece number are copied so the error prefix can
                                            // identify the row; cptContrepartie carries the
                                            // journal code to that call.
                                            cptContrepartie = ligneEcriture.Field<string>(_echangeEcriture.CodeJournal.InfosChamp.ColumnName);
                                            ecritureCourante.EcritureInfosBase.DatePiece = ligneEcriture.Field<DateTime?>(_echangeEcriture.DtEcri.InfosChamp.ColumnName);
                                            ecritureCourante.EcritureInfosBase.NoPiece = ligneEcriture.Field<string>(_echangeEcriture.NoPiece.InfosChamp.ColumnName);
                                            listeIdEcritureEnErreur.Add(ecritureCourante.Id);
                                        }
                                    }

                                    // Passes the row's messages, a localized prefix and the entry
                                    // to the provider so they can be labelled with that entry; it
                                    // runs for every non-deleted row, whether accepted or not.
                                    Fournisseur.AjouterPrefixeMessageErreurEcriture(busResEcriture,
                                                                                 ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PrefixeErreurEcritureEchPrest", CultureInfo.CurrentUICulture),
                                                                                 ecritureCourante, cptContrepartie);
                                }
                                else
                                {
                                    // Suppression
                                    busResEcriture.Merge(ConteneurEcritureVersEntiteEcriSupprimee(conteneur, ligneEcriture, listeIdEcritureEnErreur, resDicoEcrituresChargees.Value));
                                }
                            }
                            else
                            {
                                // Rejected before conversion: only the journal code, date and
                                // piece number are kept, enough to label the messages of this row.
                                cptContrepartie = ligneEcriture.Field<string>(_echangeEcriture.CodeJournal.InfosChamp.ColumnName);

                                // A throwaway entry is built only to carry the piece date and
                                // number for the messages.
                                ecritureCourante = new Ecriture
                                                       {
                                                         EcritureInfosBase = new EcritureInfosBase {
                                                                                                   DatePiece = ligneEcriture.Field<DateTime?>(_echangeEcriture.DtEcri.InfosChamp.ColumnName),
                                                                                                   NoPiece = ligneEcriture.Field<string>(_echangeEcriture.NoPiece.InfosChamp.ColumnName)
                                                                                                  }
                                                       };
                                // A new id is written into the row so the row can be found again
                                // through the list of rejected ids.
                                ecritureCourante.Id = Guid.NewGuid();
                                ligneEcriture.SetField(_echangeEcriture.Id.ColumnName, ecritureCourante.Id);
                                listeIdEcritureEnErreur.Add(ecritureCourante.Id);

                                Fournisseur.AjouterPrefixeMessageErreurEcriture(busResEcriture,
                                                                                ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PrefixeErreurEcritureEchPrest", CultureInfo.CurrentUICulture),
                                                                                ecritureCourante, cptContrepartie);
                            }
                            // Each row's result goes into the overall result, so one bad row makes
                            // the container result fail without stopping the other rows.
                            bizRes.Merge(busResEcriture);
                        }

                        // URL documents present while online document management is off get a
                        // single warning for the container; AlimenterDocumentUrl has already
                        // skipped them.
                        if (conteneur.RowCount(_echangeDocUrl.NomTable) > 0 && !this.EstGestionDocumentEnLigne())
                        {
                            bizRes.AddWarning(BusinessErrorKindsCompta.Ged.DeposeImpossible, BusinessErrorResCompta.Ged.IntegrationDocUrlImpossiblePFDNonParametre);
                        }
                    }

                    // Reports the count of unchanged entries under the entity name plus the first
                    // fiscal year suffix, then resets it for the next pass.
                    var notif = NotificationEchangeHelper.Initialiser();
                    notif.DetailRapportConcept.DicoExoCompteur.Add(_echangeEcriNonModifiee.NomEntite + CstEchangePrest.TraitementExo1, _compteurEcriNonModifiee);
                    Notifiable.OnNext(notif);
                    _compteurEcriNonModifiee = 0;

                    // Insertion des écritures rejetées
                    EntrepotDonnees.ListePositionElements.AddRange(ReceptionFormatCOFTWHelper.DonnerListePositionLignesRejeteesEcriture(conteneur, listeIdEcritureEnErreur));
                    
                }
                else
                {
                    // Oblige de recuperer les position des elements d'ou ce foreach
                    bizRes.AddError(BusinessErrorKindsCompta.Common.AucunExerciceTrouve, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ExerciceInexistantDossier");
                    // Without a fiscal year, every entry row's start and end indexes are recorded,
                    // so the whole entry part of the file is reported as rejected.
                    foreach (IDataTransferContainerRow ligneEcriture in conteneur[_echangeEcriture.NomTable])
                    {
                        var posElement = new PositionElementDansFichierCOFTW
                                     {
                                         IndexDebut = ligneEcriture.Field<int>(_echangeEcriture.IndexDebutEntiteMaitre.ColumnName),
                                         IndexFin = ligneEcriture.Field<int>(_echangeEcriture.IndexFinEntiteMaitre.ColumnName)
                                     };
                        EntrepotDonnees.ListePositionElements.Add(posElement);

                    }



                }
            }
            // The result holds every row's errors and warnings; rows that were added to the
            // container are the accepted ones.
            return bizRes;
        }

        /// <summary>
        /// Tells whether the row was already rejected: it searches the shared position list for an
        /// element with the same start and end indexes. Value stays at its default false when none
        /// matches; the search is linear in the number of recorded positions.
        /// </summary>
        private BusinessResult<bool> RechercherEcritureErreur(IDataTransferContainerRow ligneEcriture)
        {
            var bizRes = new BusinessResult<bool>();

            PositionElementDansFichierCOFTW posElement = EntrepotDonnees.ListePositionElements.Find(
                                                            p => p.IndexDebut ==
                                                                 ligneEcriture.Field<int>(_echangeEcriture.IndexDebutEntiteMaitre.ColumnName) &&
                                                                 p.IndexFin ==
                                                                 ligneEcriture.Field<int>(_echangeEcriture.IndexFinEntiteMaitre.ColumnName));
            if (posElement != null)
            {
                bizRes.Value = true;
            }

            return bizRes;
        }

        /// <summary>
        /// Rejects creation and last modification dates later than today. DateTime.Today is
        /// midnight of the current day and DateTime.Compare returns 1 only for a later value, so
        /// for example tomorrow's date yields 1 and an error, while today at midnight yields 0 and
        /// passes. A missing date is not checked.
        /// </summary>
        private BusinessResult ControlerDateCreationEtDateModification(IDataTransferContainerRow ligneEcriture)
        {
            var bizRes = new BusinessResult();
            var dateCreation = ligneEcriture.Field<DateTime?>(_echangeEcriture.DtCreation.InfosChamp.ColumnName);
            var dateModif = ligneEcriture.Field<DateTime?>(_echangeEcriture.DtDerniereModif.InfosChamp.ColumnName);
            if (dateCreation.HasValue)
            {
                if (DateTime.Compare(dateCreation.Value, DateTime.Today).Equals(1))
                {
                    bizRes.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase,"ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DateCreationEcritureDansFutur",dateCreation?.ToShortDateString() );
                }
            }
            if (dateModif.HasValue)
            {
                if (DateTime.Compare(dateModif.Value, DateTime.Today).Equals(1))
                {
                    bizRes.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DateDerniereModificationEcritureDansFutur", dateModif?.ToShortDateString());
                }
            }

            return bizRes;
        }

        /// <summary>
        /// Rejects a second row with the same functional key within one container. The key combines
        /// creator, creation date, order number, provenance and site, and the key set lives in
        /// EntrepotDonnees so it is shared by every row. The first row with a key adds it to the
        /// set; a later row with the same key gets an error naming the journal code, entry date and
        /// piece number. Rows with an order number of zero or less are not checked.
        /// </summary>
        private BusinessResult ControlerPresenceDoublonFonctionnel(Ecriture ecritureCourante, IDataTransferContainerRow ligneEcriture)
        {
            var bizRes = new BusinessResult();
            int noOrdre = ecritureCourante.EcritureInfosComplementaire.NoOrdre;
            if (noOrdre > 0)
            {
                EntityKey idFctEcriture = EntityKey.Create(new IdFonctionnelEcriture()
                                                           {
                                                               CollaCreation =
                                                                   ecritureCourante.EcritureInfosComplementaire.
                                                                       CollaCreation,
                                                               DateCreation =
                                                                   ecritureCourante.EcritureInfosComplementaire.
                                                                       DateCreation,
                                                               NoOrdre = noOrdre,
                                                               Provenance =
                                                                   ecritureCourante.EcritureInfosBase.
                                                                       ProvenanceEcriture,
                                                               SiteCreation =
                                                                   ecritureCourante.EcritureInfosComplementaire.
                                                                       SiteCreation
                                                           });
                // A key already in the set means an earlier row of the file used it.
                if (EntrepotDonnees.JeuIdentifiantsFonctionnelsEcriture.Contains(idFctEcriture))
                {
                    string codeJournal = ligneEcriture.Field<string>(_echangeEcriture.CodeJournal.InfosChamp.ColumnName);
                    if (string.IsNullOrWhiteSpace(codeJournal))
                    {
                        codeJournal = string.Empty;
                    }

                    string dateEcri;
                    DateTime? datePiece = ecritureCourante.EcritureInfosBase.DatePiece;
                    if (datePiece.HasValue)
                    {
                        dateEcri = datePiece.Value.ToShortDateString();
                    }
                    else
                    {
                        dateEcri = string.Empty;
                    }
                    bizRes.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DoublonFonctionnelEcriture",
                                                                         codeJournal, dateEcri,
                                                                         ecritureCourante.EcritureInfosBase.NoPiece);
                }
                else
                {
                    // The first occurrence registers the key for the rows that follow.
                    EntrepotDonnees.JeuIdentifiantsFonctionnelsEcriture.Add(idFctEcriture);
                }
            }
            return bizRes;
        }

        /// <summary>
        /// Adds documents to the entry: an image file named on the row, then URL documents and
        /// document references read from the row's child tables. It only appends to ListeDocument,
        /// so documents loaded from the stored entry are kept.
        /// </summary>
        private void AjouterDocumentEcriture(IDataTransferContainerRow ligneEcriture, Ecriture ecritureCourante, IDataTransferContainer conteneur)
        {
            if (ecritureCourante.ListeDocument == null)
            {
                ecritureCourante.ListeDocument = new List<Document>();
            }

            var nomDoc = ligneEcriture.Field<string>(_echangeEcriture.NomFichierImage.InfosChamp.ColumnName);
            // An empty or null file name adds no image document.
            if (String.IsNullOrEmpty(nomDoc) == false)
            {
                // The image document gets a new id and is linked to the entry's period; its name
                // is trimmed.
                var doc = new Document
                {
                    Id = Guid.NewGuid(),
                    DossierId = Definition.DossierId,
                    NomFichier = nomDoc.Trim(),
                    DtModif = DateTime.Now,
                    ModeStockage = EnumModeStockageFichier.Fichier,
                    TypeEmplacement = EnumTypeEmplacement.EcritureComptable,
                    PeriodeId = ecritureCourante.EcritureInfosBase.PeriodeId,
                };

                ecritureCourante.ListeDocument.Add(doc);
            }

            AlimenterDocumentUrl(conteneur, ligneEcriture, ecritureCourante);
            AlimenterDocumentRef(conteneur, ligneEcriture, ecritureCourante);
        }

        /// <summary>
        /// Adds one URL document per child row of this entry, and only when the URL table exists
        /// and online document management is on; otherwise the rows are ignored here and a warning
        /// is raised by the main loop.
        /// </summary>
        public void AlimenterDocumentUrl(IDataTransferContainer conteneur, IDataTransferContainerRow ligneEcriture, Ecriture ecritureCourante )
        {

            if (conteneur.TableExist(_echangeDocUrl.NomTable) && this.EstGestionDocumentEnLigne())
            {
                if (conteneur.RowCount(_echangeDocUrl.NomTable) > 0)
                {
                    foreach (IDataTransferContainerRow ligneDocUrl in conteneur.GetChildRows(ligneEcriture, _echangeDocUrl.NomTable))
                    {
                        ecritureCourante.ListeDocument.Add(LigneEcritureCOFTWVersDocumentUrl(ligneDocUrl, ecritureCourante));
                    }
                }
            }
        }

        /// <summary>
        /// Adds one reference document per child row of this entry whenever the reference table
        /// exists; unlike URL documents it does not depend on the document management preference.
        /// </summary>
        public void AlimenterDocumentRef(IDataTransferContainer conteneur, IDataTransferContainerRow ligneEcriture, Ecriture ecritureCourante)
        {
            if(conteneur.TableExist(this._echangeDocRef.NomTable))
            {
                if (conteneur.RowCount(this._echangeDocRef.NomTable) > 0)
                {
                    foreach (IDataTransferContainerRow ligneDocRef in conteneur.GetChildRows(ligneEcriture, _echangeDocRef.NomTable))
                    {
                        ecritureCourante.ListeDocument.Add(LigneEcritureCOFTWVersDocumentRef(ligneDocRef, ecritureCourante));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the modification date built from the row, or the current time when the row has
        /// no modification date.
        /// </summary>
        private DateTime AlimenterDateModification(IDataTransferContainerRow ligneEcriture)
        {
            DateTime dateModif;
            var dateComplete = this.ConstruireDateModification(ligneEcriture);
            if (dateComplete.HasValue)
            {
                dateModif = dateComplete.Value;
            }
            else
            {
                dateModif = DateTime.Now;
            }

            return dateModif;
        }

        /// <summary>
        /// Builds the file's last modification date with its time of day. The time column must
        /// match HHmmssfff exactly, nine digits: for example 143005250 on a date of the 3rd gives
        /// the 3rd at 14:30:05.250. A blank or unparsable time keeps the date as read, and a
        /// missing date returns null whatever the time column holds.
        /// </summary>
        private DateTime? ConstruireDateModification(IDataTransferContainerRow ligneEcriture)
        {
            DateTime? dateModifVF;
            DateTime? dateModif = ligneEcriture.Field<DateTime?>(_echangeEcriture.DtDerniereModif.InfosChamp.ColumnName);
            string heureModif = ligneEcriture.Field<string>(_echangeEcriture.HeureDerniereModif.InfosChamp.ColumnName);
            if (dateModif.HasValue)
            {
                dateModifVF = dateModif;
                if (!string.IsNullOrWhiteSpace(heureModif))
                {
                    string format = "HHmmssfff";
                    DateTime heure;
                    if (
                        DateTime.TryParseExact(heureModif, format, CultureInfo.CurrentCulture, DateTimeStyles.None,
                                               out heure))
                    {
                        dateModifVF = new DateTime(dateModif.Value.Year, dateModif.Value.Month, dateModif.Value.Day,
                                                   heure.Hour, heure.Minute, heure.Second, heure.Millisecond);
                    }
                }

            }
            else
            {
                dateModifVF = null;
            }

            return dateModifVF;
        }

        /// <summary>
        /// Decides whether a matched stored entry is updated. The file must have no modification
        /// date, or one strictly later than the stored DateDerniereModif; equal dates do not
        /// update. With Nullable.Compare a stored null counts as lower, so any dated file row
        /// passes that test. The modification rules for the header then have the final say; Value
        /// stays false on any refusal or error.
        /// </summary>
        private BusinessResult<bool> EstEcritureAModifier(IDataTransferContainerRow ligneEcriture, Ecriture ecritureCourante,
                                                      Ecriture ecritureExistante)
        {
            var bizRes = new BusinessResult<bool> {Value = false};
            var dateModifCoftw = ConstruireDateModification(ligneEcriture);
            if (dateModifCoftw == null ||
                Nullable.Compare(dateModifCoftw, ecritureExistante.EcritureInfosComplementaire.DateDerniereModif) > 0)
            {
                // Only header modification is checked here; movement differences are handled later
                // by ControlerEtMAJEcriture.
                BusinessResult<bool> busResModifAutorise = ControleurEcritureRules.EstModificationAutorisee(
                                                              Definition.EstVersionPrestataire,
                                                              ecritureExistante,
                                                              ecritureCourante,
                                                              TypeModificationEcriture.Entete,
                                                              this.Fournisseur
                                                          );

                bizRes.Merge(busResModifAutorise);
                if (busResModifAutorise.IsSuccess && busResModifAutorise.Value)
                {
                    bizRes.Value = true;
                }
            }

            return bizRes;
        }

        /// <summary>
        /// Builds the entry header: fiscal year and date, then journal and period, then counterpart
        /// account, label, piece number and provenance. Each step runs only if the previous ones
        /// left no error, and Value is set only on full success, so the caller falls back to an
        /// empty header on failure.
        /// </summary>
        private BusinessResult<EcritureInfosBase> LigneEcritureCOFTWVersEcritureInfosBase(
            IDataTransferContainerRow ligneEcri)
        {
            var bizRes = new BusinessResult<EcritureInfosBase>();
            var ecritureInfosBase = new EcritureInfosBase
            {
                ExerciceId = _exerciceCourantId,
                DatePiece = ligneEcri.Field<DateTime?>(_echangeEcriture.DtEcri.InfosChamp.ColumnName),
            };

            // A journal code is normalized before lookup, for example " ac " becomes "AC".
            string codeJournal = ligneEcri.Field<string>(_echangeEcriture.CodeJournal.InfosChamp.ColumnName);
            if (string.IsNullOrWhiteSpace(codeJournal) == false)
            {
                codeJournal = codeJournal.ToUpperInvariant().Trim();
            }
            else
            {
                // A missing journal code is an error; the message carries the entry code when the
                // row has one, and an empty text otherwise.
                if( ligneEcri.Field<int?>(_echangeEcriture.CodeEcriture.InfosChamp.ColumnName).HasValue )
                {
                    bizRes.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire,"ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CodeJournalEcritureNonRenseigne",ligneEcri.Field<int>(_echangeEcriture.CodeEcriture.InfosChamp.ColumnName));
                }
                else
                {
                    bizRes.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CodeJournalEcritureNonRenseigne", "");
                }
            }


            // Journal and period are resolved only when the journal code is present.
            if (bizRes.IsSuccess)
            {
                bizRes.Merge(AlimentationJournalEtPeriode(ecritureInfosBase, codeJournal));
            }

            if (bizRes.IsSuccess)
            {
                // A counterpart account error does not stop the label and number from being
                // filled, but it prevents Value from being set.
                bizRes.Merge(AlimentationCptContrepartie(ecritureInfosBase, ligneEcri));

                
                ecritureInfosBase.Libelle = AlimenterLibelleEcriture(ligneEcri);
                ecritureInfosBase.NoPiece = ligneEcri.Field<string>(_echangeEcriture.NoPiece.InfosChamp.ColumnName);
                // Provenance comes from the row's code through the search rules, with
                // ProvenanceEcritureParDefaut when the code does not settle it.
                ecritureInfosBase.ProvenanceEcriture = rechercheEcritureRulesInstance.DonnerProvenanceEcriture(ligneEcri.Field<int?>(_echangeEcriture.ProvenanceEcriId.InfosChamp.ColumnName), this.ProvenanceEcritureParDefaut);
            }

            if (bizRes.IsSuccess)
            {
                bizRes.Value = ecritureInfosBase;
            }

            return bizRes;
        }

        /// <summary>
        /// Finds the journal by code in the entry's fiscal year, creating it from the standard
        /// journals when the lookup fails or finds nothing; if that fails too an error names the
        /// code. With a journal, it sets JournalId and then the period, which needs the entry date.
        /// </summary>
        private BusinessResult AlimentationJournalEtPeriode(EcritureInfosBase ecritureInfosBase, string codeJournal)
        {
            var busResultJournal = new BusinessResult();

            BusinessResult<Journal> journalRes = Fournisseur.DonnerJournalParCode(Definition.DossierId, ecritureInfosBase.ExerciceId, codeJournal);
            busResultJournal.Merge(journalRes);
            if (journalRes.IsSuccess == false || journalRes.Value == null)
            {
                // Creation from the standard journals uses the folder's account number length.
                journalRes = Fournisseur.CreerJournalDepuisEtalon(Definition.DossierId, ecritureInfosBase.ExerciceId, codeJournal, null, null, Definition.TailleNumeroCompte);
                busResultJournal.Merge(journalRes);
                if (busResultJournal.IsSuccess == false || journalRes.Value == null)
                {
                    busResultJournal.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CodeJournalInexistant", codeJournal);
                }
            }

            // The journal id is set only when the combined result has no error.
            if (busResultJournal.IsSuccess && journalRes.Value != null)
            {
                ecritureInfosBase.JournalId = journalRes.Value.Id;
                // A row with no entry date is rejected here. With no fiscal year row
                // in the file, such a row has already failed the fiscal year step above.
                if (!ecritureInfosBase.DatePiece.HasValue)
                {
                    busResultJournal.AddError(BusinessErrorKindsCompta.Common.AucunExerciceTrouve,
                        "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ExerciceInexistant", string.Empty);
                    return busResultJournal;
                }
                // The period depends on the journal type: situation periods for the opening
                // journal, the fiscal-year period otherwise.
                BusinessResult<Guid> busResPeriodeId = RenseignerPeriodeEcriture(journalRes.Value.TypeJournal, ecritureInfosBase.DatePiece.Value);
                busResultJournal.Merge(busResPeriodeId);
                if (busResPeriodeId.IsSuccess && !busResPeriodeId.Value.IsNullOrEmpty())
                {
                    ecritureInfosBase.PeriodeId = busResPeriodeId.Value;
                }
            }
            return busResultJournal;
        }

        /// <summary>
        /// Resolves the counterpart account when the row gives one. A lookup error or a null
        /// account takes the creation path from the standard accounts. The id is set only while the
        /// merged result has no error. An empty code leaves the header without a counterpart
        /// account and adds no error.
        /// </summary>
        private BusinessResult AlimentationCptContrepartie(EcritureInfosBase ecritureInfosBase, IDataTransferContainerRow ligneEcri)
        {
            var bizRes = new BusinessResult();
            var codeCptContrepartie = ligneEcri.Field<string>(_echangeEcriture.CptContrepartie.InfosChamp.ColumnName);
            if (string.IsNullOrWhiteSpace(codeCptContrepartie) == false)
            {
                BusinessResult<Compte> busResCompte = Fournisseur.DonnerCompte(Definition.DossierId,
                                                                               ecritureInfosBase.ExerciceId,
                                                                               codeCptContrepartie, (int) Definition.TailleNumeroCompte);
                bizRes.Merge(busResCompte);
                if (bizRes.IsSuccess && busResCompte.Value != null)
                {
                    ecritureInfosBase.CompteContrepartieId = busResCompte.Value.Id;
                }
                else
                {
                    // The current fiscal year field is the same one the header got as ExerciceId,
                    // so lookup and creation work in the same year.
                    busResCompte = Fournisseur.CreerCompteDepuisEtalon(Definition.DossierId, _exerciceCourantId, codeCptContrepartie, null, null, Definition.TailleNumeroCompte);
                    bizRes.Merge(busResCompte);

                    if (bizRes.IsSuccess && busResCompte.Value != null)
                    {
                        ecritureInfosBase.CompteContrepartieId = busResCompte.Value.Id;
                    }
                }
            }

            return bizRes;
        }

        /// <summary>
        /// Builds the complementary header data: functional identity, export flag, origin,
        /// modifiable and VAT flags, validation date and currency. Value is always set, even when
        /// errors were added, so the caller checks IsSuccess before using it.
        /// </summary>
        private BusinessResult<EcritureInfosComplementaire> LigneEcritureCOFTWVersEcritureInfosCompl(
            IDataTransferContainerRow ligneEcri)
        {
            var bizRes = new BusinessResult<EcritureInfosComplementaire>();

            // The normalized order number is computed first because the creator rule receives it.
            var ecritureInfosComplementaire = new EcritureInfosComplementaire
                                              {
                                                  NoOrdre =
                                                      rechercheEcritureRulesInstance.DonnerNoOrdre(
                                                          ligneEcri.Field<int?>(_echangeEcriture.NoOrdre.InfosChamp.ColumnName))
                                              };
            ecritureInfosComplementaire.CollaCreation =
                rechercheEcritureRulesInstance.DonnerCollaCreation(
                    ligneEcri.Field<string>(_echangeEcriture.CollaCreation.InfosChamp.ColumnName), ecritureInfosComplementaire.NoOrdre, Definition);


            ecritureInfosComplementaire.DateCreation =
                rechercheEcritureRulesInstance.DonnerDateCreation(ligneEcri.Field<DateTime?>(_echangeEcriture.DtCreation.InfosChamp.ColumnName));

            ecritureInfosComplementaire.SiteCreation =
                rechercheEcritureRulesInstance.DonnerSiteCreation(
                    ligneEcri.Field<string>(_echangeEcriture.SiteCreation.InfosChamp.ColumnName), Definition);

            // Only the value 1 marks the entry as exported; null, zero or any other value leaves
            // it unexported.
            int? flagExport = ligneEcri.Field<int?>(_echangeEcriture.EstExporte.InfosChamp.ColumnName);
            if (flagExport != null && flagExport == 1)
            {
                ecritureInfosComplementaire.EstExporte = true;
            }
            else
            {
                ecritureInfosComplementaire.EstExporte = false;
            }

            // The origin depends only on the exchange definition here; for a matched stored entry
            // the main loop later replaces it with the stored origin.
            if (Definition.EstVersionPrestataire)
            {
                ecritureInfosComplementaire.OrigineEcriture = OrigineEcriture.Prestataire;
            }
            else
            {
                ecritureInfosComplementaire.OrigineEcriture = OrigineEcriture.ComptaGest;
            }

            // The flag sets modifiable and VAT declaration: 0, 3 and 6 give modifiable and not
            // declared; 2, 5 and 8 give modifiable and declared; 1 and 4 give not modifiable
            // unless the provenance is the mobile application, and not declared; 7 gives not
            // modifiable and not declared. Any other value leaves both properties unchanged.
            int? flagNonModifiable = ligneEcri.Field<int?>(_echangeEcriture.FlNonModifibale.InfosChamp.ColumnName);
            if (flagNonModifiable != null)
            {
                switch (flagNonModifiable.Value)
                {
                    case 0:
                    case 3:     // Autorisé avec avertissement tva
                    case 6:   // Autorisé avec avertissement pièce équilibre
                        ecritureInfosComplementaire.EstModifiable = true;
                        ecritureInfosComplementaire.EstDansDeclTVA = false;
                        break;
                    case 2:
                    case 5:
                    case 8:
                        ecritureInfosComplementaire.EstModifiable = true;
                        ecritureInfosComplementaire.EstDansDeclTVA = true;
                        break;
                    case 1:
                    case 4:
                        if (  rechercheEcritureRulesInstance.DonnerProvenanceEcriture( ligneEcri.Field<int?>(_echangeEcriture.ProvenanceEcriId.InfosChamp.ColumnName), this.ProvenanceEcritureParDefaut) == ProvenanceEcriture.ApplicationMobile)
                        {
                            ecritureInfosComplementaire.EstModifiable = true;
                        }
                        else
                        {
                            ecritureInfosComplementaire.EstModifiable = false;
                        }
                        ecritureInfosComplementaire.EstDansDeclTVA = false;
                        break;
                    case 7:
                        ecritureInfosComplementaire.EstModifiable = false;
                        ecritureInfosComplementaire.EstDansDeclTVA = false;
                        break;
                }

                // From 6 upward the validation date is also read, for example 8 gives modifiable,
                // declared and a validation date.
                if (flagNonModifiable.Value >= 6)
                {
                    ecritureInfosComplementaire.DateValidation =
                        this.RenseignerDateValidation(ligneEcri);
                }
            }
            else
            {
                // A missing flag behaves like 0: modifiable and not declared.
                ecritureInfosComplementaire.EstModifiable = true;
                ecritureInfosComplementaire.EstDansDeclTVA = false;
            }

            // The currency is checked only when the definition has a company; without one, no
            // currency or rate is set and no error is raised.
            var isoDevise = ligneEcri.Field<string>(_echangeEcriture.CodeDevise.InfosChamp.ColumnName);

            if (!Definition.EntrepriseId.IsNullOrEmpty())
            {
                // A true value means the company accepts the currency, and then the currency code
                // and exchange rate are copied to the entry.
                BusinessResult<bool> busResCreerDeviseEntreprise =
                    Fournisseur.ControlerCreerDeviseEntreprise(isoDevise, Definition.EntrepriseId.Value);
                bizRes.Merge(busResCreerDeviseEntreprise);
                if (busResCreerDeviseEntreprise.Value)
                {
                    ecritureInfosComplementaire.DeviseId = isoDevise;
                    ecritureInfosComplementaire.TauxChange =
                         ligneEcri.Field<decimal?>(_echangeEcriture.TauxChange.InfosChamp.ColumnName);
                }
                else
                {
                    // A refused but empty currency code is not an error; the entry simply has no
                    // currency.
                    if (!string.IsNullOrWhiteSpace(isoDevise))
                    {
                        bizRes.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase,
                                      "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeviseInconnueEcriture", isoDevise);
                    }
                }
            }

            bizRes.Value = ecritureInfosComplementaire;

            return bizRes;
        }

        /// <summary>
        /// A missing validation date and the value 30 December 1899 at midnight both give null; any
        /// other date is kept.
        /// </summary>
        private DateTime? RenseignerDateValidation(IDataTransferContainerRow ligneEcri)
        {
            var dateValidation = ligneEcri.Field<DateTime?>(_echangeEcriture.DtValidation.InfosChamp.ColumnName);
            return dateValidation != null && !dateValidation.Value.Equals(new DateTime(1899, 12, 30, 0, 0, 0)) ? dateValidation : null;
        }

        /// <summary>
        /// Builds a URL-stored document from a child row. A null file name is replaced by a
        /// generated name based on the entry provenance; the name and URL are trimmed and the
        /// document is linked to the entry's period.
        /// </summary>
        protected Document LigneEcritureCOFTWVersDocumentUrl(IDataTransferContainerRow ligneDocument, Ecriture ecritureCourante)

        {
            var nomDoc = ligneDocument.Field<string>( this._echangeDocUrl.NomFichier.InfosChamp.ColumnName);
            if (nomDoc == null)
            {
                nomDoc = DocumentRules.GenererNomDocumentUrl(ecritureCourante.EcritureInfosBase.ProvenanceEcriture.ToString());
            }
            var url = ligneDocument.Field<string>(_echangeDocUrl.UrlDocument.InfosChamp.ColumnName);

            var document = new Document()
            {
                Id = Guid.NewGuid(),
                DossierId = Definition.DossierId,
                NomFichier = nomDoc.Trim(),
                DtModif = DateTime.Now,
                ModeStockage = EnumModeStockageFichier.Url,
                TypeEmplacement = EnumTypeEmplacement.EcritureComptable,
                PeriodeId = ecritureCourante.EcritureInfosBase.PeriodeId,
                Url = url.Trim()
            };

            return document;
        }

        /// <summary>
        /// Builds a document reference from a child row, stored in URL mode and carrying the row's
        /// reference id; a null file name is generated from the provenance as for URL documents.
        /// </summary>
        protected Document LigneEcritureCOFTWVersDocumentRef(IDataTransferContainerRow ligneDocument, Ecriture ecritureCourante)

        {
            var nomDoc = ligneDocument.Field<string>(this._echangeDocRef.NomFichier.InfosChamp.ColumnName);
            if (nomDoc == null)
            {
                nomDoc = DocumentRules.GenererNomDocumentUrl(ecritureCourante.EcritureInfosBase.ProvenanceEcriture.ToString());
            }
            var referenceId = ligneDocument.Field<string>(_echangeDocRef.ReferenceId.InfosChamp.ColumnName);

            var document = new Document()
            {
                Id = Guid.NewGuid(),
                DossierId = Definition.DossierId,
                NomFichier = nomDoc.Trim(),
                DtModif = DateTime.Now,
                ModeStockage = EnumModeStockageFichier.Url,
                TypeEmplacement = EnumTypeEmplacement.EcritureComptable,
                PeriodeId = ecritureCourante.EcritureInfosBase.PeriodeId,
                ReferenceId = referenceId
            };

            return document;
        }
        /// <summary>
        /// Builds the entry input data: invoice date and number, free label flag, document type and
        /// payment mode. Any non-zero free label value counts as true. The payment mode is searched
        /// in the list loaded for the container; when nothing is found the entry has no payment
        /// mode and no error is raised.
        /// </summary>
        private EcritureInfosSaisie LigneEcritureCOFTWVersEcritureInfosSaisie(IDataTransferContainerRow ligneEcri)
        {
            var ecritureInfosSaisie = new EcritureInfosSaisie
                                      {
                                          DateFacture = ligneEcri.Field<DateTime?>(_echangeEcriture.DtFacture.InfosChamp.ColumnName),
                                          NoFacture = ligneEcri.Field<string>(_echangeEcriture.NumeroFacture.InfosChamp.ColumnName)
                                      };

            var saisieLibre = ligneEcri.Field<int?>(_echangeEcriture.EstSaisieLibLibre.InfosChamp.ColumnName);
            if (saisieLibre == null || saisieLibre.Value == 0)
            {
                ecritureInfosSaisie.EstSaisieLibLibre = false;
            }
            else
            {
                ecritureInfosSaisie.EstSaisieLibLibre = true;
            }
            ecritureInfosSaisie.TypeDocument = ConvertirTypeDocument(ligneEcri.Field<string>(_echangeEcriture.TypeDocId.InfosChamp.ColumnName));

            var modeRgltImp = ligneEcri.Field<string>(_echangeEcriture.ModeReglement.InfosChamp.ColumnName);
            var codeModeRglt = ligneEcri.Field<string>(_echangeEcriture.CodeModeReglement.InfosChamp.ColumnName);
            var modeReglement = DonnerModeReglement(codeModeRglt, modeRgltImp, _modesReglementDossier);

            if (modeReglement != null)
            {
                ecritureInfosSaisie.ModeReglementId = modeReglement.Id;
            }

            return ecritureInfosSaisie;
        }

        /// <summary>
        /// Copies the comment text only when the row's comment flag is exactly 1; otherwise the
        /// comment is null even if text is present.
        /// </summary>
        private EcritureCommentaire LigneEcritureCOFTWVersEcritureCommentaire(IDataTransferContainerRow ligneEcri)
        {
            var ecritureCommentaire = new EcritureCommentaire();

            var flagCommentaire = ligneEcri.Field<int?>(_echangeEcriture.PossedeCommentaire.InfosChamp.ColumnName);
            if (flagCommentaire != null && flagCommentaire.Value == 1)
            {
                ecritureCommentaire.Commentaire = ligneEcri.Field<string>(_echangeEcriture.Commentaire.InfosChamp.ColumnName);
            }
            else
            {
                ecritureCommentaire.Commentaire = null;
            }

            return ecritureCommentaire;
        }

        /// <summary>
        /// Splits movements by id between the stored and current versions of a modified entry. For
        /// example current ids {A, B, C} and stored ids {B, C, D} give B and C as modified, A as
        /// added and D as deleted. Matched movements reuse the stored ids, so the split follows the
        /// order-number matching done earlier. For a creation, or with no current movement, the
        /// lists stay empty.
        /// </summary>
        public static void RemplirListesMouvement(Ecriture ecritureCourante, Ecriture ecritureOrigine, TypeModification typeModif, List<Mouvement> listeMvtAjout, List<Mouvement> listeMvtModif, List<Guid> listeMvtSuppr)
        {
            if (ecritureCourante.ListeMouvement != null && ecritureCourante.ListeMouvement.HasElement() && typeModif == TypeModification.Modification)
            {
                var listIdMvtsCourant = new List<Guid>();
                var listIdMvtsOrigine = new List<Guid>();

                foreach (Mouvement m in ecritureCourante.ListeMouvement)
                    listIdMvtsCourant.Add(m.Id);

                // A null stored entry leaves the stored id list empty, so every current movement
                // counts as added.
                if(ecritureOrigine != null)
                {
                    foreach(Mouvement m in ecritureOrigine.ListeMouvement)
                        listIdMvtsOrigine.Add(m.Id);
                }

                // The modified and added lists receive the current movement objects; the deleted
                // list receives only ids.
                IEnumerable<Guid> listeMvtsModif = listIdMvtsCourant.Intersect(listIdMvtsOrigine);
                IEnumerable<Guid> listeMvtsAjout = listIdMvtsCourant.Except(listIdMvtsOrigine);
                IEnumerable<Guid> listeMvtsSuppr = listIdMvtsOrigine.Except(listIdMvtsCourant);

                if (listeMvtsModif != null && listeMvtsModif.HasElement())
                {
                    foreach (Guid idMvt in listeMvtsModif)
                    {
                        listeMvtModif.Add(ecritureCourante.ListeMouvement.Find(m => idMvt.IsEqual(m.Id)));
                    }
                }
                if (listeMvtsAjout != null && listeMvtsAjout.HasElement())
                {
                    foreach (Guid idMvt in listeMvtsAjout)
                    {
                        listeMvtAjout.Add(ecritureCourante.ListeMouvement.Find(m => idMvt.IsEqual(m.Id)));
                    }
                }
                if (listeMvtsSuppr != null && listeMvtsSuppr.HasElement())
                {
                    foreach (Guid idMvt in listeMvtsSuppr)
                    {
                        listeMvtSuppr.Add(idMvt);
                    }
                }
            }
        }
        /// <summary>
        /// Applies the entry through the provider and records it in the container. For a
        /// modification the movements are split into added, modified and deleted lists before
        /// ControlerEtMAJEcriture runs. The row added to the container holds the entry, the three
        /// lists and the modification type; for a creation the lists are empty and the movements
        /// stay on the entry.
        /// </summary>
        private BusinessResult AjouterConteneurEcriture(IDataTransferContainer conteneur, Ecriture ecritureCourante, Ecriture ecritureExistante, TypeModification typeModif)
        {
            var bizRes = new BusinessResult();
            var listMvtAjout = new List<Mouvement>();
            var listMvtModif = new List<Mouvement>();
            var listMvtSuppr = new List<Guid>();
            if (typeModif == TypeModification.Creation || typeModif == TypeModification.Modification)
            {
                // An entry without movements is not sent to ControlerEtMAJEcriture but is still
                // added to the container.
                if (ecritureCourante.ListeMouvement.IsNullOrEmpty() == false)
                {
                    RemplirListesMouvement(ecritureCourante, ecritureExistante, typeModif, listMvtAjout,
                                                                           listMvtModif, listMvtSuppr); 
                    bizRes.Merge(Fournisseur.ControlerEtMAJEcriture(ecritureCourante, Definition.CodeUtilisateurCourant,
                                                                                Definition.TailleNumeroCompte,
                                                                                typeModif ==
                                                                                TypeModification.Modification,
                                                                                listMvtAjout, listMvtModif,
                                                                                Definition.EstEchangeAvecV1260));
                                   
                    // After a successful modification the movements are cleared, so the container
                    // row carries only the header and the three lists.
                    if (bizRes.IsSuccess && typeModif == TypeModification.Modification)
                    {
                        //On efface les mouvements de l'écriture car on ne veut pas ajouter ces modifs au conteneur (gére par les fonctions appelées au-dessus)
                        ecritureCourante.ListeMouvement.Clear();
                    }
                }
            }

            if (bizRes.IsSuccess)
            {
                // The row is added under the entity name only when no error occurred, so a failed
                // update leaves no trace in the container.
                conteneur.AddRow(_echangeEcriture.NomEntite,
                                            new object[]
                                                    {
                                                        ecritureCourante, listMvtAjout, listMvtModif, listMvtSuppr,
                                                        typeModif
                                                    });
            }


            return bizRes;
        }

        /// <summary>
        /// Builds one movement from its row. The base data comes first; complementary, input and
        /// VAT data follow only if it succeeded. A matched stored movement gives its id, origin
        /// date and provenance. Lettering and pointing are registered, ids are propagated, then due
        /// dates and analytic lines are read from child rows. Value is set only when no error was
        /// merged.
        /// </summary>
        private BusinessResult<Mouvement> ConteneurMouvementVersEntiteMouvement(IDataTransferContainer conteneur,
                                                                            IDataTransferContainerRow ligneEcriture,
                                                                            IDataTransferContainerRow ligneMouvement,
                                                                            Ecriture ecritureCourante, Mouvement mvtExistant,
                                                                            int noOrdre)
        {
            var bizRes = new BusinessResult<Mouvement>();

            var mouvementCourant = new Mouvement {
                                                   DossierId = Definition.DossierId
                                                 };
            BusinessResult<MvtInfosBase> resMvtInfosBase = LigneMvtCOFTWVersMvtInfosBase(ligneMouvement, ecritureCourante, noOrdre);
            bizRes.Merge(resMvtInfosBase);
            if (resMvtInfosBase.IsSuccess)
            {
                mouvementCourant.MvtInfosBase = resMvtInfosBase.Value;

                BusinessResult<MvtInfosComplementaire> resMvtInfosComplementaire = LigneMvtCOFTWVersMvtInfosComplementaire(ligneMouvement, ecritureCourante);
                bizRes.Merge(resMvtInfosComplementaire);
                if (resMvtInfosComplementaire.IsSuccess && resMvtInfosComplementaire.Value != null)
                {
                    mouvementCourant.MvtInfosComplementaire = resMvtInfosComplementaire.Value;

                    mouvementCourant.MvtInfosSaisie = LigneMvtCOFTWVersMvtInfosSaisie(ligneMouvement);
                    // VAT rates may be proposed from the invoice date or the piece date, so both
                    // come from the entry header.
                    BusinessResult<MvtInfosTVA> resMvtInfosTVA = LigneMvtCOFTWVersMvtInfosTVA(ligneMouvement, mvtExistant, ecritureCourante.EcritureInfosBase.DatePiece, ecritureCourante.EcritureInfosSaisie.DateFacture);
                    bizRes.Merge(resMvtInfosTVA);
                    if (resMvtInfosTVA.IsSuccess && resMvtInfosTVA.Value != null)
                    {
                        mouvementCourant.MvtInfosTVA = resMvtInfosTVA.Value;
                    }
                    else
                    {
                        // A VAT failure still leaves an empty VAT object, so the id assignments
                        // below have something to write to.
                        mouvementCourant.MvtInfosTVA = new MvtInfosTVA();
                    }

                    // The stored movement's origin date and provenance replace those read from the
                    // file.
                    if (mvtExistant != null)
                    {
                        mouvementCourant.Id = mvtExistant.Id;
                        mouvementCourant.MvtInfosComplementaire.DateOrigine = mvtExistant.MvtInfosComplementaire.DateOrigine;
                        mouvementCourant.MvtInfosTVA.ProvenanceMouvement = mvtExistant.MvtInfosTVA.ProvenanceMouvement;
                    }
                    else
                    {
                        mouvementCourant.Id = Guid.NewGuid();
                    }
                    // Lettering and pointing data go to EntrepotDonnees as soon as the movement
                    // has its id, even if a later step of this movement fails.
                    this.AlimenterMouvementLettre(ligneEcriture, ligneMouvement, mouvementCourant, mvtExistant != null);

                    AlimenterMouvementPointe(ligneEcriture, ligneMouvement, mouvementCourant);

                    // Sub-objects get the movement id only after it is final, whether reused or
                    // new.
                    mouvementCourant.MvtInfosBase.Id = mouvementCourant.Id;
                    mouvementCourant.MvtInfosComplementaire.Id = mouvementCourant.Id;
                    mouvementCourant.MvtInfosSaisie.Id = mouvementCourant.Id;
                    mouvementCourant.MvtInfosTVA.Id = mouvementCourant.Id;

                    // Due dates are built with the entry's payment mode as fallback.
                    mouvementCourant.ListeEcheanceMouvement = new List<EcheanceMouvement>();
                    bizRes.Merge(AlimenterEcheancesMouvement(conteneur, ligneMouvement, mouvementCourant, mvtExistant,
                                              ecritureCourante.EcritureInfosSaisie.ModeReglementId));

                    mouvementCourant.ListeAffectationAnalytique = new List<LigneAffectationAnalytique>();
                    var bizResAppelAnalytique = AlimenterAffectationsAnalytiquesMouvement(conteneur, ligneMouvement, mouvementCourant);
                    bizRes.Merge(bizResAppelAnalytique);
                    //Si il n'y a aucune violation, tous les axes sont valides, on peut passer à la suite du code
                    if (bizResAppelAnalytique.HasViolations(BusinessErrorKindsCompta.Analytique.AnalytiqueErrorsBase) == true)
                    {
                        //Si il y a violation, il faut bien retourner le bizRes à l'appelant, mais pour qu'il sache qu'il ne faut pas écrire la ligne analytique, on met l'objet à null
                        mouvementCourant.ListeAffectationAnalytique = null;
                    }

                }
                if (bizRes.IsSuccess)
                {
                    bizRes.Value = mouvementCourant;
                }
            }

            return bizRes;
        }

        /// <summary>
        /// Reads the analytic lines of a movement in container order. It stops at the first line
        /// with an analytic violation or without a value; lines already added are kept and the rest
        /// are not read.
        /// </summary>
        private BusinessResult AlimenterAffectationsAnalytiquesMouvement(IDataTransferContainer conteneur, IDataTransferContainerRow ligneMouvement, Mouvement mouvementCourant)
        {
            var bizRes = new BusinessResult();

            foreach (IDataTransferContainerRow ligneAnaMvt in conteneur.GetChildRows(ligneMouvement, _echangeAnaMvt.NomTable))
            {
                BusinessResult<LigneAffectationAnalytique> busResAnaMvt = ConteneurAnaMvtVersEntiteAnaMvt(ligneAnaMvt);
                bizRes.Merge(busResAnaMvt);
                // An analytic violation, such as a percentage out of range, ends the loop before
                // the line is added.
                if (busResAnaMvt.HasViolations(BusinessErrorKindsCompta.Analytique.AnalytiqueErrorsBase))
                {
                    //Depuis la V1270, l'intégrateur doit refuser les mouvements analytiques ne possédant pas au moins un axe
                    break;
                }

                if (busResAnaMvt.IsSuccess && busResAnaMvt.Value != null)
                {
                    mouvementCourant.ListeAffectationAnalytique.Add(busResAnaMvt.Value);
                }
                else
                {
                    break;
                }

            }

            return bizRes;
        }

        /// <summary>
        /// Reads the due dates of a movement, numbering them 1, 2, 3 in container order. A stored
        /// due date with the same number and movement id is reused. A failing due date is skipped
        /// while its errors are kept and the loop goes on.
        /// </summary>
        private BusinessResult AlimenterEcheancesMouvement(IDataTransferContainer conteneur, IDataTransferContainerRow ligneMouvement, Mouvement mouvementCourant, Mouvement mvtExistant, Guid? modeRgltEnteteId)
        {
            var bizRes = new BusinessResult();

            int noOrdreEch = 0;

            foreach (IDataTransferContainerRow ligneEcheance in conteneur.GetChildRows(ligneMouvement, _echangeEcheance.NomTable))
            {
                noOrdreEch++;
                EcheanceMouvement echeanceExistante = null;
                if( mvtExistant != null && mvtExistant.ListeEcheanceMouvement.IsNullOrEmpty() == false)
                {
                    echeanceExistante = mvtExistant.ListeEcheanceMouvement.FirstOrDefault(e => e.Ordre == noOrdreEch && e.MouvementId.IsEqual(mvtExistant.Id));
                }

                BusinessResult<EcheanceMouvement> busResEcheance = ConteneurEcheanceVersEntiteEcheance(ligneEcheance,
                                                                       mouvementCourant.Id, echeanceExistante, noOrdreEch,
                                                                       modeRgltEnteteId);
                bizRes.Merge(busResEcheance);
                if (busResEcheance.IsSuccess)
                {
                    mouvementCourant.ListeEcheanceMouvement.Add(busResEcheance.Value);
                }
            }

            return bizRes;
        }

        /// <summary>
        /// Peut-être la troisieme fonction du haut la plus héteroclite de tout Amiral.
        /// Traduit le contenu des lignes pointées de la table COFTW en objet métier.
        /// </summary>
        /// <param name="ligneEcriture">La ligne déclarant l'écriture dans COFTW.</param>
        /// <param name="ligneMouvement">La ligne déclarant la pointe dans COFTW.</param>
        /// <param name="mouvementCourant">Le mouvement amiral pour lequel on récupère la pointe.</param>
        private void AlimenterMouvementPointe(IDataTransferContainerRow ligneEcriture, IDataTransferContainerRow ligneMouvement, Mouvement mouvementCourant)
        {
            // A pointing record is made only when the movement has a pointing date; it carries the
            // account, VAT presence and the entry's file position.
            DateTime? datePointage =
                ligneMouvement.Field<DateTime?>(_echangeMouvement.DtPointage.InfosChamp.ColumnName);
            if (datePointage != null)
            {
                var mouvementPointe = new MouvementPointeEchangesPrest
                                      {
                                          Id = mouvementCourant.Id,
                                          CompteId = mouvementCourant.MvtInfosBase.CompteId,
                                          DatePointage = datePointage,
                                          DateDeclaration = ligneMouvement.Field<DateTime?>(_echangeMouvement.DtDeclTVA.InfosChamp.ColumnName),
                                          DossierId = mouvementCourant.DossierId,
                                          EstCodeTVAPresent = !mouvementCourant.MvtInfosTVA.TVAId.IsNullOrEmpty(),
                                          PositionEcriture = new PositionElementDansFichierCOFTW 
                                                             {
                                                                 IndexDebut = ligneEcriture.Field<int>(_echangeEcriture.IndexDebutEntiteMaitre.ColumnName),
                                                                 IndexFin = ligneEcriture.Field<int>(_echangeEcriture.IndexFinEntiteMaitre.ColumnName)
                                                             }
                                      };
                EntrepotDonnees.ListeMvtPointe.Add(mouvementPointe);
            }
        }

        /// <summary>
        /// Peut-être la fonction du haut la plus héteroclite de tout Amiral.
        /// Traduit le contenu des lignes lettres de la table COFTW en objet métier.
        /// </summary>
        /// <param name="ligneEcriture">La ligne déclarant l'écriture dans COFTW.</param>
        /// <param name="ligneMouvement">La ligne déclarant la lettre dans COFTW.</param>
        /// <param name="mouvementCourant">Le mouvement amiral pour lequel on récupère la lettre.</param>
        /// <param name="estMvtExistant">Indique si le mouvement existe déjà.</param>
        private void AlimenterMouvementLettre(IDataTransferContainerRow ligneEcriture, IDataTransferContainerRow ligneMouvement, Mouvement mouvementCourant, bool estMvtExistant)
        {
            // A lettering record is made only when the movement has a non-blank lettering code; it
            // is added to EntrepotDonnees with the entry's file position and whether the movement
            // already existed.
            var codeLettrage = ligneMouvement.Field<string>(_echangeMouvement.CodeLettrage.InfosChamp.ColumnName);
            if (String.IsNullOrWhiteSpace(codeLettrage) == false)
            {
                var mouvementLettre = new MouvementLettreEchangesPrest 
                {
                    CodeLettrage = codeLettrage,
                    CompteId = mouvementCourant.MvtInfosBase.CompteId,
                    ExerciceId = mouvementCourant.MvtInfosBase.ExerciceId,
                    DateEcriture = ligneEcriture.Field<DateTime>(_echangeEcriture.DtEcri.InfosChamp.ColumnName),
                    DossierId = mouvementCourant.DossierId,
                    EstMouvementDejaExistant = estMvtExistant,
                    IndicateurLettrage = ligneMouvement.Field<int>(_echangeMouvement.PossedeLettrage.InfosChamp.ColumnName),
                    Id = mouvementCourant.Id,
                    PositionEcriture = new PositionElementDansFichierCOFTW()
                                        {
                                            IndexDebut = ligneEcriture.Field<int>(_echangeEcriture.IndexDebutEntiteMaitre.ColumnName),
                                            IndexFin = ligneEcriture.Field<int>(_echangeEcriture.IndexFinEntiteMaitre.ColumnName)
                                        },
                    Solde = mouvementCourant.MvtInfosBase.MontantDebit.Subtract(mouvementCourant.MvtInfosBase.MontantCredit)
                };
                EntrepotDonnees.ListeMvtLettre.Add(mouvementLettre);
            }
        }

        /// <summary>
        /// Builds the movement's base data: fiscal year, entry, period and order number, the
        /// account (loaded or created), entry class, piece date, amounts and piece number. The
        /// account id and class are set only when their lookups succeed, and Value only when no
        /// error was merged.
        /// </summary>
        private BusinessResult<MvtInfosBase> LigneMvtCOFTWVersMvtInfosBase(IDataTransferContainerRow ligneMouvement, Ecriture ecritureCourante, int noOrdre)
        {
            var bizRes = new BusinessResult<MvtInfosBase>();
            var mvtInfosBase = new MvtInfosBase
                               {
                                   ExerciceId = _exerciceCourantId,
                                   EcritureId = ecritureCourante.Id,
                                   PeriodeId = ecritureCourante.EcritureInfosBase.PeriodeId,
                                   NoOrdre = noOrdre
                               };

            string noCompte = ligneMouvement.Field<string>(_echangeMouvement.Compte.InfosChamp.ColumnName);
            string libelleCpt = ligneMouvement.Field<string>(_echangeMouvement.LibelleCpt.InfosChamp.ColumnName);
            // The account is loaded or created with the label read from the row and the
            // definition's account and third-party lengths.
            BusinessResult<Compte> busResCompte = this.Fournisseur.ChargerCreerCompte(Definition.DossierId,mvtInfosBase.ExerciceId, noCompte, Definition.TailleNumeroCompte, libelleCpt, Definition.TailleRadicalTiers );
            bizRes.Merge(busResCompte);

            if (bizRes.IsSuccess && busResCompte.Value != null)
            {
                mvtInfosBase.CompteId = busResCompte.Value.Id;
            }

            // An unknown class code falls back to the class of the entry's journal.
            var classeEcriture =
                 ConvertirClasseEcriture(ligneMouvement.Field<string>(_echangeMouvement.ClasseEcriture.InfosChamp.ColumnName));
               
            if (classeEcriture != null)
            {
                mvtInfosBase.ClasseEcriture = classeEcriture.Value;
            }
            else
            {
                BusinessResult<Journal> busResJournal =
                Fournisseur.DonnerJournalParId(ecritureCourante.DossierId, ecritureCourante.EcritureInfosBase.ExerciceId,
                                               ecritureCourante.EcritureInfosBase.JournalId);
                bizRes.Merge(busResJournal);
                if (bizRes.IsSuccess && busResJournal.Value != null)
                {
                    mvtInfosBase.ClasseEcriture = busResJournal.Value.ClasseEcriture;
                }
            }
            
            // The piece date of the movement comes from its own row, while the piece number is
            // copied from the entry.
            mvtInfosBase.DatePiece = ligneMouvement.Field<DateTime?>(_echangeMouvement.DtPiece.InfosChamp.ColumnName);

            var montantCredit = ligneMouvement.Field<decimal?>(_echangeMouvement.MontantCredit.InfosChamp.ColumnName);
            var montantDebit = ligneMouvement.Field<decimal?>(_echangeMouvement.MontantDebit.InfosChamp.ColumnName);

            // When both amounts are present only one side is kept. Debit 50 and credit 30 keeps
            // the debit; debit 0 and credit 30 keeps the credit; debit 50 and credit 0 keeps the
            // debit; both 0 keeps a debit of 0. A single amount present is kept as is.
            if (montantCredit != null && montantDebit != null)
            {
                if (montantDebit > 0 && montantCredit > 0)
                {
                    montantCredit = null;
                }
                else
                {
                    if (montantCredit == 0)
                    {
                        montantCredit = null;
                    }
                    else
                    {
                        montantDebit = null;
                    }
                }
            }
            mvtInfosBase.MontantCredit = montantCredit;
            mvtInfosBase.MontantDebit = montantDebit;

            mvtInfosBase.NoPiece = ecritureCourante.EcritureInfosBase.NoPiece;

            if (bizRes.IsSuccess)
            {
                bizRes.Value = mvtInfosBase;
            }

            return bizRes;
        }

        /// <summary>
        /// Builds the movement's complementary data: lock flags, origin date and currency with
        /// foreign amounts. Value is set even when errors were added.
        /// </summary>
        private BusinessResult<MvtInfosComplementaire> LigneMvtCOFTWVersMvtInfosComplementaire(IDataTransferContainerRow ligneMouvement, Ecriture ecritureCourante)
        {
            var bizRes = new BusinessResult<MvtInfosComplementaire>();
            var mvtInfosComplementaire = new MvtInfosComplementaire();

            var flagMvtVerrouille =
                ligneMouvement.Field<int?>(_echangeMouvement.FlModifMvt.InfosChamp.ColumnName);
            // Null, 0 and 2 give an unlocked movement, 1 a locked one; other values leave the
            // defaults unchanged.
            if (flagMvtVerrouille == null || flagMvtVerrouille == 0 || flagMvtVerrouille == 2)
            {
                mvtInfosComplementaire.EstModifiable = true;
                mvtInfosComplementaire.EstVerrouille = false;
            }
            else
            {
                if (flagMvtVerrouille == 1)
                {
                    mvtInfosComplementaire.EstModifiable = true;
                    mvtInfosComplementaire.EstVerrouille = true;
                }
            }

            DateTime? dateOrigineMvt =
                ligneMouvement.Field<DateTime?>(_echangeMouvement.DateOrigine.InfosChamp.ColumnName);
            if (dateOrigineMvt != null)
            {
                mvtInfosComplementaire.DateOrigine = dateOrigineMvt;
            }

            var isoDeviseMvt =
                ligneMouvement.Field<string>(_echangeMouvement.CodeDevise.InfosChamp.ColumnName);

            // A currency on the movement must match the entry's currency, case-insensitively,
            // unless the entry comes from a provider.
            if (!string.IsNullOrWhiteSpace(isoDeviseMvt))
            {
                if (ecritureCourante.EcritureInfosBase.ProvenanceEcriture !=
                    ProvenanceEcriture.Prestataire &&
                    !String.Equals(isoDeviseMvt, ecritureCourante.EcritureInfosComplementaire.DeviseId,
                                   StringComparison.OrdinalIgnoreCase))
                {
                    bizRes.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase,
                                     "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeviseIncoherenteMouvement");
                }
                // The company check runs only with no earlier error and a company id; without a
                // company the movement gets no currency and no foreign amounts.
                if (bizRes.IsSuccess && !Definition.EntrepriseId.IsNullOrEmpty())
                {
                    BusinessResult<bool> busResCreerDeviseEntreprise =
                        Fournisseur.ControlerCreerDeviseEntreprise(isoDeviseMvt, Definition.EntrepriseId.Value);
                    bizRes.Merge(busResCreerDeviseEntreprise);
                    if (busResCreerDeviseEntreprise.Value)
                    {
                        mvtInfosComplementaire.DeviseId = isoDeviseMvt;
                        mvtInfosComplementaire.TauxChange =
                             ligneMouvement.Field<decimal?>(_echangeMouvement.TauxChange.InfosChamp.ColumnName);
                        AlimenterMontantDevise(ligneMouvement, mvtInfosComplementaire);

                    }
                    else
                    {
                        bizRes.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase,
                                        "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeviseInconnueEcriture", isoDeviseMvt);
                    }
                }
            }
            else
            {
                 // Without a movement currency, the entry's currency and rate are inherited and
                 // the foreign amounts are still read.
                 mvtInfosComplementaire.DeviseId =ecritureCourante.EcritureInfosComplementaire.DeviseId;
                 mvtInfosComplementaire.TauxChange = ecritureCourante.EcritureInfosComplementaire.TauxChange;
                AlimenterMontantDevise(ligneMouvement, mvtInfosComplementaire);
            }


            bizRes.Value = mvtInfosComplementaire;
            return bizRes;
        }

        /// <summary>
        /// Applies the same one-side rule as the base amounts to the foreign amounts: with both
        /// present, a positive pair keeps the debit, a zero credit keeps the debit, and a non-zero
        /// credit keeps the credit.
        /// </summary>
        private void AlimenterMontantDevise(IDataTransferContainerRow ligneMouvement, MvtInfosComplementaire mvtInfosComplementaire)
        {
            var montantDebitDevise =
                  ligneMouvement.Field<decimal?>(_echangeMouvement.MontantDebitDevise.InfosChamp.ColumnName);
            var montantCreditDevise =
                ligneMouvement.Field<decimal?>(_echangeMouvement.MontantCreditDevise.InfosChamp.ColumnName);
            if (montantCreditDevise != null && montantDebitDevise != null)
            {
                if (montantDebitDevise > 0 && montantCreditDevise > 0)
                {
                    montantCreditDevise = null;
                }
                else
                {
                    if (montantCreditDevise == 0)
                    {
                        montantCreditDevise = null;
                    }
                    else
                    {
                        montantDebitDevise = null;
                    }
                }
            }
            mvtInfosComplementaire.MontantDebitDevise = montantDebitDevise;
            mvtInfosComplementaire.MontantCreditDevise = montantCreditDevise;

        }

        /// <summary>
        /// Builds the movement's input data from its row: label through the overridable reader,
        /// qualifier, number, two dates and two quantities; it does not fail.
        /// </summary>
        private MvtInfosSaisie LigneMvtCOFTWVersMvtInfosSaisie(IDataTransferContainerRow ligneMouvement)
        {
            var mvtInfosSaisie = new MvtInfosSaisie();

            mvtInfosSaisie.Libelle = AlimenterLibelleMouvement(ligneMouvement);
            mvtInfosSaisie.QualifiantMouvement =
                ConvertirQualifiantMouvement(
                    ligneMouvement.Field<string>(_echangeMouvement.QualifiantMvt.InfosChamp.ColumnName));
            mvtInfosSaisie.Numero = ligneMouvement.Field<string>(_echangeMouvement.Numero.InfosChamp.ColumnName);
            mvtInfosSaisie.Date1 = ligneMouvement.Field<DateTime?>(_echangeMouvement.Date1.InfosChamp.ColumnName);
            mvtInfosSaisie.Date2 = ligneMouvement.Field<DateTime?>(_echangeMouvement.Date2.InfosChamp.ColumnName);
            mvtInfosSaisie.Quantite1 =
                ligneMouvement.Field<decimal?>(_echangeMouvement.Quantite1.InfosChamp.ColumnName);
            mvtInfosSaisie.Quantite2 =
                ligneMouvement.Field<decimal?>(_echangeMouvement.Quantite2.InfosChamp.ColumnName);

            return mvtInfosSaisie;
        }

        /// <summary>
        /// Resolves the VAT code of a movement: by the movement's code, then by the account's code,
        /// then by creating one from the standard codes. The rate comes from the file if present,
        /// else a proposed free rate, else a rate for the invoice date, then for the piece date.
        /// Provenance comes from the file, or is manual for a new movement.
        /// </summary>
        private BusinessResult<MvtInfosTVA> LigneMvtCOFTWVersMvtInfosTVA(IDataTransferContainerRow ligneMouvement, Mouvement mvtExistant, DateTime? datePiece, DateTime? dateFacture)
        {
            var bizRes = new BusinessResult<MvtInfosTVA>();
            var busResTVA = new BusinessResult<TVA>();

            var mvtInfosTVA = new MvtInfosTVA();
            BusinessResult<TVA> busResTVAEtalon = null;
            var codeTVA = ligneMouvement.Field<string>(_echangeMouvement.CodeTVA.InfosChamp.ColumnName);
            var codeTVAImp = ligneMouvement.Field<string>(_echangeMouvement.CodeTVACpt.InfosChamp.ColumnName);

            busResTVAEtalon = Fournisseur.DonnerTVA(Definition.DossierId, this._exerciceCourantId, codeTVA);
            bizRes.Merge(busResTVAEtalon);
            if (bizRes.IsSuccess && busResTVAEtalon.Value != null)
            {
                mvtInfosTVA.TVAId = busResTVAEtalon.Value.Id;
            }
            else
            {
                busResTVA = Fournisseur.DonnerTVA(Definition.DossierId, this._exerciceCourantId, codeTVAImp);
                bizRes.Merge(busResTVA);
                if (bizRes.IsSuccess && busResTVA.Value != null)
                {
                    mvtInfosTVA.TVAId = busResTVA.Value.Id;
                }
                else
                {
                    if (codeTVA.IsNullOrEmpty() == false || codeTVAImp.IsNullOrEmpty() == false)
                    {
                        busResTVAEtalon = Fournisseur.CreerTVADepuisEtalon(this.Definition.DossierId, this._exerciceCourantId, codeTVA.IsNullOrEmpty() == false ? codeTVA : codeTVAImp, null, null, Definition.TailleNumeroCompte);

                        if (bizRes.IsSuccess && busResTVAEtalon.Value != null)
                        {
                            mvtInfosTVA.TVAId = busResTVAEtalon.Value.Id;
                        }
                        else
                        {
                            busResTVAEtalon.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CodeTVAInexistant", ligneMouvement.Field<string>(_echangeMouvement.CodeTVA.InfosChamp.ColumnName));
                        }
                    }



                    bizRes.Merge(busResTVAEtalon);
                }
            }

            // Rate and provenance steps run only when a VAT id was found; otherwise the rate stays
            // unset.
            if (mvtInfosTVA.TVAId.IsNullOrEmpty() == false)
            {
                TVA tva = (busResTVAEtalon != null && busResTVAEtalon.Value != null) ? busResTVAEtalon.Value : busResTVA.Value;
                var tauxTVA = ligneMouvement.Field<decimal?>(_echangeMouvement.TauxTVA.InfosChamp.ColumnName);
                if (tauxTVA != null)
                {
                    mvtInfosTVA.TauxTVA = tauxTVA.Value;
                }
                else
                {
                    mvtInfosTVA.TauxTVA = TypeTauxTVARules.ProposerTauxLibre(tva, this._exerciceCourantId);
                    if (mvtInfosTVA.TauxTVA == null)
                    {
                        if (dateFacture.HasValue)
                        {
                            mvtInfosTVA.TauxTVA = TypeTauxTVARules.ProposerValeurTauxTVA(tva.TypeTauxTVA, dateFacture);
                        }
                        else
                        {
                            if (datePiece.HasValue)
                            {
                                mvtInfosTVA.TauxTVA = TypeTauxTVARules.ProposerValeurTauxTVA(tva.TypeTauxTVA, datePiece);
                            }
                        }
                    }
                }
            }

            // With no provenance in the file, a matched movement keeps its default here, and the
            // caller then copies the stored provenance.
            var provenanceMvt = ligneMouvement.Field<int?>(_echangeMouvement.ProvenanceMouvement.InfosChamp.ColumnName);
            if (provenanceMvt != null)
            {
                mvtInfosTVA.ProvenanceMouvement = EnumHelper.GetValueOfEnum<ProvenanceMouvement>(provenanceMvt.Value);
            }
            else
            {
                if (mvtExistant == null)
                {
                    mvtInfosTVA.ProvenanceMouvement = ProvenanceMouvement.Manuelle;
                }
            }

            // The VAT declaration date is copied as read, null included.
            mvtInfosTVA.DateDeclTVA = ligneMouvement.Field<DateTime?>(_echangeMouvement.DtDeclTVA.InfosChamp.ColumnName);

            if (bizRes.IsSuccess)
            {
                bizRes.Value = mvtInfosTVA;
            }
            return bizRes;
        }

        /// <summary>
        /// Builds one due date from its row, reusing the stored id when one matched. The payment
        /// mode is searched in the folder list, with the entry's mode as fallback; the settlement
        /// account is looked up but never created. Value is set only when no error was merged.
        /// </summary>
        private BusinessResult<EcheanceMouvement> ConteneurEcheanceVersEntiteEcheance(IDataTransferContainerRow ligneEcheance,
            Guid mouvementId, EcheanceMouvement echeanceExistante, int noOrdre, Guid? modeRgltEnteteId)
        {
            var bizRes = new BusinessResult<EcheanceMouvement>();
            var echeanceMouvement = new EcheanceMouvement
                                    {
                                        DossierId = Definition.DossierId,
                                        ExerciceId = _exerciceCourantId,
                                        MouvementId = mouvementId,
                                        Ordre = noOrdre,
                                        DateEcheance = ligneEcheance.Field<DateTime?>(_echangeEcheance.DateEcheance.InfosChamp.ColumnName),
                                        Montant = ligneEcheance.Field<decimal>(_echangeEcheance.Montant.InfosChamp.ColumnName),
                                        Taux = ligneEcheance.Field<decimal>(_echangeEcheance.Taux.InfosChamp.ColumnName),
                                        MontantDevise = ligneEcheance.Field<decimal?>(_echangeEcheance.MontantDevise.InfosChamp.ColumnName)
                                    };
            var estBloquee =
                ligneEcheance.Field<bool?>(_echangeEcheance.EstBloquee.InfosChamp.ColumnName);
            // Optional values such as blocked flag and settlement status are set only when
            // present, so the object defaults stay otherwise.
            if (estBloquee.HasValue)
            {
                echeanceMouvement.EstBloquee = estBloquee.Value;
            }

            var statutReglement =
                ligneEcheance.Field<int?>(_echangeEcheance.StatutReglement.InfosChamp.ColumnName);
            if (statutReglement.HasValue)
            {
                echeanceMouvement.StatutReglement = EnumHelper.GetValueOfEnum<StatutReglementEcheance>(statutReglement.Value);
            }

            if (echeanceExistante != null)
            {
                echeanceMouvement.Id = echeanceExistante.Id;
            }
            else
            {
                echeanceMouvement.Id = Guid.NewGuid();
            }

            var typeRgltEcheance =
                ligneEcheance.Field<string>(
                    _echangeEcheance.TypeRgltEcheance.InfosChamp.ColumnName);
            var modeRgltImp = ligneEcheance.Field<string>(_echangeEcheance.CodeModeReglement.InfosChamp.ColumnName);
            
            // When the folder list gives no match, the entry header's payment mode is used if it
            // has one.
            var modeReglement = DonnerModeReglement(modeRgltImp, typeRgltEcheance, _modesReglementDossier);

            if( modeReglement != null )
            {
                echeanceMouvement.ModeReglementId = modeReglement.Id;
            }
            else if (modeRgltEnteteId.IsNullOrEmpty() == false)
            {
                echeanceMouvement.ModeReglementId = modeRgltEnteteId;
            }

            string noCptReglement =
                ligneEcheance.Field<string>(
                    _echangeEcheance.CompteReglement.InfosChamp.ColumnName);
            // A settlement account that is not found leaves the due date without one and adds no
            // error of its own.
            if (!string.IsNullOrWhiteSpace(noCptReglement))
            {
                BusinessResult<Compte> busRes = Fournisseur.DonnerCompte(echeanceMouvement.DossierId,
                                                                               echeanceMouvement.ExerciceId,
                                                                               noCptReglement,
                                                                               (int)Definition.TailleNumeroCompte);
                bizRes.Merge(busRes);
                if (busRes.IsSuccess && busRes.Value != null)
                {
                    echeanceMouvement.CompteReglementId = busRes.Value.Id;
                }
            }

            string noRgltEcheance = ligneEcheance.Field<string>(_echangeEcheance.NumeroReglement.InfosChamp.ColumnName);
            if (!string.IsNullOrWhiteSpace(noRgltEcheance))
            {
                echeanceMouvement.NumeroReglement = noRgltEcheance;
            }

            decimal? montantReglementEcheance =
                ligneEcheance.Field<decimal?>(_echangeEcheance.MontantRegle.InfosChamp.ColumnName);
            if (montantReglementEcheance.HasValue)
            {
                echeanceMouvement.MontantReglement = montantReglementEcheance;
            }

            if (bizRes.IsSuccess)
            {
                bizRes.Value = echeanceMouvement;
            }

            return bizRes;
        }

        /// <summary>
        /// Converts one analytic line. A percentage outside 0 to 100 returns a warning with no
        /// value, which the caller treats as a violation; a null percentage passes. The first axis
        /// of the fiscal year is used. The activity code is checked, a masked code skips activity
        /// resolution, and prorata lines get a quantity. Value is set only when no error was
        /// merged.
        /// </summary>
        private BusinessResult<LigneAffectationAnalytique> ConteneurAnaMvtVersEntiteAnaMvt(
            IDataTransferContainerRow ligneAnaMvt)
        {
            var busRes = new BusinessResult<LigneAffectationAnalytique>();
            var ligneAffectationAnalytique = new LigneAffectationAnalytique();
            Axe axe = null;
            ligneAffectationAnalytique.Ordre = ligneAnaMvt.Field<int>(_echangeAnaMvt.Ordre.ColumnName);
            ligneAffectationAnalytique.Pourcentage = ligneAnaMvt.Field<decimal?>(_echangeAnaMvt.Pourcentage.InfosChamp.ColumnName);



            //En cas de valeur incorrecte, l'affectation est rejetée
            if (ligneAffectationAnalytique.Pourcentage < 0 || ligneAffectationAnalytique.Pourcentage > 100)
            {
                busRes.AddWarning(BusinessErrorKindsCompta.Analytique.AnalytiqueErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PrcAnalytiqueIncorrect");
                return busRes;
            }

            var estRepartitionCoftw =
                ligneAnaMvt.Field<int?>(_echangeAnaMvt.Prorata.InfosChamp.ColumnName);
            // Only 1 turns on prorata distribution.
            if (estRepartitionCoftw != null && estRepartitionCoftw.Value == 1)
            {
                ligneAffectationAnalytique.EstRepartitionProrata = true;
            }
            else
            {
                ligneAffectationAnalytique.EstRepartitionProrata = false;
            }

            BusinessResult<List<Axe>> busResListAxe = Fournisseur.DonnerListeAxe(Definition.DossierId, _exerciceCourantId);
            busRes.Merge(busResListAxe);
            // With no axis the line keeps an empty axis id and a null axe reaches the activity
            // creation.
            if (busResListAxe.IsSuccess && busResListAxe.Value.IsNullOrEmpty() == false)
            {
                ligneAffectationAnalytique.AxeAnalytiqueId = busResListAxe.Value[0].Id;
                axe = busResListAxe.Value[0];
            }

            ligneAffectationAnalytique.RadicalCodeActivite = new CodeActivite
                                                             {
                                                                 Code = ligneAnaMvt.Field<string>(_echangeAnaMvt.CodeActivite.InfosChamp.ColumnName),
                                                                 Decoupe = ligneAnaMvt.Field<string>(_echangeAnaMvt.CodeDecoupe.InfosChamp.ColumnName)
                                                             };
            busRes.Merge(ActiviteRules.ControlerCodeActivite(ligneAffectationAnalytique.RadicalCodeActivite));

            if (busRes.IsSuccess)
            {
                // Masked codes keep no activity id; only plain codes are resolved or created.
                if(CodeActiviteRules.EstCodeMasque(ligneAffectationAnalytique.RadicalCodeActivite) == false)
                {
                    busRes.Merge(RenseignerActiviteAnalytique(ligneAffectationAnalytique, ligneAnaMvt, axe));
                }

                if (ligneAffectationAnalytique.EstRepartitionProrata)
                {
                    busRes.Merge(RenseignerQuantiteAnalytique(ligneAffectationAnalytique));
                }

                if (busRes.IsSuccess)
                {
                    busRes.Value = ligneAffectationAnalytique;
                }
            }

            return busRes;
        }


        /// <summary>
        /// Finds the activity for the code on the chosen axis, or creates it from the standard
        /// activities, or as a last resort builds a new activity from the row; ActiviteId is set by
        /// whichever step succeeds.
        /// </summary>
        private BusinessResult RenseignerActiviteAnalytique(LigneAffectationAnalytique anaMvt, IDataTransferContainerRow ligneAnaMvt, Axe axe)
        {
            var bizRes = new BusinessResult();

            BusinessResult<Activite> busResActivite = Fournisseur.DonnerActiviteAnalytique(Definition.DossierId,
                                                                                            _exerciceCourantId,
                                                                                           anaMvt.AxeAnalytiqueId,
                                                                                           anaMvt.RadicalCodeActivite);

            bizRes.Merge(busResActivite);
            if (busResActivite.IsSuccess && busResActivite.Value != null)
            {
                anaMvt.ActiviteId = busResActivite.Value.Id;
            }
            else
            {
                BusinessResult<Activite> busResActiviteEtalon =
                    Fournisseur.CreerActiviteDepuisEtalonParCode(Definition.DossierId, _exerciceCourantId, anaMvt.AxeAnalytiqueId, anaMvt.RadicalCodeActivite);
                bizRes.Merge(busResActiviteEtalon);
                if (busResActiviteEtalon.IsSuccess && busResActiviteEtalon.Value != null)
                {
                    anaMvt.ActiviteId = busResActiviteEtalon.Value.Id;
                }
                else
                {
                    bizRes.Merge(CreerActivite(anaMvt, ligneAnaMvt, axe));
                }
            }

            return bizRes;
        }


        /// <summary>
        /// Creates a new activity on the axis with the row's label; quantities are taken over from
        /// the axis's existing activities through the helper before it is added. The id is copied
        /// to the analytic line only when the add succeeds.
        /// </summary>
        private BusinessResult CreerActivite( LigneAffectationAnalytique anaMvt, IDataTransferContainerRow ligneAnaMvt, Axe axe)
        {
            var busResActivite = new BusinessResult();
            var locActivite = new Activite();

            ActiviteRules.Initialiser(locActivite, Definition.DossierId, _exerciceCourantId, axe);
            locActivite.EstRepriseResultatGroupeSousActivite = false;
            locActivite.CodeActivite = anaMvt.RadicalCodeActivite;
            locActivite.Libelle = ligneAnaMvt.Field<string>(_echangeAnaMvt.Libelle.InfosChamp.ColumnName);
            locActivite.ListeActiviteQuantite = new List<ActiviteQuantite>();
            BusinessResult<List<Activite>> busResListeActiviteExistantes =
                Fournisseur.DonnerListeActivites(Definition.DossierId, _exerciceCourantId, locActivite.AxeAnalytiqueId);
            busResActivite.Merge(busResListeActiviteExistantes);
            if (busResListeActiviteExistantes.IsSuccess && busResListeActiviteExistantes.Value != null)
            {
                var listeActiviteExistantes = busResListeActiviteExistantes.Value.IsNullOrEmpty() == false
                                                  ? busResListeActiviteExistantes.Value
                                                  : new List<Activite>();
                MiseANiveauFormatCOFTWHelper.RepriseActiviteQuantite(locActivite,
                                                                     listeActiviteExistantes);
            }

            BusinessResult busResCreerActivite = Fournisseur.AjouterActivite(locActivite);
            busResActivite.Merge(busResCreerActivite);

            if (busResCreerActivite.IsSuccess)
            {
                anaMvt.ActiviteId = locActivite.Id;
            }

            return busResActivite;
        }

        /// <summary>
        /// Picks the analytic quantity for a prorata line: the one numbered v1 when present,
        /// otherwise the first one in the list. With no quantities the line gets no quantity and no
        /// error.
        /// </summary>
        private BusinessResult RenseignerQuantiteAnalytique(LigneAffectationAnalytique anaMvt)
        {
            var BizRes = new BusinessResult();

            BusinessResult<List<Quantite>> busResListQtes = Fournisseur.DonnerListeQuantite(Definition.DossierId, _exerciceCourantId, false);
            BizRes.Merge(busResListQtes);
            if (busResListQtes.IsSuccess && busResListQtes.Value.IsNullOrEmpty() == false)
            {
                Quantite quantite =
                    busResListQtes.Value.FirstOrDefault(
                        q =>
                            q.NumeroQuantite.HasValue &&
                            q.NumeroQuantite.Value == NumeroQuantite.v1);

                if (quantite != null)
                {
                    anaMvt.QteAnalytiqueId = quantite.Id;
                    return BizRes;
                }
                else
                {
                    anaMvt.QteAnalytiqueId = busResListQtes.Value[0].Id;
                }
                
            }

            return BizRes;
        }

        /// <summary>
        /// Handles a row flagged for deletion. Only rows with an order number above zero are
        /// handled: the entry is searched by functional id in the current fiscal year, loaded with
        /// its movements, analytics and lettering, and checked by the deletion rules. An allowed
        /// deletion adds a row with the stored entry and no lists; an entry that is not found is
        /// ignored without error.
        /// </summary>
        private BusinessResult ConteneurEcritureVersEntiteEcriSupprimee(IDataTransferContainer conteneur, IDataTransferContainerRow ligneEcriSuppr, List<Guid> listeIdEcritureEnErreur, Dictionary<EntityKey, Ecriture> dicoEcrituresPrechargees)
        {
            var bizRes = new BusinessResult();
            ProvenanceEcriture provenanceEcriture = rechercheEcritureRulesInstance.DonnerProvenanceEcriture(ligneEcriSuppr.Field<int?>(_echangeEcriture.ProvenanceEcriId.InfosChamp.ColumnName), ProvenanceEcritureParDefaut);
            int noOrdre = rechercheEcritureRulesInstance.DonnerNoOrdre(ligneEcriSuppr.Field<int?>(_echangeEcriture.NoOrdre.InfosChamp.ColumnName));
            string collaCreation = rechercheEcritureRulesInstance.DonnerCollaCreation(ligneEcriSuppr.Field<string>(_echangeEcriture.CollaCreation.InfosChamp.ColumnName), noOrdre, Definition);

            DateTime dateCreation =
                rechercheEcritureRulesInstance.DonnerDateCreation(ligneEcriSuppr.Field<DateTime?>(_echangeEcriture.DtCreation.InfosChamp.ColumnName));

            string siteCreation =
                rechercheEcritureRulesInstance.DonnerSiteCreation(ligneEcriSuppr.Field<string>(_echangeEcriture.SiteCreation.InfosChamp.ColumnName), Definition);

            if (noOrdre > 0)
            {
                BusinessResult<Guid?> busResEcritureId =
                    Fournisseur.DonnerEcritureIdDepuisIdFonctionnel(Definition.DossierId,
                                                                    new Guid?(_exerciceCourantId), null, siteCreation,
                                                                    collaCreation, noOrdre, dateCreation,
                                                                    provenanceEcriture);

                bizRes.Merge(busResEcritureId);
                if (busResEcritureId.IsSuccess)
                {
                    if (busResEcritureId.Value != null)
                    {
                        BusinessResult<Ecriture> resEcritureSuppr = Fournisseur.ChargerEcriture(Definition.DossierId, busResEcritureId.Value.Value, NiveauContenuEcriture.FiltreComplet, NiveauContenuMouvement.MouvementAvecAnalytiqueEtLettre);
                        bizRes.Merge(resEcritureSuppr);
                        if (resEcritureSuppr.IsSuccess && resEcritureSuppr.Value != null)
                        {
                            BusinessResult<bool> resSupprAutoris = ControleurEcritureRules.EstSuppressionAutorisee(Definition, Fournisseur, resEcritureSuppr.Value);
                            bizRes.Merge(resSupprAutoris);
                            // A deletion refused with an error rejects the row; a deletion refused
                            // without error is simply not done.
                            if (!resSupprAutoris.IsSuccess)
                                listeIdEcritureEnErreur.Add(resEcritureSuppr.Value.Id); 

                            if (resSupprAutoris.IsSuccess && resSupprAutoris.Value)
                            {
                                // The three list slots are null because a deletion carries only
                                // the stored entry.
                                conteneur.AddRow(_echangeEcriture.NomEntite, new object[] { resEcritureSuppr.Value, null, null, null, TypeModification.Suppression });

                                // The preloaded dictionary is updated so later rows do not match
                                // the deleted entry.
                                rechercheEcritureRulesInstance.MettreAJourDicoEcriture(dicoEcrituresPrechargees, collaCreation, dateCreation, noOrdre, provenanceEcriture, siteCreation);

                            }
                        }
                    }
                }
            }

            return bizRes;
        }

        /// <summary>
        /// Maps a two-letter document type code, compared case-insensitively, to a document type.
        /// An empty, null or unknown code gives EcritureNonRenseignee.
        /// </summary>
        private static TypeDocument ConvertirTypeDocument(string typeDocCOFTW)
        {
            if (!String.IsNullOrEmpty(typeDocCOFTW))
            {
                if (String.Equals(typeDocCOFTW, "a-", StringComparison.OrdinalIgnoreCase))
                {
                    return TypeDocument.AvoirAchat;
                }

                if (String.Equals(typeDocCOFTW, "ac", StringComparison.OrdinalIgnoreCase))
                {
                    return TypeDocument.Acompte;
                }

                if (String.Equals(typeDocCOFTW, "an", StringComparison.OrdinalIgnoreCase))
                {
                    return TypeDocument.Annexe;
                }

                if (String.Equals(typeDocCOFTW, "av", StringComparison.OrdinalIgnoreCase))
                {
                    return TypeDocument.AvoirVente;
                }

                if (String.Equals(typeDocCOFTW, "ch", StringComparison.OrdinalIgnoreCase))
                {
                    return TypeDocument.Cheque;
                }

                if (String.Equals(typeDocCOFTW, "en", StringComparison.OrdinalIgnoreCase))
                {
                    return TypeDocument.Espèces;
                }

                if (String.Equals(typeDocCOFTW, "ex", StringComparison.OrdinalIgnoreCase))
                {
                    return TypeDocument.Extrait;
                }

                if (String.Equals(typeDocCOFTW, "fa", StringComparison.OrdinalIgnoreCase))
                {
                    return TypeDocument.Facture;
                }

                if (String.Equals(typeDocCOFTW, "od", StringComparison.OrdinalIgnoreCase))
                {
                    return TypeDocument.Odre;
                }

                if (String.Equals(typeDocCOFTW, "re", StringComparison.OrdinalIgnoreCase))
                {
                    return TypeDocument.Recu;
                }

                if (String.Equals(typeDocCOFTW, "rm", StringComparison.OrdinalIgnoreCase))
                {
                    return TypeDocument.Remise;
                }

                if (String.Equals(typeDocCOFTW, "sa", StringComparison.OrdinalIgnoreCase))
                {
                    return TypeDocument.Salaire;
                }

                if (String.Equals(typeDocCOFTW, "st", StringComparison.OrdinalIgnoreCase))
                {
                    return TypeDocument.Situation;
                }

                return TypeDocument.EcritureNonRenseignee;
            }

            return TypeDocument.EcritureNonRenseignee;
        }


        /// <summary>
        /// Maps a two-letter qualifier code, compared case-insensitively, to a movement qualifier.
        /// An empty, null or unknown code gives Aucun.
        /// </summary>
        private static QualifiantMouvement ConvertirQualifiantMouvement(string qualifiantMvt)
        {
            if (!String.IsNullOrEmpty(qualifiantMvt))
            {
                if (String.Equals(qualifiantMvt, "ar", StringComparison.OrdinalIgnoreCase))
                {
                    return QualifiantMouvement.AvisReglement;
                }
                if (String.Equals(qualifiantMvt, "cc", StringComparison.OrdinalIgnoreCase))
                {
                    return QualifiantMouvement.Contrepartie_Client_Compte;
                }
                if (String.Equals(qualifiantMvt, "cd", StringComparison.OrdinalIgnoreCase))
                {
                    return QualifiantMouvement.Contrepartie_Client_Douteux;
                }
                if (String.Equals(qualifiantMvt, "cm", StringComparison.OrdinalIgnoreCase))
                {
                    return QualifiantMouvement.Comptabilité_Multidevise;
                }
                if (String.Equals(qualifiantMvt, "cp", StringComparison.OrdinalIgnoreCase))
                {
                    return QualifiantMouvement.Compte_Par_Pièce;
                }
                if (String.Equals(qualifiantMvt, "cs", StringComparison.OrdinalIgnoreCase))
                {
                    return QualifiantMouvement.Contrepartie_Salaire;
                }
                if (String.Equals(qualifiantMvt, "dd", StringComparison.OrdinalIgnoreCase))
                {
                    return QualifiantMouvement.Dossier_Différent;
                }
                if (String.Equals(qualifiantMvt, "dr", StringComparison.OrdinalIgnoreCase))
                {
                    return QualifiantMouvement.Date_Règlement;
                }
                if (String.Equals(qualifiantMvt, "np", StringComparison.OrdinalIgnoreCase))
                {
                    return QualifiantMouvement.Numéro_De_Pi;
                }
                if (String.Equals(qualifiantMvt, "pc", StringComparison.OrdinalIgnoreCase))
                {
                    return QualifiantMouvement.Plan_Comptable;
                }
                if (String.Equals(qualifiantMvt, "tk", StringComparison.OrdinalIgnoreCase))
                {
                    return QualifiantMouvement.Ticket;
                }

                return QualifiantMouvement.Aucun;
            }

            return QualifiantMouvement.Aucun;
        }

        /// <summary>
        /// Maps an entry class code, compared case-sensitively unlike the two converters above, so
        /// for example "FI" gives null. A null result makes the caller use the journal's class.
        /// </summary>
        private static ClasseEcriture? ConvertirClasseEcriture(string codeClasseEcri)
        {
            switch (codeClasseEcri)
            {
                case "fi":
                    return ClasseEcriture.Fiscale;

                case "ge":
                    return ClasseEcriture.Normale;

                case "ly":
                    return ClasseEcriture.LettreALettre;

                case "mi":
                    return ClasseEcriture.MiseEnInstance;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Chooses the period of an entry. For the opening journal type, only situation periods
        /// whose end date equals the entry date count: one match is taken, several take the first
        /// open one or give an error, none gives an error. Any other journal uses the fiscal year's
        /// period. A provider failure leaves Value empty, so the caller sets no period.
        /// </summary>
        private BusinessResult<Guid> RenseignerPeriodeEcriture(TypeJournal typeJournal, DateTime dtEcriture)
        {
            var bizRes = new BusinessResult<Guid>();
            // cas du journal A nouveaux
            if (typeJournal == TypeJournal.AN)
            {
                BusinessResult<List<Periode>> busResListPeriodes =
                    Fournisseur.DonnerListePeriodeSituation(Definition.DossierId, _exerciceCourantId);
                bizRes.Merge(busResListPeriodes);
                if (busResListPeriodes.IsSuccess && busResListPeriodes.Value != null)
                {
                    // on compare a la date de fin de la periode pour avoir toujours une seule période par date
                    List<Periode> periodeList = busResListPeriodes.Value.FindAll(p => p.DtFin.IsEqualTo(dtEcriture, DateComparisonType.DateOnly));
                    if (!periodeList.IsNullOrEmpty())
                    {
                        if (periodeList.Count == 1)
                        {
                            bizRes.Value = periodeList[0].Id;
                        }
                        else
                        {
                            // cas ou il y a plusieurs jours de situation a compter les ecritures  de la dernière situation sur la période
                            Periode perSit = periodeList.FirstOrDefault(p => p.EtatPeriodeId == EtatPeriode.Ouverte);
                            if (perSit != null)
                            {
                                bizRes.Value = perSit.Id;
                            }
                            else

                            {
                                bizRes.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PlusieursSituationsDateEcriture", dtEcriture);
                            }
                        }
                    }
                    else
                    {
                        bizRes.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.AucuneSituationDateEcriture", dtEcriture);
                    }

                }
            }
            else
            {
                BusinessResult<Periode> busResPeriode =
                    Fournisseur.DonnerPeriodeExercice(Definition.DossierId, this._exerciceCourantId);
                bizRes.Merge(busResPeriode);
                if (busResPeriode.IsSuccess && busResPeriode.Value != null)
                {
                    bizRes.Value = busResPeriode.Value.Id;
                }
            }

            return bizRes;
        }

        /// <summary>
        /// Sets the current fiscal year for one row. With a fiscal year line in the file it is
        /// Exercice1Id. Otherwise the entry date must fall in an open fiscal year; a closed year
        /// gives an error naming its code, and no year or no date gives a not-found error. On error
        /// the field keeps its previous value.
        /// </summary>
        private BusinessResult RenseignerExerciceCourantId(IDataTransferContainerRow ligneEcriture)
        {
            var bizRes = new BusinessResult();
            if (Definition.ExisteLigneExerciceDansFichier)
            {
                this._exerciceCourantId = Definition.Exercice1Id;
            }
            else
            {
                var dateEcri = ligneEcriture.Field<DateTime?>(_echangeEcriture.DtEcri.InfosChamp.ColumnName);
                if (dateEcri != null)
                {
                    BusinessResult<Exercice> busResExerciceCourant =
                        Fournisseur.DonnerExerciceDepuisDate(Definition.DossierId, dateEcri.Value);
                    bizRes.Merge(busResExerciceCourant);
                    if (bizRes.IsSuccess && busResExerciceCourant.Value != null &&
                        busResExerciceCourant.Value.Id.IsNullOrEmpty() == false)
                    {
                        if (busResExerciceCourant.Value.EtatExerciceId == EtatExercice.Ouvert)
                        {
                            _exerciceCourantId = busResExerciceCourant.Value.Id;
                        }
                        else
                        {
                            bizRes.AddError(BusinessErrorKindsCompta.Common.AucunExerciceOuvertTrouve,
                                            "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ExerciceClosDatePiece", busResExerciceCourant.Value.CodeAlpha);
                        }
                    }
                    else
                    {
                        bizRes.AddError(BusinessErrorKindsCompta.Common.AucunExerciceTrouve,
                                        "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ExerciceInexistant", dateEcri.Value.ToShortDateString());
                    }
                }
                else
                {
                    bizRes.AddError(BusinessErrorKindsCompta.Common.AucunExerciceTrouve,
                        "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ExerciceInexistant", string.Empty);
                }
            }

            return bizRes;
        }

        /// <summary>
        /// Sets the fiscal years for the whole container before any row is converted. With a fiscal
        /// year line in the file only the first one is used. Otherwise the entry dates are scanned
        /// in order: the first open year becomes current and the next distinct open year becomes
        /// the second. For example rows in years A, A, B, C give A and B, and the scan stops at C.
        /// </summary>
        private BusinessResult RenseignerExercicesId(IDataTransferContainer conteneur)
        {
            var bizRes = new BusinessResult();
            // Both fields are reset at each pass so a previous container's years cannot carry
            // over.
            _exerciceCourantId = Guid.Empty;
            _exercice2Id = null;
            if (!Definition.ExisteLigneExerciceDansFichier)
            {
                foreach (IDataTransferContainerRow ligneEcriture in conteneur[_echangeEcriture.NomTable])
                {
                    var dateEcri = ligneEcriture.Field<DateTime?>(_echangeEcriture.DtEcri.InfosChamp.ColumnName);
                    if (dateEcri != null)
                    {
                        BusinessResult<Exercice> busResExerciceCourant =
                            Fournisseur.DonnerExerciceDepuisDate(Definition.DossierId, dateEcri.Value);
                        bizRes.Merge(busResExerciceCourant);
                        // Rows without a date or in a closed year are skipped; once a provider
                        // error has been merged, no further year is taken.
                        if (bizRes.IsSuccess && busResExerciceCourant.Value != null &&
                            busResExerciceCourant.Value.Id.IsNullOrEmpty() == false &&
                            busResExerciceCourant.Value.EtatExerciceId == EtatExercice.Ouvert)
                        {
                            if (_exerciceCourantId.IsNullOrEmpty())
                            {
                                _exerciceCourantId = busResExerciceCourant.Value.Id;
                            }
                            else
                            {
                                if (busResExerciceCourant.Value.Id.IsEqual(_exerciceCourantId) == false)
                                {
                                    if (_exercice2Id.IsNullOrEmpty() == false)
                                    {
                                        // A third distinct open year ends the scan; the first two
                                        // are kept.
                                        break;
                                    }
                                    else
                                    {
                                        _exercice2Id = busResExerciceCourant.Value.Id;
                                    }
                                }
                            }
                        }
                    }

                }

            }
            else
            {
                _exerciceCourantId = Definition.Exercice1Id;
            }

            return bizRes;
        }

        /// <summary>
        /// Builds the movements of an entry from its child rows, numbered 1, 2, 3 in container
        /// order. A stored movement with the same order number and entry id is reused. The first
        /// movement that fails to convert stops the loop, so later movements are neither built nor
        /// checked.
        /// </summary>
        private BusinessResult AlimenterMouvements(IDataTransferContainer conteneur, Ecriture ecritureCourante, Ecriture ecritureEnBase, IDataTransferContainerRow ligneEcriture)
        {
            BusinessResult bizRes = new BusinessResult();
            int noOrdreMvt = 0;

            // The list is replaced each time, so movements from an earlier attempt never stay on
            // the entry.
            ecritureCourante.ListeMouvement = new List<Mouvement>();
            foreach (IDataTransferContainerRow ligneMouvement in conteneur.GetChildRows(ligneEcriture, _echangeMouvement.NomTable))
            {
                noOrdreMvt++;
                Mouvement locMouvementExistant = null;
                if( ecritureEnBase != null && ecritureEnBase.ListeMouvement.IsNullOrEmpty() == false )
                {
                    locMouvementExistant = ecritureEnBase.ListeMouvement.FirstOrDefault(m => m.MvtInfosBase.NoOrdre == noOrdreMvt && m.MvtInfosBase.EcritureId.IsEqual(ecritureEnBase.Id));
                }

                BusinessResult<Mouvement> busResMouvementCourant = ConteneurMouvementVersEntiteMouvement(conteneur, ligneEcriture, ligneMouvement, ecritureCourante, locMouvementExistant, noOrdreMvt);
                bizRes.Merge(busResMouvementCourant);

                if (busResMouvementCourant.IsSuccess && busResMouvementCourant.Value != null)
                {
                    ecritureCourante.ListeMouvement.Add(busResMouvementCourant.Value);
                }
                else
                {
                    break;
                }
            }
            return bizRes;
        }
        #endregion


        /// <summary>
        /// Retourne la prevenance d'une écriture en fonction de la présence ou non du no_tl pour l'intégrateur
        /// Retourne Comptagest Mobile par defaut pour la réception des échanges prestataire
        /// </summary>
        protected virtual ProvenanceEcriture ProvenanceEcritureParDefaut
        {
            // Subclasses override this to change the provenance used when a row's provenance code
            // does not settle it.
            get { return ProvenanceEcriture.ComptaGestMobile; }
        }

        /// <summary>
        /// Overridable so a subclass can build the entry label differently; by default it is the
        /// row's label column as read.
        /// </summary>
        protected virtual string AlimenterLibelleEcriture(IDataTransferContainerRow ligneEcriture)
        {
            return ligneEcriture.Field<string>(this._echangeEcriture.Libelle.InfosChamp.ColumnName);
        }

        /// <summary>
        /// Overridable like the entry label; by default the movement label is read as is.
        /// </summary>
        protected virtual string AlimenterLibelleMouvement(IDataTransferContainerRow ligneMouvement)
        {
            return ligneMouvement.Field<string>(this._echangeMouvement.Libelle.InfosChamp.ColumnName);
        }

        /// <summary>
        /// Loads the general preferences once and caches them; a failed or empty read is not
        /// cached, so the next access tries again. Without a preference source it returns null.
        /// </summary>
        private CO_PrefGenerale RecupererPreferencesGenerales
        {
            get
            {
                if (_preferencesGenerales == null && _serviceDonneesParametresGeneraux != null)
                {
                    BusinessResult<CO_PrefGenerale> op = _serviceDonneesParametresGeneraux.DonnerPreferences(Definition.DossierId);
                    if (op.IsSuccess && op.Value != null)
                    {
                        this._preferencesGenerales = op.Value;
                    }
                }
                return this._preferencesGenerales;
            }
        }

        /// <summary>
        /// Online document management is off when there is no preference source or the preferences
        /// could not be read; otherwise the document rules decide from the preferences.
        /// </summary>
        public bool EstGestionDocumentEnLigne()
        {
            bool estGestionDocumentEnLigne = false;
            if (this.RecupererPreferencesGenerales != null)
            {
                estGestionDocumentEnLigne = DocumentRules.EstGestionDocumentEnLigne(this.RecupererPreferencesGenerales);
            }
            return estGestionDocumentEnLigne;
        }
    }
}
