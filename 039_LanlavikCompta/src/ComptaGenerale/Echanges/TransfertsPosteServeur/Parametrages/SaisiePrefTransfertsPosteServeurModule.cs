/*
 * Provides the preference-editing module for workstation/server transfer settings on this machine,
 * built on a generic preference base that supplies the grid, levels and save pipeline. While the
 * user edits, it maps each preference data type to a lookup and a cell data type. A change to the
 * TypePoste row reloads the defaults for the new type and may clear server fields, fill in machine
 * identity values and set private flags. Those flags are read later by the handler that runs after
 * the manager's save, which can update the central server VPD, refresh the MideVo link and close
 * the window. A separate command exports the transfer, edition and collaborative settings as an
 * XML file into a folder the user chooses.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Listes;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Editions.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Constantes;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.LookupKinds;
using Lanlavik.Windows.Rights;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using Forms = System.Windows.Forms;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Specializes the generic preference module for CO_PrefTransfPS rows, the transfer preference
    /// data provider, the PrefTransfertsPosteServeur enum and its attribute, so every preference
    /// row here is keyed by a PrefTransfertsPosteServeur identifier.
    /// </summary>
    public class SaisiePrefTransfertsPosteServeurModule : PreferencePosteModuleBase<CO_PrefTransfPS, TransfertsPosteServeurPrefDataProvider, PrefTransfertsPosteServeurAttribute, PrefTransfertsPosteServeur>
    {

        /// <summary>
        /// Current mask. Only ChangementMasque writes it. IdMasque and the export command read it,
        /// and the export command also uses it to choose the poste type of the exported file.
        /// </summary>
        private MasqueTransfert _idMasque;

        public SaisiePrefTransfertsPosteServeurModule()
            : base()
        {
            // Subscribing in the constructor makes the handler run after every save the manager
            // executes, which is when the flags set during editing are acted upon.
            this.Manager.AfterSaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_AfterSaveExecuted);
        }

        /// <summary>
        /// Avant de fermer la fenêtre, mettre à jour les associations de sauvegarde dans la vpd serveur central
        /// </summary>
        void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Rights are refreshed after every save, whether or not the flags below are set.
            ManagerDroitsCompta.MettreAJourDroits(this);
            // The flag is set only by ValeurModifiee when the TypePoste value moves to or away
            // from PosteAvecServeurs, so other saves leave the window open.
            if (_demanderFermetureApresSvg == true)
            {
                BusinessResult msResult = new BusinessResult();
                // True only when the user confirmed the prompt in MiseAJourVPDServeurCentral
                // during the edit that preceded this save.
                if (_mettreAJourVPDServeurCentral == true)
                {
                    // The update is sent for this module's context and concept identifier, after
                    // the new preference values are saved.
                    msResult.Merge(this.InstanceFor<TransfertsPosteServeurPrefDataProvider>(TransfertsPosteServeurPrefDataProvider.Description).MettreAJourVPDServeurCentral(this.Contexte, this.IdConcept));
                }
                // Set by ValeurModifiee as soon as the TypePoste row changes at either the slave
                // or the master level.
                if (this.EstTypePosteModifie == true)
                {
                    msResult.Merge(FournisseurMetierComptaGeneApplicationManager.ActualiserLiaisonMideVo());
                }
                // Both results are merged, so both calls run before a single check reports their
                // messages together. The check's return value is not used, so the message and the
                // close follow in every case.
                this.CheckBusinessResult(msResult);
                DialogBox.ShowMessage("ComptaGenerale.Common.PreferenceForm.FermetureApresSvg", MessageBoxButton.OK);
                // Notifies the subscribers of Close, which are expected to close the window
                // holding this module.
                this.RaiseClose();
            }
        }

        /// <summary>
        /// Resolves the provider through InstanceFor on every access, so the getter holds no
        /// reference of its own.
        /// </summary>
        public override PreferenceDataProviderBase<TransfertsPosteServeurPrefDataProvider, CO_PrefTransfPS, PrefTransfertsPosteServeurAttribute, PrefTransfertsPosteServeur, string> DataProvider
        {
            get
            {
                return this.InstanceFor<TransfertsPosteServeurPrefDataProvider>(TransfertsPosteServeurPrefDataProvider.Description);
            }
        }

        /// <summary>
        /// Chooses the lookup for a preference cell from its data type. For TypePoste, TypeServeur
        /// and TypeServeurCentralPoste it also attaches an Initialize handler to that cell's lookup
        /// events, which narrows the choices offered. Unlisted types fall back to the base mapping.
        /// </summary>
        public override LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, PrefTransfertsPosteServeur preferenceEnum, DynamicCell cellule)
        {
            LookupKindBase lookupKind = null;

            switch (typeDonnee)
            {
                case TypeDonneePreference.TypePoste:
                    {
                        // Lookup events are looked up per cell, and a handler is added each time
                        // this method runs for that cell.
                        var c = TypePosteLookupModule.LookupEvents[cellule];
                        // With TypePosteLookupParams this binds to the overload that hides the
                        // central server entry unless the user holds the Transfert.ParamCommun
                        // right.
                        c.Initialize += new EventHandler<InitializeLookupModuleEventArgs<TypePosteLookupParams>>(this.SaisiePrefTransfertsPosteServeurModule_Initialize);
                        lookupKind = LookupKindsManager.GetKind("CO.TransfPS.TypePoste");
                    }
                    break;
                case TypeDonneePreference.ModeTransf:
                    lookupKind = LookupKindsManager.GetKind("CO.TransfPS.ModeTransf");
                    break;
                case TypeDonneePreference.ModeEnvoiTransfert:
                    lookupKind = LookupKindsManager.GetKind("CO.TransfPS.ModeEnvoiTransfert");
                    break;
                case TypeDonneePreference.TypeServeur:
                    {
                        var c = TypeServeurLookupModule.LookupEvents[cellule];
                        // For a plain TypeServeur cell, site servers are hidden from the list.
                        c.Initialize += new EventHandler<InitializeLookupModuleEventArgs<TypeServeurLookupParams>>(this.SaisiePrefTransfertsPosteServeurModule_InitializeTypeEnvoi);
                        lookupKind = LookupKindsManager.GetKind("CO.TransfPS.TypeServeur");
                    }
                    break;
                case TypeDonneePreference.TypeTravaux:
                    lookupKind = LookupKindsManager.GetKind("CO.TransfPS.TypeTravaux");
                    break;
                case TypeDonneePreference.TypeServeurCentralPoste:
                    {
                        var c = TypeServeurLookupModule.LookupEvents[cellule];
                        // Shares the TypeServeur lookup kind, but here the TypeServeurLookupParams
                        // overload hides servers with an agency attachment instead of site
                        // servers.
                        c.Initialize += new EventHandler<InitializeLookupModuleEventArgs<TypeServeurLookupParams>>(this.SaisiePrefTransfertsPosteServeurModule_Initialize);
                        lookupKind = LookupKindsManager.GetKind("CO.TransfPS.TypeServeur");
                    }
                    break;
                case TypeDonneePreference.TypeDossier:
                    lookupKind = LookupKindsManager.GetKind("CO.TransfPS.TypeDossier");
                    break;
                case TypeDonneePreference.ConditionSvg:
                    lookupKind = LookupKindsManager.GetKind("CO.TransfPS.ConditionSvg");
                    break;
                case TypeDonneePreference.TypeSousRepertoire:
                    lookupKind = LookupKindsManager.GetKind("CO.TransfPS.TypeSousRepertoire");
                    break;
                case TypeDonneePreference.DictionnaireServeurTransfert:
                    lookupKind = LookupKindsManager.GetKind("CO.Common.DictionnaireLookupKind");
                    break;
                case TypeDonneePreference.ServeurTransfert:
                    // For the two central server name preferences only, the server list is offered
                    // when this machine's stored poste type is PosteAvecServeurs. For example,
                    // with TypePoste null or ServeurCentral, lookupKind stays null and the base
                    // lookup is used below.
                    if ((preferenceEnum == PrefTransfertsPosteServeur.NomServeurCentralPosteCollaboratif || preferenceEnum == PrefTransfertsPosteServeur.NomServeurCentralPoste))
                    {
                        // Reads the synthesized values the service holds for
                        // Environment.MachineName. This is a service call each time such a cell
                        // requests its lookup.
                        BusinessResult<CO_PrefTransfPS> msResult = ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.ChargerSynthesePreferenceValeur(Environment.MachineName);
                        if (this.CheckBusinessResult(msResult) && msResult.Value != null)
                        {
                            if (msResult.Value.TypePoste.HasValue)
                            {
                                if (msResult.Value.TypePoste.Value == TypePoste.PosteAvecServeurs)
                                {
                                    lookupKind = LookupKindsManager.GetKind("CO.Echanges.ServeursTransfert");
                                }
                            }
                        }
                    }
                    // Catches every path above that left no kind, including a failed check or a
                    // null value, as well as the other preferences that use this data type.
                    if (lookupKind == null)
                    {
                        lookupKind = base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
                    }
                    break;
                case TypeDonneePreference.ModeStockageCollaborateur:
                    lookupKind = LookupKindsManager.GetKind("CO.Transfert.ModeStockageCollaborateur");
                    break;
                case TypeDonneePreference.ReceptionReleveBancaireOuvertureDossier:
                    lookupKind = LookupKindsManager.GetKind("CO.Transfert.ReceptionReleveBancaireOuvertureDossier");
                    break;
                default:
                    lookupKind = base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
                    break;
            }

            return lookupKind;
        }

        /// <summary>
        /// Attaches a computed help text to the RepertoireLocalDeSvgAutomatique row once the list
        /// is loaded. The list must contain that row, because the result of FirstOrDefault is
        /// dereferenced directly.
        /// </summary>
        protected override void ApresChargementListePreferenceCompta(List<PreferenceCompta<PrefTransfertsPosteServeur>> listePreference)
        {
            listePreference.Where(preference => preference.EnumIdentifiant == PrefTransfertsPosteServeur.RepertoireLocalDeSvgAutomatique).FirstOrDefault().Aide = DonnerAidePreferenceRepertoireLocalSvg(listePreference);
        }

        /// <summary>
        /// Builds the help text from the MasqueTransfert row's value at the editable level. When
        /// that value is not a TypeSousRepertoire, including when it is null or the level is none
        /// of the three handled ones, AncienneArchivePC is used.
        /// </summary>
        private string DonnerAidePreferenceRepertoireLocalSvg(List<PreferenceCompta<PrefTransfertsPosteServeur>> listePreference)
        {
            // The MasqueTransfert row must be present, because its value objects are read without
            // a null test.
            PreferenceCompta<PrefTransfertsPosteServeur> pref = listePreference.Where(preference => preference.EnumIdentifiant == PrefTransfertsPosteServeur.MasqueTransfert).FirstOrDefault();
            TypeSousRepertoire repertoireParDefaut = TypeSousRepertoire.AncienneArchivePC;
            switch (this.NiveauModifiable)
            {
                case TypeNiveauPreference.Esclave:
                    if (pref.ValeurEsclave.Valeur is TypeSousRepertoire)
                    {
                        repertoireParDefaut = (TypeSousRepertoire)pref.ValeurEsclave.Valeur;
                    }
                    break;
                case TypeNiveauPreference.Maitre:
                    if (pref.ValeurMaitre.Valeur is TypeSousRepertoire)
                    {
                        repertoireParDefaut = (TypeSousRepertoire)pref.ValeurMaitre.Valeur;
                    }
                    break;
                case TypeNiveauPreference.Standard:
                    if (pref.ValeurStandard.Valeur is TypeSousRepertoire)
                    {
                        repertoireParDefaut = (TypeSousRepertoire)pref.ValeurStandard.Valeur;
                    }
                    break;
            }

            // The resource string is a format pattern that receives the local backup path.
            // SaisiePrefSauvegardeModule computes that path from the subdirectory type and the
            // application's dossier root. Formatting uses the invariant culture.
            return String.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetString("ComptaGenerale.Common.PreferenceForm.SauvegardeRepertoireLocal"), SaisiePrefSauvegardeModule.ObtientRepertoireLocalDeSauvegarde(repertoireParDefaut, ApplicationHelper.ObtenirRepertoireDossiers()));
        }

        /// <summary>
        /// Runs when a TypePoste lookup for a cell registered above initializes. Whether the
        /// central server entry is hidden depends on the current user's right at that moment.
        /// </summary>
        private void SaisiePrefTransfertsPosteServeurModule_Initialize(object sender, InitializeLookupModuleEventArgs<TypePosteLookupParams> e)
        {
            e.Params.MasquerServeurCentral = !ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.ParamCommun);
        }

        /// <summary>
        /// Used for TypeServeurCentralPoste cells, so that a central server cannot be one attached
        /// to an agency.
        /// </summary>
        private void SaisiePrefTransfertsPosteServeurModule_Initialize(object sender, InitializeLookupModuleEventArgs<TypeServeurLookupParams> e)
        {
            e.Params.MasquerServeurAvecRattach = true;
        }

        /// <summary>
        /// Used for TypeServeur cells, where site servers are not offered.
        /// </summary>
        private void SaisiePrefTransfertsPosteServeurModule_InitializeTypeEnvoi(object sender, InitializeLookupModuleEventArgs<TypeServeurLookupParams> e)
        {
            e.Params.MasquerServeurSite = true;
        }

        /// <summary>
        /// Gives the grid the cell data type for each preference data type. File locations are
        /// plain strings, enum-backed lookups are TypedEnum, and the dossier, work type and
        /// dictionary lookups are TypedEntity. ServeurTransfert and all other types go to the base
        /// mapping.
        /// </summary>
        public override DynamicDataType ObtenirDataTypeDepuisTypeDonnee(TypeDonneePreference typeDonnee)
        {
            DynamicDataType dataType;

            switch (typeDonnee)
            {
                case TypeDonneePreference.EmplacementFichier:
                case TypeDonneePreference.RepCloture_v7:
                    dataType = DynamicDataType.String;
                    break;
                case TypeDonneePreference.TypeDossier:
                case TypeDonneePreference.TypeTravaux:
                    dataType = DynamicDataType.TypedEntity;
                    break;
                case TypeDonneePreference.TypeSousRepertoire:
                case TypeDonneePreference.ConditionSvg:
                case TypeDonneePreference.TypePoste:
                case TypeDonneePreference.ModeTransf:
                case TypeDonneePreference.ModeEnvoiTransfert:
                case TypeDonneePreference.TypeServeur:
                case TypeDonneePreference.TypeServeurCentralPoste:
                    dataType = DynamicDataType.TypedEnum;
                    break;
                case TypeDonneePreference.DictionnaireServeurTransfert:
                    dataType = DynamicDataType.TypedEntity;
                    break;
                default:
                    dataType = base.ObtenirDataTypeDepuisTypeDonnee(typeDonnee);
                    break;
            }

            return dataType;
        }

        protected override bool GererRegroupement
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns false, so the context is initialized here in ChangementDeRubrique when the
        /// section changes rather than being driven by the base.
        /// </summary>
        protected override bool PiloteInitialisationContexte
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Runs on each section change. Only when the base reports an actual change is the context
        /// reset and are the mandatory-column settings recomputed. The export command's visibility
        /// is recomputed on every call.
        /// </summary>
        protected override bool ChangementDeRubrique(PreferenceParametreBase parametre)
        {
            bool changement = base.ChangementDeRubrique(parametre);

            if (changement)
            {
                this.InitialiserContexte();
                // Example: a user with Update on the master level gets a Hidden mandatory
                // checkbox, and any other master right gives Update.
                this.DroitCaseObligatoire = this.DroitNiveauMaitre == RightType.Update ? RightType.Hidden : RightType.Update;
                // At the slave level, the mandatory value column is hidden.
                this.MasquerValeurObligatoire = this.NiveauModifiable == TypeNiveauPreference.Esclave;
            }

            // Export is shown only in the general transfer section and only with a nonzero mask.
            // For example, a null mask or a mask of 0 hides it even in that section.
            VisibiliteExporterPreference = RightTypeHelper.VisibilityToRightType(this.RubriqueCourante.Equals(CstIdRubriquesPreference.RubriqueTransfPSParamGen) && this.IdMasque.HasValue && this.IdMasque != 0);
            return changement;
        }

        /// <summary>
        /// After the base save processing, if the saved rows include TypePoste, it reloads the
        /// synthesis. When the machine is now PosteAvecServeurs with a non-blank NomPoste and no
        /// transfer server exists yet, it registers a default server named after that poste.
        /// </summary>
        protected override void TraitementAFaireApresSauvegarde(IEnumerable<PreferenceCompta<PrefTransfertsPosteServeur>> listePreferenceCompta)
        {
            base.TraitementAFaireApresSauvegarde(listePreferenceCompta);

            // Only the presence of the TypePoste row in the saved set matters, not its value. The
            // value is taken from the reloaded synthesis.
            if (listePreferenceCompta.ToList().Find(item => item.EnumIdentifiant == PrefTransfertsPosteServeur.TypePoste) != null)
            {
                BusinessResult<CO_PrefTransfPS> msResult = ((TransfertsPosteServeurPrefDataProvider)this.InstanceFor<TransfertsPosteServeurPrefDataProvider>(TransfertsPosteServeurPrefDataProvider.Description)).ChargerSynthese();
                if (this.CheckBusinessResult(msResult) && msResult.Value != null)
                {
                    if (msResult.Value.TypePoste.HasValue)
                    {
                        if (msResult.Value.TypePoste.Value == TypePoste.PosteAvecServeurs && !string.IsNullOrWhiteSpace(msResult.Value.NomPoste))
                        {
                            BusinessResult<List<ServeurTransfert>> msListServeur = ServiceProviderHelper<ITransfertsPosteServeurService>.Instance.ChargerListeServeurTransfert();
                            // A server is created only when loading succeeded and the list is null
                            // or empty, so existing servers are never duplicated or replaced.
                            if (this.CheckBusinessResult(msListServeur) && EnumerableHelper.IsNullOrEmpty(msListServeur.Value))
                            {
                                // Blank central URL or database label become empty strings. The
                                // new server uses the default label resource and the Svg agency
                                // transfer mode.
                                ServeurTransfert nouveauServeurTransfert = new ServeurTransfert()
                                {
                                    NomServeur = msResult.Value.NomPoste,
                                    LibelleServeur = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieParametrageTransfertServeurForm.LibelleServeurParDefaut"),
                                    Url = !string.IsNullOrWhiteSpace(msResult.Value.UrlAccesServeurCentral) ? msResult.Value.UrlAccesServeurCentral : string.Empty,
                                    EtiquetteBdd = !string.IsNullOrWhiteSpace(msResult.Value.EtiquetteBDDCentral) ? msResult.Value.EtiquetteBDDCentral : string.Empty,
                                    ModeTransfertAgence = Enumerations.ModeTransfertAgence.Svg
                                };
                                BusinessResult nouveauServeurTransfertResult = ServiceProviderHelper<ITransfertsPosteServeurService>.Instance.EnregistrerCaracteristiquesServeurTransfert(nouveauServeurTransfert);
                                // A failure here is only reported. The preference save that came
                                // before it stays in place.
                                this.CheckBusinessResult(nouveauServeurTransfertResult);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The numeric value of the current mask, passed to validation and to preference reloading,
        /// and tested against 0 for export visibility.
        /// </summary>
        protected override int? IdMasque
        {
            get
            {
                return Lanlavik.Data.EnumHelper.GetNumericValue(_idMasque);
            }
        }

        /// <summary>
        /// Reports a mask change only when the parameter is a
        /// SaisiePrefTransfertsPosteServeurParametre carrying a different mask, and stores it. Any
        /// other parameter type, or the same mask, returns false and leaves _idMasque as it was.
        /// </summary>
        protected override bool ChangementMasque(PreferenceParametreBase parametre)
        {
            SaisiePrefTransfertsPosteServeurParametre leMasque = parametre as SaisiePrefTransfertsPosteServeurParametre;
            if (leMasque != null && this._idMasque != leMasque.IdMasque)
            {
                this._idMasque = leMasque.IdMasque;
                return true;
            }
            return false;
        }

        protected override BusinessResult Controler(IEnumerable<PreferenceCompta<PrefTransfertsPosteServeur>> listePreferenceCompta)
        {
            // Validation is delegated with the editable level and the mask, so the same rows can
            // pass or fail depending on both.
            return TransfPSPrefRules.Controler(listePreferenceCompta, NiveauModifiable, IdMasque);
        }

        /// <summary>
        /// Traitement spécifique lors d'un changement de valeur de l'esclave pour une PreferenceComptaView
        /// </summary>
        protected override void ChangementValeurEsclave(object valeurCourante, object valeurPrecedente)
        {
            // Slave and master edits share one handler, so TypePoste and location changes behave
            // the same at either level.
            ValeurModifiee(valeurCourante, valeurPrecedente);
        }

        /// <summary>
        /// Traitement spécifique lors d'un changement de valeur du maitre pour une PreferenceComptaView
        /// </summary>
        protected override void ChangementValeurMaitre(object valeurCourante, object valeurPrecedente)
        {
            ValeurModifiee(valeurCourante, valeurPrecedente);
        }

        /// <summary>
        /// Reacts to an edit of the selected row. A TypePoste change reloads that type's defaults
        /// into every row and adjusts server fields and flags. A change to the application location
        /// or the uploads row is forwarded as a string to the location handling.
        /// </summary>
        private void ValeurModifiee(object valeurCourante, object valeurPrecedente)
        {
            // Uses the grid's current item, so the edited value must belong to the selected row.
            if (this.CurrentItems.CurrentItem.EnumIdentifiant == PrefTransfertsPosteServeur.TypePoste)
            {
                this.EstTypePosteModifie = true;
                if (valeurCourante is TypePoste)
                {
                    TypePoste typePoste = (TypePoste)valeurCourante;
                    // Import mode with the new poste type asks the provider for the preference
                    // values that belong to that type, for the same concept, mask and category.
                    ContextePreference contextePreference = new ContextePreference { ContextePrefTransfPS = new ContextePreferenceTransfPS { TypePoste = typePoste }, ModeFonctionnement = ModeFonctionnementPreference.Import };
                    BusinessResult<List<PreferenceCompta<PrefTransfertsPosteServeur>>> msResult = this.DataProvider.ChargerListePreferenceCompta(contextePreference, IdConcept, IdMasque, CategorieCourante); ;
                    if (CheckBusinessResult(msResult))
                    {
                        // Every displayed row gets its master value and master mandatory flag
                        // overwritten by the reloaded ones. An edit is opened first when none is
                        // in progress. Each displayed row must have a counterpart in the reloaded
                        // list, because the match is dereferenced.
                        foreach (PreferenceComptaView<PrefTransfertsPosteServeur> preference in this.CurrentItems)
                        {
                            if (!((OwnedEditableObjectBase)preference.ValeurMaitre).IsEditing)
                            {
                                ((OwnedEditableObjectBase)preference.ValeurMaitre).BeginEdit();
                            }

                            PreferenceCompta<PrefTransfertsPosteServeur> currentPreference = msResult.Value.Where(p => p.EnumIdentifiant == preference.EnumIdentifiant).FirstOrDefault();
                            preference.ValeurMaitre.Valeur = currentPreference.ValeurMaitre.Valeur;
                            preference.ValeurMaitre.ValeurObligatoire = currentPreference.ValeurMaitre.ValeurObligatoire;

                        }
                    }

                    // Moving from PosteAvecServeurs to ServeurIndependant clears the poste's IP
                    // address at the editable level. Other transitions keep it.
                    if (typePoste == TypePoste.ServeurIndependant && valeurPrecedente != null && valeurPrecedente is TypePoste)
                    {
                        if ((TypePoste)valeurPrecedente == TypePoste.PosteAvecServeurs)
                        {
                            PreferenceComptaView<PrefTransfertsPosteServeur> pref = this.CurrentItems.Where(p => p.EnumIdentifiant == PrefTransfertsPosteServeur.AdresseIpDuPoste).FirstOrDefault();
                            if (pref != null)
                            {
                                IPreferenceComptaValeurView valeur = this.ObtenirPreferenceComptaValeurViewPourNiveauModifiable(pref);
                                if (valeur != null)
                                {
                                    valeur.BeginEdit();
                                    valeur.Valeur = null;
                                }
                            }
                        }
                    }

                    // Switching to PosteAvecServeurs requests closing after the save, clears the
                    // central server type and name for both the standard and the collaborative
                    // variants, then offers to fill in the machine identity.
                    if (typePoste == TypePoste.PosteAvecServeurs)
                    {
                        //La modification du type poste entraine la RàZ du nom et du type du serveur central
                        _demanderFermetureApresSvg = true;
                        RemiseAZeroTypeEtNomServeur(PrefTransfertsPosteServeur.TypeServeurCentralPoste, PrefTransfertsPosteServeur.NomServeurCentralPoste);
                        RemiseAZeroTypeEtNomServeur(PrefTransfertsPosteServeur.TypeServeurCentralPosteCollaboratif, PrefTransfertsPosteServeur.NomServeurCentralPosteCollaboratif);
                        MiseAJourVPDServeurCentral();
                    }

                    else if (valeurPrecedente is TypePoste)
                    {
                        // For any other new type, closing is requested only when leaving
                        // PosteAvecServeurs. Example: PosteAvecServeurs to ServeurCentral sets
                        // true, and ServeurCentral to ServeurIndependant sets false, which
                        // overrides an earlier true.
                        _demanderFermetureApresSvg = (TypePoste)valeurPrecedente == TypePoste.PosteAvecServeurs;
                    }
                }
            }

            // The location value is treated as a string, and null becomes an empty string before
            // being passed to the base location handling.
            if (this.CurrentItems.CurrentItem.EnumIdentifiant == PrefTransfertsPosteServeur.LocalisationApplication || this.CurrentItems.CurrentItem.EnumIdentifiant == PrefTransfertsPosteServeur.RemonteesFiles)
            {
                string currentRacineDossier = string.Empty;
                if (valeurCourante != null)
                {
                    currentRacineDossier = (string)valeurCourante;
                }
                this.ChangementValeurLocalisationApplication(currentRacineDossier);
            }
        }

        /// <summary>
        /// Asks for confirmation. On OK it marks the VPD for update after saving and writes the
        /// machine name, the network address from GetIP and the client data set label into the
        /// NomDuPoste, AdresseIpDuPoste and EtiquetteBDD rows at the editable level. Any other
        /// answer changes nothing.
        /// </summary>
        private void MiseAJourVPDServeurCentral()
        {
            if (DialogBox.Confirm("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisiePrefTransfertsPosteServeurForm.ConfirmationMiseAJourVPDTransfertServeur") == MessageBoxResult.OK)
            {
                _mettreAJourVPDServeurCentral = true;
                //Mise à jour du nom du Poste
                PreferenceComptaView<PrefTransfertsPosteServeur> curPrefView = this.CurrentItems.Where(p => p.EnumIdentifiant == PrefTransfertsPosteServeur.NomDuPoste).FirstOrDefault();
                if (curPrefView != null)
                {
                    IPreferenceComptaValeurView valeur = this.ObtenirPreferenceComptaValeurViewPourNiveauModifiable(curPrefView);
                    if (valeur != null)
                    {
                        valeur.BeginEdit();
                        valeur.Valeur = Environment.MachineName;
                    }
                }
                //Mise à jour de l'IP du Poste
                PreferenceComptaView<PrefTransfertsPosteServeur> curPrefViewIP = this.CurrentItems.Where(p => p.EnumIdentifiant == PrefTransfertsPosteServeur.AdresseIpDuPoste).FirstOrDefault();
                if (curPrefViewIP != null)
                {
                    IPreferenceComptaValeurView valeurIP = this.ObtenirPreferenceComptaValeurViewPourNiveauModifiable(curPrefViewIP);
                    if (valeurIP != null)
                    {
                        valeurIP.BeginEdit();
                        valeurIP.Valeur = GetIP();
                    }
                }
                //Mise à jour de l'EtiquetteBDD associé au poste
                PreferenceComptaView<PrefTransfertsPosteServeur> curPrefViewEtiquetteBDD = this.CurrentItems.Where(p => p.EnumIdentifiant == PrefTransfertsPosteServeur.EtiquetteBDD).FirstOrDefault();
                if (curPrefViewEtiquetteBDD != null)
                {
                    IPreferenceComptaValeurView valeurEtiquetteBDD = this.ObtenirPreferenceComptaValeurViewPourNiveauModifiable(curPrefViewEtiquetteBDD);
                    if (valeurEtiquetteBDD != null)
                    {
                        valeurEtiquetteBDD.BeginEdit();
                        // The label comes from the current client context, meaning the data set
                        // this session is connected to.
                        valeurEtiquetteBDD.Valeur = ClientContext.Current.DataSetLabel;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the transfer network address from the helper for the "CO" configuration, used
        /// for the poste IP preference.
        /// </summary>
        private static string GetIP()
        {
            return TransfPSHelper.GetAddressReseauConfigurationTransPS("CO");
        }

        /// <summary>
        /// Clears a server type/name pair at the editable level. The type is cleared only when it
        /// is ServeurRattacheUneAgence, while the name is cleared whenever its row and value view
        /// exist. Example: a ServeurSite type is kept but its name is emptied.
        /// </summary>
        private void RemiseAZeroTypeEtNomServeur(PrefTransfertsPosteServeur identifiantPrefTypeServeur, PrefTransfertsPosteServeur identifiantPrefNomServeur)
        {
            PreferenceComptaView<PrefTransfertsPosteServeur> prefTypeServeur = this.CurrentItems.Where(p => p.EnumIdentifiant == identifiantPrefTypeServeur).FirstOrDefault();
            if (prefTypeServeur != null)
            {
                IPreferenceComptaValeurView valeur = this.ObtenirPreferenceComptaValeurViewPourNiveauModifiable(prefTypeServeur);
                // A non-null value here must be a TypeServeur, because it is cast before the
                // comparison.
                if (valeur != null && valeur.Valeur != null && (TypeServeur)valeur.Valeur == TypeServeur.ServeurRattacheUneAgence)
                {
                    valeur.BeginEdit();
                    valeur.Valeur = null;
                }
            }

            PreferenceComptaView<PrefTransfertsPosteServeur> prefNomServeur = this.CurrentItems.Where(p => p.EnumIdentifiant == identifiantPrefNomServeur).FirstOrDefault();
            if (prefNomServeur != null)
            {
                IPreferenceComptaValeurView valeur = this.ObtenirPreferenceComptaValeurViewPourNiveauModifiable(prefNomServeur);
                if (valeur != null)
                {
                    valeur.BeginEdit();
                    valeur.Valeur = null;
                }
            }
        }

        /// <summary>
        /// Set while editing TypePoste and read in Manager_AfterSaveExecuted to decide whether to
        /// run the post-save steps and close.
        /// </summary>
        private bool _demanderFermetureApresSvg { get; set; }

        /// <summary>
        /// Set only when the user confirms the VPD prompt, and read after save to send the central
        /// server update.
        /// </summary>
        private bool _mettreAJourVPDServeurCentral { get; set; }

        /// <summary>
        /// Marks that TypePoste was edited, so the MideVo link is refreshed after the save.
        /// </summary>
        private bool EstTypePosteModifie { get; set; }

        protected override string ObtenirFiltrePourExecutable()
        {
            // The executable file filter is read from resources in the current UI language, so it
            // is localized.
            return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Common.PreferenceForm.ExtensionApplicationExecutable", CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Evénement lors de la fermeture de la fenêtre des paramétrages.
        /// </summary>
        internal event EventHandler<SaisiePrefTransfPSModuleCloseEventArgs> Close;

        /// <summary>
        /// Raises Close only when there are subscribers, with a fresh, empty argument object each
        /// time.
        /// </summary>
        private void RaiseClose()
        {
            if (this.Close != null)
            {
                SaisiePrefTransfPSModuleCloseEventArgs e = new SaisiePrefTransfPSModuleCloseEventArgs();
                Close(this, e);
            }
        }

        /// <summary>
        /// Le membre statique ExporterPreferenceCommand de type ViewCommandProperty
        /// correspond à la propriété ExporterPreference de la classe SaisiePrefTransfertsPosteServeurModule
        /// </summary>
        /// <remarks>Property Name="ExporterPreferenceCommand"</remarks>
        public ViewCommand ExporterPreferenceCommand
        {
            get
            {
                return this.GetValue(ExporterPreferenceCommandProperty);
            }
        }

        /// <summary>
        /// Description du membre ExporterPreferenceCommand de type ViewCommandProperty
        /// correspond à la propriété ExporterPreference de la classe SaisiePrefTransfertsPosteServeurModule
        /// </summary>
        /// <remarks>Property Name="ExporterPreferenceCommand"</remarks>
        public static readonly ViewBase<ListOfEntities<PreferenceCompta<PrefTransfertsPosteServeur>>>.ViewCommandProperty<SaisiePrefTransfertsPosteServeurModule> ExporterPreferenceCommandProperty = new ViewBase<ListOfEntities<PreferenceCompta<PrefTransfertsPosteServeur>>>.ViewCommandProperty<SaisiePrefTransfertsPosteServeurModule>("ExporterPreferenceCommand", ExporterPreferenceCommandProperty_Execute);

        /// <summary>
        /// Exports the settings. The poste type is derived from the mask, the expected file name is
        /// obtained from it and shown in a folder dialog, and after confirmation the transfer and
        /// edition master values plus the collaborative parameters are loaded and written as one
        /// XML parameter file in the chosen folder.
        /// </summary>
        private static void ExporterPreferenceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisiePrefTransfertsPosteServeurModule> e)
        {
            var folderDialog = new Forms.FolderBrowserDialog();

            // Lower-cases the first character so the mask's display name reads naturally inside
            // the sentence. Null or empty text is returned as it is.
            Func<string, string> formateMotCompose = (s) =>
            {
                if (string.IsNullOrEmpty(s))
                {
                    return s;
                }
                else
                {
                    return s[0].ToString(CultureInfo.CurrentCulture).ToLower(CultureInfo.CurrentUICulture) + s.Substring(1);
                }
            };

            // Only DemoMail exports as ServeurIndependant. Every other mask, for example
            // ServeurTransfert, exports as ServeurCentral.
            TypePoste typePoste = (e.EntityView._idMasque == MasqueTransfert.DemoMail) ? TypePoste.ServeurIndependant : TypePoste.ServeurCentral;
            // The file name depends on the emission mode and the poste type, and is reused both in
            // the dialog text and when writing the file.
            var msResultHeap = TransfertPSRules.ObtenirNomFichier(ModeTransf.Emission, typePoste);
            e.EntityView.CheckBusinessResult(msResultHeap);

            folderDialog.Description = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisiePrefTransfertsPosteServeurForm.MessageChoixDossierPourFichierParametrage", formateMotCompose(Lanlavik.Data.EnumHelper.GetResourceString(e.EntityView._idMasque)), msResultHeap.Value);
            folderDialog.RootFolder = Environment.SpecialFolder.Desktop;
            // Any dialog result other than Cancel proceeds with the chosen folder.
            if (folderDialog.ShowDialog() != Forms.DialogResult.Cancel)
            {
                // The mask used for loading is derived back from the poste type. For example, a
                // current mask other than DemoMail loads with ServeurTransfert, not with the
                // current mask.
                MasqueTransfert masqueTransfert = (typePoste == TypePoste.ServeurCentral) ? MasqueTransfert.ServeurTransfert : MasqueTransfert.DemoMail;
                int? idMasqueTransfert = Lanlavik.Data.EnumHelper.GetNumericValue(masqueTransfert);
                // Import mode with the poste type selects the preference values for that type and
                // not the values currently shown in the grid.
                ContextePreference contextePreference = new ContextePreference() { ModeFonctionnement = ModeFonctionnementPreference.Import, ContextePrefTransfPS = new ContextePreferenceTransfPS() { TypePoste = typePoste } };

                //Paramétrage Transferts
                BusinessResult<AggregatPreferenceValeur<CO_PrefTransfPS>> msResultCO_PrefTransfPS = ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.ChargerAggregatPreferenceValeur(contextePreference, System.Environment.MachineName, idMasqueTransfert);
                e.EntityView.CheckBusinessResult(msResultCO_PrefTransfPS);

                //Paramétrage Editions
                BusinessResult<AggregatPreferenceValeur<CO_PrefDomaineEdition>> msResultCO_PrefDomaineEdition = ServiceProviderHelper<IPrefEditionService>.Instance.ChargerAggregatPreferenceValeur(contextePreference, System.Environment.MachineName, idMasqueTransfert);
                e.EntityView.CheckBusinessResult(msResultCO_PrefDomaineEdition);

                //Paramétrage Collaboratif
                BusinessResult<TransPSParamCollaboratif> msResultTransPSParamCollaboratif = ServiceProviderHelper<ITransfertsPosteServeurService>.Instance.ChargerParamCollaboratif();
                e.EntityView.CheckBusinessResult(msResultTransPSParamCollaboratif);

                //Enregistrement du XML contenant les paramétrages dans un fichier
                var objetRecordSet = new List<XElement>()
                {
                    TransfertPSRules.CreationElementParamTransfPS(TransfertPSRules.CreationElementDocumentXML(msResultCO_PrefTransfPS.Value.PreferenceValeurMaitre)),
                    TransfertPSRules.CreationElementParamEdition(TransfertPSRules.CreationElementDocumentXML(msResultCO_PrefDomaineEdition.Value.PreferenceValeurMaitre)),
                    TransfertPSRules.CreationElementParamCollaboratif(TransfertPSRules.CreationElementDocumentXML(msResultTransPSParamCollaboratif.Value))
                };
                // The file holds three XML sections, in order: transfer master values, edition
                // master values and collaborative parameters. It is written with the same file
                // name, emission mode and poste type used to build the dialog text.
                BusinessResult msResultat = TransfertPSRules.EnregistrerFichierParametrage(objetRecordSet, new DirectoryInfo(folderDialog.SelectedPath), msResultHeap.Value, ModeTransf.Emission, typePoste);
                e.EntityView.CheckBusinessResult(msResultat);
            }
        }
    }
}
