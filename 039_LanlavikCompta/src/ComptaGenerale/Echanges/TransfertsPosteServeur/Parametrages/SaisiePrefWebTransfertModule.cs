/*
 * Edits the per-workstation Web transfer preferences in a grid and exports them to an XML
 * parameter file. The stored mask decides the workstation role, which the export command, the mask
 * id and the export visibility all read. When the rubric changes, the context and the visibility
 * of the mandatory column are reset. When the mask changes, the stored mask is updated. Value
 * edits at either level go through the same handlers, which clear dependent preferences that no
 * longer fit. The connection test and the lookups read the current grid rows, using the modifiable
 * level or falling back to the master value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Windows.Lookups.LookupKinds;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Listes;
using System.Windows;
using Lanlavik.Compta.External.Echanges.TransfertsPosteServeur.WebTransfert;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Rights;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Windows.Input;
using Lanlavik.ServiceModel;
using System.Windows.Forms;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.Preferences.Constantes;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    public class SaisiePrefWebTransfertModule : PreferencePosteModuleBase<CO_PrefWebTransf, WebTransfertPrefDataProvider, PrefWebTransfertAttribute, PrefWebTranfert>
    {
        #region Command

        /// <summary>
        /// Static command handler, so the module instance is reached through e.EntityView. It stops
        /// at the first failed business result, whether that is the suggested name or the loaded
        /// values, and shows nothing more itself.
        /// </summary>
        private static void ExporterPreferenceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisiePrefWebTransfertModule> e)
        {
            FolderBrowserDialog fileDialog = new FolderBrowserDialog();
            // Lowercases only the first character, so the mask name can sit inside a sentence. For
            // example "Poste" becomes "poste"; null or empty input is returned unchanged.
            Func<string, string> toMinuscule = new Func<string, string>(s =>
            {
                if (string.IsNullOrEmpty(s))
                    return s;
                return string.Concat(s[0].ToString(CultureInfo.CurrentCulture).ToLower(CultureInfo.CurrentUICulture), s.Substring(1));
            });
            // Arriere means the workstation sends, so it is the Emetteur. Every other mask value,
            // including an unset one, is treated as Destinataire.
            TypePoste typePoste = e.EntityView._idMasque == MasqueTransfert.Arriere ? TypePoste.Emetteur : TypePoste.Destinataire;

            BusinessResult<string> resultNomSuggere = TransfertPSRules.ObtenirNomFichier(ModeTransf.WebTransfert, typePoste);
            if (!e.EntityView.CheckBusinessResult(resultNomSuggere))
                return;

            fileDialog.Description = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisiePrefWebTransfertForm.MessageChoixDossierPourFichierParametrage", toMinuscule(EnumHelper.GetResourceString(e.EntityView._idMasque)), resultNomSuggere.Value);
            fileDialog.RootFolder = Environment.SpecialFolder.Desktop;

            // Any dialog result other than Cancel goes on to the export and uses SelectedPath.
            if (fileDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                // Maps the role back to a mask: Emetteur gives Arriere and Destinataire gives
                // Avant. A mask that was neither therefore exports the Avant preferences.
                MasqueTransfert masque = typePoste == TypePoste.Emetteur ? MasqueTransfert.Arriere : MasqueTransfert.Avant;
                int masqueNumerique = EnumHelper.GetNumericValue(masque);

                ContextePreference contextePref = new ContextePreference
                {
                    ModeFonctionnement = ModeFonctionnementPreference.Poste,
                    ContextePrefTransfPS = new ContextePreferenceTransfPS { TypePoste = typePoste }
                };

                // Loads the saved preferences for this machine's name in workstation mode, for the
                // role chosen above.
                BusinessResult<AggregatPreferenceValeur<CO_PrefWebTransf>> chargerValeur = ServiceProviderHelper<IWebTransfertPrefService>.Instance.ChargerAggregatPreferenceValeur(contextePref, Environment.MachineName, masqueNumerique);
                if (!e.EntityView.CheckBusinessResult(chargerValeur))
                    return;

                // Only the master values of the loaded aggregate are written, under the suggested
                // file name, in the chosen folder.
                BusinessResult resultat = TransfertPSRules.EnregistrerFichierParametrage(TransfertPSRules.CreationElementDocumentXML(chargerValeur.Value.PreferenceValeurMaitre), new DirectoryInfo(fileDialog.SelectedPath), resultNomSuggere.Value, ModeTransf.WebTransfert, typePoste);
                e.EntityView.CheckBusinessResult(resultat);
            }
        }

        #endregion Command

        #region Fields

        /// <summary>
        /// Current mask, set by ChangementMasque. IdMasque and the export command read it to choose
        /// the workstation role.
        /// </summary>
        private MasqueTransfert _idMasque;

        #endregion

        #region Methods

        /// <summary>
        /// For each of the URL, host name and shared key, the slave value is used when set,
        /// otherwise the master value. The test runs only when all three resolve to non-null.
        /// </summary>
        protected override void TesterConnexion()
        {
            var urlTransfert = CurrentItems.FirstOrDefault(p => p.EnumIdentifiant.Equals(PrefWebTranfert.URLWebTransfert));
            object urlWebTransfert = urlTransfert.ValeurEsclave.Valeur ?? urlTransfert.ValeurMaitre.Valeur;

            var nomServiceTransfert = CurrentItems.FirstOrDefault(p => p.EnumIdentifiant.Equals(PrefWebTranfert.NomHoteLivecomptaWS));
            object nomEntreprise = nomServiceTransfert.ValeurEsclave.Valeur ?? nomServiceTransfert.ValeurMaitre.Valeur;

            var clePartageTransfert = CurrentItems.FirstOrDefault(p => p.EnumIdentifiant.Equals(PrefWebTranfert.ClePartageTransfertWS));
            object clePartage = clePartageTransfert.ValeurEsclave.Valeur ?? clePartageTransfert.ValeurMaitre.Valeur;

            if (urlWebTransfert != null && nomEntreprise != null && clePartage != null)
            {
                Uri myUri;

                // The URL must parse as an absolute URI before any accessor is built; a relative
                // or malformed value only produces a warning.
                if (Uri.TryCreate(urlWebTransfert.ToString(), UriKind.Absolute, out myUri))
                {
                    BusinessResult<WebTransfertAccesseur> accesseurResultat = WebTransfertHelper.GetAccesseur(urlWebTransfert.ToString(), nomEntreprise.ToString(), clePartage.ToString());

                    // The && short-circuits, so the accessor's Value is used for authentication
                    // only when GetAccesseur succeeded. The success message appears only when both
                    // checks pass.
                    if (CheckBusinessResult(accesseurResultat)
                       && CheckBusinessResult(BusinessResultHelper.CreateFrom(accesseurResultat.Value.CheckAuthentification(), Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert)))
                    {
                        DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Common.PreferenceForm.ConnexionOK"), MessageBoxButton.OK);
                    }
                }
                else
                {
                    DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Common.PreferenceForm.UrlNonValide"), MessageBoxButton.OK);
                }
            }
            else
            {
                DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Common.PreferenceForm.ChampNonRenseigne"), MessageBoxButton.OK);
            }
        }

        public override PreferenceDataProviderBase<WebTransfertPrefDataProvider, CO_PrefWebTransf, PrefWebTransfertAttribute, PrefWebTranfert, string> DataProvider
        {
            // Resolves the provider through InstanceFor with its own description rather than
            // constructing one here.
            get { return InstanceFor<WebTransfertPrefDataProvider>(WebTransfertPrefDataProvider.Description); }
        }

        /// <summary>
        /// Maps the preference data types handled by this module to lookup kinds by registered
        /// name. Any other type falls back to the base mapping.
        /// </summary>
        public override LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, PrefWebTranfert preferenceEnum, DynamicCell cellule)
        {
            switch (typeDonnee)
            {
                case TypeDonneePreference.modeDestinataireTransfert:
                    return LookupKindsManager.GetKind("CO.TransfPS.TypeDestinataireTransfert");

                case TypeDonneePreference.Site:
                    return LookupKindsManager.GetKind("CO.TransfPS.Site");

                case TypeDonneePreference.CollaborateurResponsable:
                    return LookupKindsManager.GetKind("CO.ChoixEntreprise.CollaRespLookupKind");

                case TypeDonneePreference.ChoixModeEnvoiTransfertMulti:
                    return LookupKindsManager.GetKind("CO.TransfPS.ModeEnvoiTransfertMulti");

                case TypeDonneePreference.ModeEnvoiDefaut:
                    // Hooks the Initialize event of this cell's lookup, so the choices offered for
                    // the default send mode are filtered at open time.
                    ModeEnvoiTransfertLookupModule.LookupEvents[cellule].Initialize += SaisiePrefWebTransfertModule_InitializeModeEnvoiDefaut;
                    return LookupKindsManager.GetKind("CO.TransfPS.ModeEnvoiTransfert");

                case TypeDonneePreference.DictionnaireCompta:
                    return LookupKindsManager.GetKind("CO.Common.DictionnaireLookupKind");

                default:
                    return base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
            }
        }

        /// <summary>
        /// Always starts from an empty list, then copies the modes from
        /// ModeEnvoiClientListeDisponible at the modifiable level. If that preference holds null or
        /// an empty sequence, the lookup offers no mode.
        /// </summary>
        private void SaisiePrefWebTransfertModule_InitializeModeEnvoiDefaut(object sender, InitializeLookupModuleEventArgs<ModeEnvoiTransfertLookupParams> e)
        {
            e.Params.listeModeEnvoiDisponible = new List<ModeEnvoiTransfert?>();
            var view = CurrentItems.Where(p => p.EnumIdentifiant == PrefWebTranfert.ModeEnvoiClientListeDisponible).FirstOrDefault();
            var valeur = (ObtenirPreferenceComptaValeurViewPourNiveauModifiable(view).Valeur as IEnumerable<ModeEnvoiTransfert>);
            if (!valeur.IsNullOrEmpty())
            {
                foreach (var item in valeur)
                    e.Params.listeModeEnvoiDisponible.Add(item);
            }
        }

        /// <summary>
        /// Types not listed here use the base data type.
        /// </summary>
        public override DynamicDataType ObtenirDataTypeDepuisTypeDonnee(TypeDonneePreference typeDonnee)
        {
            switch (typeDonnee)
            {
                // Port types are edited as integers by the grid, like positive
                // non-zero integers.
                case TypeDonneePreference.IntegerPositivNonNul:
                case TypeDonneePreference.Port:
                    return DynamicDataType.Integer;

                // These two mode types are declared as Boolean cells for the grid.
                case TypeDonneePreference.modeDestinataireTransfert:
                case TypeDonneePreference.ModeEnvoiDefaut:
                    return DynamicDataType.Boolean;

                // These types are edited as free strings in the grid.
                case TypeDonneePreference.ChoixModeEnvoiTransfertMulti:
                case TypeDonneePreference.DictionnaireCompta:
                case TypeDonneePreference.IpAdresse_ou_dnsResolution:
                    return DynamicDataType.String;

                default:
                    return base.ObtenirDataTypeDepuisTypeDonnee(typeDonnee);
            }
        }

        /// <summary>
        /// Always true for this module.
        /// </summary>
        protected override bool GererRegroupement
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns false; the context is instead reinitialized by ChangementDeRubrique whenever the
        /// rubric actually changes.
        /// </summary>
        protected override bool PiloteInitialisationContexte
        {
            get
            {
                return false;
            }
        }

        protected override bool ChangementDeRubrique(PreferenceParametreBase parametre)
        {
            // The context and mandatory-column settings are reset only when the base reports a
            // real rubric change.
            bool changementRubrique = base.ChangementDeRubrique(parametre);
            if (changementRubrique)
            {
                InitialiserContexte();
                // The mandatory checkbox becomes editable only when the master level is hidden;
                // otherwise it is hidden.
                DroitCaseObligatoire = DroitNiveauMaitre == RightType.Hidden ? RightType.Update : RightType.Hidden;
                // The mandatory value is hidden while the editable level is Esclave.
                MasquerValeurObligatoire = NiveauModifiable == TypeNiveauPreference.Esclave;
            }
            // Recomputed on every call, even without a rubric change. Export is visible only on
            // the general Web transfer rubric and only with a non-zero mask.
            VisibiliteExporterPreference = RightTypeHelper.VisibilityToRightType(RubriqueCourante.Equals(CstIdRubriquesPreference.RubriqueWebTransfParamGen) && IdMasque != null && IdMasque != 0);
            return changementRubrique;
        }

        /// <summary>
        /// Validation is delegated to the rules class, together with the level currently being
        /// edited.
        /// </summary>
        protected override BusinessResult Controler(IEnumerable<PreferenceCompta<PrefWebTranfert>> listePreferenceCompta)
        {
            return WebTransfPrefRules.Controler(listePreferenceCompta, NiveauModifiable);
        }

        protected override int? IdMasque
        {
            // Numeric form of the stored mask, as sent with the preference context.
            get { return EnumHelper.GetNumericValue(_idMasque); }
        }

        protected override bool ChangementMasque(PreferenceParametreBase parametre)
        {
            // Only this module's parameter type carries a mask. Another type, or the same mask,
            // reports no change and leaves the field as it is.
            var diagParametre = parametre as SaisiePrefWebTransfertParametre;
            if (diagParametre != null && _idMasque != diagParametre.IdMasque)
            {
                _idMasque = diagParametre.IdMasque;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Slave and master edits are handled alike; the previous value is not used.
        /// </summary>
        protected override void ChangementValeurEsclave(object valeurCourante, object valeurPrecedente)
        {
            ChangementValeur(valeurCourante);
            ValeurModifiee(valeurCourante);
        }

        protected override void ChangementValeurMaitre(object valeurCourante, object valeurPrecedente)
        {
            ChangementValeur(valeurCourante);
            ValeurModifiee(valeurCourante);
        }

        /// <summary>
        /// Only the server and application location preferences are passed on. A cleared value is
        /// sent as an empty string, not null.
        /// </summary>
        private void ValeurModifiee(object valeurCourante)
        {
            if (CurrentItems.CurrentItem.EnumIdentifiant == PrefWebTranfert.ServeurWebtransfert || CurrentItems.CurrentItem.EnumIdentifiant == PrefWebTranfert.LocalisationApplicationWebTransfert)
            {
                string url = string.Empty;

                if (valeurCourante != null)
                {
                    url = (string)valeurCourante;
                }

                ChangementValeurLocalisationApplication(url);
            }
        }

        /// <summary>
        /// Clears dependent preferences at the modifiable level when the edited preference changes.
        /// BeginEdit is called before each assignment so that the view records the change.
        /// </summary>
        private void ChangementValeur(object valeurCourante)
        {
            switch (CurrentItems.CurrentItem.EnumIdentifiant)
            {
                case PrefWebTranfert.TypeDestinataireTransfert:
                    // Any change to the recipient type clears both the responsible collaborator
                    // and the site, since a previous choice may not apply to the new type.
                    if (valeurCourante is TypeDestinataireTransfert)
                    {
                        var collaborateurResponsable = CurrentItems.Where(p => p.EnumIdentifiant == PrefWebTranfert.CollaborateurResponsableTransfert).FirstOrDefault();
                        if (collaborateurResponsable != null)
                        {
                            var valeur = ObtenirPreferenceComptaValeurViewPourNiveauModifiable(collaborateurResponsable);
                            valeur.BeginEdit();
                            valeur.Valeur = null;
                        }

                        var listeSite = CurrentItems.Where(p => p.EnumIdentifiant == PrefWebTranfert.IdSite).FirstOrDefault();
                        if (listeSite != null)
                        {
                            var valeur = ObtenirPreferenceComptaValeurViewPourNiveauModifiable(listeSite);
                            valeur.BeginEdit();
                            valeur.Valeur = null;
                        }
                    }
                    break;

                case PrefWebTranfert.ModeEnvoiClientListeDisponible:
                    // The list case applies only when the new value really is a List of
                    // ModeEnvoiTransfert; otherwise nothing is touched.
                    var modesTransfert = valeurCourante as List<ModeEnvoiTransfert>;
                    if (modesTransfert != null)
                    {
                        var modeEnvoiValeur = CurrentItems.Where(p => p.EnumIdentifiant == PrefWebTranfert.IdModeEnvoi).FirstOrDefault();
                        if (modeEnvoiValeur != null)
                        {
                            var modeEnvoi = ObtenirPreferenceComptaValeurViewPourNiveauModifiable(modeEnvoiValeur);
                            modeEnvoi.BeginEdit();
                            // A default mode that is no longer offered is cleared. For example,
                            // with the list {A, B}, a default of C becomes null, while A is kept;
                            // an empty default stays empty.
                            if (modeEnvoi.Valeur != null && (!modesTransfert.Contains((ModeEnvoiTransfert)modeEnvoi.Valeur)))
                            {
                                modeEnvoi.Valeur = null;
                            }
                        }
                    }
                    break;
            }
        }
        #endregion

        protected override void CurrentItemsPropertyPreviewFilter(object sender, PreviewFilterEventArgs<PreferenceComptaView<PrefWebTranfert>> e)
        {
            // Adds no filtering of its own to the base behavior.
            base.CurrentItemsPropertyPreviewFilter(sender, e);
        }

        public override TypeCellulePref DonnerTypeCelluleCustom(PrefWebTranfert EnumIdentifiant)
        {
            // Only the shared key gets the URL navigator cell; every other preference has no
            // custom cell.
            if (EnumIdentifiant == PrefWebTranfert.ClePartageTransfertWS)
                return TypeCellulePref.NavigateurURL;
            return TypeCellulePref.Aucune;
        }

        protected override string ObtenirFiltrePourExecutable()
        {
            // Reads the executable extension filter in the current UI culture.
            return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Common.PreferenceForm.ExtensionApplicationExecutable", CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Returns the command registered below, whose handler is
        /// ExporterPreferenceCommandProperty_Execute.
        /// </summary>
        public ViewCommand ExporterPreferenceCommand
        {
            get { return GetValue(ExporterPreferenceCommandProperty); }
        }

        /// <summary>
        /// Enregistre le contenu des préférences dans un fichier
        /// </summary>
        public static readonly ViewCommandProperty<SaisiePrefWebTransfertModule> ExporterPreferenceCommandProperty =
            new ViewCommandProperty<SaisiePrefWebTransfertModule>(
                "ExporterPreferenceCommand",
                ExporterPreferenceCommandProperty_Execute);
    }
}
