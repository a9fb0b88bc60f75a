/*
 * Converts the entry rows of an exchange container into accounting entries (Ecriture) with their
 * movements, due dates, tax-per-party lines, analytic assignments and documents, then writes the
 * result back into the container as rows to save. MettreANiveauConteneur loads the exchange
 * periods and hands off to ConteneurEcritureVersEntiteEcriture. That method first scans all entry
 * rows to find the exercises and order numbers to preload, then processes each row in turn. Each
 * row is built, filtered, matched against a preloaded stored entry by its Id column, compared with
 * the stored version when one exists, and emitted under the entity names. Per-entry state lives in
 * fields that InitialiserInfosTraitementEcriture resets before each row, while run-wide counters
 * live in other fields that are reported through Notifiable and then reset to zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Classe de mise à niveau d'un fichier d'échanges.
    /// </summary>
    public class MiseANiveauFormatV13Ecriture : MiseANiveauFormatV13CollaboratifEchangePrest
    {
        #region Propriétés

        /// <summary>
        /// Schema descriptors for each exchange table. They supply the table names (NomTable), the
        /// entity names used for output rows (NomEntite and the link names) and the column names
        /// read from each row. They are created once in the constructor and shared by every method.
        /// </summary>
        private readonly EchangeEcheance                      _echangeEcheance;
        private readonly EchangeTVATiers                      _echangeTVATiers;
        private readonly EchangeAnaLigneAffMvt                _echangeAfftMvt;
        private readonly EchangeMouvement                     _echangeMouvement;
        private readonly EchangeEcriture                      _echangeEcriture;
        private readonly EchangeEcriNonModifiee               _echangeEcriNonModifiee;
        private readonly EchangeDocument                      _echangeDocument;
        /// <summary>
        /// Payment modes of the dossier, loaded once per container in
        /// ConteneurEcritureVersEntiteEcriture before any row is read. If loading fails or returns
        /// null it holds an empty list, so DonnerTypeReglement always receives a list.
        /// </summary>
        private List<ModeReglementCO>                         _modesReglementDossier;
        /// <summary>
        /// Per-entry modification dates collected from the file: the entry date, the latest
        /// document date and the latest analytic date. It is replaced with a new instance for every
        /// row in InitialiserInfosTraitementEcriture and is compared with the stored entry in
        /// EstEcritureAModifier.
        /// </summary>
        private DetailModificationEcriture                    _detailModifEcritureFichier;
        /// <summary>
        /// Flags describing what changed on a stored entry. Only EstEcritureAModifier sets this
        /// field, so for a created entry it stays null from the per-row reset. In that case the
        /// document and analytic checks that read it return false.
        /// </summary>
        private TypeModificationEcriture?                     _typeModifEcriture;
        /// <summary>
        /// Earliest and latest piece dates among the entry rows, computed in
        /// DeterminerValeursFiltreEcriture. Both stay null when no row has a date, and then no
        /// exercise lookup is made from dates.
        /// </summary>
        private DateTime?                                     _datePieceMini;
        private DateTime?                                     _datePieceMaxi;
        /// <summary>
        /// Distinct entry order numbers (NoOrdre) of the selected rows. They are passed to
        /// PrechargerListeEcritureAvecFiltre to narrow the preload of stored entries.
        /// </summary>
        private HashSet<int>                                  _setNoOrdre;
        /// <summary>
        /// Exercise bounds used for the preload. _exercice1Id comes from the earliest piece date
        /// and _exercice2Id from the latest, when those exercises are open. If the first one cannot
        /// be found, both are taken from Definition.
        /// </summary>
        private Guid                                          _exercice1Id;
        private Guid?                                         _exercice2Id;             
        /// <summary>
        /// Run-wide count of stored entries left unchanged, split by exercise. Entries of
        /// Exercice1Id go to Exo1 and every other exercise goes to Exo2. The counts are sent once
        /// per container and then reset.
        /// </summary>
        private int                                           _compteurEcriNonModifieeExo1;
        private int                                           _compteurEcriNonModifieeExo2;
        /// <summary>
        /// Run-wide count of documents stored on the file platform, split by exercise. It grows
        /// from the per-entry counters below each time an entry or its documents are emitted.
        /// </summary>
        private int                                           _compteurDocumentsPFDExo1;
        private int                                           _compteurDocumentsPFDExo2;
        /// <summary>
        /// Per-entry count of platform-stored documents, split by exercise. It is reset to 0 for
        /// each row and filled while RenseignerDocuments builds the documents.
        /// </summary>
        private int                                           _compteurEcritureDocumentsPFDExo1;
        private int                                           _compteurEcritureDocumentsPFDExo2;
        /// <summary>
        /// Exchange periods from DonnerPeriodesEchangePrest. EstEcritureIntegrable uses them to
        /// decide whether an entry may be saved on its exercise.
        /// </summary>
        private List<Periode>                                 _periodesEchange;

        #endregion Propriétés

        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="MiseANiveauFormatV13Ecriture"/>.
        /// </summary>
        /// <param name="fournisseur">Fournisseurs de données</param>
        /// <param name="definition">Définition d'import</param>
        /// <param name="entrepotDonnees">Entrepot de données</param>
        public MiseANiveauFormatV13Ecriture(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees)
            : base(fournisseur, definition, entrepotDonnees)
        {
            // The per-entry counters for platform documents are not set here. They keep their
            // default of 0 and are reset before every row anyway.
            _echangeEcheance              = new EchangeEcheance();
            _echangeTVATiers              = new EchangeTVATiers();
            _echangeAfftMvt               = new EchangeAnaLigneAffMvt();
            _echangeMouvement             = new EchangeMouvement();
            _echangeEcriture              = new EchangeEcriture();
            _echangeDocument              = new EchangeDocument();
            _echangeEcriNonModifiee       = new EchangeEcriNonModifiee();
            _compteurEcriNonModifieeExo1  = 0;
            _compteurEcriNonModifieeExo2  = 0;
            _compteurDocumentsPFDExo1     = 0;
            _compteurDocumentsPFDExo2     = 0;
           
        }

        #endregion Constructeur

        #region Mise a niveau

        /// <summary>
        /// Mise a niveau d'un conteneur.
        /// </summary>
        /// <param name="conteneur">Conteneur contenant les lignes</param>
        /// <returns>
        /// Retourne un résultat d'opération vide si aucune erreur ne s'est produite à l'intérieur sinon un résultat d'opération en erreur (BusinessResult)
        /// </returns>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // Loads the periods first, because the per-row integrability check in
            // EstEcritureIntegrable reads _periodesEchange. A failure is merged into the result,
            // but the conversion still runs with whatever value came back.
            var resultat       = new BusinessResult();
            var resultatPeriod = EchangesCollaboratifRules.DonnerPeriodesEchangePrest(Fournisseur, Definition);
            resultat.Merge(resultatPeriod);
            _periodesEchange = resultatPeriod.Value;

            // The source tables are cleared whether or not the conversion succeeded. The rows
            // produced by the conversion are added under the NomEntite and link names, not under
            // these NomTable names.
            resultat.Merge(ConteneurEcritureVersEntiteEcriture(conteneur));
            conteneur.ClearTable(_echangeEcheance.NomTable);
            conteneur.ClearTable(_echangeTVATiers.NomTable);
            conteneur.ClearTable(_echangeAfftMvt.NomTable);
            conteneur.ClearTable(_echangeMouvement.NomTable);
            conteneur.ClearTable(_echangeDocument.NomTable);
            conteneur.ClearTable(_echangeEcriture.NomTable);
            
            return resultat;
        }

        #endregion Mise a niveau

        #region Ecriture

        /// <summary>
        /// Conversion des lignes d'écriture dans le conteneur en entités Ecriture.
        /// </summary>
        /// <param name="conteneur">Le conteneur.</param>
        /// <returns>Résultat de l'opération(BusinessResult avec valeur= liste des ID des écritures créées. Liste vide si aucune écriture créée).</returns>
        private BusinessResult ConteneurEcritureVersEntiteEcriture(IDataTransferContainer conteneur)
        {
            // A null container gives back an empty result, and no notification is sent.
            var resultat = new BusinessResult();

            if(conteneur != null)
            {
                // Must run first. It fills _exercice1Id, _exercice2Id and _setNoOrdre, and the
                // preload below needs those values.
                resultat.Merge(RenseignerFiltreDatePieceExerciceId(conteneur));

                // Describes which columns form the functional identity of an entry: creating user,
                // creating site, order number, creation date and provenance. The preload uses
                // these columns to find entries that already exist in the dossier.
                var nomTableIdFonctionnel = new DescriptionTableIdFonctionnelEcriture();
                nomTableIdFonctionnel.NomTable                 = _echangeEcriture.NomTable;
                nomTableIdFonctionnel.NomColonneCollaCreation  = _echangeEcriture.CollaCreation.ColumnName;
                nomTableIdFonctionnel.NomColonneSiteCreation   = _echangeEcriture.SiteCreation.ColumnName;
                nomTableIdFonctionnel.NomColonneNoOrdre        = _echangeEcriture.NoOrdre.ColumnName;
                nomTableIdFonctionnel.NomColonneDateCreation   = _echangeEcriture.DtCreation.ColumnName;
                nomTableIdFonctionnel.NomColonneProvenance     = _echangeEcriture.ProvenanceEcriId.ColumnName;

                // Stored entries are keyed by Guid. LigneEcritureVersEntiteEcriture later looks
                // them up with the value of the row's Id column.
                BusinessResult<Dictionary<Guid, Ecriture>> resultListeEcritures =
                    RechercheEcritureRules.PrechargerListeEcritureAvecFiltre(conteneur,
                                                                             Fournisseur,
                                                                             _exercice1Id, _exercice2Id,
                                                                             nomTableIdFonctionnel,
                                                                             _echangeEcriture.Id.ColumnName,
                                                                             Definition,
                                                                             _setNoOrdre);

                resultat.Merge(resultListeEcritures);

                var resultatModesReglement = Fournisseur.DonnerListeModeReglement(Definition.DossierId, Definition.EstVersionPrestataire);
                resultat.Merge(resultatModesReglement);
                // Payment modes are needed before any row is read, because
                // RenseignerEcritureInfosSaisie and the due-date builder resolve codes against
                // this list.
                _modesReglementDossier = resultatModesReglement.IsSuccess && resultatModesReglement.Value != null ? resultatModesReglement.Value : new List<ModeReglementCO>();

                // The loop runs only when the filter, the preload and the payment modes all
                // succeeded. Inside the loop, a failing row does not stop the next ones; each
                // result is merged, so any failure makes the whole result fail.
                if(resultat.IsSuccess)
                {
                    // Same row selection as DeterminerValeursFiltreEcriture, so the order numbers
                    // that were preloaded match the rows processed here.
                    foreach (IDataTransferContainerRow ligneEcriture in conteneur.Select(_echangeEcriture.NomTable, DonnerFiltreSurDateExercice()))
                    {
                        resultat.Merge(LigneEcritureVersEntiteEcriture(conteneur, ligneEcriture, resultListeEcritures.Value));
                    }
                }

                // Notifications are sent even when the loop did not run or some row failed. The
                // counters then report whatever was counted up to that point.
                NotifierTraitementDocuments();

                // Each counter is reported under the entity name joined with the exercise suffix.
                // It is reset right after the send, so the next container starts again at zero.
                NotificationEchangesPrest notifEcriNonModif = NotificationEchangeHelper.Initialiser();
                notifEcriNonModif.DetailRapportConcept.DicoExoCompteur.Add((_echangeEcriNonModifiee.NomEntite + CstEchangePrest.TraitementExo1), _compteurEcriNonModifieeExo1);
                notifEcriNonModif.DetailRapportConcept.DicoExoCompteur.Add((_echangeEcriNonModifiee.NomEntite + CstEchangePrest.TraitementExo2), _compteurEcriNonModifieeExo2);
                Notifiable.OnNext(notifEcriNonModif);
                _compteurEcriNonModifieeExo1 = 0;
                _compteurEcriNonModifieeExo2 = 0;

                // The first failure turns the tax-return rejection reason into a global rejection.
                // A reason that some other code has already set is left as it is.
                if (!resultat.IsSuccess && EntrepotDonnees.MotifNonIntegrationDeclTVA == TypeMotifRejetDeclarationTVA.Aucun)
                {
                    EntrepotDonnees.MotifNonIntegrationDeclTVA = TypeMotifRejetDeclarationTVA.RejetGlobal;
                }
            }

            return resultat;
        }

        /// <summary>
        /// On extrait les champs que l'on doit passer en paramètre classique de la méthode lignes écritures vers entité
        /// et on appelle lignes écritures vers entité.
        /// </summary>
        /// <param name="conteneur">Conteneur de l'import</param>
        /// <param name="ligneEcriture">La ligne de l'écriture</param>
        /// <param name="dicoEcrituresPrechargees">Dico de toutes les écritures du bloc si il y a des ID de correcpondance</param>
        /// <returns>Resultat d'opération. Id de l'écriture créée si tout se passe bien sinon null.</returns>
        private BusinessResult LigneEcritureVersEntiteEcriture(IDataTransferContainer conteneur, IDataTransferContainerRow ligneEcriture, Dictionary<Guid, Ecriture> dicoEcrituresPrechargees)
        {
            // A fresh result and a fresh entry are made for each row, so one row's failure does
            // not stop the filter checks of the next row.
            var resultat = new BusinessResult();

            Ecriture ecritureCourante = new Ecriture{DossierId = Definition.DossierId};

            // Resets the per-entry modification details and document counters. It must run before
            // the documents and movements of this row are read, because they write into that
            // state.
            InitialiserInfosTraitementEcriture();
            RenseignerEcritureCommentaire(ecritureCourante, ligneEcriture);
            // Fills the date, amounts, exercise, account, journal and period. The filter and
            // integrability checks below read the exercise, the date and the journal, so they
            // depend on this step.
            resultat.Merge(RenseignerEcritureInfosBase(ligneEcriture, ecritureCourante));

            BusinessResult<bool> resultatEstDansFiltre = EstEcritureDansFiltreSuppression(ecritureCourante);
            resultat.Merge(resultatEstDansFiltre);
            // Only rows that passed every step, lie inside the exercise-date and journal
            // selection, and may be saved on their exercise go on to be built. Any other row is
            // dropped, and its result shows no error unless an earlier step added one.
            if (resultat.IsSuccess && resultatEstDansFiltre.Value && EstEcritureIntegrable(ecritureCourante.EcritureInfosBase.ProvenanceEcriture, ecritureCourante.EcritureInfosBase.ExerciceId))
            {
                Ecriture ecritureEnBase = null;
                // A row whose Id column is null, empty or not found among the preloaded entries
                // leaves ecritureEnBase null, and is treated as a new entry.
                Guid? ecritureExistanteId = ligneEcriture.Field<Guid?>(_echangeEcriture.Id.ColumnName);

                if (!GuidHelper.IsNullOrEmpty(ecritureExistanteId))
                {
                    dicoEcrituresPrechargees.TryGetValue(ecritureExistanteId.Value, out ecritureEnBase);
                }

                resultat.Merge(TraitementTransformationLigneEcriture(conteneur, ligneEcriture, ecritureCourante, ecritureEnBase));
            }

            return resultat;
        }

        /// <summary>
        /// Envoyer le groupe d'information d'une écriture vers leur conteneur respesctif
        /// </summary>
        /// <param name="conteneur">Conteneur de l'import</param>
        /// <param name="ligneEcriture">La ligne de l'écriture</param>
        /// <param name="ecritureCourante">Ecriture courante</param>
        /// <param name="ecritureEnBase">Écriture en base à mettre à jour</param>
        /// <returns>Résultat d'opération. Id de l'écriture créée.</returns>
        private BusinessResult TraitementTransformationLigneEcriture(IDataTransferContainer conteneur, IDataTransferContainerRow ligneEcriture, Ecriture ecritureCourante, Ecriture ecritureEnBase)
        {
            var resultat = new BusinessResult();

            // Both info blocks are filled before the branch below, because
            // ControlePrealableCreation and the later comparisons read them.
            RenseignerEcritureInfosComplementaire(ligneEcriture, ecritureCourante, _echangeEcriture);
            RenseignerEcritureInfosSaisie(ligneEcriture, ecritureCourante, _echangeEcriture);

            TypeModification typeModif;

            if (ecritureEnBase != null)
            {
                // A modified entry keeps the stored Id, so its movements, documents and links
                // point at the existing record.
                typeModif = TypeModification.Modification;
                ecritureCourante.Id = ecritureEnBase.Id;
            }
            else
            {
                BusinessResult<bool> resultatAjout = ControlePrealableCreation(ligneEcriture, ecritureCourante);
                resultat.Merge(resultatAjout);
                // When the creation check fails or refuses, the row is dropped here, before any
                // link, document or movement is built.
                if (!resultat.IsSuccess || !resultatAjout.Value)
                {
                    return resultat;
                }

                ecritureCourante.Id = Guid.NewGuid();
                typeModif = TypeModification.Creation;
            }

            if (resultat.IsSuccess)
            {
                // The three info sub-objects share the entry's Id. It must be set before the
                // movements are built, because each movement takes ecritureCourante.Id as its
                // EcritureId.
                ecritureCourante.EcritureInfosBase.Id           = ecritureCourante.Id;
                ecritureCourante.EcritureInfosComplementaire.Id = ecritureCourante.Id;
                ecritureCourante.EcritureInfosSaisie.Id         = ecritureCourante.Id;

                // Adds the reversal link row as soon as the Id is known, before the entry itself
                // is accepted. A row that is rejected further down still keeps this link row.
                RemplirConteneurEcriExtourne(conteneur, ecritureCourante, ligneEcriture);

                // Stored in the per-entry details, so that EstEcritureAModifier compares the
                // file's last modification with the stored one.
                _detailModifEcritureFichier.DateDerniereModificationEcriture = ecritureCourante.EcritureInfosComplementaire.DateDerniereModif;

                // Documents
                resultat.Merge(RenseignerDocuments(conteneur, ligneEcriture, ecritureCourante, ecritureEnBase));

                // Mouvements
                AjoutListeMouvementSurEcriture(conteneur, ligneEcriture, ecritureCourante, ecritureEnBase);

                // A stored entry that is refused or unchanged is counted as not modified for its
                // exercise. The count also happens when the check itself failed.
                if (typeModif == TypeModification.Modification) //on teste le type de modif déjà calculé plus haut
                {
                    BusinessResult<bool> resultatModifAValider = EstEcritureAModifier(ecritureCourante, ecritureEnBase);
                    resultat.Merge(resultatModifAValider);
                    if(!resultat.IsSuccess || !resultatModifAValider.Value)
                    {
                        // Any exercise other than Exercice1Id is counted under the second
                        // exercise.
                        if(GuidHelper.IsEqual(ecritureCourante.EcritureInfosBase.ExerciceId, ((DefinitionEchangeBase)Definition).Exercice1Id))
                        {
                            _compteurEcriNonModifieeExo1++;
                        }
                        else
                        {
                            _compteurEcriNonModifieeExo2++;
                        }
                        return resultat;
                    }
                }
                else if(typeModif == TypeModification.Creation)
                {
                    // New entries must also pass the general add check. A refusal returns its
                    // errors, and nothing is written for the row.
                    BusinessResult resultatAjoutAViabliser = ControleurEcritureRules.EstAjoutAutorise(Definition.EstVersionPrestataire, Definition.DossierId, ecritureCourante, Fournisseur);
                    resultat.Merge(resultatAjoutAViabliser);
                    if(!resultatAjoutAViabliser.IsSuccess)
                    {
                        return resultat;
                    }
                }

                // Only rows that reach this point produce entry, movement, document or analytic
                // rows.
                resultat.Merge(RemplirConteneur(conteneur, ligneEcriture, ecritureCourante, ecritureEnBase, typeModif));

            }

            return resultat;
        }

        /// <summary>
        /// Contrôles préalables à la création
        /// </summary>
        /// <param name="ligneEcriture">Ligne écriture</param>
        /// <param name="ecritureCourante">Écriture courante</param>
        /// <returns>Un résultat positif si l'écriture peut être créée</returns>
        protected virtual BusinessResult<bool> ControlePrealableCreation(IDataTransferContainerRow ligneEcriture, Ecriture ecritureCourante)
        {
            // Allowed by default. Only a cash-flow progression entry that is not tied to a
            // worksheet can change the answer.
            var resultat = new BusinessResult<bool> { Value = true };

            // Progression de trésorerie prév.
            var feuilleTravailCoche = ligneEcriture.Field<bool>(_echangeEcriture.EstLieeFeuilleTravail.ColumnName);

            if (ecritureCourante.EcritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.ProgressionTresorerie && !feuilleTravailCoche)
            {
                BusinessResult<bool> resultatFeuilleTrav = Fournisseur.EstProgTrvPerioDisponible(Definition.DossierId, ecritureCourante.EcritureInfosBase.PeriodeId);
                resultat.Merge(resultatFeuilleTrav);
                // Creation is allowed only when no progression worksheet period is available for
                // the entry's period. If the call fails, the merged error stops the caller before
                // Value is used.
                resultat.Value = !resultatFeuilleTrav.Value;
            }

            return resultat;
        }

        /// <summary>
        /// Sends the run-wide platform document counts per exercise, then resets them, in the same
        /// way as the unchanged-entry notification.
        /// </summary>
        private void NotifierTraitementDocuments()
        {
            NotificationEchangesPrest notifDocPFD = NotificationEchangeHelper.Initialiser();
            notifDocPFD.DetailRapportConcept.DicoExoCompteur.Add((_echangeDocument.NomEntite + CstEchangePrest.TraitementExo1), _compteurDocumentsPFDExo1);
            notifDocPFD.DetailRapportConcept.DicoExoCompteur.Add((_echangeDocument.NomEntite + CstEchangePrest.TraitementExo2), _compteurDocumentsPFDExo2);
            Notifiable.OnNext(notifDocPFD);
            _compteurDocumentsPFDExo1 = 0;
            _compteurDocumentsPFDExo2 = 0;
        }

        #region Filtre

        /// <summary>
        /// Renseigne la date pieceMin et exo1Id et date pieceMax et exo2Id
        /// </summary>
        /// <param name="conteneur">Conteneur ou executer le filtre</param>
        /// <returns>R&#233;sultat d'op&#233;ration avec les valeurs des filtres</returns>
        private BusinessResult RenseignerFiltreDatePieceExerciceId(IDataTransferContainer conteneur)
        {
            // Exercises are first taken from the file's piece dates. Only open exercises count,
            // and the Definition values are the fallback.
            var resultat = new BusinessResult();

            //On récupère les date du fichier
            DeterminerValeursFiltreEcriture(conteneur);

            //On récupère les Exercices
            if(_datePieceMini.HasValue)
            {
                // Example: if the earliest date is 2023-03-15 and it falls in an open exercise E1,
                // then _exercice1Id becomes E1. If that exercise is closed or not found,
                // _exercice1Id stays empty.
                BusinessResult<Exercice> resultExoMini = Fournisseur.DonnerExerciceDepuisDate(Definition.DossierId, _datePieceMini.Value);
                resultat.Merge(resultExoMini);
                //Si succès valeur non null et id non vide et EtatExercice = ouvert alors on met dans Exo1 sinon on laisse à null pour prendre celui du filtre
                if(resultExoMini.IsSuccess && resultExoMini.Value != null && !GuidHelper.IsNullOrEmpty(resultExoMini.Value.Id) && resultExoMini.Value.EtatExerciceId == EtatExercice.Ouvert)
                {
                    _exercice1Id = resultExoMini.Value.Id;
                }
            }

            if(_datePieceMaxi.HasValue)
            {
                // The latest date's exercise becomes the second exercise only when it is open and
                // differs from the first. If all dates fall in one exercise, _exercice2Id stays
                // null.
                BusinessResult<Exercice> resultExoMaxi = Fournisseur.DonnerExerciceDepuisDate(Definition.DossierId, _datePieceMaxi.Value);
                resultat.Merge(resultExoMaxi);
                //Si succès valeur non null et id non vide et EtatExercice = ouvert et id non egal à valeur exoMini alors on met dans Exo2 sinon on laisse à null pour prendre celui du filtre
                if(resultExoMaxi.IsSuccess && resultExoMaxi.Value != null && !GuidHelper.IsNullOrEmpty(resultExoMaxi.Value.Id) && resultExoMaxi.Value.EtatExerciceId == EtatExercice.Ouvert && !GuidHelper.IsEqual(_exercice1Id, resultExoMaxi.Value.Id))
                {
                    _exercice2Id = resultExoMaxi.Value.Id;
                }
            }

            // With no usable first exercise, both bounds come from Definition. This overwrites any
            // second exercise found from dates.
            if(GuidHelper.IsNullOrEmpty(_exercice1Id))
            {
                _exercice1Id = Definition.Exercice1Id;
                _exercice2Id = Definition.Exercice2Id;
            }

            return resultat;
        }

        /// <summary>
        /// Déterminer les valeurs du filtre ecriture à partir des dates de pièces du fichier
        /// </summary>
        /// <param name="conteneur">Conteneur ou executer le filtre</param>
        private void DeterminerValeursFiltreEcriture(IDataTransferContainer conteneur)
        {
            // Every filter field is reset here, so values from a previous container never carry
            // over.
            _setNoOrdre = new HashSet<int>();
            _datePieceMini = null;
            _datePieceMaxi = null;
            _exercice1Id = Guid.Empty;
            _exercice2Id = null;
            foreach (var ligneEcriture in conteneur.Select(_echangeEcriture.NomTable, DonnerFiltreSurDateExercice()))
            {
                DateTime? dtEcri = ligneEcriture.Field<DateTime?>(_echangeEcriture.DtEcri.ColumnName);
                // The order number is collected for every selected row, even a row with no date.
                // The HashSet collapses duplicates.
                _setNoOrdre.Add(ligneEcriture.Field<int>(_echangeEcriture.NoOrdre.ColumnName));

                if (dtEcri.HasValue)
                {
                    // The first dated row sets both bounds, and later rows only widen them.
                    // Example: dates 15/03, 02/01, 30/06 give a minimum of 02/01 and a maximum of
                    // 30/06.
                    if (!_datePieceMini.HasValue)
                    {
                        _datePieceMini = dtEcri;
                    }

                    if (!_datePieceMaxi.HasValue)
                    {
                        _datePieceMaxi = dtEcri;
                    }

                    if (DateHelper.IsLessThan(dtEcri.Value, _datePieceMini.Value))
                    {
                        _datePieceMini = dtEcri;
                    }

                    if (DateHelper.IsGreaterThan(dtEcri.Value, _datePieceMaxi.Value))
                    {
                        _datePieceMaxi = dtEcri;
                    }
                }
            }
        }

        #endregion Filtre

        #region Méthode outil

        private void InitialiserInfosTraitementEcriture()
        {
            // The per-entry state is recreated for each row. Without this, document dates or
            // change flags from the previous entry would leak into this entry's comparison.
            _detailModifEcritureFichier         = new DetailModificationEcriture();
            _typeModifEcriture                  = default(TypeModificationEcriture?);
            _compteurEcritureDocumentsPFDExo1   = 0;
            _compteurEcritureDocumentsPFDExo2   = 0;
        }

        private void RenseignerEcritureCommentaire(Ecriture ecritureCourante, IDataTransferContainerRow ligneEcriture)
        {
            ecritureCourante.EcritureCommentaire = new EcritureCommentaire
                {
                    Commentaire = ligneEcriture.Field<string>(_echangeEcriture.Commentaire.ColumnName)
                };
        }

        private void RemplirConteneurEcriExtourne(IDataTransferContainer conteneur, Ecriture ecritureCourante, IDataTransferContainerRow ligneEcriture)
        {
            // The link row is written only when the file names a generated reversal entry by its
            // order number. The seven values give the dossier, this entry's Id and the functional
            // identity of the reversal entry.
            int? noOrdreEcriExtourne = ligneEcriture.Field<int?>(_echangeEcriture.NoOrdreEcriExtourneGeneree.ColumnName);

            if (noOrdreEcriExtourne.HasValue)
            {
                conteneur.AddRow(_echangeEcriture.NomEntiteLienExtourne, new object[] { ecritureCourante.DossierId,
                                                                                        ecritureCourante.Id,
                                                                                        ligneEcriture.Field<string>(_echangeEcriture.SiteCreationEcriExtourneGeneree.ColumnName),
                                                                                        ligneEcriture.Field<string>(_echangeEcriture.CollaCreationEcriExtourneGeneree.ColumnName),
                                                                                        ligneEcriture.Field<int?>(_echangeEcriture.NoOrdreEcriExtourneGeneree.ColumnName),
                                                                                        ligneEcriture.Field<DateTime?>(_echangeEcriture.DtCreationEcriExtourneGeneree.ColumnName),
                                                                                        ligneEcriture.Field<ProvenanceEcriture?>(_echangeEcriture.ProvenanceEcriExtourneGenereeId.ColumnName)});
            }
        }

        private BusinessResult<bool> EstEcritureAModifier(Ecriture ecritureCourante, Ecriture ecritureEnBase)
        {
            // Starts from "modify". The stored entry's change details are fetched and compared
            // with _detailModifEcritureFichier, and the answer is turned to false when the change
            // is refused.
            BusinessResult<bool>                resultat                    = new BusinessResult<bool> { Value = true};
            // Definition's exercises are passed here, not the date-derived _exercice1Id and
            // _exercice2Id.
            BusinessResult<DetailModificationEcriture>     resultatModif   = MiseANiveauEcritureRules.ObtenirDetailModificationEcriture(ecritureEnBase, Definition.DossierId, Definition.Exercice1Id, Definition.Exercice2Id, Fournisseur);
            resultat.Merge(resultatModif);

            if(resultatModif.IsSuccessAndNotNull)
            {
                // A null type means the comparison found no change that needs an update. Otherwise
                // the flags say which parts differ, and the document and analytic emitters read
                // them.
                _typeModifEcriture = MiseANiveauEcritureRules.DeterminerTypeModificationEcriture(resultatModif.Value, _detailModifEcritureFichier);

                if(_typeModifEcriture.HasValue)
                {
                    var modifConteneurAutorisee = ControleurEcritureRules.EstModificationAutorisee(Definition.EstVersionPrestataire, ecritureEnBase, ecritureCourante, _typeModifEcriture.Value, Fournisseur);
                    resultat.Merge(modifConteneurAutorisee);
                    // Both a failing check and an explicit refusal mark the entry as not modified.
                    if(!modifConteneurAutorisee.IsSuccess || (modifConteneurAutorisee.IsSuccess && !modifConteneurAutorisee.Value))
                    {
                        resultat.Value = false;
                    }
                }
                else if(EstIntegrationAjoutModificationSuppressionDemandee(ecritureCourante.EcritureInfosBase.ExerciceId) && !EstMouvementAVerrouiller(ecritureCourante.EcritureInfosBase.ExerciceId))
                {
                    //Si il n'y a pas de modifs importantes et que la demande d'intégration est forcée et que les manques sont la création ou suppression
                    //de comptes ou que les infos complémentaires ont changées alors on met a jour ces infos uniquement dans la base
                    resultat.Value = false;
                }
            }

            return resultat;
        }

        /// <summary>
        /// A validated stored entry under modification only gets its documents and analytic
        /// assignments sent. Every other case sends the whole entry with its movements.
        /// </summary>
        private BusinessResult RemplirConteneur(IDataTransferContainer conteneur, IDataTransferContainerRow ligneEcriture, Ecriture ecritureCourante, Ecriture ecritureExistante, TypeModification typeModif)
        {
            var resultat = new BusinessResult();

            if(EstEcritureValideeAModifier(typeModif, ecritureExistante))
            {
                // Analytic rows are sent only when the document step succeeded.
                resultat.Merge(RemplirConteneurAvecDocument(conteneur, ecritureCourante));

                if(resultat.IsSuccess)
                {
                    resultat.Merge(RemplirConteneurAvecAffectationAnalytique(conteneur, ecritureCourante));
                }
            }
            else
            {
                resultat.Merge(RemplirConteneurAvecEcritureAEnregistrer(conteneur, ligneEcriture, ecritureCourante, ecritureExistante, typeModif));
            }

            return resultat;
        }

        private BusinessResult RemplirConteneurAvecDocument(IDataTransferContainer conteneur, Ecriture ecritureCourante)
        {
            var resultat = new BusinessResult();

            //l'ensemble des documents actuellement associés à l'écriture est envoyé
            if (EstEcritureAvecDocumentModifie(ecritureCourante))
            {
                BusinessResult<bool> resultatInteg = EstEcritureDansFiltreIntegration(ecritureCourante, _detailModifEcritureFichier.DateDerniereModificationDocument.Value);
                resultat.Merge(resultatInteg);
                if (resultat.IsSuccess && resultatInteg.Value)
                {
                    conteneur.AddRow(_echangeDocument.NomEntite, new object[] { ecritureCourante.Id,
                                                                                ecritureCourante.EcritureInfosBase.ExerciceId,
                                                                                ecritureCourante.ListeDocument });

                    // A document-only row also adds this entry's platform document count to the
                    // run totals.
                    IncrementerCompteursDocumentsPFD();
                }
            }

            return resultat;
        }

        private bool EstEcritureAvecDocumentModifie(Ecriture ecritureCourante)
        {
            // True only when the comparison flagged documents, the entry has at least one document
            // and a document date was collected. HasFlag shows that TypeModificationEcriture
            // combines several flags.
            return _typeModifEcriture != null &&
                   _typeModifEcriture.Value.HasFlag(TypeModificationEcriture.Document) &&
                   !ecritureCourante.ListeDocument.IsNullOrEmpty() &&
                   _detailModifEcritureFichier != null &&
                   _detailModifEcritureFichier.DateDerniereModificationDocument.HasValue;
        }

        private BusinessResult RemplirConteneurAvecAffectationAnalytique(IDataTransferContainer conteneur, Ecriture ecritureCourante)
        {
            var resultat = new BusinessResult();

            //si l'affectation analytique de l'écriture a été modifiée au moins une des affectations en est envoyée
            if (EstEcritureAvecAffectationAnalytiqueModifiee(ecritureCourante))
            {
                BusinessResult<bool> resultatInteg = EstEcritureDansFiltreIntegration(ecritureCourante, _detailModifEcritureFichier.DateDerniereModificationAnalytique.Value);
                resultat.Merge(resultatInteg);
                if (resultat.IsSuccess && resultatInteg.Value)
                {
                    conteneur.AddRow(_echangeAfftMvt.NomEntite, new object[] { ecritureCourante.Id,
                                                                               ecritureCourante.EcritureInfosBase.ExerciceId,
                                                                               ecritureCourante.ListeMouvement });
                }
            }

            return resultat;
        }

        private bool EstEcritureAvecAffectationAnalytiqueModifiee(Ecriture ecritureCourante)
        {
            // Requires the analytic flag, a collected analytic date and at least one movement
            // carrying an assignment. An entry whose movements all have empty assignment lists
            // sends nothing.
            return _typeModifEcriture != null &&
                   _typeModifEcriture.Value.HasFlag(TypeModificationEcriture.Analytique) &&
                   _detailModifEcritureFichier != null &&
                   _detailModifEcritureFichier.DateDerniereModificationAnalytique.HasValue &&
                   !ecritureCourante.ListeMouvement.IsNullOrEmpty() &&
                   ecritureCourante.ListeMouvement.Any(m => !m.ListeAffectationAnalytique.IsNullOrEmpty());
        }

        private static bool EstEcritureValideeAModifier(TypeModification typeModif, Ecriture ecritureEnBase)
        {
            // Si c'est une modification et que l'écriture est validée alors on doit uniquement
            // metter à jour le masque de saisie,
            // les pièces jointes qui n'existent pas en base et
            // les ventilation analytiques modifiées après l'export global de comparaison.

            return typeModif == TypeModification.Modification &&
                   ecritureEnBase != null &&
                   ecritureEnBase.EcritureInfosComplementaire.DateValidation.HasValue;
        }

        private BusinessResult RemplirConteneurAvecEcritureAEnregistrer(IDataTransferContainer conteneur, IDataTransferContainerRow ligneEcriture, Ecriture ecritureCourante, Ecriture ecritureExistante, TypeModification typeModif)
        {
            var resultat = new BusinessResult();

            // On peut ajouter ou modifier l'écriture
            AlimenterConteneurMvtOrigineEcriture(conteneur, ligneEcriture, ecritureCourante);

            resultat.Merge(RemplirConteneurAvecEcritureAEnregistrer(conteneur, ecritureCourante, ecritureExistante, typeModif));

            return resultat;
        }

        private BusinessResult RemplirConteneurAvecEcritureAEnregistrer(IDataTransferContainer conteneur, Ecriture ecritureCourante, Ecriture ecritureExistante, TypeModification typeModif)
        {
            var resultat = new BusinessResult();

            // The full entry is filtered on the entry's own last modification date, not on the
            // document or analytic dates.
            BusinessResult<bool> resultatInteg = EstEcritureDansFiltreIntegration(ecritureCourante, ecritureCourante.EcritureInfosComplementaire.DateDerniereModif);
            resultat.Merge(resultatInteg);
            if (resultat.IsSuccess && resultatInteg.Value)
            {
                // The movements are written before the lock update and before the entry row.
                ControleurEcritureRules.RemplirConteneurMouvement(conteneur, ecritureCourante, ecritureExistante, typeModif);

                //On récup le bon verrouillage selon l'exo de l'écriture courante
                if(GuidHelper.IsEqual(ecritureCourante.EcritureInfosBase.ExerciceId, Definition.Exercice1Id))
                {
                    ControleurEcritureRules.MAJInfosVerouillageEcriturePourPrest(typeModif, ecritureCourante, Definition.EstVersionPrestataire, Definition.VerrouillageMvtExo1);
                }
                else
                {
                    // Sécurité, normalement pas d'écritures en dehors des exercices du dossier
                    ControleurEcritureRules.MAJInfosVerouillageEcriturePourPrest(typeModif, ecritureCourante, Definition.EstVersionPrestataire, Definition.VerrouillageMvtExo2);
                }

                // The entry row carries the whole entity together with Creation or Modification.
                conteneur.AddRow(_echangeEcriture.NomEntite, new object[] { ecritureCourante,
                                                                            typeModif });

                IncrementerCompteursDocumentsPFD();
            }

            return resultat;
        }

        private void AjoutListeMouvementSurEcriture(IDataTransferContainer conteneur, IDataTransferContainerRow ligneEcriture, Ecriture ecritureCourante, Ecriture ecritureRecherchee)
        {
            ecritureCourante.ListeMouvement = new List<Mouvement>();

            // The stored movements are keyed by order number and the stored entry Id. On
            // modification the current entry has the same Id, so a file movement with order number
            // 3 finds stored movement 3 and keeps its Id.
            Dictionary<EcritureIdNoOrdreMvt, Mouvement> dicoMouvementParEcritureIdNoOrdreMvt = AlimenterDicoNoOrdreMvtIdListeMouvement(ecritureRecherchee);

            // Only the movement rows that are children of this entry row are read, and each
            // becomes one movement.
            foreach (var ligneMouvement in conteneur.GetChildRows(ligneEcriture, _echangeMouvement.NomTable))
            {
                ecritureCourante.ListeMouvement.Add(ConteneurMouvementVersEntiteMouvement(conteneur,
                                                                                          ligneMouvement,
                                                                                          ecritureCourante.DossierId,
                                                                                          ecritureCourante.EcritureInfosBase.ExerciceId,
                                                                                          ecritureCourante.Id,
                                                                                          ecritureCourante.EcritureInfosBase.PeriodeId,
                                                                                          dicoMouvementParEcritureIdNoOrdreMvt));
            }
        }

        private static Dictionary<EcritureIdNoOrdreMvt, Mouvement> AlimenterDicoNoOrdreMvtIdListeMouvement(Ecriture ecriture)
        {
            // The custom comparer is required, because the key class does not override equality.
            // Without it, every lookup would miss and every movement would get a new Id.
            var dico = new Dictionary<EcritureIdNoOrdreMvt, Mouvement>(new EcritureIdNoOrdreMvtEqualityComparer());

            if (ecriture != null && !ecriture.ListeMouvement.IsNullOrEmpty())
            {
                foreach (var mvt in ecriture.ListeMouvement)
                {
                    var cle = new EcritureIdNoOrdreMvt(mvt.MvtInfosBase.NoOrdre, ecriture.Id);
                    // Dictionary.Add throws when two stored movements share an order number.
                    dico.Add(cle, mvt);
                }
            }

            return dico;
        }

        private void AlimenterConteneurMvtOrigineEcriture(IDataTransferContainer conteneur, IDataTransferContainerRow ligneEcriture, Ecriture ecritureCourante)
        {
            foreach (var ligneMouvement in conteneur.GetChildRows(ligneEcriture, _echangeMouvement.NomTable))
            {
                AlimenterConteneurMvtOrigine(conteneur, ligneMouvement, ecritureCourante);
            }
        }

        /// <summary>
        /// Starts at false. It becomes true only when the entry passes the exercise, date and
        /// journal filter and the given date passes the modification-date window.
        /// </summary>
        private BusinessResult<bool> EstEcritureDansFiltreIntegration(Ecriture ecritureCourante, DateTime? dateDerniereModif) 
        {
            var result = new BusinessResult<bool>{Value = false};

            BusinessResult<bool> estEcrituredansFiltreSuppression = EstEcritureDansFiltreSuppression(ecritureCourante);
            result.Merge(estEcrituredansFiltreSuppression);
            if(result.IsSuccess && estEcrituredansFiltreSuppression.Value)
            {
                result.Value = EstDateCompriseDansFiltreDatesModification(dateDerniereModif);
            }

            return result;
        }

        private bool EstDateCompriseDansFiltreDatesModification(DateTime? dateDerniereModif)
        {
            // Once either bound is set, both bounds and the date are required. Example: start
            // 01/01, end 31/01, date 31/01 passes, since both ends are inclusive. A start date
            // with no end date rejects every entry.
            if(Definition.DateDebutFiltre != null || Definition.DateFinFiltre != null) //si il y a un filtre sur les dates de modification
            {
                return Definition.DateDebutFiltre != null && Definition.DateFinFiltre != null &&
                       dateDerniereModif != null && DateHelper.IsGreaterThanOrEqualTo(dateDerniereModif.Value, Definition.DateDebutFiltre.Value) 
                       && DateHelper.IsLessThanOrEqualTo(dateDerniereModif.Value, Definition.DateFinFiltre.Value);
            }

            // Without bounds, every date passes, including null.
            return true; //il n'y a pas de filtre concernant les dates de modification
        }

        private BusinessResult<bool> EstEcritureDansFiltreSuppression(Ecriture ecritureCourante)
        {
            // Starts at false, so entries of any other exercise, or with no piece date, are
            // excluded in the service-provider version.
            var resultat = new BusinessResult<bool>{Value = false};

            //Cas ou l'on est dans le poste et pas dans le courtier
            if (!Definition.EstVersionPrestataire)
            {
                // Outside the service-provider version no date or journal filter applies.
                resultat.Value = true;
            }
            else if(GuidHelper.IsEqual(ecritureCourante.EcritureInfosBase.ExerciceId, Definition.Exercice1Id))
            {
                //On ne prends que les écriture avec leur date dans l'intervalle de dates du premier exercice
                if(ecritureCourante.EcritureInfosBase.DatePiece != null)
                {
                    // Exercise 1 dates are used directly, while the exercise 2 dates below are
                    // nullable and checked first.
                    if(DateHelper.IsGreaterThanOrEqualTo(ecritureCourante.EcritureInfosBase.DatePiece.Value, Definition.DateDebutExercice1))
                    {
                        if(DateHelper.IsLessThanOrEqualTo(ecritureCourante.EcritureInfosBase.DatePiece.Value, Definition.DateFinExercice1))
                        {
                            //On ne prends que les écriture avec des journaux selectionnés
                            BusinessResult<bool> resultJournalDansSelec = EstJournalDansSelection(ecritureCourante);
                            resultat.Merge(resultJournalDansSelec);
                            // A failing journal lookup leaves the value false and keeps the error
                            // in the result.
                            if(resultJournalDansSelec.IsSuccess)
                            {
                                resultat.Value = resultJournalDansSelec.Value;
                            }
                        }
                    }
                }
            }
            else if(GuidHelper.IsEqual(ecritureCourante.EcritureInfosBase.ExerciceId, Definition.Exercice2Id))
            {
                if(ecritureCourante.EcritureInfosBase.DatePiece != null && Definition.DateDebutExercice2 != null && Definition.DateFinExercice2 != null)
                {
                    if(DateHelper.IsGreaterThanOrEqualTo(ecritureCourante.EcritureInfosBase.DatePiece.Value, Definition.DateDebutExercice2.Value))
                    {
                        if(DateHelper.IsLessThanOrEqualTo(ecritureCourante.EcritureInfosBase.DatePiece.Value, Definition.DateFinExercice2.Value))
                        {
                            //On ne prends que les écriture avec des journaux selectionnés
                            BusinessResult<bool> resultJournalDansSelec = EstJournalDansSelection(ecritureCourante);
                            resultat.Merge(resultJournalDansSelec);
                            if(resultJournalDansSelec.IsSuccess)
                            {
                                resultat.Value = resultJournalDansSelec.Value;
                            }
                        }
                    }
                }
            }

            return resultat;
        }

        private BusinessResult<bool> EstJournalDansSelection(Ecriture ecritureCourante)
        {
            // True only when the journal is found and its Code appears in the list of journal
            // codes received. A failed lookup or a missing journal gives false.
            BusinessResult<bool> resultat = new BusinessResult<bool> { Value = false };

            BusinessResult<Journal> resultJournal = Fournisseur.DonnerJournalParId(ecritureCourante.DossierId, ecritureCourante.EcritureInfosBase.ExerciceId, ecritureCourante.EcritureInfosBase.JournalId);
            resultat.Merge(resultJournal);

            if(resultJournal.IsSuccess && resultJournal.Value != null && Definition.ListeJournalIdFonctionnelRecu.Contains(resultJournal.Value.Code))
            {
                resultat.Value = true;
            }

            return resultat;
        }

        private bool EstEcritureIntegrable(ProvenanceEcriture provenance, Guid exerciceId)
        {
            // Opening ("à nouveau") and reversal entries are excluded for an exercise whose
            // recovery option is not checked. Every other entry then still has to pass the period
            // check.
            bool bEstEcritureIntegrable = true;

            if(GuidHelper.IsEqual(exerciceId, Definition.Exercice1Id) && !Definition.EstRecuperationEcriANouveauExtournesExo1Coche &&
               (provenance == ProvenanceEcriture.EcritureANouveau || provenance == ProvenanceEcriture.EcritureDExtourne))
            {
                bEstEcritureIntegrable = false;
            }
            else if(GuidHelper.IsEqual(exerciceId, Definition.Exercice2Id) && !Definition.EstRecuperationEcriANouveauExtournesExo2Coche &&
                    (provenance == ProvenanceEcriture.EcritureANouveau || provenance == ProvenanceEcriture.EcritureDExtourne))
            {
                bEstEcritureIntegrable = false;
            }

            if (bEstEcritureIntegrable)
            {
                // Runs only for entries not already excluded, and uses the periods loaded at the
                // start of MettreANiveauConteneur.
                bEstEcritureIntegrable = EchangesCollaboratifRules.PeutEnregistrerSurExerciceVise(exerciceId, Definition, _periodesEchange);
            }

            return bEstEcritureIntegrable;
        }

        #endregion Méthode outil

        #region Base Ecriture

        /// <summary>
        /// Renseigner les info de base d'un objet ecriture à partir d'une ligne d'un conteneur
        /// </summary>
        /// <param name="ligneEcriture">Ligne contenant les valeurs à renseigner</param>
        /// <param name="ecritureACreer">Ecriture cible à alimenter</param>
        private BusinessResult RenseignerEcritureInfosBase(IDataTransferContainerRow ligneEcriture, Ecriture ecritureACreer)
        {
            var resultat = new BusinessResult();

            // A new info block replaces any earlier one. The raw fields are copied first, and the
            // lookups below depend on the exercise.
            ecritureACreer.EcritureInfosBase = new EcritureInfosBase();
            ecritureACreer.EcritureInfosBase.DatePiece         = ligneEcriture.Field<DateTime?>(_echangeEcriture.DtEcri.ColumnName);
            ecritureACreer.EcritureInfosBase.Libelle           = ligneEcriture.Field<string>(_echangeEcriture.Libelle.ColumnName);
            ecritureACreer.EcritureInfosBase.MontantCredit     = ligneEcriture.Field<decimal?>(_echangeEcriture.MontantCredit.ColumnName);
            ecritureACreer.EcritureInfosBase.MontantDebit      = ligneEcriture.Field<decimal?>(_echangeEcriture.MontantDebit.ColumnName);
            ecritureACreer.EcritureInfosBase.NoPiece           = ligneEcriture.Field<string>(_echangeEcriture.NoPiece.ColumnName);
            ecritureACreer.EcritureInfosBase.ProvenanceEcriture= RechercheEcritureRules.DonnerProvenanceEcriture(ligneEcriture.Field<int?>(_echangeEcriture.ProvenanceEcriId.ColumnName));

            string codeJournal = ligneEcriture.Field<string>(_echangeEcriture.CodeJournal.ColumnName);
            if(!string.IsNullOrWhiteSpace(codeJournal))
            {
                // Journal codes are upper-cased with the invariant culture before the lookup by
                // code and before being used in the error message.
                codeJournal = codeJournal.ToUpperInvariant();
            }

            bool estEcriDansSituation = false;

            // Without a dossier Id no lookup runs, and exercise, account, journal and period stay
            // unset.
            if(!GuidHelper.IsNullOrEmpty(ecritureACreer.DossierId))
            {
                // The order matters: the exercise comes first because every later lookup is scoped
                // by ExerciceId. Each next step runs only while everything so far has succeeded.
                resultat.Merge(RenseignerExerciceEcriture(ligneEcriture, ecritureACreer));

                if (resultat.IsSuccess)
                {
                    resultat.Merge(RenseignerCompteContrepartieEcriture(ligneEcriture, ecritureACreer));
                }

                if (resultat.IsSuccess)
                {
                    resultat.Merge(RenseignerJournalEcriture(ecritureACreer, codeJournal, out estEcriDansSituation));
                }

                if (resultat.IsSuccess)
                {
                    resultat.Merge(RenseignerPeriodeEcriture(ligneEcriture, ecritureACreer, estEcriDansSituation, codeJournal));
                }
            }

            return resultat;
        }

        private BusinessResult RenseignerExerciceEcriture(IDataTransferContainerRow ligneEcriture, Ecriture ecritureACreer)
        {
            // The exercise is found from the row's start and end dates, both read as non-nullable
            // values. The provider result is returned as is, so its errors reach the caller.
            var exercice = Fournisseur.DonnerExercice(ecritureACreer.DossierId, ligneEcriture.Field<DateTime>(_echangeEcriture.DtDebutExo.ColumnName),
                ligneEcriture.Field<DateTime>(_echangeEcriture.DtFinExo.ColumnName));

            if (exercice.IsSuccess && exercice.Value != null)
            {
                ecritureACreer.EcritureInfosBase.ExerciceId = exercice.Value.Id;
            }

            return exercice;
        }

        private BusinessResult RenseignerCompteContrepartieEcriture(IDataTransferContainerRow ligneEcriture, Ecriture ecritureACreer)
        {
            var resultat = new BusinessResult();

            string codeCompteContrepartie = ligneEcriture.Field<string>(_echangeEcriture.Compte.ColumnName);

            // An empty account code skips the lookup and leaves CompteContrepartieId unset without
            // any error.
            if (!string.IsNullOrEmpty(codeCompteContrepartie))
            {
                var resultatCompte = Fournisseur.DonnerCompte(ecritureACreer.DossierId, ecritureACreer.EcritureInfosBase.ExerciceId, codeCompteContrepartie,
                                                              Definition.TailleNumeroCompte, NiveauContenuCompte.Aucun);

                resultat.Merge(resultatCompte);

                if (resultatCompte.IsSuccess && resultatCompte.Value != null)
                {
                    ecritureACreer.EcritureInfosBase.CompteContrepartieId = resultatCompte.Value.Id;
                }
            }

            return resultat;
        }

        private BusinessResult RenseignerJournalEcriture(Ecriture ecritureACreer, string codeJournal, out bool estEcriDansSituation)
        {
            var resultat = new BusinessResult();

            estEcriDansSituation = false;

            if (!string.IsNullOrEmpty(codeJournal))
            {
                var resultatJournal = Fournisseur.DonnerJournalParCode(ecritureACreer.DossierId, ecritureACreer.EcritureInfosBase.ExerciceId, codeJournal);
                resultat.Merge(resultatJournal);

                if (resultatJournal.IsSuccess && resultatJournal.Value != null)
                {
                    ecritureACreer.EcritureInfosBase.JournalId = resultatJournal.Value.Id;
                    // The situation flag lets RenseignerPeriodeEcriture fall back to a situation
                    // period when the functional period is not found.
                    estEcriDansSituation = resultatJournal.Value.TypeJournal == TypeJournal.Situation;
                }
            }

            return resultat;
        }

        private BusinessResult RenseignerPeriodeEcriture(IDataTransferContainerRow ligneEcriture, Ecriture ecritureACreer, bool estEcriDansSituation, string codeJournal)
        {
            var resultat = new BusinessResult();

            // The functional period id is read as a non-nullable Guid.
            Guid idfPeriod = ligneEcriture.Field<Guid>(_echangeEcriture.IdFonctionnelPeriode.ColumnName);

            var periodeBase = Fournisseur.DonnerPeriode(ecritureACreer.DossierId, ecritureACreer.EcritureInfosBase.ExerciceId, idfPeriod);
            resultat.Merge(periodeBase);

            if (periodeBase.IsSuccess && periodeBase.Value != null)
            {
                ecritureACreer.EcritureInfosBase.PeriodeId = periodeBase.Value.Id;
            }
            else if (estEcriDansSituation)
            {
                BusinessResult<Guid> resultatId = ObtientIdSituation(ecritureACreer);
                resultat.Merge(resultatId);
                if (resultatId.IsSuccess && !GuidHelper.IsNullOrEmpty(resultatId.Value))
                {
                    ecritureACreer.EcritureInfosBase.PeriodeId = resultatId.Value;
                }
            }

            // An entry that still has no period gets an error naming its journal, date and piece
            // number. The error makes the row fail, so it is not built.
            if (GuidHelper.IsNullOrEmpty(ecritureACreer.EcritureInfosBase.PeriodeId))
            {
                resultat.Merge(AjouterMessageErreurPeriodeInexistante(codeJournal, ecritureACreer.EcritureInfosBase.DatePiece, ecritureACreer.EcritureInfosBase.NoPiece));
            }

            return resultat;
        }

        private BusinessResult<Guid> ObtientIdSituation(Ecriture ecritureCourante)
        {
            var resultat = new BusinessResult<Guid>();
            BusinessResult<List<Periode>> periodes = Fournisseur.DonnerListePeriodeSituation(ecritureCourante.DossierId, ecritureCourante.EcritureInfosBase.ExerciceId);

            resultat.Merge(periodes);

            if (periodes.IsSuccess && periodes.Value != null)
            {
                // Candidates are calendar-based situation periods whose end date equals the piece
                // date. With several candidates the first open one wins. With none, or none open,
                // the value stays empty and the caller reports a missing period.
                List<Periode> listPeriod = periodes.Value.FindAll(p => p.ModeAlimentationSituId == ModeAlimentationSituation.Calendaire &&
                    DateHelper.IsEqualTo(p.DtFin, ecritureCourante.EcritureInfosBase.DatePiece));

                if (!listPeriod.IsNullOrEmpty())
                {
                    if (listPeriod.HasOnlyOneElement())
                    {
                        resultat.Value = listPeriod[0].Id;
                    }
                    else
                    {
                        Periode periodeOuverte = listPeriod.FirstOrDefault(p => p.EtatPeriodeId == EtatPeriode.Ouverte);
                        if(periodeOuverte != null)
                        {
                            resultat.Value = periodeOuverte.Id;
                        }
                    }
                }
            }

            return resultat;
        }

        private static BusinessResult AjouterMessageErreurPeriodeInexistante(string codeJournal, DateTime? datePiece, string noPiece)
        {
            var resultat = new BusinessResult();

            string pieceDate = string.Empty;
            string numeroPiece = string.Empty;

            if (datePiece != null)
            {
                // ToShortDateString follows the current culture, so the date text in the message
                // depends on the server culture.
                pieceDate = datePiece.Value.ToShortDateString();
            }

            if (!string.IsNullOrWhiteSpace(noPiece))
            {
                numeroPiece = noPiece.Trim();
            }

            resultat.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.EcriturePeriodeInexistante",
                              codeJournal, pieceDate, numeroPiece);

            return resultat;
        }

        /// <summary>
        /// Permet de renseigner les informations complémentaires de l'entité Ecriture
        /// </summary>
        /// <param name="ligneEcriture"></param>
        /// <param name="ecritureCourante"></param>
        /// <param name="ecriture"></param>
        private static void RenseignerEcritureInfosComplementaire(IDataTransferContainerRow ligneEcriture, Ecriture ecritureCourante, EchangeEcriture ecriture)
        {
            // Sets EstValide to true for every imported entry, whatever the file says.
            ecritureCourante.EcritureInfosComplementaire = new EcritureInfosComplementaire
            {
                CollaCreation = ligneEcriture.Field<string>(ecriture.CollaCreation.ColumnName),
                DateCreation = ligneEcriture.Field<DateTime?>(ecriture.DtCreation.ColumnName),
                DateDerniereModif = ligneEcriture.Field<DateTime?>(ecriture.DtDerniereModif.ColumnName),
                DateValidation = ligneEcriture.Field<DateTime?>(ecriture.DtValidation.ColumnName),
                EstDansDeclTVA = ligneEcriture.Field<bool>(ecriture.EstDansDeclTVA.ColumnName),
                EstExporte = ligneEcriture.Field<bool>(ecriture.EstExporte.ColumnName),
                EstModifiable = ligneEcriture.Field<bool>(ecriture.EstModifiable.ColumnName),
                EstValide = true
            };

            // A null input-mask id gives a null mask. Otherwise the integer is turned into the
            // enum value.
            if (ligneEcriture.Field<int?>(ecriture.MasqueSaisieEcriId.ColumnName) == null)
            {
                ecritureCourante.EcritureInfosComplementaire.MasqueSaisieEcriture = null;
            }
            else
            {
                ecritureCourante.EcritureInfosComplementaire.MasqueSaisieEcriture = EnumHelper.GetValueOfEnum<MasqueSaisieEcriture>(ligneEcriture.Field<int>(ecriture.MasqueSaisieEcriId.ColumnName));
            }

            ecritureCourante.EcritureInfosComplementaire.NoFiscal = ligneEcriture.Field<string>(ecriture.NoFiscal.ColumnName);
            // NoOrdre and OrigineEcriId are read as non-nullable values.
            ecritureCourante.EcritureInfosComplementaire.NoOrdre = ligneEcriture.Field<int>(ecriture.NoOrdre.ColumnName);
            ecritureCourante.EcritureInfosComplementaire.OrigineEcriture = EnumHelper.GetValueOfEnum<OrigineEcriture>(ligneEcriture.Field<int>(ecriture.OrigineEcriId.ColumnName));
            ecritureCourante.EcritureInfosComplementaire.SiteCreation = ligneEcriture.Field<string>(ecriture.SiteCreation.ColumnName);
            ecritureCourante.EcritureInfosComplementaire.TauxChange = ligneEcriture.Field<decimal?>(ecriture.TauxChange.ColumnName);
            // Gestion du multidevise
            ecritureCourante.EcritureInfosComplementaire.DeviseId = ligneEcriture.Field<string>(ecriture.DeviseId.ColumnName);
            ecritureCourante.EcritureInfosComplementaire.MontantDebitDevise = ligneEcriture.Field<decimal?>(ecriture.MontantDebitDevise.ColumnName);
            ecritureCourante.EcritureInfosComplementaire.MontantCreditDevise = ligneEcriture.Field<decimal?>(ecriture.MontantCreditDevise.ColumnName);

            ecritureCourante.EcritureInfosComplementaire.NoTransfert = ligneEcriture.Field<int?>(ecriture.NoTransfert.ColumnName);
        }

        /// <summary>
        /// Permet de renseigner les informations de saisie de l'entité Ecriture
        /// </summary>
        /// <param name="ligneEcriture"></param>
        /// <param name="ecritureCourante"></param>
        /// <param name="ecriture"></param>
        private void RenseignerEcritureInfosSaisie(IDataTransferContainerRow ligneEcriture, Ecriture ecritureCourante, EchangeEcriture ecriture)
        {
            ecritureCourante.EcritureInfosSaisie = new EcritureInfosSaisie
            {
                DateFacture = ligneEcriture.Field<DateTime?>(ecriture.DtFacture.ColumnName),
                EstSaisieLibLibre = ligneEcriture.Field<bool>(ecriture.EstSaisieLibLibre.ColumnName),
            };

            // The payment-mode code is resolved against the list loaded for the container. When
            // DonnerTypeReglement returns null, ModeReglementId keeps its default.
            string valeurModeReglement = ligneEcriture.Field<string>(ecriture.CodeModeReglement.ColumnName);
            ModeReglementCO modeReglement = DonnerTypeReglement(valeurModeReglement, _modesReglementDossier);

            if (modeReglement != null)
            {
                ecritureCourante.EcritureInfosSaisie.ModeReglementId = modeReglement.Id;
            }

            ecritureCourante.EcritureInfosSaisie.NoFacture = ligneEcriture.Field<string>(ecriture.NoFacture.ColumnName);
            int? ligneEcritureTypeId = ligneEcriture.Field<int?>(ecriture.TypeDocId.ColumnName);
            TypeDocument typeDocument;
            // A missing value or one that EnumHelper.Parse cannot map sets TypeDocument to null,
            // not a default type.
            if (ligneEcritureTypeId.HasValue &&
                EnumHelper.Parse(ligneEcritureTypeId.Value, out typeDocument))
            {
                ecritureCourante.EcritureInfosSaisie.TypeDocument = typeDocument;
            }
            else
            {
                ecritureCourante.EcritureInfosSaisie.TypeDocument = null;
            }
        }

        /// <summary>
        /// Permet de renseigner les documents d'une ecriture
        /// </summary>
        private BusinessResult RenseignerDocuments(IDataTransferContainer conteneur, IDataTransferContainerRow ligneEcriture, Ecriture ecritureCourante, Ecriture ecritureEnBase)
        {
            var resultat = new BusinessResult();

            // For a stored entry, its document list is reloaded from the provider first, so that
            // DonneReferenceId can match file documents against it.
            resultat.Merge(CompleterDocumentsEcritureEnBase(ecritureEnBase));

            if(resultat.IsSuccess)
            {
                // The list is rebuilt from the file's document rows only. The stored documents are
                // used for reference matching, not copied into the entry.
                ecritureCourante.ListeDocument = new List<Document>();
                List<Document> listeDocsEnBase = ecritureEnBase?.ListeDocument;

                foreach (var ligneDocument in conteneur.GetChildRows(ligneEcriture, _echangeDocument.NomTable))
                {
                    var resultatDocument = ConstruireDocument(ligneDocument, ecritureCourante.DossierId, ecritureCourante.EcritureInfosBase.ExerciceId, listeDocsEnBase);
                    resultat.Merge(resultatDocument);

                    if (resultatDocument.Value != null)
                    {
                        ecritureCourante.ListeDocument.Add(resultatDocument.Value);

                        // Rg : On prends que la date de dérnière modif la plus vielle afin de s'assurer de ne pas passer à côté d'une pièce modifié côte prêta
                        ValoriserDateDerniereModifDocument(resultatDocument.Value.DtModif);

                        // Counts platform-stored documents for this entry. The count reaches the
                        // run totals only if the entry or its documents are later emitted.
                        IncrementerCompteursEcritureDocumentsPFD(ecritureCourante, resultatDocument.Value);
                    }
                }

                // True when at least one document was built for the entry.
                ecritureCourante.PossedeDocumentAssocie = ecritureCourante.ListeDocument.HasElement();
            }

            return resultat;
        }

        private void IncrementerCompteursEcritureDocumentsPFD(Ecriture ecritureCourante, Document documentCourant)
        {
            // Only documents sent to the file platform are counted. Equals on the boxed Guids
            // compares their values.
            if (documentCourant.ModeStockage == EnumModeStockageFichier.EnvoyeSurPlateformeFiles)
            {
                if (Equals(ecritureCourante.EcritureInfosBase.ExerciceId, Definition.Exercice1Id))
                {
                    _compteurEcritureDocumentsPFDExo1 = _compteurEcritureDocumentsPFDExo1 + 1;
                }
                else
                {
                    _compteurEcritureDocumentsPFDExo2 = _compteurEcritureDocumentsPFDExo2 + 1;
                }
            }
        }

        private void IncrementerCompteursDocumentsPFD()
        {
            // Runs when an entry or its document list is emitted. The per-entry count is added to
            // the run total for that exercise, and nothing happens when the count is zero.
            if (_compteurEcritureDocumentsPFDExo1 > 0)
            {
                _compteurDocumentsPFDExo1 = _compteurDocumentsPFDExo1 + _compteurEcritureDocumentsPFDExo1++;
            }

            if (_compteurEcritureDocumentsPFDExo2 > 0)
            {
                _compteurDocumentsPFDExo2 = _compteurDocumentsPFDExo2 + _compteurEcritureDocumentsPFDExo2++;
            }
        }

        private BusinessResult<Document> ConstruireDocument(IDataTransferContainerRow ligneDocument, Guid dossierId, Guid exerciceId, List<Document> listeDocsEnBase)
        {
            // The document keeps the Id found in the file row. A period lookup error is merged but
            // does not stop the document from being built.
            var resultat = new BusinessResult<Document>
            {
                Value = new Document
                {
                    Id = ligneDocument.Field<Guid>(_echangeDocument.Id.ColumnName),
                    DossierId = dossierId
                }
            };

            Guid? idfPeriod = ligneDocument.Field<Guid?>(_echangeDocument.IdFonctionnelPeriode.ColumnName);

            if (idfPeriod.HasValue)
            {
                var periodeBase = Fournisseur.DonnerPeriode(dossierId, exerciceId, idfPeriod.Value);
                resultat.Merge(periodeBase);

                if (periodeBase.IsSuccess && periodeBase.Value != null)
                {
                    resultat.Value.PeriodeId = periodeBase.Value.Id;
                }
            }

            resultat.Value.NomFichier = ligneDocument.Field<string>(_echangeDocument.NomFichier.ColumnName);

            int? emplValeur = ligneDocument.Field<int?>(_echangeDocument.TypeEmplacementId.ColumnName);
            if (emplValeur.HasValue)
            {
                resultat.Value.TypeEmplacement = EnumHelper.GetValueOfEnum<EnumTypeEmplacement?>(emplValeur.Value);
            }

            // The storage mode is a direct cast of the integer column, and the modification date
            // is read as non-nullable.
            resultat.Value.ModeStockage = (EnumModeStockageFichier)ligneDocument.Field<int>(_echangeDocument.ModeStockageFichierId.ColumnName);
            resultat.Value.DtModif = ligneDocument.Field<DateTime>(_echangeDocument.DtModif.ColumnName);
            resultat.Value.DateEnvoiPrestataire = ligneDocument.Field<DateTime?>(_echangeDocument.DateEnvoiPrestataire.ColumnName);

            // Must run after the period, file name, storage mode and location type are set,
            // because the fallback match in DonneReferenceId compares these four fields.
            resultat.Value.ReferenceId = DonneReferenceId(resultat.Value, ligneDocument, listeDocsEnBase);

            return resultat;
        }
        
        /// <summary>
        /// For a null entry (a new one) nothing is loaded. Otherwise the provider's documents
        /// replace the stored entry's list with a new list.
        /// </summary>
        BusinessResult CompleterDocumentsEcritureEnBase(Ecriture ecriture)
        {
            var resultat = new BusinessResult();

            if(ecriture != null)
            {
                var resultatListeDoc = Fournisseur.DonnerListeDocumentsAssociesEcriture(ecriture.Id, ecriture.DossierId);
                resultat.Merge(resultatListeDoc);

                if (resultatListeDoc.IsSuccessAndNotNull)
                {
                    ecriture.ListeDocument = new List<Document>(resultatListeDoc.Value);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Retrouver la référence du document prêta déjà stocké
        /// </summary>
        /// <param name="documentCourant">Document courant</param>
        /// <param name="ligneDocument">Ligne en cours document</param>
        /// <param name="listeDocumentsEnBase">Liste des docs en base</param>
        /// <returns>Une chaine correpondante à la référence ou null si le fichier n'est pas stocké par PFD</returns>
        private string DonneReferenceId(Document documentCourant, IDataTransferContainerRow ligneDocument, List<Document> listeDocumentsEnBase)
        {
            // Any storage mode other than the file platform gives null.
            string resultat = null;

            if(documentCourant.ModeStockage == EnumModeStockageFichier.EnvoyeSurPlateformeFiles)
            {
                // Rattraper la référence calculée par le prêta
                resultat = ligneDocument.Field<string>(_echangeDocument.ReferenceId.ColumnName);

                // S'il n'y a pas de référence (cas pour l'ancien nomage des fichiers) rechercher dans les documents déjà associé à une écriture
                if (string.IsNullOrWhiteSpace(resultat) && !listeDocumentsEnBase.IsNullOrEmpty())
                {
                    // Fallback for rows with no reference: a stored document is matched on the
                    // same period, the exact file name (case-sensitive), the same storage mode and
                    // the same location type. The first match lends its ReferenceId.
                    Document doc = listeDocumentsEnBase.FirstOrDefault(documentEnBase => GuidHelper.IsEqual(documentEnBase.PeriodeId, documentCourant.PeriodeId) &&
                                                                                       string.Equals(documentEnBase.NomFichier, documentCourant.NomFichier) &&
                                                                                       documentEnBase.ModeStockage == documentCourant.ModeStockage &&
                                                                                       documentEnBase.TypeEmplacement == documentCourant.TypeEmplacement);
                    if (doc != null)
                    {
                        resultat = doc.ReferenceId;
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Permet de savoir si l'une des conditions d'intégration "forcée" suivantes est vraie :
        /// - case "forcer intégration des écritures" est cochée et l'écriture appartient exo 1,
        /// - ou case "forcer intégration des écritures" est cochée et l'écriture appartient exo 2.
        /// </summary>
        /// <param name="exerciceId">Exercice de l'écriture courante</param>
        /// <returns>si l'une des conditions est vraie.</returns>
        private bool EstIntegrationAjoutModificationSuppressionDemandee(Guid exerciceId)
        {
            // In C#, && binds tighter than ||, so this reads as (flag 1 and exercise 1) or (flag 2
            // and exercise 2).
            return Definition.EstForceeIntegrationEcritureExercice1Demandee && GuidHelper.IsEqual(exerciceId, Definition.Exercice1Id)
                || Definition.EstForceeIntegrationEcritureExercice2Demandee && GuidHelper.IsEqual(exerciceId, Definition.Exercice2Id);
        }

        #endregion Base Ecriture

        #region Enregistrement Mouvement

        private void AlimenterConteneurMvtOrigine(IDataTransferContainer conteneur, IDataTransferContainerRow ligneMouvement, Ecriture ecritureCourante)
        {
            // Needs the movements already built on the entry, because order numbers are turned
            // into movement Ids through ListeMouvement.
            if(ecritureCourante != null && !GuidHelper.IsNullOrEmpty(ecritureCourante.DossierId) && !ecritureCourante.ListeMouvement.IsNullOrEmpty())
            {
                if(ligneMouvement.Field<int?>(_echangeMouvement.NoOrdreMvtOrigine.ColumnName).HasValue)
                {
                    int noOrdreMvt               = ligneMouvement.Field<int>(_echangeMouvement.NoOrdre.ColumnName);
                    // The first movement with the same order number gives the Id. A movement that
                    // was not found, or that has an empty Id, writes no link.
                    Mouvement mouvementRecherche = ecritureCourante.ListeMouvement.FirstOrDefault(m => m.MvtInfosBase.NoOrdre == noOrdreMvt);
                    
                    if (mouvementRecherche != null && !GuidHelper.IsNullOrEmpty(mouvementRecherche.Id))
                    {
                        // The eight values give the dossier, this movement's Id and the functional
                        // identity of the origin movement: site, user, entry order number,
                        // creation date, provenance and movement order number.
                        conteneur.AddRow(_echangeMouvement.NomEntiteLienOrigine, new object[] { ecritureCourante.DossierId,
                                                                                                mouvementRecherche.Id,
                                                                                                ligneMouvement.Field<string>(_echangeMouvement.SiteCreationMvtOrigine.ColumnName),
                                                                                                ligneMouvement.Field<string>(_echangeMouvement.CollaCreationMvtOrigine.ColumnName),
                                                                                                ligneMouvement.Field<int?>(_echangeMouvement.NoOrdreEcritureMvtOrigine.ColumnName),
                                                                                                ligneMouvement.Field<DateTime?>(_echangeMouvement.DtCreationMvtOrigine.ColumnName),
                                                                                                ligneMouvement.Field<ProvenanceEcriture?>(_echangeMouvement.ProvenanceEcriMvtOrigineId.ColumnName),
                                                                                                ligneMouvement.Field<int?>(_echangeMouvement.NoOrdreMvtOrigine.ColumnName)});

                    }
                }
            }
        }

        private Mouvement ConteneurMouvementVersEntiteMouvement(IDataTransferContainer conteneur, IDataTransferContainerRow ligneMouvement, Guid dossierId, Guid exerciceId, Guid ecritureId, Guid periodeId, Dictionary<EcritureIdNoOrdreMvt, Mouvement> dicoMouvement)
        {
            Mouvement mouvementCourant = new Mouvement();
            // The results of these lookups are collected in this local result. When a lookup does
            // not find the item, the matching Id on the movement stays unset.
            BusinessResult resultat = new BusinessResult();

            mouvementCourant.DossierId = dossierId;

            mouvementCourant.MvtInfosBase = new MvtInfosBase
            {
                ClasseEcriture = EnumHelper.GetValueOfEnum<ClasseEcriture>(ligneMouvement.Field<int>(_echangeMouvement.ClasseEcriId.ColumnName))
            };

            // The counterpart account and the movement account are each resolved by code, scoped
            // to the dossier, the exercise and the account number length.
            string compteContrepartie = ligneMouvement.Field<string>(_echangeMouvement.CompteContrepartie.ColumnName);
            if (!string.IsNullOrEmpty(compteContrepartie))
            {
                var resultatCompte = Fournisseur.DonnerCompte(dossierId, exerciceId, compteContrepartie, Definition.TailleNumeroCompte, NiveauContenuCompte.Aucun);
                resultat.Merge(resultatCompte);

                if (resultatCompte.IsSuccess && resultatCompte.Value != null)
                {
                    mouvementCourant.MvtInfosBase.CompteContrepartieId = resultatCompte.Value.Id;
                }
            }

            string compte = ligneMouvement.Field<string>(_echangeMouvement.Compte.ColumnName);
            if (!string.IsNullOrEmpty(compte))
            {
                var resultatCompte = Fournisseur.DonnerCompte(dossierId, exerciceId, compte, Definition.TailleNumeroCompte, NiveauContenuCompte.Aucun);
                resultat.Merge(resultatCompte);

                if (resultatCompte.IsSuccess && resultatCompte.Value != null)
                {
                    mouvementCourant.MvtInfosBase.CompteId = resultatCompte.Value.Id;
                }
            }

            mouvementCourant.MvtInfosBase.DatePiece     = ligneMouvement.Field<DateTime?>(_echangeMouvement.DtPiece.ColumnName);
            mouvementCourant.MvtInfosBase.EcritureId    = ecritureId;
            mouvementCourant.MvtInfosBase.ExerciceId    = exerciceId;
            mouvementCourant.MvtInfosBase.MontantCredit = ligneMouvement.Field<decimal?>(_echangeMouvement.MontantCredit.ColumnName);
            mouvementCourant.MvtInfosBase.MontantDebit  = ligneMouvement.Field<decimal?>(_echangeMouvement.MontantDebit.ColumnName);
            mouvementCourant.MvtInfosBase.NoOrdre       = ligneMouvement.Field<int>(_echangeMouvement.NoOrdre.ColumnName);
            // The piece number is passed through EcritureRules.NumeroPieceCharge and not copied as
            // is.
            mouvementCourant.MvtInfosBase.NoPiece       = EcritureRules.NumeroPieceCharge(ligneMouvement.Field<string>(_echangeMouvement.NoPiece.ColumnName));
            mouvementCourant.MvtInfosBase.PeriodeId     = periodeId;

            mouvementCourant.MvtInfosComplementaire = new MvtInfosComplementaire
            {
                DateOrigine = ligneMouvement.Field<DateTime?>(_echangeMouvement.DtOrigine.ColumnName),
                EstModifiable = ligneMouvement.Field<bool>(_echangeMouvement.EstModifiable.ColumnName),
                EstVerrouille = ligneMouvement.Field<bool>(_echangeMouvement.EstVerrouille.ColumnName)
            };

            // For an exercise with the lock option on, every movement is locked, whatever the
            // file's locked flag says.
            if (EstMouvementAVerrouiller(mouvementCourant.MvtInfosBase.ExerciceId))
            {
                mouvementCourant.MvtInfosComplementaire.EstVerrouille = true;
            }

            mouvementCourant.MvtInfosComplementaire.DeviseId         = ligneMouvement.Field<string>(_echangeMouvement.DeviseId.ColumnName);
            mouvementCourant.MvtInfosComplementaire.TauxChange       = ligneMouvement.Field<decimal?>(_echangeMouvement.TauxChange.ColumnName);
            mouvementCourant.MvtInfosComplementaire.MontantCreditDevise  = ligneMouvement.Field<decimal?>(_echangeMouvement.MontantCreditDevise.ColumnName);
            mouvementCourant.MvtInfosComplementaire.MontantDebitDevise = ligneMouvement.Field<decimal?>(_echangeMouvement.MontantDebitDevise.ColumnName);

            mouvementCourant.MvtInfosSaisie = new MvtInfosSaisie
            {
                CodeProduit = ligneMouvement.Field<string>(_echangeMouvement.CodeProduit.ColumnName),
                Date1 = ligneMouvement.Field<DateTime?>(_echangeMouvement.Date1.ColumnName),
                Date2 = ligneMouvement.Field<DateTime?>(_echangeMouvement.Date2.ColumnName),
                Libelle = ligneMouvement.Field<string>(_echangeMouvement.Libelle.ColumnName),
                Numero = ligneMouvement.Field<string>(_echangeMouvement.Numero.ColumnName)
            };

            int? qualifMvtValeur = ligneMouvement.Field<int?>(_echangeMouvement.QualifiantMvtId.ColumnName);
            if (qualifMvtValeur != null)
            {
                mouvementCourant.MvtInfosSaisie.QualifiantMouvement = EnumHelper.GetValueOfEnum<QualifiantMouvement>(ligneMouvement.Field<int>(_echangeMouvement.QualifiantMvtId.ColumnName));
            }

            mouvementCourant.MvtInfosSaisie.Quantite1 = ligneMouvement.Field<decimal?>(_echangeMouvement.Quantite1.ColumnName);
            mouvementCourant.MvtInfosSaisie.Quantite2 = ligneMouvement.Field<decimal?>(_echangeMouvement.Quantite2.ColumnName);
            mouvementCourant.MvtInfosSaisie.Quantite3 = ligneMouvement.Field<decimal?>(_echangeMouvement.Quantite3.ColumnName);
            mouvementCourant.MvtInfosSaisie.Quantite4 = ligneMouvement.Field<decimal?>(_echangeMouvement.Quantite4.ColumnName);
            mouvementCourant.MvtInfosSaisie.Quantite5 = ligneMouvement.Field<decimal?>(_echangeMouvement.Quantite5.ColumnName);

            mouvementCourant.MvtInfosTVA = new MvtInfosTVA
            {
                MontantHT = ligneMouvement.Field<decimal?>(_echangeMouvement.MontantHT.ColumnName),
                ProvenanceMouvement = EnumHelper.GetValueOfEnum<ProvenanceMouvement>(ligneMouvement.Field<int>(_echangeMouvement.ProvenanceMvtId.ColumnName)),
                TauxProrata = ligneMouvement.Field<decimal?>(_echangeMouvement.TauxProrata.ColumnName),
                TauxTVA = ligneMouvement.Field<decimal?>(_echangeMouvement.TauxTVA.ColumnName)
            };

            // The tax code is looked up even when it is empty. If nothing is found, TVAId keeps
            // its default.
            var resultatTVA = Fournisseur.DonnerTVA(dossierId, mouvementCourant.MvtInfosBase.ExerciceId, ligneMouvement.Field<string>(_echangeMouvement.CodeTVA.ColumnName));
            resultat.Merge(resultatTVA);

            if (resultatTVA.IsSuccess && resultatTVA.Value != null)
            {
                mouvementCourant.MvtInfosTVA.TVAId = resultatTVA.Value.Id;
            }

            int? typeMvtTVAValeur = ligneMouvement.Field<int?>(_echangeMouvement.TypeMvtTVAId.ColumnName);
            if(typeMvtTVAValeur !=null)
            {
                mouvementCourant.MvtInfosTVA.TypeMouvementTVA = EnumHelper.GetValueOfEnum<TypeMouvementTVA>(ligneMouvement.Field<int>(_echangeMouvement.TypeMvtTVAId.ColumnName));
            }

            Mouvement mvtRecherche;
            // A stored movement with the same order number under this entry's Id gives its Id, so
            // it is updated. Otherwise a new Guid is made and mvtRecherche is null, so the tax
            // lines and due dates below are all treated as new.
            if (dicoMouvement.TryGetValue(new EcritureIdNoOrdreMvt(mouvementCourant.MvtInfosBase.NoOrdre, ecritureId), out mvtRecherche))
            {
                mouvementCourant.Id = mvtRecherche.Id;
            }
            else
            {
                mouvementCourant.Id = Guid.NewGuid();
            }

            // Records the account of each movement Id in the shared data store.
            EntrepotDonnees.DicoMvtIdCompteId.Add(mouvementCourant.Id, mouvementCourant.MvtInfosBase.CompteId);

            // The four info sub-objects share the movement's Id, in the same way as the entry's
            // sub-objects.
            mouvementCourant.MvtInfosBase.Id      = mouvementCourant.Id;
            mouvementCourant.MvtInfosComplementaire.Id = mouvementCourant.Id;
            mouvementCourant.MvtInfosSaisie.Id    = mouvementCourant.Id;
            mouvementCourant.MvtInfosTVA.Id       = mouvementCourant.Id;

            // The tax lines and due dates get the stored movement so that they can reuse its child
            // Ids.
            CompleterMouvementTvaTiers(conteneur, ligneMouvement, mouvementCourant, mvtRecherche);
            CompleterMouvementEcheances(conteneur, ligneMouvement, mouvementCourant, mvtRecherche);

            CompleterAnalytique(conteneur, ligneMouvement, dossierId, exerciceId, mouvementCourant);
            return mouvementCourant;
        }

        private void CompleterAnalytique(IDataTransferContainer conteneur, IDataTransferContainerRow ligneMouvement, Guid dossierId, Guid exerciceId, Mouvement mouvementCourant)
        {
            // The list is always created, but it stays empty unless analytic assignment is
            // selected in Definition.
            mouvementCourant.ListeAffectationAnalytique = new List<LigneAffectationAnalytique>();

            if (Definition.EstAffectationAnalytiqueEcritureSelectionnee)
            {
                foreach (var ligneAffMvt in conteneur.GetChildRows(ligneMouvement, _echangeAfftMvt.NomTable))
                {
                    DateTime? dtModif = ligneAffMvt.Field<DateTime?>(_echangeAfftMvt.DtModif.ColumnName);
                    mouvementCourant.ListeAffectationAnalytique.Add(ConteneurAffMvtVersEntiteLigneAffMvt(ligneAffMvt, dossierId, exerciceId));
                    // Tracks the latest analytic date of the entry.
                    // RemplirConteneurAvecAffectationAnalytique uses it as the filter date for
                    // validated entries.
                    ValoriserDateDerniereModifAffectationAnalytique(dtModif);
                }
            }
        }

        private void ValoriserDateDerniereModifDocument(DateTime dateModif)
        {
            // Keeps the latest modification date among the entry's documents. The comparison uses
            // DateComparisonType.DateAndTime, so the time part counts. A later document date replaces
            // an earlier one.
            if (!_detailModifEcritureFichier.DateDerniereModificationDocument.HasValue ||
                 DateHelper.IsGreaterThan(dateModif, _detailModifEcritureFichier.DateDerniereModificationDocument.Value, DateComparisonType.DateAndTime))
            {
                _detailModifEcritureFichier.DateDerniereModificationDocument = dateModif;
            }
        }

        private void ValoriserDateDerniereModifAffectationAnalytique(DateTime? dateModif)
        {
            // Null dates are ignored. Otherwise the later of the two values, time included, is
            // kept.
            if (dateModif != null && (!_detailModifEcritureFichier.DateDerniereModificationAnalytique.HasValue ||
                 DateHelper.IsGreaterThan(dateModif.Value, _detailModifEcritureFichier.DateDerniereModificationAnalytique.Value, DateComparisonType.DateAndTime)))
            {
                _detailModifEcritureFichier.DateDerniereModificationAnalytique = dateModif;
            }
        }

        private void CompleterMouvementEcheances(IDataTransferContainer conteneur, IDataTransferContainerRow ligneMouvement, Mouvement mouvementCourant, Mouvement mvtRecherche)
        {
            mouvementCourant.ListeEcheanceMouvement = new List<EcheanceMouvement>();

            // Rates are computed from the debit when it is present, else from the credit, else
            // from 0. Example: debit 1200 and a 300 due date pass 1200 and 300 to
            // CalculerTauxEcheanceMvt.
            var montantMvt = default(decimal);
            if(mouvementCourant.MvtInfosBase.MontantDebit.HasValue)
            {
                montantMvt = mouvementCourant.MvtInfosBase.MontantDebit.Value;
            }
            else if(mouvementCourant.MvtInfosBase.MontantCredit.HasValue)
            {
                montantMvt = mouvementCourant.MvtInfosBase.MontantCredit.Value;
            }

            foreach (var ligneEcheance in conteneur.GetChildRows(ligneMouvement, _echangeEcheance.NomTable))
            {
                mouvementCourant.ListeEcheanceMouvement.Add(ObtenirEcheance(ligneEcheance, mouvementCourant, mvtRecherche, montantMvt));
            }
        }

        private EcheanceMouvement ObtenirEcheance(IDataTransferContainerRow ligneEcheance, Mouvement mouvementCourant, Mouvement mvtRecherche,
                                                  decimal montantMvt)
        {
            EcheanceMouvement echeanceMouvement;
            // The stored due date is found from the stored movement, this movement's Id, the
            // amount, the order and the piece id. Without a stored movement the lookup starts from
            // null.
            EcheanceMouvement echeanceMouvementBase = MiseANiveauEcheanceRules.RecupererEcheanceMouvementBase(mvtRecherche, mouvementCourant.Id,
                                                                                                               ligneEcheance.Field<decimal>(_echangeEcheance.Montant.ColumnName),
                                                                                                               ligneEcheance.Field<int>(_echangeEcheance.Ordre.ColumnName),
                                                                                                               ligneEcheance.Field<Guid?>(_echangeEcheance.EcheancePieceId.ColumnName));

            if (echeanceMouvementBase != null)
            {
                // A stored due date is rebuilt from the file, keeping its Id, only when the rules
                // allow it given the file's payment status and the stored one. Otherwise the
                // stored object is reused unchanged.
                if (MouvementRules.EstEcheanceAModifier(EnumHelper.GetValueOfEnum<StatutReglementEcheance>(ligneEcheance.Field<int>(_echangeEcheance.StatutReglementId.ColumnName)),
                                                        echeanceMouvementBase.StatutReglement))
                {
                    echeanceMouvement = ConteneurEcheanceMouvementVersEntiteEcheanceMouvement(ligneEcheance, mouvementCourant.DossierId,
                                                                                              mouvementCourant.MvtInfosBase.ExerciceId, mouvementCourant.Id,
                                                                                              montantMvt, echeanceMouvementBase.Id);
                }
                else
                {
                    echeanceMouvement = echeanceMouvementBase;
                }
            }
            else
            {
                // Guid.Empty makes the builder create a new Id.
                echeanceMouvement = ConteneurEcheanceMouvementVersEntiteEcheanceMouvement(ligneEcheance, mouvementCourant.DossierId,
                                                                                          mouvementCourant.MvtInfosBase.ExerciceId, mouvementCourant.Id,
                                                                                          montantMvt, Guid.Empty);
            }

            return echeanceMouvement;
        }

        private void CompleterMouvementTvaTiers(IDataTransferContainer conteneur, IDataTransferContainerRow ligneMouvement, Mouvement mouvementCourant, Mouvement mvtRecherche)
        {
            mouvementCourant.ListeTVATiers = new List<TVATiers>();

            // Every tax-per-party child row of the movement becomes one TVATiers, with the stored
            // movement passed along for Id reuse.
            foreach (var ligneTVATiers in conteneur.GetChildRows(ligneMouvement, _echangeTVATiers.NomTable))
            {
                mouvementCourant.ListeTVATiers.Add(ConteneurTVATiersVersTVATiers(ligneTVATiers, mouvementCourant.DossierId,
                                                                                 mouvementCourant.MvtInfosBase.ExerciceId, mouvementCourant.Id, mvtRecherche));
            }
        }

        private bool EstMouvementAVerrouiller(Guid exerciceId)
        {
            // Same precedence as the forced-integration check: (lock 1 and exercise 1) or (lock 2
            // and exercise 2). The caller's "modify" decision also depends on this value.
            return Definition.VerrouillageMvtExo1 && GuidHelper.IsEqual(((DefinitionEchangeBase)Definition).Exercice1Id, exerciceId) ||
                   Definition.VerrouillageMvtExo2 && GuidHelper.IsEqual(((DefinitionEchangeBase)Definition).Exercice2Id, exerciceId);
        }

        private TVATiers ConteneurTVATiersVersTVATiers(IDataTransferContainerRow ligneTVATiers, Guid dossierId, Guid exerciceId, Guid mouvementId, Mouvement mouvementExistant)
        {
            var tvaTiersCourant = new TVATiers();
            var resultat = new BusinessResult();

            tvaTiersCourant.DossierId = dossierId;
            int? modeTraitmentValeur = ligneTVATiers.Field<int?>(_echangeTVATiers.ModeTraitementEncaisId.ColumnName);

            // A null treatment mode stays null. Otherwise the integer is turned into the enum
            // value.
            if(modeTraitmentValeur==null)
            {
                tvaTiersCourant.ModeTraitementEncais = null;
            }
            else
            {
                tvaTiersCourant.ModeTraitementEncais = EnumHelper.GetValueOfEnum<ModeTraitementEncais>(ligneTVATiers.Field<int>(_echangeTVATiers.ModeTraitementEncaisId.ColumnName));
            }
            tvaTiersCourant.MontantHTCredit = ligneTVATiers.Field<decimal?>(_echangeTVATiers.MontantHTCredit.ColumnName);
            tvaTiersCourant.MontantHTDebit = ligneTVATiers.Field<decimal?>(_echangeTVATiers.MontantHTDebit.ColumnName);
            tvaTiersCourant.MontantTVACredit = ligneTVATiers.Field<decimal?>(_echangeTVATiers.MontantTVACredit.ColumnName);
            tvaTiersCourant.MontantTVADebit = ligneTVATiers.Field<decimal?>(_echangeTVATiers.MontantTVADebit.ColumnName);
            tvaTiersCourant.MouvementId = mouvementId;
            tvaTiersCourant.NbLigneTiers = ligneTVATiers.Field<int>(_echangeTVATiers.NbLigneTiers.ColumnName);
            tvaTiersCourant.Taux = ligneTVATiers.Field<decimal?>(_echangeTVATiers.Taux.ColumnName);

            // An empty tax code skips the lookup and leaves TvaId unset.
            string codeTVA = ligneTVATiers.Field<string>(_echangeTVATiers.CodeTVA.ColumnName);

            if (!string.IsNullOrEmpty(codeTVA))
            {
                var resultatTVA = Fournisseur.DonnerTVA(dossierId, exerciceId, codeTVA);
                resultat.Merge(resultatTVA);

                if (resultatTVA.IsSuccess && resultatTVA.Value != null)
                {
                    tvaTiersCourant.TvaId = resultatTVA.Value.Id;
                }
            }

            // A stored tax line is reused when it has the same movement Id, the same tax Id and an
            // equal rate. Example: a stored line with tax T and rate 20 matches a file line with
            // tax T and rate 20.
            if (mouvementExistant != null && mouvementExistant.ListeTVATiers != null && mouvementExistant.ListeTVATiers.HasElement())
            {
                TVATiers tvaTiersExistant = mouvementExistant.ListeTVATiers.FirstOrDefault(t => GuidHelper.IsEqual(t.MouvementId, mouvementId) &&
                                                                                          GuidHelper.IsEqual(t.TvaId, tvaTiersCourant.TvaId) &&
                                                                                          t.Taux == tvaTiersCourant.Taux);
                if (tvaTiersExistant != null)
                {
                    tvaTiersCourant.Id = tvaTiersExistant.Id;
                }
            }

            // An Id is set only when no stored line matched.
            if (GuidHelper.IsNullOrEmpty(tvaTiersCourant.Id))
            {
                tvaTiersCourant.Id = Guid.NewGuid();
            }

            return tvaTiersCourant;
        }

        private LigneAffectationAnalytique ConteneurAffMvtVersEntiteLigneAffMvt(IDataTransferContainerRow ligneAffMvt, Guid dossierId, Guid exerciceId)
        {
            // ActiviteId starts null and is set only when both the axis and the activity are
            // found.
            var ligneAffectationAnalytiqueCourante = new LigneAffectationAnalytique { ActiviteId = null };

            // The axis is resolved by code through the provider's cached lookup. The activity is
            // resolved by code and split code within that axis.
            var resultatAxe =  Fournisseur.DonnerAxeAvecCache(dossierId, exerciceId, ligneAffMvt.Field<string>(_echangeAfftMvt.CodeAxe.ColumnName));

            if(resultatAxe.IsSuccess && resultatAxe.Value != null)
            {
                ligneAffectationAnalytiqueCourante.AxeAnalytiqueId = resultatAxe.Value.Id;
                BusinessResult<Activite> resultatActivite = Fournisseur.DonnerActiviteAnalytique(dossierId, exerciceId, resultatAxe.Value.Id,
                                                                                                       new CodeActivite
                                                                                                           {
                                                                                                               Code = ligneAffMvt.Field<string>(_echangeAfftMvt.CodeActi.ColumnName),
                                                                                                               Decoupe = ligneAffMvt.Field<string>(_echangeAfftMvt.CodeDecoupe.ColumnName)
                                                                                                           });
                if (resultatActivite.IsSuccess && resultatActivite.Value != null)
                {
                    ligneAffectationAnalytiqueCourante.ActiviteId = resultatActivite.Value.Id;
                }
            }

            // Code Qté
            string codeQte =  ligneAffMvt.Field<string>(_echangeAfftMvt.CodeQte.ColumnName);
            // The quantity id stays null when the code is empty, when the lookup fails or when it
            // returns an empty Guid.
            ligneAffectationAnalytiqueCourante.QteAnalytiqueId = null;
            if (!codeQte.IsNullOrEmpty())
            {
                BusinessResult<Guid> resultatQuantiteAnalytiqueId = Fournisseur.DonnerQuantiteAnalytiqueId(dossierId, exerciceId, codeQte);

                if (resultatQuantiteAnalytiqueId.IsSuccess && !GuidHelper.IsNullOrEmpty(resultatQuantiteAnalytiqueId.Value))
                {
                    ligneAffectationAnalytiqueCourante.QteAnalytiqueId = resultatQuantiteAnalytiqueId.Value;
                }
            }

            // Activité radical
            ligneAffectationAnalytiqueCourante.RadicalCodeActivite = new CodeActivite
                {
                    Code    = ligneAffMvt.Field<string>(_echangeAfftMvt.RadActivite.ColumnName),
                    Decoupe = ligneAffMvt.Field<string>(_echangeAfftMvt.RadDecoupe.ColumnName)
                };

            // Est prorata
            ligneAffectationAnalytiqueCourante.EstRepartitionProrata = ligneAffMvt.Field<bool>(_echangeAfftMvt.EstRepartitionProrata.ColumnName);

            // Pourcentage
            ligneAffectationAnalytiqueCourante.Pourcentage = ligneAffMvt.Field<decimal?>(_echangeAfftMvt.Prc.ColumnName);

            ligneAffectationAnalytiqueCourante.Ordre = ligneAffMvt.Field<int>(_echangeAfftMvt.Ordre.ColumnName);

            return ligneAffectationAnalytiqueCourante;
        }

        private EcheanceMouvement ConteneurEcheanceMouvementVersEntiteEcheanceMouvement(IDataTransferContainerRow ligneEcheance, Guid dossierId, Guid exerciceId, Guid mouvementId, decimal montantMouvement, Guid idEcheanceMouvementRecherche)
        {
            var echeanceMouvementCourante = new EcheanceMouvement();

            var resultat = new BusinessResult();

            // The settlement account is resolved by code. An empty code or a failed lookup leaves
            // CompteReglementId unset.
            string compteCourant = ligneEcheance.Field<string>(_echangeEcheance.Compte.ColumnName);
            if (!string.IsNullOrEmpty(compteCourant))
            {
                var resultatCompte = Fournisseur.DonnerCompte(dossierId, exerciceId, compteCourant, Definition.TailleNumeroCompte, NiveauContenuCompte.Aucun);
                resultat.Merge(resultatCompte);
                if (resultatCompte.IsSuccess && resultatCompte.Value != null)
                {
                    echeanceMouvementCourante.CompteReglementId = resultatCompte.Value.Id;
                }
            }
            echeanceMouvementCourante.DateEcheance = ligneEcheance.Field<DateTime?>(_echangeEcheance.Dt.ColumnName);
            echeanceMouvementCourante.DossierId = dossierId;
            echeanceMouvementCourante.EstBloquee = ligneEcheance.Field<bool>(_echangeEcheance.EstBloque.ColumnName);
            echeanceMouvementCourante.ExerciceId = exerciceId;

            string valeurModeReglement = ligneEcheance.Field<string>(_echangeEcheance.CodeModeReglement.ColumnName);
            // Uses the same dossier payment-mode list as the entry's input info.
            ModeReglementCO modeReglement = DonnerTypeReglement(valeurModeReglement, _modesReglementDossier);
            if (modeReglement != null)
            {
                echeanceMouvementCourante.ModeReglementId = modeReglement.Id;
            }

            echeanceMouvementCourante.Montant      = ligneEcheance.Field<decimal>(_echangeEcheance.Montant.ColumnName);
            echeanceMouvementCourante.MouvementId  = mouvementId;
            echeanceMouvementCourante.Ordre        = ligneEcheance.Field<int>(_echangeEcheance.Ordre.ColumnName);
            echeanceMouvementCourante.StatutReglement = EnumHelper.GetValueOfEnum<StatutReglementEcheance>(ligneEcheance.Field<int>(_echangeEcheance.StatutReglementId.ColumnName));
            // The rate links the due-date amount to the movement amount passed in from
            // CompleterMouvementEcheances.
            echeanceMouvementCourante.Taux = MouvementRules.CalculerTauxEcheanceMvt(montantMouvement, echeanceMouvementCourante.Montant);
            // Gestion du multidevise
            echeanceMouvementCourante.DeviseId = ligneEcheance.Field<string>(_echangeEcheance.DeviseId.ColumnName);
            echeanceMouvementCourante.MontantDevise = ligneEcheance.Field<decimal?>(_echangeEcheance.MontantDevise.ColumnName);
            // A stored due date keeps its Id, and a new due date gets a new Guid.
            if(!GuidHelper.IsNullOrEmpty(idEcheanceMouvementRecherche))
            {
                echeanceMouvementCourante.Id = idEcheanceMouvementRecherche;
            }
            else
            {
                echeanceMouvementCourante.Id = Guid.NewGuid();}

            return echeanceMouvementCourante;
        }

        #endregion Enregistrement Mouvement

        #region EcritureIdNoOrdreMvt

        /// <summary>
        /// Key for matching file movements with stored ones by order number and entry Id. It
        /// defines no equality of its own, so it must be used together with
        /// EcritureIdNoOrdreMvtEqualityComparer.
        /// </summary>
        private class EcritureIdNoOrdreMvt
        {
            public int NumeroOrdre { get; }
            public Guid IdEcriture { get; }

            public EcritureIdNoOrdreMvt(int numeroOrdre, Guid idEcriture)
            {
                NumeroOrdre = numeroOrdre;
                IdEcriture = idEcriture;
            }
        }

        private class EcritureIdNoOrdreMvtEqualityComparer : IEqualityComparer<EcritureIdNoOrdreMvt>
        {
            public bool Equals(EcritureIdNoOrdreMvt x, EcritureIdNoOrdreMvt y)
            {
                // Two keys are equal when both the order number and the entry Guid match. A null
                // key would throw here.
                return x.NumeroOrdre == y.NumeroOrdre && Equals(x.IdEcriture, y.IdEcriture);
            }

            public int GetHashCode(EcritureIdNoOrdreMvt obj)
            {
                // The anonymous type hashes the same two fields that Equals compares, so equal
                // keys get equal hash codes.
                return new
                    {
                        obj.IdEcriture,
                        obj.NumeroOrdre
                    }.GetHashCode();
            }
        }
        #endregion EcritureIdNoOrdreMvt

        #endregion Ecriture
    }
}
