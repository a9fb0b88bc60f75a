/*
 * Converts the preference rows of a version 13 exchange container into preference entity objects,
 * and appends each entity back into the same container under its entity name.
 * MettreANiveauConteneur first handles the CO_PrefComptaCollaboratif preferences for every base.
 * Only when the definition marks the base as collaborative does it go on to the general, Cloture,
 * Analytique, EcritureDossier and RgltFrs preferences, in that order, and every step after the
 * general one runs only while the merged result is still successful. Each converter walks the rows
 * of one table, reads columns by the names an Echange descriptor gives, maps integer codes to
 * enums, and reads newer columns only above a Definition.VersionGeneration threshold.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Preferences;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Specialises the version 13 exchange upgrade base for preference tables. The only state it
    /// declares is the lazily created EcritureDossier descriptor; everything else it uses comes
    /// through the inherited Definition and Fournisseur.
    /// </summary>
    public class MiseANiveauFormatV13Preferences : MiseANiveauFormatV13EchangePrestBase
    {
        #region MembresPrives

        /// <summary>
        /// Backing store for the EchangePrefEcritureDossier property. It stays null until that
        /// property is first read, and then holds the one descriptor that this instance reuses for
        /// every EcritureDossier row.
        /// </summary>
        private EchangePrefEcritureDossier _echangePrefEcritureDossier;

        #endregion

        #region Constructeur

        /// <summary>
        /// Adds nothing to the base construction. Later, the provider loads the dossier's stored
        /// collaborative preference, and the definition supplies the generation version, the
        /// DossierId and, once cast to DefinitionCollaboratif, the EstBaseCollaborative test.
        /// </summary>
        public MiseANiveauFormatV13Preferences(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition) : base(fournisseur, definition) { }

        #endregion

        #region MisesANiveau

        /// <summary>
        /// Returns one merged result for all the steps that ran. The container is both input and
        /// output: each converter reads rows from a table name and appends entity rows under an
        /// entity name. The IsSuccess tests stop the chain at the first gated step whose merged
        /// result reports failure, and rows appended by earlier steps stay in the container. On a
        /// non-collaborative base only the collaborative conversion runs.
        /// </summary>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            BusinessResult resultatExecution = new BusinessResult();

            // Tested on the result right after its construction, before anything has been merged
            // into it, so the first step depends only on the state BusinessResult has when new.
            if (resultatExecution.IsSuccess)
            {
                // This call sits before the EstBaseCollaborative test, so it runs on both kinds of
                // base. It is also the only converter here that calls Fournisseur, and so the only
                // one in this file that can merge a failure.
                resultatExecution.Merge(ConteneurPrefComptaCollaboratifVersEntitePrefComptaCollaboratif(conteneur));
            }

            //19462 : On ne peut pas charger des préférences Collaboratives sur une Dbf
            if (((DefinitionCollaboratif)Definition).EstBaseCollaborative)
            {
                // The enclosing test casts Definition to DefinitionCollaboratif, which throws
                // InvalidCastException for any other type. This first conversion inside the block
                // is merged without an IsSuccess test of its own, so it runs whatever the
                // collaborative step merged.
                resultatExecution.Merge(ConteneurPrefGeneraleVersEntitePrefGenerale(conteneur));
                // From here on each step is gated on the combined result. The order Cloture,
                // Analytique, EcritureDossier, RgltFrs is therefore also the order in which a
                // failure cuts the chain short, and moving a step changes which steps get skipped.
                if (resultatExecution.IsSuccess)
                {
                    resultatExecution.Merge(ConteneurPrefClotureVersEntitePrefCloture(conteneur));
                }

                if (resultatExecution.IsSuccess)
                {
                    // This converter is static and reads no version, so every Analytique column is
                    // read whatever the generation version of the file.
                    resultatExecution.Merge(ConteneurPrefAnalytiqueVersEntitePrefAnalytique(conteneur));
                }

                if (resultatExecution.IsSuccess)
                {
                    // Uses the lazily built descriptor exposed by the EchangePrefEcritureDossier
                    // property instead of a local one, and builds each entity through
                    // ContruirePrefEcrituresDossier.
                    resultatExecution.Merge(ConteneurPrefEcritureDossierVersEntitePrefEcritureDossier(conteneur));
                }

                if (resultatExecution.IsSuccess)
                {
                    // The last step in the chain; it runs only if every gated step before it left
                    // the merged result successful.
                    resultatExecution.Merge(ConteneurPrefRgltFrsVersEntitePrefRgltFrs(conteneur));
                }
            }


            // Carries whatever each step that ran merged into it. Entity rows already appended to
            // the container are not removed when a later step fails.
            return resultatExecution;
        }

        #region Générale

        /// <summary>
        /// Turns each row of the general preference table into a CO_PrefGenerale and appends it
        /// under the descriptor's entity name. Nothing is merged into the returned result in this
        /// method, so this step adds no failure of its own to the chain.
        /// </summary>
        private BusinessResult ConteneurPrefGeneraleVersEntitePrefGenerale(IDataTransferContainer conteneur)
        {
            BusinessResult resultatExecution = new BusinessResult();

            // A null container skips the loop and returns the untouched result, so null input is
            // not reported as a failure.
            if (conteneur != null)
            {
                // A fresh descriptor on every call. It supplies the table name to read, the entity
                // name to write under, and the column name behind every property.
                EchangePrefGenerale echangePrefGenerale = new EchangePrefGenerale();

                // One entity row is appended per source row, so an empty table appends nothing. No
                // key is checked, so duplicate source rows give duplicate entities.
                foreach (var ligne in conteneur[echangePrefGenerale.NomTable])
                {
                    // The enum-backed columns are read first as nullable integers. This lets a
                    // null code be carried through as a null enum instead of being handed to
                    // EnumHelper.GetValueOfEnum.
                    int? iQualiteImpression = ligne.Field<int?>(echangePrefGenerale.QualiteImpression.ColumnName);
                    int? iFormatAffichageLibCpte = ligne.Field<int?>(echangePrefGenerale.FormatAffichageLibCpte.ColumnName);
                    int? iFormatAffichageLibEntete = ligne.Field<int?>(echangePrefGenerale.FormatAffichageLibEntete.ColumnName);
                    int? iFormatAffichageLibMvt = ligne.Field<int?>(echangePrefGenerale.FormatAffichageLibMvt.ColumnName);
                    int? iFormatAffichageAutreLib = ligne.Field<int?>(echangePrefGenerale.FormatAffichageAutreLib.ColumnName);

                    // Value columns are read as nullable types (bool?, int?, string), so an absent
                    // value stays null on the entity, while every Est...Obligatoire flag is read
                    // as a plain bool. The enum properties share one rule: a null code gives null,
                    // and any other code goes through EnumHelper.GetValueOfEnum for that
                    // property's enum type. For example, a null FormatAffichageLibCpte code leaves
                    // the property null, while a present code is mapped to
                    // TypePrefGeneraleLibelleFormat.
                    var preference = new CO_PrefGenerale
                    {
                        JnlGestion = ligne.Field<bool?>(echangePrefGenerale.JnlGestion.ColumnName),
                        EstJnlGestionObligatoire = ligne.Field<bool>(echangePrefGenerale.EstJnlGestionObligatoire.ColumnName),
                        JnlExtraCompta = ligne.Field<bool?>(echangePrefGenerale.JnlExtraCompta.ColumnName),
                        EstJnlExtraComptaObligatoire = ligne.Field<bool>(echangePrefGenerale.EstJnlExtraComptaObligatoire.ColumnName),
                        GestQte = ligne.Field<bool?>(echangePrefGenerale.GestionQuantite.ColumnName),
                        EstGestQteObligatoire = ligne.Field<bool>(echangePrefGenerale.EstGestionQuantiteObligatoire.ColumnName),
                        GestAnal = ligne.Field<bool?>(echangePrefGenerale.GestionAnalytique.ColumnName),
                        EstGestAnalObligatoire = ligne.Field<bool>(echangePrefGenerale.EstGestionAnalytiqueObligatoire.ColumnName),
                        GestTiers = ligne.Field<bool?>(echangePrefGenerale.GestionTiers.ColumnName),
                        EstGestTiersObligatoire = ligne.Field<bool>(echangePrefGenerale.EstGestionTiersObligatoire.ColumnName),
                        PlanComptaMultilingue = ligne.Field<bool?>(echangePrefGenerale.PlanComptaMultilingue.ColumnName),
                        EstPlanComptaMultilingueObligatoire = ligne.Field<bool>(echangePrefGenerale.EstPlanComptaMultilingueObligatoire.ColumnName),
                        RelevesBancaire = ligne.Field<bool?>(echangePrefGenerale.RelevesBancaire.ColumnName),
                        EstRelevesBancaireObligatoire = ligne.Field<bool>(echangePrefGenerale.EstRelevesBancaireObligatoire.ColumnName),
                        SimulateurFiscal = ligne.Field<bool?>(echangePrefGenerale.SimulateurFiscal.ColumnName),
                        EstSimulateurFiscalObligatoire = ligne.Field<bool>(echangePrefGenerale.EstSimulateurFiscalObligatoire.ColumnName),
                        CptAttenteParDefaut = ligne.Field<string>(echangePrefGenerale.CptAttenteParDefaut.ColumnName),
                        EstCptAttenteParDefautObligatoire = ligne.Field<bool>(echangePrefGenerale.EstCptAttenteParDefautObligatoire.ColumnName),
                        JnlODParDefaut = ligne.Field<string>(echangePrefGenerale.JnlODParDefaut.ColumnName),
                        EstJnlODParDefautObligatoire = ligne.Field<bool>(echangePrefGenerale.EstJnlODParDefautObligatoire.ColumnName),
                        QualiteImpression = iQualiteImpression == null
                            ? (QualiteImpression?)null
                            : EnumHelper.GetValueOfEnum<QualiteImpression>(iQualiteImpression.Value),
                        EstQualiteImpressionObligatoire =ligne.Field<bool>(echangePrefGenerale.EstQualiteImpressionObligatoire.ColumnName),
                        EtatGL =ligne.Field<string>(echangePrefGenerale.EtatGL.ColumnName),
                        EstEtatGLObligatoire = ligne.Field<bool>(echangePrefGenerale.EstEtatGLObligatoire.ColumnName),
                        EtatJnl = ligne.Field<string>(echangePrefGenerale.EtatJnl.ColumnName),
                        EstEtatJnlObligatoire = ligne.Field<bool>(echangePrefGenerale.EstEtatJnlObligatoire.ColumnName),
                        EtatBalance =ligne.Field<string>(echangePrefGenerale.EtatBalance.ColumnName),
                        EstEtatBalanceObligatoire = ligne.Field<bool>(echangePrefGenerale.EstEtatBalanceObligatoire.ColumnName),
                        NbDecAffPrixUnitaire =ligne.Field<int?>(echangePrefGenerale.NbDecAffPrixUnitaire.ColumnName),
                        EstNbDecAffPrixUnitaireObligatoire = ligne.Field<bool>(echangePrefGenerale.EstNbDecAffPrixUnitaireObligatoire.ColumnName),
                        ExportDefaut =ligne.Field<string>(echangePrefGenerale.ExportDefaut.ColumnName),
                        EstExportDefautObligatoire = ligne.Field<bool>(echangePrefGenerale.EstExportDefautObligatoire.ColumnName),
                        StyleImpression =ligne.Field<string>(echangePrefGenerale.StyleImpression.ColumnName),
                        EstStyleImpressionObligatoire = ligne.Field<bool>(echangePrefGenerale.EstStyleImpressionObligatoire.ColumnName),
                        FormatAffichageLibCpte = iFormatAffichageLibCpte == null
                            ? (TypePrefGeneraleLibelleFormat?)null
                            : EnumHelper.GetValueOfEnum<TypePrefGeneraleLibelleFormat>
                                (iFormatAffichageLibCpte.Value),
                        EstFormatAffichageLibCpteObligatoire = ligne.Field<bool>(echangePrefGenerale.EstFormatAffichageLibCpteObligatoire.ColumnName),
                        FormatAffichageLibEntete = iFormatAffichageLibEntete == null
                            ? (TypePrefGeneraleLibelleFormat?)null
                            : EnumHelper.GetValueOfEnum<TypePrefGeneraleLibelleFormat>
                                (iFormatAffichageLibEntete.Value),
                        EstFormatAffichageLibEnteteObligatoire = ligne.Field<bool>(echangePrefGenerale.EstFormatAffichageLibEnteteObligatoire.ColumnName),
                        FormatAffichageLibMvt = iFormatAffichageLibMvt == null
                            ? (TypePrefGeneraleLibelleFormat?)null
                            : EnumHelper.GetValueOfEnum<TypePrefGeneraleLibelleFormat>
                                (iFormatAffichageLibMvt.Value),
                        EstFormatAffichageLibMvtObligatoire = ligne.Field<bool>(echangePrefGenerale.EstFormatAffichageLibMvtObligatoire.ColumnName),
                        FormatAffichageAutreLib = iFormatAffichageAutreLib == null
                            ? (TypePrefGeneraleLibelleFormat?)null
                            : EnumHelper.GetValueOfEnum<TypePrefGeneraleLibelleFormat>
                                (iFormatAffichageAutreLib.Value),
                        EstFormatAffichageAutreLibObligatoire =ligne.Field<bool>(echangePrefGenerale.EstFormatAffichageAutreLibObligatoire.ColumnName),
                        FormatMonetaire =ligne.Field<string>(echangePrefGenerale.FormatMonetaire.ColumnName),
                        EstFormatMonetaireObligatoire = ligne.Field<bool>(echangePrefGenerale.EstFormatMonetaireObligatoire.ColumnName),
                        FormatRatio =ligne.Field<string>(echangePrefGenerale.FormatRatio.ColumnName),
                        EstFormatRatioObligatoire = ligne.Field<bool>(echangePrefGenerale.EstFormatRatioObligatoire.ColumnName),
                        FormatQte = ligne.Field<string>(echangePrefGenerale.FormatQte.ColumnName),
                        EstFormatQteObligatoire = ligne.Field<bool>(echangePrefGenerale.EstFormatQteObligatoire.ColumnName),
                        FormatNombre =ligne.Field<string>(echangePrefGenerale.FormatNombre.ColumnName),
                        EstFormatNombreObligatoire = ligne.Field<bool>(echangePrefGenerale.EstFormatNombreObligatoire.ColumnName),
                        NomCabinetCompta =ligne.Field<string>(echangePrefGenerale.NomCabinetCompta.ColumnName),
                        EstNomCabinetComptaObligatoire = ligne.Field<bool>(echangePrefGenerale.EstNomCabinetComptaObligatoire.ColumnName),
                        SiteWebCabinetCompta =ligne.Field<string>(echangePrefGenerale.SiteWebCabinetCompta.ColumnName),
                        EstSiteWebCabinetComptaObligatoire = ligne.Field<bool>(echangePrefGenerale.EstSiteWebCabinetComptaObligatoire.ColumnName)
                    };

                    // SynchroPlateforme, CodeDomaineComptable, SynchroEntreeDossier,
                    // FichierTransitionPIEnvoye and their flags are read only from generation
                    // 13.83.432 upward. In older files these properties keep whatever the entity
                    // holds after construction. System.Version compares major, minor, build and
                    // then revision as numbers, so 13.83.431 falls below the gate, while 13.83.432
                    // itself, 13.100.0 and 14.0.0 all pass it.
                    if (Definition.VersionGeneration >= new Version(13, 83, 432))
                    {
                        preference.SynchroPlateforme = ligne.Field<bool?>(echangePrefGenerale.SynchroPlateforme.ColumnName);
                        preference.EstSynchroPlateformeObligatoire =
                            ligne.Field<bool>(echangePrefGenerale.EstSynchroPlateformeObligatoire.ColumnName);
                        preference.CodeDomaineComptable = ligne.Field<int?>(echangePrefGenerale.CodeDomaineComptable.ColumnName);
                        preference.EstCodeDomaineComptableObligatoire =
                            ligne.Field<bool>(echangePrefGenerale.EstCodeDomaineComptableObligatoire.ColumnName);
                        preference.SynchroEntreeDossier =
                            ligne.Field<bool?>(echangePrefGenerale.SynchroEntreeDossier.ColumnName);
                        preference.EstSynchroEntreeDossierObligatoire =
                            ligne.Field<bool>(echangePrefGenerale.EstSynchroEntreeDossierObligatoire.ColumnName);
                        preference.FichierTransitionPIEnvoye =
                            ligne.Field<bool?>(echangePrefGenerale.FichierTransitionPIEnvoye.ColumnName);
                        preference.EstFichierTransitionPIEnvoyeObligatoire =
                            ligne.Field<bool>(echangePrefGenerale.EstFichierTransitionPIEnvoyeObligatoire.ColumnName);
                    }

                    // A separate, later gate: DocumentsEnLigne and its flag are read only from
                    // 16.19.0. A 15.x file therefore gets the 13.83.432 columns but not these, and
                    // a 16.19.0 file gets both sets.
                    if (Definition.VersionGeneration >= new Version(16, 19, 0))
                    {
                        preference.DocumentsEnLigne = ligne.Field<bool?>(echangePrefGenerale.DocumentsEnLigne.ColumnName);
                        preference.EstDocumentsEnLigneObligatoire =
                            ligne.Field<bool>(echangePrefGenerale.EstDocumentsEnLigneObligatoire.ColumnName);
                    }

                    // Each entity is wrapped as the single value of an object array, the row shape
                    // that AddRow is given throughout this file. Rows are added under NomEntite
                    // while the rows of NomTable are still being enumerated.
                    conteneur.AddRow(echangePrefGenerale.NomEntite, new object[] {preference});
                }
            }

            // Returned exactly as constructed, since nothing was merged into it.
            return resultatExecution;
        }

        #endregion

        #region Règlement Fournisseur

        /// <summary>
        /// Same pattern for CO_PrefRgltFrs: one entity per source row, no version gate, and nothing
        /// merged into the result. In the chain it runs last, only on a collaborative base.
        /// </summary>
        private BusinessResult ConteneurPrefRgltFrsVersEntitePrefRgltFrs(IDataTransferContainer conteneur)
        {
            BusinessResult resultatExecution = new BusinessResult();

            if (conteneur != null)
            {
                EchangePrefRgltFrs echangePrefRgltFrs = new EchangePrefRgltFrs();

                foreach (var ligne in conteneur[echangePrefRgltFrs.NomTable])
                {
                    // Six enum codes are pre-read as nullable integers. Lib1Sepa, Lib2Sepa,
                    // Lib1RefCommerciale and Lib2RefCommerciale are all mapped to the same
                    // ModeAlimLibelleSepa enum.
                    int? modeGenererNoPiece = ligne.Field<int?>(echangePrefRgltFrs.ModeGenererNoPiece.ColumnName);
                    int? modeGenererDtPiece = ligne.Field<int?>(echangePrefRgltFrs.ModeGenererDtPiece.ColumnName);
                    int? lib1Sepa = ligne.Field<int?>(echangePrefRgltFrs.Lib1Sepa.ColumnName);
                    int? lib2Sepa = ligne.Field<int?>(echangePrefRgltFrs.Lib2Sepa.ColumnName);
                    int? lib1RefCommerciale = ligne.Field<int?>(echangePrefRgltFrs.Lib1RefCommerciale.ColumnName);
                    int? lib2RefCommerciale = ligne.Field<int?>(echangePrefRgltFrs.Lib2RefCommerciale.ColumnName);

                    // Each value column keeps null when the column is null, each flag is a plain
                    // bool, and each nullable enum code either maps null to null or goes through
                    // EnumHelper.GetValueOfEnum.
                    var preference = new CO_PrefRgltFrs
                    {
                        DetailMvtTiers = ligne.Field<bool?>(echangePrefRgltFrs.DetailMvtTiers.ColumnName),
                        EstDetailMvtTiersObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstDetailMvtTiersObligatoire.ColumnName),
                        GenererUnRgltParFrs = ligne.Field<bool?>(echangePrefRgltFrs.GenererUnRgltParFrs.ColumnName),
                        EstGenererUnRgltParFrsObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstGenererUnRgltParFrsObligatoire.ColumnName),
                        GenererUneEcriRglt =ligne.Field<bool?>(echangePrefRgltFrs.GenererUneEcriRglt.ColumnName),
                        EstGenererUneEcriRgltObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstGenererUneEcriRgltObligatoire.ColumnName),
                        GlobaliserMvtFrs =ligne.Field<bool?>(echangePrefRgltFrs.GlobaliserMvtFrs.ColumnName),
                        EstGlobaliserMvtFrsObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstGlobaliserMvtFrsObligatoire.ColumnName),
                        EcriModifiable = ligne.Field<bool?>(echangePrefRgltFrs.EcriModifiable.ColumnName), 
                        EstEcriModifiableObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstEcriModifiableObligatoire.ColumnName),
                        ModeGenererNoPiece = modeGenererNoPiece == null
                            ? (ModeGenererNoPiece?)null
                            : EnumHelper.GetValueOfEnum<ModeGenererNoPiece>(modeGenererNoPiece.Value),
                        EstModeGenererNoPieceObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstModeGenererNoPieceObligatoire.ColumnName),
                        ModeGenererDtPiece = modeGenererDtPiece == null
                            ? (ModeGenererDtPiece?)null
                            : EnumHelper.GetValueOfEnum<ModeGenererDtPiece>(modeGenererDtPiece.Value),
                        EstModeGenererDtPieceObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstModeGenererDtPieceObligatoire.ColumnName),
                        UtiliserCptTransitoire = ligne.Field<bool?>(echangePrefRgltFrs.UtiliserCptTransitoire.ColumnName),
                        EstUtiliserCptTransitoireObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstUtiliserCptTransitoireObligatoire.ColumnName),
                        TypeRgltDansLibMvt = ligne.Field<bool?>(echangePrefRgltFrs.TypeRgltDansLibMvt.ColumnName),
                        EstTypeRgltDansLibMvtObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstTypeRgltDansLibMvtObligatoire.ColumnName),
                        LibCptDansLibMvt =ligne.Field<bool?>(echangePrefRgltFrs.LibCptDansLibMvt.ColumnName),
                        EstLibCptDansLibMvtObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstLibCptDansLibMvtObligatoire.ColumnName),
                        NoRgltDansNo =ligne.Field<bool?>(echangePrefRgltFrs.NoRgltDansNo.ColumnName),
                        EstNoRgltDansNoObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstNoRgltDansNoObligatoire.ColumnName),
                        BilletOrdre403 = ligne.Field<bool?>(echangePrefRgltFrs.BilletOrdre403.ColumnName),
                        EstBilletOrdre403Obligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstBilletOrdre403Obligatoire.ColumnName),
                        CheminFichierVirt =ligne.Field<string>(echangePrefRgltFrs.CheminFichierVirt.ColumnName),
                        EstCheminFichierVirtObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstCheminFichierVirtObligatoire.ColumnName),
                        DossierDansNomFichier =ligne.Field<bool?>(echangePrefRgltFrs.DossierDansNomFichier.ColumnName),
                        EstDossierDansNomFichierObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstDossierDansNomFichierObligatoire.ColumnName),
                        CptBancaireDansNomFichier = ligne.Field<bool?>(echangePrefRgltFrs.CptBancaireDansNomFichier.ColumnName),
                        EstCptBancaireDansNomFichierObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstCptBancaireDansNomFichierObligatoire.ColumnName),
                        LotMsgId =ligne.Field<bool?>(echangePrefRgltFrs.LotMsgId.ColumnName),
                        EstLotMsgIdObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstLotMsgIdObligatoire.ColumnName),
                        DebitGlobalMvt =ligne.Field<bool?>(echangePrefRgltFrs.DebitGlobalMvt.ColumnName),
                        EstDebitGlobalMvtObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstDebitGlobalMvtObligatoire.ColumnName),
                        Lib1Sepa = lib1Sepa == null
                            ? (ModeAlimLibelleSepa?)null
                            : EnumHelper.GetValueOfEnum<ModeAlimLibelleSepa>(lib1Sepa.Value),
                        EstLib1SepaObligatoire =ligne.Field<bool>(echangePrefRgltFrs.EstLib1SepaObligatoire.ColumnName),
                        Lib2Sepa = lib2Sepa == null
                            ? (ModeAlimLibelleSepa?)null
                            : EnumHelper.GetValueOfEnum<ModeAlimLibelleSepa>(lib2Sepa.Value),
                        EstLib2SepaObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstLib2SepaObligatoire.ColumnName),
                        LibPieceDansFichier =ligne.Field<bool?>(echangePrefRgltFrs.LibPieceDansFichier.ColumnName),
                        EstLibPieceDansFichierObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstLibPieceDansFichierObligatoire.ColumnName),
                        RefCommerciale =ligne.Field<bool?>(echangePrefRgltFrs.RefCommerciale.ColumnName),
                        EstRefCommercialeObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstRefCommercialeObligatoire.ColumnName),
                        Lib1RefCommerciale = lib1RefCommerciale == null
                            ? (ModeAlimLibelleSepa?)null
                            : EnumHelper.GetValueOfEnum<ModeAlimLibelleSepa>(lib1RefCommerciale.Value),
                        EstLib1RefCommercialeObligatoire =ligne.Field<bool>(echangePrefRgltFrs.EstLib1RefCommercialeObligatoire.ColumnName),
                        Lib2RefCommerciale = lib2RefCommerciale == null
                            ? (ModeAlimLibelleSepa?)null
                            : EnumHelper.GetValueOfEnum<ModeAlimLibelleSepa>(lib2RefCommerciale.Value),
                        EstLib2RefCommercialeObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstLib2RefCommercialeObligatoire.ColumnName),
                        EtatLettreAcc =ligne.Field<string>(echangePrefRgltFrs.EtatLettreAcc.ColumnName),
                        EstEtatLettreAccObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstEtatLettreAccObligatoire.ColumnName),
                        EtatRecap = ligne.Field<string>(echangePrefRgltFrs.EtatRecap.ColumnName),
                        EstEtatRecapObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstEtatRecapObligatoire.ColumnName),
                        EtatCheque =ligne.Field<string>(echangePrefRgltFrs.EtatCheque.ColumnName),
                        EstEtatChequeObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstEtatChequeObligatoire.ColumnName),
                        EtatBilletOrdre =ligne.Field<string>(echangePrefRgltFrs.EtatBilletOrdre.ColumnName),
                        EstEtatBilletOrdreObligatoire = ligne.Field<bool>(echangePrefRgltFrs.EstEtatBilletOrdreObligatoire.ColumnName)
                    };

                    // Appended under the RgltFrs entity name, one row for each source row.
                    conteneur.AddRow(echangePrefRgltFrs.NomEntite, new object[] { preference });
                }
            }

            return resultatExecution;
        }

        #endregion

        #region Clôture

        /// <summary>
        /// Builds one CO_PrefCloture for each row of the Cloture table. Every column is an account
        /// or journal string, a nullable bool option or a plain bool flag, so no enum mapping is
        /// needed here.
        /// </summary>
        private BusinessResult ConteneurPrefClotureVersEntitePrefCloture(IDataTransferContainer conteneur)
        {
            BusinessResult resultatExecution = new BusinessResult();

            if (conteneur != null)
            {
                EchangePrefCloture echangePrefCloture = new EchangePrefCloture();

                foreach (var ligne in conteneur[echangePrefCloture.NomTable])
                {
                    var preference = new CO_PrefCloture
                    {
                        CptPerte = ligne.Field<string>(echangePrefCloture.CptPerte.ColumnName),
                        EstCptPerteObligatoire = ligne.Field<bool>(echangePrefCloture.EstCptPerteObligatoire.ColumnName),
                        CptBenefice = ligne.Field<string>(echangePrefCloture.CptBenefice.ColumnName),
                        EstCptBeneficeObligatoire = ligne.Field<bool>(echangePrefCloture.EstCptBeneficeObligatoire.ColumnName),
                        AffResultat = ligne.Field<bool?>(echangePrefCloture.AffResultat.ColumnName),
                        EstAffResultatObligatoire = ligne.Field<bool>(echangePrefCloture.EstAffResultatObligatoire.ColumnName),
                        CptVariationCapital = ligne.Field<string>(echangePrefCloture.CptVariationCapital.ColumnName),
                        EstCptVariationCapitalObligatoire =ligne.Field<bool>(echangePrefCloture.EstCptVariationCapitalObligatoire.ColumnName),
                        JnlAffResultatFiscal = ligne.Field<string>(echangePrefCloture.JnlAffResultatFiscal.ColumnName),
                        EstJnlAffResultatFiscalObligatoire =ligne.Field<bool>(echangePrefCloture.EstJnlAffResultatFiscalObligatoire.ColumnName),
                        JnlAffResultatGestion =ligne.Field<string>(echangePrefCloture.JnlAffResultatGestion.ColumnName),
                        EstJnlAffResultatGestionObligatoire = ligne.Field<bool>(echangePrefCloture.EstJnlAffResultatGestionObligatoire.ColumnName),
                        JnlAffResultatMixte = ligne.Field<string>(echangePrefCloture.JnlAffResultatMixte.ColumnName),
                        EstJnlAffResultatMixteObligatoire =ligne.Field<bool>(echangePrefCloture.EstJnlAffResultatMixteObligatoire.ColumnName),
                        LettrAvantCloture =ligne.Field<bool?>(echangePrefCloture.LettrAvantCloture.ColumnName),
                        EstLettrAvantClotureObligatoire = ligne.Field<bool>(echangePrefCloture.EstLettrAvantClotureObligatoire.ColumnName),
                        RepriseParamArchivage =ligne.Field<bool?>(echangePrefCloture.RepriseParamArchivage.ColumnName),
                        EstRepriseParamArchivageObligatoire = ligne.Field<bool>(echangePrefCloture.EstRepriseParamArchivageObligatoire.ColumnName),
                        RepriseParamSupprExo =ligne.Field<bool?>(echangePrefCloture.RepriseParamSupprExo.ColumnName),
                        EstRepriseParamSupprExoObligatoire = ligne.Field<bool>(echangePrefCloture.EstRepriseParamSupprExoObligatoire.ColumnName),
                        CptATransformerGenExt =ligne.Field<string>(echangePrefCloture.CptATransformerGenExt.ColumnName),
                        EstCptATransformerGenExtObligatoire = ligne.Field<bool>(echangePrefCloture.EstCptATransformerGenExtObligatoire.ColumnName)
                    };

                    // SupprCptNonUtilises, SupprActiNonUtilisees and their flags are read only
                    // from 13.83.432, the same threshold as the newer general columns. Below it
                    // they keep the values the entity has after construction.
                    if (Definition.VersionGeneration >= new Version(13, 83, 432))
                    {
                        preference.SupprCptNonUtilises =
                            ligne.Field<bool?>(echangePrefCloture.SupprCptNonUtilises.ColumnName);
                        preference.EstSupprCptNonUtilisesObligatoire =
                            ligne.Field<bool>(echangePrefCloture.EstSupprCptNonUtilisesObligatoire.ColumnName);
                        preference.SupprActiNonUtilisees =
                            ligne.Field<bool?>(echangePrefCloture.SupprActiNonUtilisees.ColumnName);
                        preference.EstSupprActiNonUtiliseesObligatoire =
                            ligne.Field<bool>(echangePrefCloture.EstSupprActiNonUtiliseesObligatoire.ColumnName);
                    }

                    // Appended under the Cloture entity name, one row for each source row.
                    conteneur.AddRow(echangePrefCloture.NomEntite, new object[] {preference});
                }
            }

            return resultatExecution;
        }

        #endregion

        #region Analytique

        /// <summary>
        /// Declared static because it uses neither Definition nor Fournisseur: no Analytique column
        /// depends on the version, and nothing is loaded.
        /// </summary>
        private static BusinessResult ConteneurPrefAnalytiqueVersEntitePrefAnalytique(IDataTransferContainer conteneur)
        {
            BusinessResult resultatExecution = new BusinessResult();

            if (conteneur != null)
            {
                EchangePrefAnalytique echangePrefAnalytique = new EchangePrefAnalytique();

                foreach (var ligne in conteneur[echangePrefAnalytique.NomTable])
                {
                    // The only enum column of this table, read as a nullable integer before the
                    // entity is built.
                    var modePresentationGlAnaId = ligne.Field<int?>(echangePrefAnalytique.ModePresentationGLAnaId.ColumnName);
                    // ModePresentationGLAnaId differs from every other enum code in this file. A
                    // null code becomes the enum value 0, because the literal 0 converts to any
                    // enum type, instead of null, so a missing code arrives as that zero value
                    // rather than as absent.
                    var preference = new CO_PrefAnalytique
                    {
                        GereDecoupe = ligne.Field<bool?>(echangePrefAnalytique.GereDecoupe.ColumnName),
                        EstGereDecoupeObligatoire = ligne.Field<bool>(echangePrefAnalytique.EstGereDecoupeObligatoire.ColumnName),
                        CreationSurActiviteAuto = ligne.Field<bool?>(echangePrefAnalytique.CreationSurActiviteAuto.ColumnName),
                        EstCreationSurActiviteAutoObligatoire = ligne.Field<bool>(echangePrefAnalytique.EstCreationSurActiviteAutoObligatoire.ColumnName),
                        AffectSupCentPourCent = ligne.Field<bool?>(echangePrefAnalytique.AffectSupCentPourCent.ColumnName),
                        EstAffectSupCentPourCentObligatoire = ligne.Field<bool>(echangePrefAnalytique.EstAffectSupCentPourCentObligatoire.ColumnName),
                        ReportAffIndirectesGroupes = ligne.Field<bool?>(echangePrefAnalytique.ReportAffIndirectesGroupes.ColumnName),
                        EstReportAffIndirectesGroupesObligatoire =ligne.Field<bool>(echangePrefAnalytique.EstReportAffIndirectesGroupesObligatoire.ColumnName),
                        AfficherParamAutoSaisieValeursQte = ligne.Field<bool?>(echangePrefAnalytique.AfficherParamAutoSaisieValeursQte.ColumnName),
                        EstAfficherParamAutoSaisieValeursQteObligatoire =ligne.Field<bool>(echangePrefAnalytique.EstAfficherParamAutoSaisieValeursQteObligatoire.ColumnName),
                        ModePresentationGLAnaId = modePresentationGlAnaId != null
                            ? EnumHelper.GetValueOfEnum<ModePresentationGLAnalytique>(modePresentationGlAnaId.Value)
                            : 0,
                        EstModePresentationGLAnaIdObligatoire = ligne.Field<bool>(echangePrefAnalytique.EstModePresentationGLAnaIdObligatoire.ColumnName)
                    };

                    // Appended under the Analytique entity name, one row for each source row.
                    conteneur.AddRow(echangePrefAnalytique.NomEntite, new object[] { preference });
                }
            }

            return resultatExecution;
        }

        #endregion

        #region ComptaCollaboratif

        /// <summary>
        /// Builds one CO_PrefComptaCollaboratif for each row of the collaborative table. On a
        /// collaborative base the entity is created empty and filled from both the NonCaisse
        /// columns and the common columns. Otherwise each row starts from the dossier's
        /// PreferenceValeurEsclave, loaded once through Fournisseur, and only the common columns of
        /// the file are written over it. The load, and any failure it brings, happens before any
        /// row is read.
        /// </summary>
        private BusinessResult ConteneurPrefComptaCollaboratifVersEntitePrefComptaCollaboratif(IDataTransferContainer conteneur)
        {
            BusinessResult resultatExecution = new BusinessResult();

            if (conteneur != null)
            {
                EchangePrefComptaCollaboratif echangePrefComptaCollaboratif = new EchangePrefComptaCollaboratif();

                // Stays null on a collaborative base, where it is never read. On the other kind of
                // base it is set once, before the loop, and is then the source of every row's
                // starting entity.
                CO_PrefComptaCollaboratif preferenceAbsente = null;
                if (!((DefinitionCollaboratif)Definition).EstBaseCollaborative)
                {
                    // On va chercher la préférence Esclave du dossier
                    var cashRegisterAdminWCF = Fournisseur.ChargerAggregatPreferenceComptaCollaboratif(Definition.DossierId);
                    // The load result is merged into this step's result first, so whatever it
                    // carries reaches the caller, and the combined result is then tested.
                    resultatExecution.Merge(cashRegisterAdminWCF);
                    if (!resultatExecution.IsSuccess)
                    {
                        // Returning here means no row of the collaborative table is converted.
                        // MettreANiveauConteneur then merges this failure and, because the base is
                        // not collaborative, runs nothing more.
                        return resultatExecution;
                    }
                    // Only PreferenceValeurEsclave is kept from the loaded aggregate's Value.
                    preferenceAbsente = cashRegisterAdminWCF.Value.PreferenceValeurEsclave;
                }

                foreach (var ligne in conteneur[echangePrefComptaCollaboratif.NomTable])
                {
                    CO_PrefComptaCollaboratif preferences;
                    // Re-runs the same EstBaseCollaborative test that chose whether to load, so
                    // the load above and the branch taken per row follow one condition.
                    if (!((DefinitionCollaboratif)Definition).EstBaseCollaborative)
                    {
                        // Each row starts from the result of CloneableManager.DeepCopy on the
                        // loaded preference, called once per row, rather than from the loaded
                        // instance directly. On this path the NonCaisse columns of the file are
                        // not read at all.
                        preferences = CloneableManager.DeepCopy<CO_PrefComptaCollaboratif>(preferenceAbsente);
                    }
                    else
                    {
                        // A collaborative base has no stored preference to start from, so a new
                        // entity is filled from the NonCaisse columns before the common ones.
                        preferences = new CO_PrefComptaCollaboratif();
                        AlimenterPrefCollaboratifNonCaisse(echangePrefComptaCollaboratif, preferences, ligne);
                    }

                    // Runs on both paths, after the branch. The common columns therefore overwrite
                    // what the starting entity had for them, except the version-gated
                    // Est...Obligatoire flags, which are written only when their column holds a
                    // non-null value.
                    AlimenterPartieCommunePrefCollaboratif(echangePrefComptaCollaboratif, preferences, ligne);

                    // Appended under the collaborative entity name, one row for each source row.
                    conteneur.AddRow(echangePrefComptaCollaboratif.NomEntite, new object[] { preferences });
                }
            }

            // On a non-collaborative base this holds the merged load result; otherwise it is the
            // untouched new result.
            return resultatExecution;
        }

        /// <summary>
        /// Writes the columns used for both kinds of base into an existing entity, changing it in
        /// place. The entity may be newly created or may start from the dossier's stored
        /// preference, and that is why some flags are set only when the column has a value.
        /// Definition drives two version gates here.
        /// </summary>
        private void AlimenterPartieCommunePrefCollaboratif(EchangePrefComptaCollaboratif echangePrefComptaCollaboratif, CO_PrefComptaCollaboratif prefComptaCollaboratif, IDataTransferContainerRow ligne)
        {
            // Both enum codes are read up front as nullable integers.
            int? iTypeControleCaisse = ligne.Field<int?>(echangePrefComptaCollaboratif.TypeControleCaisse.ColumnName);
            int? iMontantCalculGraphique = ligne.Field<int?>(echangePrefComptaCollaboratif.MontantCalculGraphique.ColumnName);


            // These ungated pairs are assigned unconditionally, nulls included. On the path that
            // starts from the stored preference, a null column therefore replaces the stored
            // value.
            prefComptaCollaboratif.AutoriserVenteCredit = ligne.Field<bool?>(echangePrefComptaCollaboratif.AutoriserVenteCredit.ColumnName);
            prefComptaCollaboratif.EstAutoriserVenteCreditObligatoire = ligne.Field<bool>(echangePrefComptaCollaboratif.EstAutoriserVenteCreditObligatoire.ColumnName);
            prefComptaCollaboratif.DetaillerCredits = ligne.Field<bool?>(echangePrefComptaCollaboratif.DetaillerCredits.ColumnName);
            prefComptaCollaboratif.EstDetaillerCreditsObligatoire = ligne.Field<bool>(echangePrefComptaCollaboratif.EstDetaillerCreditsObligatoire.ColumnName);
            prefComptaCollaboratif.CompteEcartMoins = ligne.Field<string>(echangePrefComptaCollaboratif.CompteEcartMoins.ColumnName);
            prefComptaCollaboratif.EstCompteEcartMoinsObligatoire = ligne.Field<bool>(echangePrefComptaCollaboratif.EstCompteEcartMoinsObligatoire.ColumnName);
            prefComptaCollaboratif.CompteEcartPlus = ligne.Field<string>(echangePrefComptaCollaboratif.CompteEcartPlus.ColumnName);
            prefComptaCollaboratif.EstCompteEcartPlusObligatoire =ligne.Field<bool>(echangePrefComptaCollaboratif.EstCompteEcartPlusObligatoire.ColumnName);
            prefComptaCollaboratif.CompteCredit =ligne.Field<string>(echangePrefComptaCollaboratif.CompteCredit.ColumnName);
            prefComptaCollaboratif.EstCompteCreditObligatoire =ligne.Field<bool>(echangePrefComptaCollaboratif.EstCompteCreditObligatoire.ColumnName);
            prefComptaCollaboratif.GererAvanceCredit =ligne.Field<bool?>(echangePrefComptaCollaboratif.GererAvancesCredit.ColumnName);
            prefComptaCollaboratif.EstGererAvanceCreditObligatoire =
                ligne.Field<bool>(echangePrefComptaCollaboratif.EstGererAvancesCreditObligatoire.ColumnName);
            prefComptaCollaboratif.AfficherCompteClientCredit =
                ligne.Field<bool?>(echangePrefComptaCollaboratif.AfficherCompteClientCredit.ColumnName);
            prefComptaCollaboratif.EstAfficherCompteClientCreditObligatoire =
                ligne.Field<bool>(echangePrefComptaCollaboratif.EstAfficherCompteClientCreditObligatoire.ColumnName);
            prefComptaCollaboratif.GererStatistiquesClient =
                ligne.Field<bool?>(echangePrefComptaCollaboratif.GererStatistiquesClient.ColumnName);
            prefComptaCollaboratif.EstGererStatistiquesClientObligatoire =
                ligne.Field<bool>(echangePrefComptaCollaboratif.EstGererStatistiquesClientObligatoire.ColumnName);

            // TypeControleCaisse follows the null-to-null enum rule, and its plain bool flag is
            // written on every call.
            prefComptaCollaboratif.TypeControleCaisse = iTypeControleCaisse == null
                ? (TypeControleCaisse?) null
                : EnumHelper.GetValueOfEnum<TypeControleCaisse>(iTypeControleCaisse.Value);
            prefComptaCollaboratif.EstTypeControleCaisseObligatoire = ligne.Field<bool>(
                echangePrefComptaCollaboratif.EstTypeControleCaisseObligatoire.ColumnName);

            //Vérification si la version de la table CO_PrefComptaCollaboratif est exploitable pour récupérer les informations relatives à l'ajout du calcul statistiques.
            if (Definition.VersionGeneration >= new Version(13, 83, 422))
            {
                // Gated from 13.83.422, lower than the 13.83.432 threshold used elsewhere in this
                // file. A 13.83.425 file therefore gets MontantCalculGraphique but not the
                // 13.83.432 NonCaisse columns.
                prefComptaCollaboratif.MontantCalculGraphique = iMontantCalculGraphique == null
                    ? (TypeMontantUtilise?) null
                    : EnumHelper.GetValueOfEnum<TypeMontantUtilise>(iMontantCalculGraphique.Value);
                // Read as a nullable bool and assigned only when non-null. A null column leaves
                // the entity's current flag in place, which on the non-collaborative path is the
                // stored preference's value.
                var estMontantCalculGraphiqueObligatoire = ligne.Field<bool?>(echangePrefComptaCollaboratif.EstMontantCalculGraphiqueObligatoire.ColumnName);
                if (estMontantCalculGraphiqueObligatoire != null)
                {
                    prefComptaCollaboratif.EstMontantCalculGraphiqueObligatoire =
                        estMontantCalculGraphiqueObligatoire.Value;
                }
            }

            //Vérification si la version de la table CO_PrefComptaCollaboratif est exploitable pour récupérer les informations relatives à l'ajout sur le Fond de caisse.
            if (Definition.VersionGeneration >= new Version(13, 83, 489))
            {
                // From 13.83.489, three value and flag pairs. The values GererFondCaisse,
                // ValeurFondCaisse (a nullable decimal) and BloquerFondCaisse are assigned even
                // when null, while each flag follows the only-when-non-null rule.
                prefComptaCollaboratif.GererFondCaisse = ligne.Field<bool?>(echangePrefComptaCollaboratif.GererFondCaisse.ColumnName);
                // The local estGererFondCaisseObligatoire is reused for the next two flags. Each
                // reuse first reads a new column, so every null test sees the value just read.
                var estGererFondCaisseObligatoire = ligne.Field<bool?>(echangePrefComptaCollaboratif.EstGererFondCaisseObligatoire.ColumnName);
                if (estGererFondCaisseObligatoire != null)
                {
                    prefComptaCollaboratif.EstGererFondCaisseObligatoire = estGererFondCaisseObligatoire.Value;
                }
                prefComptaCollaboratif.ValeurFondCaisse = ligne.Field<decimal?>(echangePrefComptaCollaboratif.ValeurFondCaisse.ColumnName);
                // The local now holds the EstValeurFondCaisseObligatoire column.
                estGererFondCaisseObligatoire = ligne.Field<bool?>(echangePrefComptaCollaboratif.EstValeurFondCaisseObligatoire.ColumnName);
                if (estGererFondCaisseObligatoire != null)
                {
                    prefComptaCollaboratif.EstValeurFondCaisseObligatoire = estGererFondCaisseObligatoire.Value;
                }
                prefComptaCollaboratif.BloquerFondCaisse = ligne.Field<bool?>(echangePrefComptaCollaboratif.BloquerFondCaisse.ColumnName);
                // The local now holds the EstBloquerFondCaisseObligatoire column.
                estGererFondCaisseObligatoire = ligne.Field<bool?>(echangePrefComptaCollaboratif.EstBloquerFondCaisseObligatoire.ColumnName);
                if (estGererFondCaisseObligatoire != null)
                {
                    prefComptaCollaboratif.EstBloquerFondCaisseObligatoire = estGererFondCaisseObligatoire.Value;
                }
            }

        }

        /// <summary>
        /// Fills the columns that are taken from the file only on a collaborative base, because
        /// this method is called only on a newly created entity. Two version gates, 13.83.432 and
        /// 15.3.0, add further columns.
        /// </summary>
        private void AlimenterPrefCollaboratifNonCaisse(EchangePrefComptaCollaboratif echangePrefComptaCollaboratif, CO_PrefComptaCollaboratif prefComptaCollaboratif, IDataTransferContainerRow ligne)
        {
            // The ModeQualificationId and ModeUtilisationId codes are read as nullable integers
            // for the enum mapping below.
            int? iModeQualificationId = ligne.Field<int?>(echangePrefComptaCollaboratif.ModeQualificationId.ColumnName);
            int? iModeUtilisationId = ligne.Field<int?>(echangePrefComptaCollaboratif.ModeUtilisationId.ColumnName);

            // Ungated pairs. Every flag in this method is a plain bool written unconditionally,
            // since there is no stored value to keep.
            prefComptaCollaboratif.AfficherNumeroCompte = ligne.Field<bool?>(echangePrefComptaCollaboratif.AfficherNumeroCompte.ColumnName);
            prefComptaCollaboratif.EstAfficherNumeroCompteObligatoire = ligne.Field<bool>(echangePrefComptaCollaboratif.EstAfficherNumeroCompteObligatoire.ColumnName);
            prefComptaCollaboratif.InverserMontantDebitCredit =
                ligne.Field<bool?>(echangePrefComptaCollaboratif.InverserMontantDebitCredit.ColumnName);
            prefComptaCollaboratif.EstInverserMontantDebitCreditObligatoire =
                ligne.Field<bool>(echangePrefComptaCollaboratif.EstInverserMontantDebitCreditObligatoire.ColumnName);
            prefComptaCollaboratif.AfficherNumeroPiece =ligne.Field<bool?>(echangePrefComptaCollaboratif.AfficherNumeroPiece.ColumnName);
            prefComptaCollaboratif.EstAfficherNumeroPieceObligatoire =ligne.Field<bool>(echangePrefComptaCollaboratif.EstAfficherNumeroPieceObligatoire.ColumnName);
            prefComptaCollaboratif.AfficherDateFacture = ligne.Field<bool?>(echangePrefComptaCollaboratif.AfficherDateFacture.ColumnName);
            prefComptaCollaboratif.EstAfficherDateFactureObligatoire = ligne.Field<bool>(echangePrefComptaCollaboratif.EstAfficherDateFactureObligatoire.ColumnName);
            // A null code gives a null ModeQualificationId; any other code goes through
            // EnumHelper.GetValueOfEnum<TypeModeDeQualification>.
            prefComptaCollaboratif.ModeQualificationId = iModeQualificationId == null
                    ? (TypeModeDeQualification?) null
                    : EnumHelper.GetValueOfEnum<TypeModeDeQualification>(iModeQualificationId.Value);
            prefComptaCollaboratif.EstModeQualificationIdObligatoire =
                ligne.Field<bool>(echangePrefComptaCollaboratif.EstModeQualificationIdObligatoire.ColumnName);
            // NbMaxLigneConsultationBalance and NbMaxLigneConsultationGL are copied as nullable
            // ints with no range check, so zero or negative values pass through unchanged.
            prefComptaCollaboratif.NbMaxLigneConsultationBalance =
                ligne.Field<int?>(echangePrefComptaCollaboratif.NbMaxLigneConsultationBalance.ColumnName);
            prefComptaCollaboratif.EstNbMaxLigneConsultationBalanceObligatoire =
                ligne.Field<bool>(echangePrefComptaCollaboratif.EstNbMaxLigneConsultationBalanceObligatoire.ColumnName);
            prefComptaCollaboratif.NbMaxLigneConsultationGL =
                ligne.Field<int?>(echangePrefComptaCollaboratif.NbMaxLigneConsultationGL.ColumnName);
            prefComptaCollaboratif.EstNbMaxLigneConsultationGLObligatoire =
                ligne.Field<bool>(echangePrefComptaCollaboratif.EstNbMaxLigneConsultationGLObligatoire.ColumnName);
            // ModeUtilisationId follows the same null-to-null enum rule, mapped to
            // ModeUtilisation.
            prefComptaCollaboratif.ModeUtilisationId = iModeUtilisationId == null
                ? (ModeUtilisation?) null
                : EnumHelper.GetValueOfEnum<ModeUtilisation>(iModeUtilisationId.Value);
            prefComptaCollaboratif.EstModeUtilisationIdObligatoire = ligne.Field<bool>(
                echangePrefComptaCollaboratif.EstModeUtilisationIdObligatoire.ColumnName);

            //Analyse de la version du DataContract récupéré par rapport a la version de ce masque.
            //13.83.432
            if (Definition.VersionGeneration >= new Version(13, 83, 432))
            {
                // The large block read only from 13.83.432 covers AfficherNumeroFacture, the
                // CodeJnl columns, AutoriserEcritureBanque, the Marchandises and Prestations TVA
                // columns, and the Cpt account columns. A file from 13.83.431 or earlier leaves
                // all of these at the values a new CO_PrefComptaCollaboratif has.
                prefComptaCollaboratif.AfficherNumeroFacture = ligne.Field<bool?>(echangePrefComptaCollaboratif.AfficherNumeroFacture.ColumnName);
                prefComptaCollaboratif.EstAfficherNumeroFactureObligatoire = ligne.Field<bool>(echangePrefComptaCollaboratif.EstAfficherNumeroFactureObligatoire.ColumnName);
                prefComptaCollaboratif.CodeJnlVente = ligne.Field<string>(echangePrefComptaCollaboratif.CodeJnlVente.ColumnName);
                prefComptaCollaboratif.EstCodeJnlVenteObligatoire = ligne.Field<bool>(echangePrefComptaCollaboratif.EstCodeJnlVenteObligatoire.ColumnName);
                prefComptaCollaboratif.AutoriserEcritureBanque =
                    ligne.Field<bool?>(echangePrefComptaCollaboratif.AutoriserEcritureBanque.ColumnName);
                prefComptaCollaboratif.EstAutoriserEcritureBanqueObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstAutoriserEcritureBanqueObligatoire.ColumnName);
                prefComptaCollaboratif.CodeJnlCommun =
                    ligne.Field<string>(echangePrefComptaCollaboratif.CodeJnlCommun.ColumnName);
                prefComptaCollaboratif.EstCodeJnlCommunObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstCodeJnlCommunObligatoire.ColumnName);
                prefComptaCollaboratif.CodeJnlCB = ligne.Field<string>(echangePrefComptaCollaboratif.CodeJnlCB.ColumnName);
                prefComptaCollaboratif.EstCodeJnlCBObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstCodeJnlCBObligatoire.ColumnName);
                prefComptaCollaboratif.CodeJnlCheque = ligne.Field<string>(echangePrefComptaCollaboratif.CodeJnlCheque.ColumnName);
                prefComptaCollaboratif.EstCodeJnlChequeObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstCodeJnlChequeObligatoire.ColumnName);
                prefComptaCollaboratif.CodeJnlVirement =
                    ligne.Field<string>(echangePrefComptaCollaboratif.CodeJnlVirement.ColumnName);
                prefComptaCollaboratif.EstCodeJnlVirementObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstCodeJnlVirementObligatoire.ColumnName);
                prefComptaCollaboratif.CodeJnlPrelevement =
                    ligne.Field<string>(echangePrefComptaCollaboratif.CodeJnlPrelevement.ColumnName);
                prefComptaCollaboratif.EstCodeJnlPrelevementObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstCodeJnlPrelevementObligatoire.ColumnName);
                prefComptaCollaboratif.CodeJnlEspeces =
                    ligne.Field<string>(echangePrefComptaCollaboratif.CodeJnlEspeces.ColumnName);
                prefComptaCollaboratif.EstCodeJnlEspecesObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstCodeJnlEspecesObligatoire.ColumnName);
                prefComptaCollaboratif.CodeJnlAutre = ligne.Field<string>(echangePrefComptaCollaboratif.CodeJnlAutre.ColumnName);
                prefComptaCollaboratif.EstCodeJnlAutreObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstCodeJnlAutreObligatoire.ColumnName);
                // Marchandises columns come in Cpt and Code pairs for each name suffix 20, 10, 85,
                // 55, 21 and 0, each column with its own plain bool flag. All are strings passed
                // through unchanged.
                prefComptaCollaboratif.MarchandisesCptTVA20 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.MarchandisesCptTVA20.ColumnName);
                prefComptaCollaboratif.EstMarchandisesCptTVA20Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstMarchandisesCptTVA20Obligatoire.ColumnName);
                prefComptaCollaboratif.MarchandisesCodeTVA20 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.MarchandisesCodeTVA20.ColumnName);
                prefComptaCollaboratif.EstMarchandisesCodeTVA20Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstMarchandisesCodeTVA20Obligatoire.ColumnName);
                prefComptaCollaboratif.MarchandisesCptTVA10 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.MarchandisesCptTVA10.ColumnName);
                prefComptaCollaboratif.EstMarchandisesCptTVA10Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstMarchandisesCptTVA10Obligatoire.ColumnName);
                prefComptaCollaboratif.MarchandisesCodeTVA10 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.MarchandisesCodeTVA10.ColumnName);
                prefComptaCollaboratif.EstMarchandisesCodeTVA10Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstMarchandisesCodeTVA10Obligatoire.ColumnName);
                prefComptaCollaboratif.MarchandisesCptTVA85 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.MarchandisesCptTVA85.ColumnName);
                prefComptaCollaboratif.EstMarchandisesCptTVA85Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstMarchandisesCptTVA85Obligatoire.ColumnName);
                prefComptaCollaboratif.MarchandisesCodeTVA85 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.MarchandisesCodeTVA85.ColumnName);
                prefComptaCollaboratif.EstMarchandisesCodeTVA85Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstMarchandisesCodeTVA85Obligatoire.ColumnName);
                prefComptaCollaboratif.MarchandisesCptTVA55 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.MarchandisesCptTVA55.ColumnName);
                prefComptaCollaboratif.EstMarchandisesCptTVA55Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstMarchandisesCptTVA55Obligatoire.ColumnName);
                prefComptaCollaboratif.MarchandisesCodeTVA55 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.MarchandisesCodeTVA55.ColumnName);
                prefComptaCollaboratif.EstMarchandisesCodeTVA55Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstMarchandisesCodeTVA55Obligatoire.ColumnName);
                prefComptaCollaboratif.MarchandisesCptTVA21 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.MarchandisesCptTVA21.ColumnName);
                prefComptaCollaboratif.EstMarchandisesCptTVA21Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstMarchandisesCptTVA21Obligatoire.ColumnName);
                prefComptaCollaboratif.MarchandisesCodeTVA21 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.MarchandisesCodeTVA21.ColumnName);
                prefComptaCollaboratif.EstMarchandisesCodeTVA21Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstMarchandisesCodeTVA21Obligatoire.ColumnName);
                prefComptaCollaboratif.MarchandisesCptTVA0 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.MarchandisesCptTVA0.ColumnName);
                prefComptaCollaboratif.EstMarchandisesCptTVA0Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstMarchandisesCptTVA0Obligatoire.ColumnName);
                prefComptaCollaboratif.MarchandisesCodeTVA0 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.MarchandisesCodeTVA0.ColumnName);
                prefComptaCollaboratif.EstMarchandisesCodeTVA0Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstMarchandisesCodeTVA0Obligatoire.ColumnName);
                // The same six suffixes for Prestations, in the same order with Cpt before Code.
                prefComptaCollaboratif.PrestationsCptTVA20 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.PrestationsCptTVA20.ColumnName);
                prefComptaCollaboratif.EstPrestationsCptTVA20Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstPrestationsCptTVA20Obligatoire.ColumnName);
                prefComptaCollaboratif.PrestationsCodeTVA20 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.PrestationsCodeTVA20.ColumnName);
                prefComptaCollaboratif.EstPrestationsCodeTVA20Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstPrestationsCodeTVA20Obligatoire.ColumnName);
                prefComptaCollaboratif.PrestationsCptTVA10 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.PrestationsCptTVA10.ColumnName);
                prefComptaCollaboratif.EstPrestationsCptTVA10Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstPrestationsCptTVA10Obligatoire.ColumnName);
                prefComptaCollaboratif.PrestationsCodeTVA10 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.PrestationsCodeTVA10.ColumnName);
                prefComptaCollaboratif.EstPrestationsCodeTVA10Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstPrestationsCodeTVA10Obligatoire.ColumnName);
                prefComptaCollaboratif.PrestationsCptTVA85 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.PrestationsCptTVA85.ColumnName);
                prefComptaCollaboratif.EstPrestationsCptTVA85Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstPrestationsCptTVA85Obligatoire.ColumnName);
                prefComptaCollaboratif.PrestationsCodeTVA85 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.PrestationsCodeTVA85.ColumnName);
                prefComptaCollaboratif.EstPrestationsCodeTVA85Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstPrestationsCodeTVA85Obligatoire.ColumnName);
                prefComptaCollaboratif.PrestationsCptTVA55 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.PrestationsCptTVA55.ColumnName);
                prefComptaCollaboratif.EstPrestationsCptTVA55Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstPrestationsCptTVA55Obligatoire.ColumnName);
                prefComptaCollaboratif.PrestationsCodeTVA55 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.PrestationsCodeTVA55.ColumnName);
                prefComptaCollaboratif.EstPrestationsCodeTVA55Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstPrestationsCodeTVA55Obligatoire.ColumnName);
                prefComptaCollaboratif.PrestationsCptTVA21 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.PrestationsCptTVA21.ColumnName);
                prefComptaCollaboratif.EstPrestationsCptTVA21Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstPrestationsCptTVA21Obligatoire.ColumnName);
                prefComptaCollaboratif.PrestationsCodeTVA21 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.PrestationsCodeTVA21.ColumnName);
                prefComptaCollaboratif.EstPrestationsCodeTVA21Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstPrestationsCodeTVA21Obligatoire.ColumnName);
                prefComptaCollaboratif.PrestationsCptTVA0 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.PrestationsCptTVA0.ColumnName);
                prefComptaCollaboratif.EstPrestationsCptTVA0Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstPrestationsCptTVA0Obligatoire.ColumnName);
                prefComptaCollaboratif.PrestationsCodeTVA0 =
                    ligne.Field<string>(echangePrefComptaCollaboratif.PrestationsCodeTVA0.ColumnName);
                prefComptaCollaboratif.EstPrestationsCodeTVA0Obligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstPrestationsCodeTVA0Obligatoire.ColumnName);
                // The remaining settings of this block: CptAuxiliaire, Incrementer, CptAcompte and
                // the two CptVentes columns.
                prefComptaCollaboratif.CptAuxiliaire = ligne.Field<string>(echangePrefComptaCollaboratif.CptAuxiliaire.ColumnName);
                prefComptaCollaboratif.EstCptAuxiliaireObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstCptAuxiliaireObligatoire.ColumnName);
                prefComptaCollaboratif.Incrementer = ligne.Field<bool?>(echangePrefComptaCollaboratif.Incrementer.ColumnName);
                prefComptaCollaboratif.EstIncrementerObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstIncrementerObligatoire.ColumnName);
                prefComptaCollaboratif.CptAcompte = ligne.Field<string>(echangePrefComptaCollaboratif.CptAcompte.ColumnName);
                prefComptaCollaboratif.EstCptAcompteObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstCptAcompteObligatoire.ColumnName);
                prefComptaCollaboratif.CptVentesMarchandises =
                    ligne.Field<string>(echangePrefComptaCollaboratif.CptVentesMarchandises.ColumnName);
                prefComptaCollaboratif.EstCptVentesMarchandisesObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstCptVentesMarchandisesObligatoire.ColumnName);
                prefComptaCollaboratif.CptVentesPrestations =
                    ligne.Field<string>(echangePrefComptaCollaboratif.CptVentesPrestations.ColumnName);
                prefComptaCollaboratif.EstCptVentesPrestationsObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstCptVentesPrestationsObligatoire.ColumnName);
                // TypeCpt is copied as a raw nullable int, not mapped through EnumHelper like the
                // other integer codes of this method.
                prefComptaCollaboratif.TypeCpt = ligne.Field<int?>(echangePrefComptaCollaboratif.TypeCpt.ColumnName);
                prefComptaCollaboratif.EstTypeCptObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstTypeCptObligatoire.ColumnName);
                prefComptaCollaboratif.CptComptable = ligne.Field<string>(echangePrefComptaCollaboratif.CptComptable.ColumnName);
                prefComptaCollaboratif.EstCptComptableObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstCptComptableObligatoire.ColumnName);
                // One account string and flag for each of CB, Cheque, Virement, Prelevement,
                // Especes and Autre, the same suffixes as the CodeJnl columns read above.
                prefComptaCollaboratif.CptCB = ligne.Field<string>(echangePrefComptaCollaboratif.CptCB.ColumnName);
                prefComptaCollaboratif.EstCptCBObligatoire = ligne.Field<bool>(echangePrefComptaCollaboratif.EstCptCBObligatoire.ColumnName);
                prefComptaCollaboratif.CptCheque = ligne.Field<string>(echangePrefComptaCollaboratif.CptCheque.ColumnName);
                prefComptaCollaboratif.EstCptChequeObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstCptChequeObligatoire.ColumnName);
                prefComptaCollaboratif.CptVirement = ligne.Field<string>(echangePrefComptaCollaboratif.CptVirement.ColumnName);
                prefComptaCollaboratif.EstCptVirementObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstCptVirementObligatoire.ColumnName);
                prefComptaCollaboratif.CptPrelevement = ligne.Field<string>(echangePrefComptaCollaboratif.CptPrelevement.ColumnName);
                prefComptaCollaboratif.EstCptPrelevementObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstCptPrelevementObligatoire.ColumnName);
                prefComptaCollaboratif.CptEspeces = ligne.Field<string>(echangePrefComptaCollaboratif.CptEspeces.ColumnName);
                prefComptaCollaboratif.EstCptEspecesObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstCptEspecesObligatoire.ColumnName);
                prefComptaCollaboratif.CptAutre = ligne.Field<string>(echangePrefComptaCollaboratif.CptAutre.ColumnName);
                prefComptaCollaboratif.EstCptAutreObligatoire =
                    ligne.Field<bool>(echangePrefComptaCollaboratif.EstCptAutreObligatoire.ColumnName);
            }

            //15.3.0
            if (Definition.VersionGeneration >= new Version(15, 3, 0))
            {
                // Read only from 15.3.0. A 15.2 file skips this pair even though it passed the
                // 13.83.432 gate, while any version from 15.3.0 gets both blocks.
                prefComptaCollaboratif.AutoriserAjoutInterfaceAuDossier = ligne.Field<bool?>(echangePrefComptaCollaboratif.AutoriserAjoutInterfaceAuDossier.ColumnName);
                prefComptaCollaboratif.EstAutoriserAjoutInterfaceAuDossierObligatoire = ligne.Field<bool>(echangePrefComptaCollaboratif.EstAutoriserAjoutInterfaceAuDossierObligatoire.ColumnName);
            }
        }

        #endregion

        #region Ecriture Dossier

        /// <summary>
        /// Lazily created descriptor for the EcritureDossier table. Being public, code outside the
        /// class reading it gets the same instance this class uses.
        /// </summary>
        public EchangePrefEcritureDossier EchangePrefEcritureDossier
        {
            get
            {
                // Created on first access. Later reads on this instance return the same object, so
                // the conversion loop and ContruirePrefEcrituresDossier share one descriptor
                // across rows and calls.
                if (_echangePrefEcritureDossier == null)
                {
                    _echangePrefEcritureDossier = new EchangePrefEcritureDossier();
                }
                return _echangePrefEcritureDossier;
            }
        }

        /// <summary>
        /// Follows the same shape as the other converters, but the descriptor comes from the
        /// property and each entity is built in ContruirePrefEcrituresDossier. Nothing is merged
        /// into the result.
        /// </summary>
        private BusinessResult ConteneurPrefEcritureDossierVersEntitePrefEcritureDossier(IDataTransferContainer conteneur)
        {
            BusinessResult resultatExecution = new BusinessResult();

            if (conteneur != null)
            {
                //récupére les lignes du conteneur qui correspondent au préférence a mettre à jour.
                foreach (IDataTransferContainerRow ligne in conteneur[EchangePrefEcritureDossier.NomTable])
                {
                    // One entity row for each source row, built and wrapped in a one-element
                    // object array in a single step.
                    conteneur.AddRow(EchangePrefEcritureDossier.NomEntite, new object[] {ContruirePrefEcrituresDossier(ligne)});
                }
            }
            return resultatExecution;
        }

        /// <summary>
        /// Builds one CO_PrefEcritureDossier from a row, with no version gate. Enum codes are
        /// pre-read as nullable ints, and the ';'-separated TypeSaisieAutoriseRegltLettrage text is
        /// turned into a list before the object initializer runs.
        /// </summary>
        private CO_PrefEcritureDossier ContruirePrefEcrituresDossier(IDataTransferContainerRow ligneConteneur)
        {
            #region Récupération des informations

            // The locals devise1 and devise2 hold the Quantite1 and Quantite2 codes. Both are
            // mapped to ModePermanenceEcri below, as are ActiviteAnalytique, Numero, Date1 and
            // Date2.
            int? devise1 = ligneConteneur.Field<int?>(EchangePrefEcritureDossier.Quantite1.ColumnName);
            int? devise2 = ligneConteneur.Field<int?>(EchangePrefEcritureDossier.Quantite2.ColumnName);
            int? activiteAnalytique = ligneConteneur.Field<int?>(EchangePrefEcritureDossier.ActiviteAnalytique.ColumnName);
            int? numero = ligneConteneur.Field<int?>(EchangePrefEcritureDossier.Numero.ColumnName);
            int? date1 = ligneConteneur.Field<int?>(EchangePrefEcritureDossier.Date1.ColumnName);
            int? date2 = ligneConteneur.Field<int?>(EchangePrefEcritureDossier.Date2.ColumnName);
            // retourCurseurSaisieEcon holds the RetourCurseurEcrSuivante code, which is mapped to
            // ModeCurseurEcri.
            int? retourCurseurSaisieEcon = ligneConteneur.Field<int?>(EchangePrefEcritureDossier.RetourCurseurEcrSuivante.ColumnName);
            // Read as text rather than as an integer, because this column holds several codes
            // separated by ';'.
            string typeSaisieAutoriseRegltLettrage = ligneConteneur.Field<string>(EchangePrefEcritureDossier.TypeSaisieAutoriseRegltLettrage.ColumnName);
            // The TypeTauxDeviseId code, mapped later to EnumTypeTauxChange under the null-to-null
            // rule.
            int? typeTauxDevise = ligneConteneur.Field<int?>(EchangePrefEcritureDossier.TypeTauxDeviseId.ColumnName);

            //recupération de la liste des cases a cocher
            var enumMasqueSaisieEcriture = new List<MasqueSaisieEcriture>();
            // When IsNotNullOrEmpty is false, the list assigned to TypeSaisieAutoriseRegltLettrage
            // is empty rather than null.
            if (typeSaisieAutoriseRegltLettrage.IsNotNullOrEmpty())
            {
                enumMasqueSaisieEcriture = new List<MasqueSaisieEcriture>();
                // Split keeps empty pieces, so "1;;3;" yields "1", "", "3" and "".
                var indice = typeSaisieAutoriseRegltLettrage.Split(';');
                int intTemp;
                foreach (var s in indice)
                {
                    // Pieces that are not integers are skipped without any error. TryParse accepts
                    // surrounding spaces and a leading sign, so " 2" gives 2, while "x" or ""
                    // gives nothing. Traced through "1;;3;x", the list ends up holding the values
                    // for 1 and 3, in that order.
                    if (Int32.TryParse(s, out intTemp))
                    {
                        // Each parsed code is added as it comes, so a repeated code such as "2;2"
                        // appears twice, and the list keeps source order with no sorting or
                        // de-duplication.
                        enumMasqueSaisieEcriture.Add(EnumHelper.GetValueOfEnum<MasqueSaisieEcriture>(intTemp));
                    }
                }
            }

            #endregion

            // variable d'échange avec le service
            CO_PrefEcritureDossier preferences = new CO_PrefEcritureDossier
            {
                Quantite1 = devise1 == null ? (ModePermanenceEcri?)null : EnumHelper.GetValueOfEnum<ModePermanenceEcri>(devise1.Value),
                EstQuantite1Obligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstQuantite1Obligatoire.ColumnName),
                Quantite2 = devise2 == null ? (ModePermanenceEcri?)null : EnumHelper.GetValueOfEnum<ModePermanenceEcri>(devise2.Value),
                EstQuantite2Obligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstQuantite2Obligatoire.ColumnName),
                ActiviteAnalytique = activiteAnalytique == null ? (ModePermanenceEcri?)null : EnumHelper.GetValueOfEnum<ModePermanenceEcri>(activiteAnalytique.Value),
                EstActiviteAnalytiqueObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstActiviteAnalytiqueObligatoire.ColumnName),
                CodeTva = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.CodeTva.ColumnName),
                EstCodeTvaObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstCodeTvaObligatoire.ColumnName),
                Numero = numero == null ? (ModePermanenceEcri?)null : EnumHelper.GetValueOfEnum<ModePermanenceEcri>(numero.Value),
                EstNumeroObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstNumeroObligatoire.ColumnName),
                Date1 = date1 == null ? (ModePermanenceEcri?)null : EnumHelper.GetValueOfEnum<ModePermanenceEcri>(date1.Value),
                EstDate1Obligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstDate1Obligatoire.ColumnName),
                Date2 = date2 == null ? (ModePermanenceEcri?)null : EnumHelper.GetValueOfEnum<ModePermanenceEcri>(date2.Value),
                EstDate2Obligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstDate2Obligatoire.ColumnName),
                QualifiantMouvement = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.QualifiantMouvement.ColumnName),
                EstQualifiantMouvementObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstQualifiantMouvementObligatoire.ColumnName),
                LibelleMouvement = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.LibelleMouvement.ColumnName),
                EstLibelleMouvementObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstLibelleMouvementObligatoire.ColumnName),
                LibellePiece = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.LibellePiece.ColumnName),
                EstLibellePieceObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstLibellePieceObligatoire.ColumnName),
                DateFacture = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.DateFacture.ColumnName),
                EstDateFactureObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstDateFactureObligatoire.ColumnName),
                NumeroFacture = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.NumeroFacture.ColumnName),
                EstNumeroFactureObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstNumeroFactureObligatoire.ColumnName),
                TypeDocument = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.TypeDocument.ColumnName),
                EstTypeDocumentObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstTypeDocumentObligatoire.ColumnName),
                ControleUniciteNumPiece = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.ControleUniciteNumPiece.ColumnName),
                EstControleUniciteNumPieceObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstControleUniciteNumPieceObligatoire.ColumnName),
                RetourCurseurEcrSuivante = retourCurseurSaisieEcon == null ? (ModeCurseurEcri?)null : EnumHelper.GetValueOfEnum<ModeCurseurEcri>(retourCurseurSaisieEcon.Value),
                EstRetourCurseurEcrSuivanteObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstRetourCurseurEcrSuivanteObligatoire.ColumnName),
                SaisieDatesEcheances = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.SaisieDatesEcheances.ColumnName),
                EstSaisieDatesEcheancesObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstSaisieDatesEcheancesObligatoire.ColumnName),
                EcheancesFournisseurs = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.EcheancesFournisseurs.ColumnName),
                EstEcheancesFournisseursObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstEcheancesFournisseursObligatoire.ColumnName),
                ComptesFournisseurs = ligneConteneur.Field<string>(EchangePrefEcritureDossier.ComptesFournisseurs.ColumnName),
                EstComptesFournisseursObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstComptesFournisseursObligatoire.ColumnName),
                EcheancesClients = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.EcheancesClients.ColumnName),
                EstEcheancesClientsObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstEcheancesClientsObligatoire.ColumnName),
                ComptesClients = ligneConteneur.Field<string>(EchangePrefEcritureDossier.ComptesClients.ColumnName),
                EstComptesClientsObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstComptesClientsObligatoire.ColumnName),
                DateEcheance = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.DateEcheance.ColumnName),
                EstDateEcheanceObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstDateEcheanceObligatoire.ColumnName),
                ModeReglement = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.ModeReglement.ColumnName),
                EstModeReglementObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstModeReglementObligatoire.ColumnName),
                CompteBanqueReglement = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.CompteBanqueReglement.ColumnName),
                EstCompteBanqueReglementObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstCompteBanqueReglementObligatoire.ColumnName),
                CreationAutoCptTiersCodeAlpha = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.CreationAutoCptTiersCodeAlpha.ColumnName),
                EstCreationAutoCptTiersCodeAlphaObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstCreationAutoCptTiersCodeAlphaObligatoire.ColumnName),
                TypeSaisieAutoriseRegltLettrage = enumMasqueSaisieEcriture,
                EstTypeSaisieAutoriseRegltLettrageObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstTypeSaisieAutoriseRegltLettrageObligatoire.ColumnName),
                RetraitVisaModifEcrGest = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.RetraitVisaModifEcrGest.ColumnName),
                EstRetraitVisaModifEcrGestObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstRetraitVisaModifEcrGestObligatoire.ColumnName),
                AfficheListeLibMvtCompte = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.AfficheListeLibMvtCompte.ColumnName),
                EstAfficheListeLibMvtCompteObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstAfficheListeLibMvtCompteObligatoire.ColumnName),
                ComptesConcernes = ligneConteneur.Field<string>(EchangePrefEcritureDossier.ComptesConcernes.ColumnName),
                EstComptesConcernesObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstComptesConcernesObligatoire.ColumnName),
                CompteContrePasseTVA = ligneConteneur.Field<string>(EchangePrefEcritureDossier.CompteContrePasseTVA.ColumnName),
                EstCompteContrePasseTVAObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstCompteContrePasseTVAObligatoire.ColumnName),
                GestionTVAReleve = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.GestionTVAReleve.ColumnName),
                EstGestionTVAReleveObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstGestionTVAReleveObligatoire.ColumnName),
                CompteExploitantDefaut = ligneConteneur.Field<string>(EchangePrefEcritureDossier.CompteExploitantDefaut.ColumnName),
                EstCompteExploitantDefautObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstCompteExploitantDefautObligatoire.ColumnName),
                AffecterRgltEnCoursSaisie = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.AffecterRgltEnCoursSaisie.ColumnName),
                EstAffecterRgltEnCoursSaisieObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstAffecterRgltEnCoursSaisieObligatoire.ColumnName),
                TypeTauxDeviseId = typeTauxDevise == null ? (EnumTypeTauxChange?)null : EnumHelper.GetValueOfEnum<EnumTypeTauxChange>(typeTauxDevise.Value),
                EstTypeTauxDeviseIdObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstTypeTauxDeviseIdObligatoire.ColumnName),
                ModificationTauxChange = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.ModificationTauxChange.ColumnName),
                EstModificationTauxChangeObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstModificationTauxChangeObligatoire.ColumnName),
                SaisirEnDevise = ligneConteneur.Field<bool?>(EchangePrefEcritureDossier.SaisirEnDevise.ColumnName),
                EstSaisirEnDeviseObligatoire = ligneConteneur.Field<bool>(EchangePrefEcritureDossier.EstSaisirEnDeviseObligatoire.ColumnName),
            };
            // Each call returns a new entity with its own list; the descriptor is the only object
            // shared between calls.
            return preferences;
        }

        #endregion
        #endregion
    }
}
