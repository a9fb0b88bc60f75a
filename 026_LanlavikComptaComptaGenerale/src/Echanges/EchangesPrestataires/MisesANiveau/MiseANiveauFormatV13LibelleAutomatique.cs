/*
 * Turns the rubric, category and automatic-label rows of an incoming provider exchange container
 * into business entities, and adds each one back to the container as an entity row flagged as an
 * addition or an update. The steps run in a fixed order. First both functional-id dictionaries are
 * filled from the folder's existing rubrics and categories. Then rubric rows are extracted, then
 * category rows, which find their rubric through the rubric dictionary. Last come automatic-label
 * rows, which find their categories through the category dictionary. Each step runs only while the
 * accumulated BusinessResult is still a success, and automatic-label fields are filled differently
 * depending on the exchange's generation version.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using BusinessErrorKindsCompta = Lanlavik.Compta.Common.BusinessErrorKindsCompta;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Classe de mise &agrave; niveau des donn&eacute;es &lt;b&gt;M&eacute;tiers&lt;/b&gt; du format d'&eacute;change prestataires version 12
    /// </summary>
    public class MiseANiveauFormatV13LibelleAutomatique : MiseANiveauFormatV13EchangePrestBase
    {
        #region Champs

        /// <summary>
        /// Descriptors created once in the constructor and read only for their table names, entity
        /// names and column names when reading rows and adding entities.
        /// </summary>
        private readonly EchangeRubrique rubrique;
        private readonly EchangeCategorie categorie;
        private readonly EchangeLibelleAutomatique libelleAutomatique;
        private readonly EchangeLibelleComplementaire libelleComplementaire;

        /// <summary>
        /// Map a functional id (IdFonctionnel) to the technical Id for rubrics and categories. They
        /// are null until InitialiserDicoRubriqueEtCategorie runs, and they grow as new rubrics and
        /// categories are created during the same run, so later steps can resolve references to
        /// them.
        /// </summary>
        private Dictionary<Guid, Guid> dicoRubrique;
        private Dictionary<Guid, Guid> dicoCategorie;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Cr&eacute;e une instance de MiseANiveauFormatV13LibelleAutomatique
        /// </summary>
        /// <param name="fournisseur">Fournisseur de donn&eacute;es</param>
        /// <param name="definition">D&eacute;finition de lancement de la réception ou de l'envoi d'un &eacute;change</param>
        public MiseANiveauFormatV13LibelleAutomatique(IFournisseurDonneesEchangePrest fournisseur,
            DefinitionFormatV13EchangePrest definition) : base(fournisseur, definition)
        {
            // The descriptor instances are only used for their names, so one set is shared by
            // every method for the whole run.
            rubrique = new EchangeRubrique();
            categorie = new EchangeCategorie();
            libelleAutomatique = new EchangeLibelleAutomatique();
            libelleComplementaire = new EchangeLibelleComplementaire();
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Mets &agrave; niveau le conteneur pour les &eacute;changes de type R&eacute;ception Libell&eacute;s Automatiques
        /// </summary>
        /// <param name="conteneur">conteneur de donn&eacute;es non nul</param>
        /// <returns>Un <see cref="BusinessResult"/> qui contient les erreurs et avertissements de la mise &agrave; niveau</returns>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // All the work is in ConteneurLibAutoVersEntiteLibAuto, which runs the steps in their
            // required order.
            return ConteneurLibAutoVersEntiteLibAuto(conteneur);
        }

        /// <summary>
        /// Extrait les donn&eacute;es du conteneur pour les ins&eacute;rer dans les entit&eacute;s intelligentes M&eacute;tiers.
        /// </summary>
        /// <param name="conteneur">Le conteneur de donn&eacute;es.</param>
        /// <returns>Le r&eacute;sultat des traitements.</returns>
        private BusinessResult ConteneurLibAutoVersEntiteLibAuto(IDataTransferContainer conteneur)
        {
            // A null container gives back a new result without any error added, and nothing is
            // extracted.
            BusinessResult brTraitements = new BusinessResult();
            if (conteneur == null)
                return brTraitements;

            //Initialiser les dictionnaires
            brTraitements.Merge(InitialiserDicoRubriqueEtCategorie());

            //Extraction des rubriques
            if (brTraitements.IsSuccess)
                brTraitements.Merge(ExtraireRubrique(conteneur));

            //Extraction des categories avec mise à jour du dictionnaire des rubriques
            if (brTraitements.IsSuccess)
                brTraitements.Merge(ExtraireCategorie(conteneur));

            //Extraction des libelles automatiques avec mise à jour du dictionnaire des catégories
            if (brTraitements.IsSuccess)
                brTraitements.Merge(ExtraireLibelleAutomatique(conteneur));

            // Holds every error merged so far; after the first failing step the later steps are
            // skipped, but entity rows added by earlier steps stay in the container.
            return brTraitements;
        }

        /// <summary>
        /// Loads the folder's existing automatic labels once. For each label row it reuses the
        /// loaded label with the same Id, or lets ExtraireUneLigneLibelleAutomatique build a new
        /// one, then adds the filled label to the container. The loop stops at the first failing
        /// row, so rows already handled stay added.
        /// </summary>
        private BusinessResult ExtraireLibelleAutomatique(IDataTransferContainer conteneur)
        {
            BusinessResult brTraitements = new BusinessResult();

            //On charge les libellés automatiques du dossier si le dossier n'est pas vide
            BusinessResult<List<LibelleAutomatique>> brLibellesAuto = Fournisseur.DonnerListeLibelleAutomatique(Definition.DossierId);
            brTraitements.Merge(brLibellesAuto);
            if (!brTraitements.IsSuccess)
                return brTraitements;

            // Falling back to an empty list keeps the FirstOrDefault and Any lookups below valid
            // when the provider returns null or no labels.
            List<LibelleAutomatique> listeLibCharge = !EnumerableHelper.IsNullOrEmpty(brLibellesAuto.Value) ? brLibellesAuto.Value : new List<LibelleAutomatique>();

            //On parcourt toutes les lignes de libellé automatique du fichier
            foreach (IDataTransferContainerRow ligneLib in conteneur[libelleAutomatique.NomTable])
            {
                // On extrait le libelle Auto
                LibelleAutomatique libelleCharge = listeLibCharge.FirstOrDefault(lib => Equals(lib.Id, ligneLib.Field<Guid>(libelleAutomatique.Id.ColumnName)));
                // libelleCharge is null when the folder has no label with this row's Id; the
                // called method then creates one.
                BusinessResult<LibelleAutomatique> brLibelleCourant = ExtraireUneLigneLibelleAutomatique(conteneur, ligneLib, libelleCharge);
                brTraitements.Merge(brLibelleCourant);
                // Stops at the first failing row; its label is never added, and the remaining rows
                // are not read.
                if (!brTraitements.IsSuccess)
                    break;

                // true si c'est un ajout sinon false
                bool estAjout = !listeLibCharge.Any(l => GuidHelper.IsEqual(l.Id, brLibelleCourant.Value.Id));

                // estAjout is true only when no loaded label shares the resulting Id. Example: the
                // folder holds label A and the file holds A and B, so A is added as an update
                // (false) and B as an addition (true).
                conteneur.AddRow(libelleAutomatique.NomEntite, brLibelleCourant.Value, estAjout);
            }
            return brTraitements;
        }

        /// <summary>
        /// Fills one automatic label from its row in three stages: fields common to all versions,
        /// then version-dependent fields, then the piece-label fallback. It then rebuilds the
        /// complementary labels from the row's child rows. On any failure it returns early without
        /// a Value.
        /// </summary>
        private BusinessResult<LibelleAutomatique> ExtraireUneLigneLibelleAutomatique(IDataTransferContainer conteneur, IDataTransferContainerRow ligneLib, LibelleAutomatique libelleCourant)
        {
            BusinessResult<LibelleAutomatique> brTraitements = new BusinessResult<LibelleAutomatique>();

            #region Information de la fiche LibelleAutomatique

            // A new label takes its Id from the file row instead of generating one, with domain
            // and folder taken from the run's Definition.
            if (libelleCourant == null)
            {
                libelleCourant = new LibelleAutomatique();
                libelleCourant.DomaineId = Definition.DomaineId;
                libelleCourant.DossierId = Definition.DossierId;
                libelleCourant.Id = ligneLib.Field<Guid>(libelleAutomatique.Id.ColumnName);
            }

            // Common fields are read first for every version; the version branch below may depend
            // on them, such as CodeCptTresorerie and the recognition fields.
            BusinessResult<LibelleAutomatique> brLibelleAuto = ValoriserChampsNonAffectesParRetrocompatibilite(libelleCourant, ligneLib);
            brTraitements.Merge(brLibelleAuto);
            if (!brTraitements.IsSuccess)
                return brTraitements;
            else
                libelleCourant = brLibelleAuto.Value;

            // Generations at or after 13.80.0 carry the engagement account, SEPA code, flags and
            // categories in the row. Older rows lack them, so they are derived instead: the
            // engagement account copies the treasury account, the SEPA code is cleared, and the
            // input flag is set.
            if (Definition.VersionGeneration.CompareTo(new Version(13, 80, 0)) >= 0)
            {
                brLibelleAuto = ValoriserChampsFichier1_00_002(libelleCourant, ligneLib);
                brTraitements.Merge(brLibelleAuto);
                if (!brTraitements.IsSuccess)
                    return brTraitements;
                else
                    libelleCourant = brLibelleAuto.Value;
            }
            else
            {
                //valorisation du champ compte engagement à la valeur de la trésorerie
                libelleCourant.CodeCompteEngagement = libelleCourant.CodeCptTresorerie;
                //valorisation Opération SEPA
                libelleCourant.CodeOperationSEPA = null;

                // Older rows have no recognition flag, so it is inferred: recognition is on if any
                // of recognition label, operation code or operation number is non-empty. Example:
                // only CodeOperation set gives true, with NoOrdre read from the Ordre column; all
                // three empty gives false and NoOrdre null.
                libelleCourant.EstLibelleSaisie = true;
                if (!EnumerableHelper.IsNullOrEmpty(libelleCourant.LibelleReconnaissance) ||
                    !EnumerableHelper.IsNullOrEmpty(libelleCourant.CodeOperation) ||
                    !EnumerableHelper.IsNullOrEmpty(libelleCourant.NumeroOperation))
                {
                    libelleCourant.EstCritereReconnaissance = true;
                    libelleCourant.NoOrdre = ligneLib.Field<int?>(libelleAutomatique.Ordre.ColumnName);
                }
                else
                {
                    libelleCourant.EstCritereReconnaissance = false;
                    libelleCourant.NoOrdre = null;
                }
            }
            //Retraitement du libellé de pièce
            if (libelleCourant.EstCritereReconnaissance && EnumerableHelper.IsNullOrEmpty(libelleCourant.LibellePiece))
            {
                // Runs after both version branches. A recognition label with no piece label gets
                // its recognition label as piece label, or the localized placeholder resource when
                // that is empty too.
                if (EnumerableHelper.IsNullOrEmpty(libelleCourant.LibelleReconnaissance))
                    libelleCourant.LibellePiece = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Common.EchangePrestataire.LibelleReconnaissanceADefinir", CultureInfo.CurrentCulture);
                else
                    libelleCourant.LibellePiece = libelleCourant.LibelleReconnaissance;
            }
            #endregion

            #region Information des fiches LibelleComplementaire fille
            // The list is replaced, so complementary labels already on a loaded label are dropped
            // and rebuilt only from this row's child rows in the container.
            libelleCourant.LibellesComplementaires = new List<LibelleComplementaire>();
            foreach (IDataTransferContainerRow ligneLibCompl in conteneur.GetChildRows(ligneLib, libelleComplementaire.NomTable))
                libelleCourant.LibellesComplementaires.Add(ExtraireUneLigneLibelleComplementaire(ligneLibCompl));
            #endregion

            // Value is set only on this success path; the early returns above leave it unset.
            brTraitements.Value = libelleCourant;
            return brTraitements;
        }

        /// <summary>
        /// Fills the fields present in every file version. The two account codes are resized to the
        /// folder's account length through the provider. If either resize fails, an
        /// ErreurRetaillageCompte error naming the original code is added and the method returns
        /// with no Value.
        /// </summary>
        private BusinessResult<LibelleAutomatique> ValoriserChampsNonAffectesParRetrocompatibilite(LibelleAutomatique libelleCourant, IDataTransferContainerRow ligneLib)
        {
            BusinessResult<LibelleAutomatique> brLibelleAuto = new BusinessResult<LibelleAutomatique>();
            BusinessResult<string> brComptes = null;

            // The treasury account is resized first; a failure here returns before the
            // other-journals account is read.
            brComptes = Fournisseur.RetaillerNumeroCompteSiNecessaire(ligneLib.Field<string>(libelleAutomatique.CodeCptTresorerie.ColumnName), libelleCourant.DossierId, Definition.TailleNumeroCompte);
            brLibelleAuto.Merge(brComptes);
            if (!brLibelleAuto.IsSuccess)
            {
                brLibelleAuto.AddError(
                    BusinessErrorKindsCompta.Common.DonneeIntrouvable,
                    "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ErreurRetaillageCompte",
					ligneLib.Field<string>(libelleAutomatique.CodeCptTresorerie.ColumnName));
                return brLibelleAuto;
            }
            // The resized code is stored, not the raw code from the file.
            libelleCourant.CodeCptTresorerie = brComptes.Value;

            brComptes = Fournisseur.RetaillerNumeroCompteSiNecessaire(ligneLib.Field<string>(libelleAutomatique.CodeCptAutresJournaux.ColumnName), libelleCourant.DossierId, Definition.TailleNumeroCompte);
            brLibelleAuto.Merge(brComptes);
            if (!brLibelleAuto.IsSuccess)
            {
                brLibelleAuto.AddError(
                    BusinessErrorKindsCompta.Common.DonneeIntrouvable,
                    "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ErreurRetaillageCompte",
					ligneLib.Field<string>(libelleAutomatique.CodeCptAutresJournaux.ColumnName));
                return brLibelleAuto;
            }
            libelleCourant.CodeCptAutresJournaux = brComptes.Value;

            // These text, flag and code fields are copied straight from the row, overwriting any
            // value on a loaded label.
            libelleCourant.LibelleMouvement = ligneLib.Field<string>(libelleAutomatique.LibelleMouvement.ColumnName);

            libelleCourant.NumeroMouvement = ligneLib.Field<string>(libelleAutomatique.NumeroMouvement.ColumnName);

            libelleCourant.AlimentationCommentaireEcri = ligneLib.Field<bool>(libelleAutomatique.AlimentationCommentaireEcri.ColumnName);

            libelleCourant.CodeOperation = ligneLib.Field<string>(libelleAutomatique.CodeOperation.ColumnName);

            libelleCourant.NumeroOperation = ligneLib.Field<string>(libelleAutomatique.NumeroOperation.ColumnName);

            libelleCourant.CodeEtablissement = ligneLib.Field<string>(libelleAutomatique.CodeEtablissement.ColumnName);

            #region SensSaisie
            // The column is read as a nullable short and widened to int for the enum helper. A
            // null column leaves SensSaisie unchanged, so a loaded label keeps its previous
            // direction.
            int? valeurSensSaisie = ligneLib.Field<short?>(libelleAutomatique.TypeSoldeLibAutoId.ColumnName);
            if (valeurSensSaisie != null)
                libelleCourant.SensSaisie = Lanlavik.Data.EnumHelper.GetValueOfEnum<TypeSoldeLibAuto>((int)valeurSensSaisie);

            #endregion
            // Both bounds are nullable and copied as they are; a null column clears the bound on a
            // loaded label.
            libelleCourant.MontantMini = ligneLib.Field<decimal?>(libelleAutomatique.MontantMini.ColumnName);

            libelleCourant.MontantMaxi = ligneLib.Field<decimal?>(libelleAutomatique.MontantMaxi.ColumnName);

            libelleCourant.CodeJournal = ligneLib.Field<string>(libelleAutomatique.CodeJournal.ColumnName);

            #region TypeLibelle
            // Same pattern as SensSaisie: a null column keeps the label's current TypeLibelle.
            int? valeurTypeLibelle = ligneLib.Field<short?>(libelleAutomatique.TypeLibelleAutoId.ColumnName);
            if (valeurTypeLibelle != null)
                libelleCourant.TypeLibelle = Lanlavik.Data.EnumHelper.GetValueOfEnum<TypeLibelleAuto>((int)valeurTypeLibelle);
            #endregion

            // These two values feed the caller's recognition inference for older files and its
            // piece-label fallback.
            libelleCourant.LibelleReconnaissance = ligneLib.Field<string>(libelleAutomatique.LibelleReconnaissance.ColumnName);

            libelleCourant.LibellePiece = ligneLib.Field<string>(libelleAutomatique.LibellePiece.ColumnName);

            brLibelleAuto.Value = libelleCourant;
            return brLibelleAuto;
        }

        /// <summary>
        /// Reads the fields only present from generation 13.80.0: the SEPA code, the resized
        /// engagement account and both flags. When recognition is on it also reads the order and
        /// categories; otherwise it clears them. A failed resize adds ErreurRetaillageCompte and
        /// returns without a Value.
        /// </summary>
        private BusinessResult<LibelleAutomatique> ValoriserChampsFichier1_00_002(LibelleAutomatique libelleCourant, IDataTransferContainerRow ligneLib)
        {
            BusinessResult<LibelleAutomatique> brLibelleAuto = new BusinessResult<LibelleAutomatique>();
            BusinessResult<string> brComptes = null;

            //récupération des objets liés à l'opération SEPA
            libelleCourant.CodeOperationSEPA = ligneLib.Field<string>(libelleAutomatique.CodeOperationSEPA.ColumnName);

            //Aller chercher la clef qui va bien pour le compte engagement
            brComptes = Fournisseur.RetaillerNumeroCompteSiNecessaire(ligneLib.Field<string>(libelleAutomatique.CodeCptEngagement.ColumnName), libelleCourant.DossierId, Definition.TailleNumeroCompte);
            // Same resize-and-check pattern as the treasury account, here for the engagement
            // account.
            brLibelleAuto.Merge(brComptes);
            if (!brLibelleAuto.IsSuccess)
            {
                brLibelleAuto.AddError(
                    BusinessErrorKindsCompta.Common.DonneeIntrouvable,
                    "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ErreurRetaillageCompte",
					ligneLib.Field<string>(libelleAutomatique.CodeCptEngagement.ColumnName));
                return brLibelleAuto;
            }
            libelleCourant.CodeCompteEngagement = brComptes.Value;

            // Both flags are read as non-nullable booleans, so the row must carry them for these
            // versions.
            libelleCourant.EstCritereReconnaissance = ligneLib.Field<bool>(libelleAutomatique.EstCritereReconnaissance.ColumnName);

            libelleCourant.EstLibelleSaisie = ligneLib.Field<bool>(libelleAutomatique.EstLibelleSaisie.ColumnName);

            //Récupération des informations de la branche Reconnaissance
            if (libelleCourant.EstCritereReconnaissance)
            {
                // Order and category resolution only matter for recognition labels; their failure
                // stops this label with IdFonctionnelInexistant.
                BusinessResult<LibelleAutomatique> brValorisationReconnaissance = ValoriserChampsFichier1_00_002Reconnaissance(libelleCourant, ligneLib);
                brLibelleAuto.Merge(brValorisationReconnaissance);
                if (!brLibelleAuto.IsSuccess)
                    return brLibelleAuto;
                else
                    libelleCourant = brValorisationReconnaissance.Value;
            }
            else
            {
                // Non-recognition labels get no order and no categories, even if a loaded label
                // had some.
                libelleCourant.NoOrdre = null;
                libelleCourant.CategorieAlimenteeId = null;
                libelleCourant.CategorieDetecteeId = null;
            }


            brLibelleAuto.Value = libelleCourant;
            return brLibelleAuto;
        }

        /// <summary>
        /// The row holds categories by functional id. They are turned into technical ids through
        /// dicoCategorie, which holds both existing folder categories and those created earlier in
        /// this run by ExtraireCategorie. A null or empty Guid clears the link, and an unknown
        /// functional id adds IdFonctionnelInexistant and returns.
        /// </summary>
        private BusinessResult<LibelleAutomatique> ValoriserChampsFichier1_00_002Reconnaissance(LibelleAutomatique libelleCourant, IDataTransferContainerRow ligneLib)
        {
            BusinessResult<LibelleAutomatique> brLibelleAuto = new BusinessResult<LibelleAutomatique>();

            // Reads the order from the row for recognition labels; it may be null.
            libelleCourant.NoOrdre = ligneLib.Field<int?>(libelleAutomatique.Ordre.ColumnName);

            // Example: if the row holds functional id F and dicoCategorie maps F to T, then
            // CategorieAlimenteeId becomes T; if F is missing from the dictionary, the label
            // fails.
            Guid? idCategorie = ligneLib.Field<Guid?>(libelleAutomatique.CategorieAlimenteeIdFonctionnel.ColumnName);
            Guid guidTmp;
            if (idCategorie.HasValue && !GuidHelper.IsNullOrEmpty(idCategorie.Value))
            {
                if (!dicoCategorie.TryGetValue(idCategorie.Value, out guidTmp))
                {
                    brLibelleAuto.AddError(
                        BusinessErrorKindsCompta.Common.DonneeIntrouvable,
                        "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.IdFonctionnelInexistant");
                    return brLibelleAuto;
                }
                else
                    libelleCourant.CategorieAlimenteeId = guidTmp;
            }
            else
                libelleCourant.CategorieAlimenteeId = null;

            // The detected category is resolved the same way; if the fed category already failed,
            // this point is never reached.
            idCategorie = ligneLib.Field<Guid?>(libelleAutomatique.CategorieDetecteeIdFonctionnel.ColumnName);
            if (idCategorie.HasValue && !GuidHelper.IsNullOrEmpty(idCategorie.Value))
            {
                if (!dicoCategorie.TryGetValue(idCategorie.Value, out guidTmp))
                {
                    brLibelleAuto.AddError(
                        BusinessErrorKindsCompta.Common.DonneeIntrouvable,
                        "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.IdFonctionnelInexistant");
                    return brLibelleAuto;
                }
                else
                    libelleCourant.CategorieDetecteeId = guidTmp;
            }
            else
                libelleCourant.CategorieDetecteeId = null;

            // Value is only set once both categories have been resolved or cleared.
            brLibelleAuto.Value = libelleCourant;
            return brLibelleAuto;
        }

        /// <summary>
        /// Builds one complementary label from a child row. The folder comes from Definition, but
        /// the parent id is read from the child row's own LibelleAutomatiqueId column. Integer
        /// columns for zone and amount direction are turned into enums, and non-nullable fields
        /// (Id, order, zone, direction) are read as plain values.
        /// </summary>
        private LibelleComplementaire ExtraireUneLigneLibelleComplementaire(IDataTransferContainerRow ligneLibCompl)
        {
            return new LibelleComplementaire()
            {
                Id = ligneLibCompl.Field<Guid>(libelleComplementaire.Id.ColumnName),
                DossierId = Definition.DossierId,
                LibelleAutomatiqueId = ligneLibCompl.Field<Guid>(libelleComplementaire.LibelleAutomatiqueId.ColumnName),
                NoOrdre = ligneLibCompl.Field<int>(libelleComplementaire.Ordre.ColumnName),
                CaractDebut = ligneLibCompl.Field<int?>(libelleComplementaire.CaractDebut.ColumnName),
                CaractFin = ligneLibCompl.Field<int?>(libelleComplementaire.CaractFin.ColumnName),
                Zone = Data.EnumHelper.GetValueOfEnum<ZoneLibelleCompl>(ligneLibCompl.Field<int>(libelleComplementaire.ZonesLibelleComplId.ColumnName)),
                CodeCompte = ligneLibCompl.Field<string>(libelleComplementaire.CodeCompte.ColumnName),
                LibelleMouvement = ligneLibCompl.Field<string>(libelleComplementaire.LibelleMouvement.ColumnName),
                NumeroMouvement = ligneLibCompl.Field<string>(libelleComplementaire.NumeroMouvement.ColumnName),
                SensMontant = Data.EnumHelper.GetValueOfEnum<SensMontantLibelleCompl>(ligneLibCompl.Field<int>(libelleComplementaire.SensMontantLibelleComplId.ColumnName)),
                MontantFixe = ligneLibCompl.Field<decimal?>(libelleComplementaire.MontantFixe.ColumnName),
                CodeCptContrePartie = ligneLibCompl.Field<string>(libelleComplementaire.CodeCptContrePartie.ColumnName),
                LibelleReconnaissance = ligneLibCompl.Field<string>(libelleComplementaire.LibelleReconnaissance.ColumnName)
            };
        }

        /// <summary>
        /// Both dictionaries are recreated on each call, so nothing carries over from an earlier
        /// run. A failed load merges its error and leaves that dictionary empty. Dictionary.Add
        /// needs each functional id to appear only once in a loaded list; a repeat would raise
        /// ArgumentException.
        /// </summary>
        private BusinessResult InitialiserDicoRubriqueEtCategorie()
        {
            BusinessResult brTraitements = new BusinessResult();

            dicoRubrique = new Dictionary<Guid, Guid>();
            dicoCategorie = new Dictionary<Guid, Guid>();

            //Charger la liste des rubriques présentes dans le dossier
            BusinessResult<List<Rubrique>> brListeRubrique = Fournisseur.ChargerListeRubrique(Definition.DomaineId, Definition.DossierId);
            // The error is merged, but the category load below still runs; the caller checks
            // IsSuccess only after both loads.
            brTraitements.Merge(brListeRubrique);
            if (brListeRubrique.IsSuccess)
            {
                foreach (Rubrique rub in brListeRubrique.Value)
                {
                    dicoRubrique.Add(rub.IdFonctionnel, rub.Id);
                }
            }

            //Charger la liste des catégories présentes dans le dossier
            BusinessResult<List<Categorie>> brListeCategorie = Fournisseur.ChargerListeCategorie(Definition.DomaineId, Definition.DossierId);
            brTraitements.Merge(brListeCategorie);
            if (brListeCategorie.IsSuccess)
            {
                foreach (Categorie cat in brListeCategorie.Value)
                {
                    dicoCategorie.Add(cat.IdFonctionnel, cat.Id);
                }
            }

            return brTraitements;
        }

        /// <summary>
        /// Handles rubric rows one by one and stops at the first failure; rubrics already added
        /// stay in the container.
        /// </summary>
        private BusinessResult ExtraireRubrique(IDataTransferContainer conteneur)
        {
            BusinessResult brResultat = new BusinessResult();
            //Pour chaque ligne de rubrique
            foreach (IDataTransferContainerRow ligneRubrique in conteneur[rubrique.NomTable])
            {
                brResultat.Merge(ExtractionUneLigneRubrique(conteneur, ligneRubrique));
                if (!brResultat.IsSuccess)
                    break;
            }
            return brResultat;
        }

        /// <summary>
        /// Does nothing when the run has no folder. Otherwise it loads the rubric by functional id
        /// and updates it if found. If not found, it creates one, unless the dictionary already
        /// holds that id: for example, two file rows with the same new functional id mean the first
        /// creates and registers it, and the second fails with IdFonctionnelDejaExistant.
        /// </summary>
        private BusinessResult ExtractionUneLigneRubrique(IDataTransferContainer conteneur, IDataTransferContainerRow ligneRubrique)
        {
            BusinessResult brResultat = new BusinessResult();
            if (!GuidHelper.IsNullOrEmpty(Definition.DossierId))
            {
                Guid idFonc = ligneRubrique.Field<Guid>(rubrique.IdFonctionnel.ColumnName);

                // A failed load is merged, and the row is then skipped without adding an entity.
                BusinessResult<Rubrique> brRubrique = Fournisseur.ChargerRubriqueParIdFonctionnel(Definition.DossierId, idFonc);
                brResultat.Merge(brRubrique);
                if (brResultat.IsSuccess)
                {
                    Rubrique rubriqueExtraite;
                    bool estAjout = true;
                    //Charger la rubrique adéquate
                    if (brRubrique.Value != null)
                    {
                        estAjout = false;
                        rubriqueExtraite = brRubrique.Value;
                    }
                    else
                    {
                        //On n'a pas trouvé dans la base on regarde dans le dictionnaire pour savoir si cette rubrique est deja prise en compte avant de construire l'objet
                        if (dicoRubrique.ContainsKey(idFonc))
                        {
                            brResultat.AddError(
                                BusinessErrorKindsCompta.Common.DonneeIntrouvable,
                                "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.IdFonctionnelDejaExistant"
                            );
                            return brResultat;
                        }
                        else
                        {
                            estAjout = true;
                            rubriqueExtraite = new Rubrique();
                            // A fresh technical id is generated and registered at once, so
                            // category rows later in this run can point to this rubric.
                            rubriqueExtraite.Id = Guid.NewGuid();
                            //on ajoute dans le dico
                            dicoRubrique.Add(idFonc, rubriqueExtraite.Id);
                        }
                    }
                    // Both new and existing rubrics get every field overwritten from the row, and
                    // EstSupprime is forced to false.
                    rubriqueExtraite.DomaineId = Definition.DomaineId;
                    rubriqueExtraite.DossierId = Definition.DossierId;
                    rubriqueExtraite.IdFonctionnel = idFonc;
                    rubriqueExtraite.Libelle = ligneRubrique.Field<string>(rubrique.Libelle.ColumnName);
                    rubriqueExtraite.EstSupprime = false;
                    rubriqueExtraite.TypeRubrique = Data.EnumHelper.GetValueOfEnum<TypeRubrique>(ligneRubrique.Field<int>(rubrique.TypeRubrique.ColumnName));
                    // estAjout tells the container whether this rubric is new (true) or an update
                    // of the loaded one (false).
                    conteneur.AddRow(rubrique.NomEntite, rubriqueExtraite, estAjout);
                }

            }
            return brResultat;
        }

        private BusinessResult ExtraireCategorie(IDataTransferContainer conteneur)
        {
            BusinessResult brResultat = new BusinessResult();
            //Pour chaque ligne de catégorie
            foreach (IDataTransferContainerRow ligneCategorie in conteneur[categorie.NomTable])
            {
                brResultat.Merge(ExtractionUneLigneCategorie(conteneur, ligneCategorie));
                if (!brResultat.IsSuccess)
                    break;
            }
            return brResultat;
        }

        /// <summary>
        /// Same load-or-create logic as rubrics, without the empty-folder check. A duplicate new
        /// functional id fails with IdFonctionnelDejaExistant. The row's rubric is then resolved
        /// through dicoRubrique, and two flag columns are read only for newer file versions.
        /// </summary>
        private BusinessResult ExtractionUneLigneCategorie(IDataTransferContainer conteneur, IDataTransferContainerRow ligneCategorie)
        {
            BusinessResult brResultat = new BusinessResult();
            Guid idFonc = ligneCategorie.Field<Guid>(categorie.IdFonctionnel.ColumnName);

            // A failed load is merged, and the row adds no entity.
            BusinessResult<Categorie> brCategorie = Fournisseur.ChargerCategorieParIdFonctionnel(Definition.DossierId, idFonc);
            brResultat.Merge(brCategorie);
            if (brResultat.IsSuccess)
            {
                Categorie categorieExtraite;
                bool estAjout = true;
                //Charger la catégorie adéquate
                if (brCategorie.Value != null)
                {
                    estAjout = false;
                    categorieExtraite = brCategorie.Value;
                }
                else
                {
                    //On n'a pas trouvé dans la base on regarde dans le dictionnaire pour savoir si cette catégorie est deja prise en compte avant de construire l'objet
                    if (dicoCategorie.ContainsKey(idFonc))
                    {
                        brResultat.AddError(
                            BusinessErrorKindsCompta.Common.DonneeIntrouvable,
                            "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.IdFonctionnelDejaExistant"
                        );
                        return brResultat;
                    }
                    else
                    {
                        estAjout = true;
                        categorieExtraite = new Categorie();
                        // The new technical id is registered at once so automatic labels read
                        // later can reference this category.
                        categorieExtraite.Id = Guid.NewGuid();
                        //on ajoute dans le dico
                        dicoCategorie.Add(idFonc, categorieExtraite.Id);
                    }
                }
                // Existing and new categories alike are overwritten from the row and marked not
                // deleted.
                categorieExtraite.DomaineId = Definition.DomaineId;
                categorieExtraite.DossierId = Definition.DossierId;
                categorieExtraite.IdFonctionnel = idFonc;
                categorieExtraite.Libelle = ligneCategorie.Field<string>(categorie.Libelle.ColumnName);
                categorieExtraite.EstSupprime = false;
                categorieExtraite.NomIcone = ligneCategorie.Field<string>(categorie.NomIcone.ColumnName);

                //Recherche technique sans accès en base du n° technique de la rubrique à partir de son id fonctionnel
                Guid idFonRubrique = ligneCategorie.Field<Guid>(categorie.RubriqueIdFonctionnel.ColumnName);
                // dicoRubrique holds the folder's rubrics plus those created by ExtraireRubrique;
                // this is why rubrics must be extracted before categories. An unknown rubric fails
                // the row with IdFonctionnelInexistant before it is added.
                Guid resulId;
                if (!dicoRubrique.TryGetValue(idFonRubrique, out resulId))
                {
                    brResultat.AddError(
                        BusinessErrorKindsCompta.Common.DonneeIntrouvable,
                        "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.IdFonctionnelInexistant"
                    );
                    return brResultat;
                }
                categorieExtraite.RubriqueId = resulId;
                categorieExtraite.CodeTypeTauxTVA = ligneCategorie.Field<string>(categorie.CodeTypeTauxTVA.ColumnName);
                categorieExtraite.TauxLibre = ligneCategorie.Field<decimal?>(categorie.TauxLibre.ColumnName);
                // Files older than CstEchangePrest.VersionFichier lack these two columns. There
                // the flags are left as they are: default for a new category, previous values for
                // a loaded one.
                if (Definition.VersionFichier.CompareTo(new Version(Echanges.EchangesPrestataires.Constantes.CstEchangePrest.VersionFichier)) >= 0)
                {
                    categorieExtraite.EstCategorieConsultation = ligneCategorie.Field<bool>(categorie.EstCategorieConsultation.ColumnName);
                    categorieExtraite.EstCategorieReleveBancaire = ligneCategorie.Field<bool>(categorie.EstCategorieReleveBancaire.ColumnName);
                }

                // As with rubrics, estAjout separates a newly created category from an update of
                // the loaded one.
                conteneur.AddRow(categorie.NomEntite, categorieExtraite, estAjout);
            }
            return brResultat;
        }

        #endregion
    }
}
