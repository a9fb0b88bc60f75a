/*
 * Business module behind the editions preference screen, built on the per-workstation preference
 * base with the editions data provider. On a rubric change it recomputes the mandatory-box rights.
 * It shows the command that takes over the current workstation's preferences only for the PDF
 * format and display-quality rubrics, and only when a non-zero mask has been recorded by
 * ChangementMasque. A row filter hides the GED PDF name and directory rows when GED is active and
 * GED parameters carry a publication section code. The rights of the PDF qualifier row follow the
 * boolean value of the PDF compression row at each level, and a compression change can reset the
 * qualifier.
 */
using Lanlavik.Compta.Common.Ged;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.LookupKinds;
using Lanlavik.Windows.Rights;
using System;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Preference
{
    /// <summary>
    /// Module métier pour l'écran de préférences domaine EDITIONS
    /// </summary>
    public class EditionPrefModule : PreferencePosteModuleBase<CO_PrefDomaineEdition, EditionPrefDataProvider, ParametrageEditionPrefAttribute, TypeParametrageEdition>
    {
        /// <summary>
        /// Cached GED activation flag. It stays null until a service check succeeds, so a failed
        /// check is simply retried on the next read of EstGedActive.
        /// </summary>
        private bool? _estGedActive;

        /// <summary>
        /// Mask of the last PrefEditionParametre seen. Only ChangementMasque replaces it, and
        /// IdMasque exposes its numeric value.
        /// </summary>
        private MasqueTransfert _idMasque;

        /// <summary>
        /// Description du contrôleur de préférence.
        /// </summary>
        public override PreferenceDataProviderBase<EditionPrefDataProvider, CO_PrefDomaineEdition, ParametrageEditionPrefAttribute, TypeParametrageEdition, string> DataProvider
        {
            // Resolved through InstanceFor on every read, from the description that the editions
            // provider declares.
            get { return this.InstanceFor<EditionPrefDataProvider>(EditionPrefDataProvider.Description); }
        }
        /// <summary>
        /// Est ce que la Ged est activée
        /// </summary>
        public bool EstGedActive
        {
            get
            {
                // The service is called only while nothing is cached. After one successful check,
                // the cached answer is returned for the life of this module instance.
                if (!_estGedActive.HasValue)
                {
                    BusinessResult<bool> resGedActive = JalneNorBusinessDataProvider.VerifierJalneNorActive();

                    if (resGedActive.IsSuccess)
                    {
                        _estGedActive = resGedActive.Value;
                    }
                    else
                    {
                        // A failed check answers false without caching, so GED counts as inactive
                        // until a later read gets a successful result.
                        return false;
                    }
                }

                // Safe to read here because the branch above either filled the cache or already
                // returned.
                return _estGedActive.Value;
            }
        }

        /// <summary>
        /// Méthode executée quand il y a un changement de rubrique et que le paramètre passé en paramètre n'est pas null
        /// </summary>
        /// <param name="parametre">Paramètre passé en paramètre</param>
        protected override bool ChangementDeRubrique(PreferenceParametreBase parametre)
        {
            // The base decides whether the rubric really changed. The context and the mandatory
            // rights are rebuilt only in that case.
            bool change = base.ChangementDeRubrique(parametre);

            if (change)
            {
                InitialiserContexte();

                // The mandatory box is hidden when the master level is editable, and editable
                // otherwise. For example, DroitNiveauMaitre = Update gives Hidden, while ReadOnly
                // or Hidden gives Update.
                DroitCaseObligatoire = (DroitNiveauMaitre == RightType.Update) ? RightType.Hidden : RightType.Update;
                // The mandatory value is masked exactly when the modifiable level is Maitre.
                MasquerValeurObligatoire = NiveauModifiable == TypeNiveauPreference.Maitre;
            }

            // Runs on every call, whether or not the rubric changed. The take-over command is
            // visible only for the PDF format or display-quality rubric, and only when IdMasque
            // has a non-zero value. A null mask or a mask of 0 hides it, as does any other rubric.
            if (RubriqueCourante.Equals(Lanlavik.Compta.ComptaGenerale.Preferences.Constantes.CstIdRubriquesPreference.RubriqueEditionsFormatPDF) || RubriqueCourante.Equals(Lanlavik.Compta.ComptaGenerale.Preferences.Constantes.CstIdRubriquesPreference.RubriqueQualiteFormatAffichage))
                VisibiliteReprendrePreferencePosteCourant = RightTypeHelper.VisibilityToRightType(IdMasque.HasValue == true && IdMasque.Value != 0);
            else
                VisibiliteReprendrePreferencePosteCourant = RightTypeHelper.VisibilityToRightType(false);

            return change;
        }

        /// <summary>
        /// Filtre des item
        /// </summary>
        /// <param name="sender">source.</param>
        /// <param name="e">L'evenement</param>
        protected override void CurrentItemsPropertyPreviewFilter(object sender, PreviewFilterEventArgs<PreferenceComptaView<TypeParametrageEdition>> e)
        {
            // The base filter runs first. This override only ever sets Accept to false, so it can
            // hide more rows but never brings back a row the base rejected.
            base.CurrentItemsPropertyPreviewFilter(sender, e);

            // On ne veut pas afficher le répertoire et le nom du fichier PDF GED si on a GED active
            // Chargement des paramètres GED

            ParamGedEtat paramGedEntity = ServiceProviderHelper<IParamGedService>.Instance.ChargerParamGedEtat(false, out var resultat);
            // GED parameters are reloaded for each row the filter sees. A row counts as having
            // functional GED parameters only when CheckBusinessResult accepts the load and
            // CodeSectionPublication is neither null nor empty.
            bool estAvecParamGed = false;

            if (CheckBusinessResult(resultat))
            {
                // Contrôle fonctionnel
                if (!string.IsNullOrEmpty(paramGedEntity?.CodeSectionPublication))
                {
                    estAvecParamGed = true;
                }
            }

            // Si la GED est active et que les paramètres GED fonctionnels sont renseignés , on n'affiche pas les lignes du répertoire et du nom du fichier PDF GED
            if (EstGedActive && estAvecParamGed)
            {
                // Both conditions are required. With GED active but no publication section code,
                // or with a code but GED inactive, the GED name and directory rows stay visible.
                if (e.EntityView.EnumIdentifiant == TypeParametrageEdition.EditionsNomFichierPDFGED
                    || e.EntityView.EnumIdentifiant == TypeParametrageEdition.EditionsRepertoirePDFGED)
                {
                    // Only these two identifiers are hidden; every other row keeps the base
                    // filter's decision.
                    e.Accept = false;
                }
            }
        }

        #region Commandes

        /// <summary>
        /// Commande de reprise des préférences du poste courant.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<PreferenceCompta<TypeParametrageEdition>>>.ViewCommandProperty<EditionPrefModule> ReprendrePreferencePosteCourantCommandProperty =
            new ViewBase<ListOfEntities<PreferenceCompta<TypeParametrageEdition>>>.ViewCommandProperty<EditionPrefModule>("ReprendrePreferencePosteCourantCommand", ReprendrePreferencePosteCourantCommandProperty_Execute);

        /// <summary>
        /// Commande de reprise des préférences du poste courant.
        /// </summary>
        public ViewCommand ReprendrePreferencePosteCourantCommand
        {
            get
            {
                // Returns the command registered under the static
                // ReprendrePreferencePosteCourantCommandProperty, whose execution handler is
                // ReprendrePreferencePosteCourantCommandProperty_Execute.
                return this.GetValue(ReprendrePreferencePosteCourantCommandProperty);
            }
        }

        /// <summary>Exécute la commande ReprendrePreferencePosteCourantCommand.</summary>
        /// <param name="sender">source.</param>
        /// <param name="e">L'evenement</param>
        private static void ReprendrePreferencePosteCourantCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<EditionPrefModule> e)
        {
            // Loads the synthesised preference values for the concept of the module that runs the
            // command. If CheckBusinessResult rejects the result, no row is touched.
            BusinessResult<CO_PrefDomaineEdition> resChargerSyntheseValeur = ServiceProviderHelper<IPrefEditionService>.Instance.ChargerSynthesePreferenceValeur(e.EntityView.IdConcept);

            if (e.EntityView.CheckBusinessResult(resChargerSyntheseValeur))
            {
                // Only rows of the current rubric are processed. Each one becomes the current item
                // and has its master value put in edit before any write.
                foreach (var controlePrefUsine in e.EntityView.CurrentItems.Where(ci => ci.IdRubrique.IsEqual(e.EntityView.RubriqueCourante)))
                {
                    e.EntityView.CurrentItems.MoveCurrentTo(controlePrefUsine);
                    controlePrefUsine.ValeurMaitre.BeginEdit();
                    // Each handled identifier copies one field of the synthesis into both the
                    // master view value and its underlying entity value, so the two stay equal.
                    // Identifiers that are not listed fall to default and keep their value,
                    // although they were still made current and put in edit.
                    switch (controlePrefUsine.EnumIdentifiant)
                    {
                        case TypeParametrageEdition.EditionsActivationFormatEtatsAtelier:
                            controlePrefUsine.ValeurMaitre.Valeur = resChargerSyntheseValeur.Value.AffichageEtatsAtelier;
                            controlePrefUsine.ValeurMaitre.Entity.Valeur = resChargerSyntheseValeur.Value.AffichageEtatsAtelier;
                            break;
                        case TypeParametrageEdition.EditionsCompressionPDF:
                            controlePrefUsine.ValeurMaitre.Valeur = resChargerSyntheseValeur.Value.CompressionPDF;
                            controlePrefUsine.ValeurMaitre.Entity.Valeur = resChargerSyntheseValeur.Value.CompressionPDF;
                            break;
                        case TypeParametrageEdition.EditionsIdQualiteImpressionPDF:
                            controlePrefUsine.ValeurMaitre.Valeur = resChargerSyntheseValeur.Value.GEQualiteImpressionId;
                            controlePrefUsine.ValeurMaitre.Entity.Valeur = resChargerSyntheseValeur.Value.GEQualiteImpressionId;
                            break;
                        case TypeParametrageEdition.EditionsNomExportArchive:
                            controlePrefUsine.ValeurMaitre.Valeur = resChargerSyntheseValeur.Value.NomFichierArchivPDF;
                            controlePrefUsine.ValeurMaitre.Entity.Valeur = resChargerSyntheseValeur.Value.NomFichierArchivPDF;
                            break;
                        case TypeParametrageEdition.EditionsNomFichierPDFGED:
                            controlePrefUsine.ValeurMaitre.Valeur = resChargerSyntheseValeur.Value.NomFichierPDFGED;
                            controlePrefUsine.ValeurMaitre.Entity.Valeur = resChargerSyntheseValeur.Value.NomFichierPDFGED;
                            break;
                        case TypeParametrageEdition.EditionsNomExportPublication:
                            controlePrefUsine.ValeurMaitre.Valeur = resChargerSyntheseValeur.Value.NomFichierPublicationPDF;
                            controlePrefUsine.ValeurMaitre.Entity.Valeur = resChargerSyntheseValeur.Value.NomFichierPublicationPDF;
                            break;
                        case TypeParametrageEdition.EditionsIdQualifiantPDF:
                            controlePrefUsine.ValeurMaitre.Valeur = resChargerSyntheseValeur.Value.QualiteFichierPDFId;
                            controlePrefUsine.ValeurMaitre.Entity.Valeur = resChargerSyntheseValeur.Value.QualiteFichierPDFId;
                            break;
                        case TypeParametrageEdition.EditionsRepertoireArchive:
                            controlePrefUsine.ValeurMaitre.Valeur = resChargerSyntheseValeur.Value.RepertoireArchivPDF;
                            controlePrefUsine.ValeurMaitre.Entity.Valeur = resChargerSyntheseValeur.Value.RepertoireArchivPDF;
                            break;
                        case TypeParametrageEdition.EditionsRepertoirePDFGED:
                            controlePrefUsine.ValeurMaitre.Valeur = resChargerSyntheseValeur.Value.RepertoirePDFGED;
                            controlePrefUsine.ValeurMaitre.Entity.Valeur = resChargerSyntheseValeur.Value.RepertoirePDFGED;
                            break;
                        case TypeParametrageEdition.EditionsRepertoirePublication:
                            controlePrefUsine.ValeurMaitre.Valeur = resChargerSyntheseValeur.Value.RepertoirePublicationPDF;
                            controlePrefUsine.ValeurMaitre.Entity.Valeur = resChargerSyntheseValeur.Value.RepertoirePublicationPDF;
                            break;

                        default:
                            break;
                    }
                }
            }
        }
        #endregion Commandes

        /// <summary>
        /// Subscribes to Initialized on the shared PreferenceComptaViewInstance property, so that
        /// each initialised preference view passes through this module's accessibility override.
        /// </summary>
        public EditionPrefModule()
        {
            // On surcharge le contrôle des propriétés d'accessibilité, car elles dépendent d'autres préférences
            PreferenceComptaView<TypeParametrageEdition>.PreferenceComptaViewInstance.Initialized += PreferenceComptaViewInstance_Initialized;

        }

        private void PreferenceComptaViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<PreferenceCompta<TypeParametrageEdition>, PreferenceComptaView<TypeParametrageEdition>> e)
        {
            // Si l'évenement est associé à la création évenementielle d'une nouvelle instance qui est traitée unitairement, on n'a aucun traitement à opérer
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
                return;

            // A null view is skipped, because SurchargerAccessibilite reads its identifier.
            if (e.EntityView != null)
            {
                // Pour chaque préférence on recalcule les droit du paramétrage, à savoir : s'il est accessible (filtre du rafraichissement des préférences par rubrique), ou configurable
                this.SurchargerAccessibilite(e.EntityView);
            }
        }

        #region Impl AvecMasquePreferenceModuleBase

        /// <inheritdoc />
        protected override int? IdMasque { get { return EnumHelper.GetNumericValue(_idMasque); } }

        /// <inheritdoc />
        protected override bool ChangementMasque(PreferenceParametreBase parametre)
        {
            // A change is reported only for a PrefEditionParametre whose mask differs from the
            // stored one. Any other parameter type, or the same mask, leaves _idMasque unchanged
            // and returns false.
            if (parametre is PrefEditionParametre pfParam && _idMasque != pfParam.IdMasque)
            {
                _idMasque = pfParam.IdMasque;
                return true;
            }
            return false;
        }

        #endregion Impl AvecMasquePreferenceModuleBase

        /// <inheritdoc />
        protected override bool GererRegroupement => true;

        /// <inheritdoc />
        public override DynamicDataType ObtenirDataTypeDepuisTypeDonnee(TypeDonneePreference typeDonnee)
        {
            // StringPath and Progress preferences are both handled as plain strings here. Every
            // other data type keeps the base mapping.
            DynamicDataType result;

            if (typeDonnee == TypeDonneePreference.StringPath
                || typeDonnee == TypeDonneePreference.Progress)
            {
                result = DynamicDataType.String;
            }
            else
            {
                result = base.ObtenirDataTypeDepuisTypeDonnee(typeDonnee);
            }

            return result;
        }

        /// <inheritdoc />
        public override TypeCellulePref DonnerTypeCelluleCustom(TypeParametrageEdition EnumIdentifiant)
        {
            // The three file-name identifiers get a file cell with modal editing, and the three
            // directory identifiers get a directory cell. All other identifiers use the base cell
            // type.
            TypeCellulePref result;

            switch (EnumIdentifiant)
            {
                case TypeParametrageEdition.EditionsNomFichierPDFGED:
                case TypeParametrageEdition.EditionsNomExportArchive:
                case TypeParametrageEdition.EditionsNomExportPublication:
                    result = TypeCellulePref.FichierEtEditionModale;
                    break;
                case TypeParametrageEdition.EditionsRepertoirePDFGED:
                case TypeParametrageEdition.EditionsRepertoireArchive:
                case TypeParametrageEdition.EditionsRepertoirePublication:
                    result = TypeCellulePref.Repertoire;
                    break;
                default:
                    result = base.DonnerTypeCelluleCustom(EnumIdentifiant);
                    break;
            }

            return result;
        }

        /// <inheritdoc />
        public override Lanlavik.Windows.Lookups.LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, TypeParametrageEdition preferenceEnum, DynamicCell cellule)
        {
            // The two shared-name data types are bound to the print-quality and PDF-file-quality
            // lookups by their registered kind keys. Other data types fall back to the base
            // lookup.
            Lanlavik.Windows.Lookups.LookupKindBase result;

            switch (typeDonnee)
            {
                case TypeDonneePreference.NomCommunAtelier:
                    result = LookupKindsManager.GetKind("CO.Edition.QualiteImpression");
                    break;
                case TypeDonneePreference.NomCommunAtelierEdition2:
                    result = LookupKindsManager.GetKind("CO.Edition.QualiteFichierPDF");
                    break;
                default:
                    result = base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Surcharge de la gestion des droits à l'initialisation des préférences
        /// </summary>
        /// <param name="preference">préférence à initialiser</param>
        protected override void SurchargerAccessibilite(PreferenceComptaView<TypeParametrageEdition> preference)
        {
            // Only the PDF qualifier row has this dependency: its rights follow the PDF
            // compression boolean. Every other row uses the base accessibility rules.
            if (preference.EnumIdentifiant == TypeParametrageEdition.EditionsIdQualifiantPDF)
            {
                VerifierAccessibiliteAvecBool(preference, TypeParametrageEdition.EditionsCompressionPDF);
            }
            else
            {
                base.SurchargerAccessibilite(preference);
            }
        }

        private void VerifierAccessibiliteAvecBool(PreferenceComptaView<TypeParametrageEdition> preference, TypeParametrageEdition typeParamVerif)
        {
            // Takes the first current row with the dependent identifier. If there is none, the
            // three checks below change nothing, because each one requires a non-null dependent
            // row.
            PreferenceComptaView<TypeParametrageEdition> paramDependant = base.CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == typeParamVerif);

            // Each level is computed on its own from the matching value of the dependent row. The
            // slave value drives Accessibilite, the master value drives AccessibiliteMaitre, and
            // the standard value drives AccessibiliteStandard.
            VerifierAccessibilite(preference, paramDependant);
            VerifierAccessibiliteMaitre(preference, paramDependant);
            VerifierAccessibiliteStandard(preference, paramDependant);
        }

        private static void VerifierAccessibiliteStandard(PreferenceComptaView<TypeParametrageEdition> preference, PreferenceComptaView<TypeParametrageEdition> paramDependant)
        {
            // A Hidden level is never changed. Otherwise true gives Update, while false, null or a
            // non-bool value gives ReadOnly. For example, ValeurStandard.Valeur = false turns an
            // Update standard level into ReadOnly.
            if (preference.AccessibiliteStandard != RightType.Hidden && paramDependant != null && paramDependant.ValeurStandard != null)
            {
                var value = paramDependant.ValeurStandard.Valeur as bool?;
                RightType accessibilite = value.GetValueOrDefault() ? RightType.Update : RightType.ReadOnly;
                preference.AccessibiliteStandard = accessibilite;
            }
        }

        private static void VerifierAccessibiliteMaitre(PreferenceComptaView<TypeParametrageEdition> preference, PreferenceComptaView<TypeParametrageEdition> paramDependant)
        {
            // Same rule at master level: a Hidden master right stays hidden, and otherwise only a
            // true master compression value allows Update.
            if (preference.AccessibiliteMaitre != RightType.Hidden && paramDependant != null && paramDependant.ValeurMaitre != null)
            {
                var value = paramDependant.ValeurMaitre.Valeur as bool?;
                RightType accessibilite = value.GetValueOrDefault() ? RightType.Update : RightType.ReadOnly;
                preference.AccessibiliteMaitre = accessibilite;
            }
        }

        private static void VerifierAccessibilite(PreferenceComptaView<TypeParametrageEdition> preference, PreferenceComptaView<TypeParametrageEdition> paramDependant)
        {
            // Same rule at slave level, read from ValeurEsclave. A missing slave value leaves
            // Accessibilite as it is.
            if (preference.Accessibilite != RightType.Hidden && paramDependant != null && paramDependant.ValeurEsclave != null)
            {
                var value = paramDependant.ValeurEsclave.Valeur as bool?;
                RightType accessibilite = value.GetValueOrDefault() ? RightType.Update : RightType.ReadOnly;
                preference.Accessibilite = accessibilite;
            }
        }

        /// <summary>
        /// Acts only when the current row is PDF compression. In that case the PDF qualifier row
        /// has its rights recomputed and its slave value possibly reset; changes on other rows do
        /// nothing here.
        /// </summary>
        protected override void ChangementValeurEsclave(object valeurCourante, object valeurPrecedente)
        {
            PreferenceComptaView<TypeParametrageEdition> preference = null;

            if(CurrentItems.CurrentItem != null)
            {
                if (CurrentItems.CurrentItem.EnumIdentifiant == TypeParametrageEdition.EditionsCompressionPDF)
                {
                    preference = this.CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageEdition.EditionsIdQualifiantPDF);
                }

                if (preference != null)
                {
                    SurchargerAccessibilite(preference);
                    // GetValueOrDefault(true) makes null and non-bool values count as true, so
                    // this branch runs only for an explicit false, which forces the qualifier to
                    // Catalogue.
                    if (!(valeurCourante as bool?).GetValueOrDefault(true))
                    {
                        preference.BeginEdit();
                        preference.ValeurEsclave.BeginEdit();
                        preference.ValeurEsclave.Valeur = TypeQualiteFichierPDF.Catalogue;
                    }
                    else if (valeurCourante == null)
                    {
                        // Reached when the compression value is null, and clears both the
                        // qualifier value and its displayed text. A true or non-bool value leaves
                        // the qualifier unchanged.
                        preference.BeginEdit();
                        preference.ValeurEsclave.BeginEdit();
                        preference.ValeurEsclave.Valeur = null;
                        preference.ValeurEsclave.ValeurAffichee = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Same logic as ChangementValeurEsclave, applied to the master value of the PDF qualifier
        /// row when the current row is PDF compression.
        /// </summary>
        protected override void ChangementValeurMaitre(object valeurCourante, object valeurPrecedente)
        {
            PreferenceComptaView<TypeParametrageEdition> preference = null;

            if (CurrentItems.CurrentItem != null)
            {
                if (CurrentItems.CurrentItem.EnumIdentifiant == TypeParametrageEdition.EditionsCompressionPDF)
                {
                    preference = this.CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageEdition.EditionsIdQualifiantPDF);
                }

                if (preference != null)
                {
                    SurchargerAccessibilite(preference);
                    // An explicit false sets the master qualifier to Catalogue. A null value
                    // clears it below, and true or a non-bool value leaves it as is.
                    if (!(valeurCourante as bool?).GetValueOrDefault(true))
                    {
                        preference.BeginEdit();
                        preference.ValeurMaitre.BeginEdit();
                        preference.ValeurMaitre.Valeur = TypeQualiteFichierPDF.Catalogue;
                    }
                    else if (valeurCourante == null)
                    {
                        // Both the row and its master value are put in edit before the value and
                        // its displayed text are cleared.
                        preference.BeginEdit();
                        preference.ValeurMaitre.BeginEdit();
                        preference.ValeurMaitre.Valeur = null;
                        preference.ValeurMaitre.ValeurAffichee = string.Empty;
                    }
                }
            }
        }
    }
}
