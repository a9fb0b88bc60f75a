/*
 * Answers journal-related commands sent from the native side of the interop bridge. Each command
 * arrives as a string with serialized arguments, and the answer goes back in the event's
 * BusinessResult and, usually, a SoapFormater-serialized Result. CallFromNativeWorld dispatches
 * each command to a static worker. The workers resolve a dossier by code, then an exercise, then
 * the journals, through providers taken from one shared ObjectContext. The journal check
 * (ControlerJournalPointNet) walks a chain of Ctrl methods that yield a numeric outcome, which
 * MajJournalInteropApresControle turns into the NoRetourCtrl/NoMess pair read by the caller. The
 * lookup commands open a journal picker whose Initialize handler reads the entity stored by the
 * same call.
 */
using Lanlavik.Runtime.InteropServices.Serialization;
using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.Common.Interop;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Interop
{
    public class JournalInteropServiceReceiver : CONativeObjectBase
    {
        /// <summary>
        /// Static, so every receiver instance and every static worker shares this one context for
        /// resolving providers and ContextDossierCourant.
        /// </summary>
        private static readonly ObjectContext _context = new ObjectContext(); 
        /// <summary>
        /// Set only by the fallback branch of CallFromNativeWorld. It then serves as the working
        /// entity for ControlerJournalPointNet and the two lookup commands, and
        /// JournalInteropServiceReceiver_Initialize reads it while the dialog opens.
        /// </summary>
        private JournalInteropEntity _journalInteropEntity;

        #region ÉTAPE 6 - Providers

        /// <summary>
        /// Each provider property asks the shared context with the provider's Description on every
        /// access rather than caching the instance in a field.
        /// </summary>
        private static DossierDataProvider DossierProvider
        {
            get { return _context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description); }
        }

        private static DossierEtalonDataProvider DossierEtalonProvider
        {
            get { return _context.InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description); }
        }

        private static JournalDataProvider JournalDataProvider
        {
            get { return _context.InstanceFor<JournalDataProvider>(JournalDataProvider.Description); }
        }

        private static CompteDataProvider CompteDataProvider
        {
            get { return _context.InstanceFor<CompteDataProvider>(CompteDataProvider.Description); }
        }

        private static ExerciceDataProvider ExerciceProvider
        {
            get { return _context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }

        #endregion

        #region ÉTAPE 4 - Méthode CallFromNativeWorld

        /// <summary>
        /// Dispatches on the exact, case-sensitive Command string. The first five commands parse
        /// their own arguments. Every other command, including unknown ones, first deserializes the
        /// arguments into _journalInteropEntity, and an unknown command then does nothing else,
        /// leaving e.Result unset.
        /// </summary>
        protected override void CallFromNativeWorld(object sender, Lanlavik.ComponentModel.CallBackEventArgs e)
        {
            if (e.Command == "RechercherJournalPointNet")
            {
                // The worker deserializes the arguments itself. When the result is not a success,
                // BusinessResult is still set but e.Result stays unset.
                var bRuleContainer = RechercherJournalPointNet(e.Arguments);
                e.BusinessResult = bRuleContainer;

                if (bRuleContainer.IsSuccess)
                {
                    e.Result = SoapFormater.Serialize(bRuleContainer.Value);
                    return;
                }
            }
            else if (e.Command == "ObtenirListeJournal")
            {
                // Unlike the other commands, this argument is read with SerializeHelper rather
                // than SoapFormater.
                var journalInteropContainer = SerializeHelper.Deserialize<JournalInteropContainer>(e.Arguments);
                var bRuleContainer = ObtenirListeJournal(journalInteropContainer);
                e.BusinessResult = bRuleContainer;
                // Serialized whether or not the lookup succeeded. On failure Value is left unset
                // by ObtenirListeJournal.
                e.Result = SoapFormater.Serialize(bRuleContainer.Value);
            }
            else if (e.Command == "ObtenirPremierJnlCptContrepartie")
            {
                RechercheJournalInteropEntity rechercheJournalInteropEntity;
                SoapFormater.DeserializeString(e.Arguments, out rechercheJournalInteropEntity);

                var br = ObtenirPremierJnlCptContrepartie(rechercheJournalInteropEntity.CodeSocieRecherche,
                                                                   rechercheJournalInteropEntity.CodeExoRecherche,
                                                                   rechercheJournalInteropEntity.CptContrepartie);
                e.BusinessResult = br;
                // The journal code string is passed back as is, not run through SoapFormater. It
                // is an empty string when no journal matches.
                e.Result = br.Value;
            }
            else if (e.Command == "AllJnxClosDtFinExoPointNet")
            {
                var br = AllJnxClosDtFinExoPointNet(e.Arguments);
                e.BusinessResult = br;

                if (br.IsSuccess)
                {
                    // The boolean is encoded as "1" or "0" before serialization, and the same
                    // convention is used for ExisteEcriturePourJournal.
                    e.Result =
                        SoapFormater.Serialize(br.Value ? "1" : "0");
                    return;
                }
            }
            else if (e.Command == "ExisteEcriturePourJournal")
            {
                var br = ExisteEcriturePourJournal(e.Arguments);
                e.BusinessResult = br;

                if (br.IsSuccess)
                {
                    e.Result =
                        SoapFormater.Serialize(br.Value ? "1" : "0");
                    return;
                }
            }
            else
            {
                SoapFormater.DeserializeString(e.Arguments, out _journalInteropEntity);

                if (e.Command == "ControlerJournalPointNet")
                {
                    // ControlerJournalPointNet writes NoRetourCtrl and NoMess into the entity, so
                    // the updated entity itself is serialized back, not only the BusinessResult.
                    e.BusinessResult = ControlerJournalPointNet(_journalInteropEntity);
                    e.Result = SoapFormater.Serialize(_journalInteropEntity);
                }
                else if (e.Command == "OuvrirListeJournal")
                {
                    // Single-selection picker: the current journal code is preselected, and on OK
                    // the entity is returned with the chosen code.
                    var dialog = LookupHelper.CreateHelper();
                    dialog.KindId = "CO.Journaux.JournalIntervalleLookupKind";
                    // The Initialize handler builds the picker filters from _journalInteropEntity,
                    // which must already hold this call's arguments. The deserialization above
                    // guarantees that.
                    JournalIntervalleLookupModule.LookupEvents[dialog].Initialize += JournalInteropServiceReceiver_Initialize;
                    dialog.IsMultiSelection = false;
                    dialog.SelectedKeys = new List<string> { _journalInteropEntity.Code };
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // With OK and nothing selected, the code is kept unchanged but the entity
                        // is still returned.
                        if (dialog.SelectedKeys.Count > 0)
                        {
                            _journalInteropEntity.Code = dialog.SelectedKeys[0].ToString();
                        }

                        // On cancel e.Result is never set, so the caller gets no entity back.
                        e.Result = SoapFormater.Serialize(_journalInteropEntity);
                    }
                }
                else if (e.Command == "OuvrirListeJournalMultiSelection")
                {
                    // Multi-selection picker: every id in ListeSelectionJournalId is preselected,
                    // and on OK the list is rebuilt from the dialog's keys.
                    var dialog = LookupHelper.CreateHelper();
                    dialog.KindId = "CO.Journaux.JournalIntervalleLookupKind";
                    JournalIntervalleLookupModule.LookupEvents[dialog].Initialize += JournalInteropServiceReceiver_Initialize;
                    dialog.IsMultiSelection = true;
                    dialog.SelectedKeys = new List<string>();
                    foreach (var idType in _journalInteropEntity.ListeSelectionJournalId)
                    {
                        dialog.SelectedKeys.Add(idType.Id);
                    }
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // Clearing before the rebuild means the returned list holds exactly the
                        // final selection. An OK with nothing selected returns an empty list.
                        _journalInteropEntity.ListeSelectionJournalId.Clear();

                        foreach (string key in dialog.SelectedKeys)
                        {
                            IdTypeStringInterop idTypeStringInterop = new IdTypeStringInterop {Id = key};
                            _journalInteropEntity.ListeSelectionJournalId.Add(idTypeStringInterop);
                        }
                        e.Result = SoapFormater.Serialize(_journalInteropEntity);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the picker's filter parameters from _journalInteropEntity. The dossier id is found
        /// by trying, in order, a work dossier with code Socie, then a reference dossier loaded
        /// from the same code, then the default UI context dossier. Exercise, reference-dossier
        /// mode, monthly flag, entry classes and journal types are then set in turn.
        /// </summary>
        private void JournalInteropServiceReceiver_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            Guid dossierId;
            var brDossier = DossierProvider.ChargerDossierParCode(_journalInteropEntity.Socie);
            if (brDossier.IsSuccess && brDossier.Value != null)
            {
                dossierId = brDossier.Value.Id;
            }
            else
            {
                var brDtlEtalon = DossierEtalonProvider.ChargerDossierEtalon(_journalInteropEntity.Socie);
                if (brDtlEtalon.IsSuccess && brDtlEtalon.Value != null)
                {
                    dossierId = brDtlEtalon.Value.Id;
                }
                else
                {
                    dossierId = EntreeComptaUIContext.DefaultContext.DossierId;
                }
            }

            e.Params.Filtres.DossierId = dossierId;

            // The exercise code is resolved inside whichever dossier was chosen above. When
            // nothing matches, the current dossier context's default exercise is used instead.
            var brExercice = ExerciceProvider.ChargerExerciceParCode(dossierId, _journalInteropEntity.CodeExo);
            if (brExercice.IsSuccess && brExercice.Value != null)
            {
                e.Params.Filtres.ExerciceId = brExercice.Value.Id;
            }
            else
            {
                e.Params.Filtres.ExerciceId = _context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            }

            // Reference-dossier mode also allows automatic creation from the picker. A false
            // Etalon leaves both parameters at whatever the params already hold.
            if (_journalInteropEntity.Etalon)
            {
                e.Params.ActiverGestionEtalon = true;
                e.Params.AutoriseCreationAutomatique = true;
            }

            // Mensuel is a three-way code: 1 keeps monthly journals only, 2 keeps non-monthly
            // journals only, and any other value, such as 0, clears the filter (null).
            if (_journalInteropEntity.Mensuel == 1) //Seulement le mensuel
            {
                e.Params.Filtres.EstMensuel = true;
            }
            else if (_journalInteropEntity.Mensuel == 2) //Seulement le non mensuel
            {
                e.Params.Filtres.EstMensuel = false;
            }
            else
            {
                e.Params.Filtres.EstMensuel = null;
            }

            // Null or empty lists leave the filter untouched. Otherwise each Id string is mapped
            // to a ClasseEcriture through EnumHelper.GetValueOfEnum.
            if (_journalInteropEntity.ListeClassesEcritureId != null && _journalInteropEntity.ListeClassesEcritureId.Count > 0)
            {
                e.Params.Filtres.ListeClassesEcriture = new List<ClasseEcriture>();
                foreach (var classeEcriture in _journalInteropEntity.ListeClassesEcritureId)
                {
                    e.Params.Filtres.ListeClassesEcriture.Add(EnumHelper.GetValueOfEnum<ClasseEcriture>(classeEcriture.Id));
                }
            }

            // Same mapping for journal types. Each Id string becomes a TypeJournal member.
            if (_journalInteropEntity.ListeTypesJournalId != null && _journalInteropEntity.ListeTypesJournalId.Count > 0)
            {
                e.Params.Filtres.ListeTypesJournaux = new List<TypeJournal>();
                foreach (var type in _journalInteropEntity.ListeTypesJournalId)
                {
                    e.Params.Filtres.ListeTypesJournaux.Add(EnumHelper.GetValueOfEnum<TypeJournal>(type.Id));
                }
            }
        }
        

        /// <summary>
        /// Creates the journal on the fly once the check has returned 6. The exercise is looked up
        /// under the dossier's DossierEntreprise, while the journal is created under the dossier
        /// itself with the current dossier's account number length. Every intermediate result is
        /// merged, so any lookup failure reaches the caller.
        /// </summary>
        private static BusinessResult CreerJournalEnAutomatique(JournalInteropEntity journalInteropEntity)
        {
            BusinessResult br = new BusinessResult();

            var brDossier = DossierProvider.ChargerDossierParCode(journalInteropEntity.Socie);
            br.Merge(brDossier);

            if (brDossier.IsSuccess && brDossier.Value != null)
            {
                var brExercice = ExerciceProvider.ChargerExerciceParCode(brDossier.Value.DossierEntreprise.Id, journalInteropEntity.CodeExo);
                br.Merge(brExercice);

                // This uses the BusinessResultHelperCompta.IsSuccess check rather than
                // brExercice.IsSuccess. A null exercise skips creation without adding an error.
                if (BusinessResultHelperCompta.IsSuccess(brExercice) && brExercice.Value != null)
                {
                    var tailleNumeroCompte = _context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;
                    var brj = JournalDataProvider.ChargerCreerJournalParCode(brDossier.Value.Id, brExercice.Value.Id, journalInteropEntity.Code, tailleNumeroCompte);
                    br.Merge(brj);
                }
            }

            return br;
        }
        #endregion
        

        /// <summary>
        /// Entry point of the journal check. NoRetourCtrl is reset first, so a dossier that cannot
        /// be loaded leaves 0. Otherwise ControlerJournal yields an outcome from 0 to 7, and
        /// MajJournalInteropApresControle translates it onto the entity only when the check
        /// succeeded.
        /// </summary>
        private static BusinessResult ControlerJournalPointNet(JournalInteropEntity journalInteropEntity)
        {
            BusinessResult br = new BusinessResult();
            journalInteropEntity.NoRetourCtrl = 0;

            var brDossier = DossierProvider.ChargerDossierParCode(journalInteropEntity.Socie);
            br.Merge(brDossier);

            if (brDossier.IsSuccess && brDossier.Value != null)
            {
                var brResultat = ControlerJournal(journalInteropEntity, brDossier.Value);
                br.Merge(brResultat);

                if (brResultat.IsSuccess)
                {
                    br.Merge(MajJournalInteropApresControle(journalInteropEntity, brResultat.Value));
                }
            }

            return br;
        }

        /// <summary>
        /// Loads the exercise, then the journal in the work dossier, which may be null, and then
        /// the reference dossier holding the Journaux role. CtrlJnxBase decides the outcome from
        /// these. Value stays 0 whenever an earlier step fails or the exercise is null.
        /// </summary>
        private static BusinessResult<int> ControlerJournal(JournalInteropEntity journalInteropEntity, Dossier dossier)
        {
            BusinessResult<int> br = new BusinessResult<int>() {Value = 0};

            var brExercice = ChargerExercicePourControlerJournal(dossier.Id, journalInteropEntity.CodeExo);

            br.Merge(brExercice);

            if (BusinessResultHelperCompta.IsSuccess(br) && brExercice.Value != null)
            {
                var brJnxDossier = JournalDataProvider.ChargerJournal(dossier.Id, brExercice.Value.Id, journalInteropEntity.Code);
                br.Merge(brJnxDossier);

                if (BusinessResultHelperCompta.IsSuccess(brJnxDossier))
                {
                    var brDossierEtalon = ObtenirDossierEtalonRoleJournal(dossier);
                    br.Merge(brDossierEtalon);

                    if (br.IsSuccess)
                    {
                        var brCtrlJnx = CtrlJnxBase(journalInteropEntity, dossier, brJnxDossier.Value, brDossierEtalon.Value);
                        br.Merge(brCtrlJnx);

                        if (br.IsSuccess)
                        {
                            br.Value = brCtrlJnx.Value;
                        }
                    }
                }
            }

            return br;
        }

        private static BusinessResult<Exercice> ChargerExercicePourControlerJournal(Guid idDossier, int codeExo)
        {
            // A zero exercise code means the last open exercise of the dossier. Any other code is
            // looked up directly.
            if (codeExo == 0)
            {
                return ExerciceProvider.ChargerDernierExerciceOuvert(idDossier);
            }
            else
            {
                return ExerciceProvider.ChargerExerciceParCode(idDossier, codeExo);
            }
        }

        /// <summary>
        /// Maps the outcome onto NoRetourCtrl/NoMess. Examples: 2 gives 1; 3 gives -1 with message
        /// 10019; 4 gives 2; 5 gives -2/10020; 7 gives -2/10120.
        /// </summary>
        private static BusinessResult MajJournalInteropApresControle(JournalInteropEntity journalInteropEntity, int resultatControleJnl)
        {
            BusinessResult br = new BusinessResult();
            if (resultatControleJnl == 2)
            {
                journalInteropEntity.NoRetourCtrl = 1;
            }
            else if (resultatControleJnl == 3)
            {
                journalInteropEntity.NoRetourCtrl = -1;
                journalInteropEntity.NoMess = 10019;
            }
            else if (resultatControleJnl == 4)
            {
                journalInteropEntity.NoRetourCtrl = 2;
            }
            else if (resultatControleJnl == 5)
            {
                journalInteropEntity.NoRetourCtrl = -2;
                journalInteropEntity.NoMess = 10020;
            }
            else if (resultatControleJnl == 7)
            {
                journalInteropEntity.NoRetourCtrl = -2;
                journalInteropEntity.NoMess = 10120;
            }
            else if (journalInteropEntity.AutoCreat == 1 || (journalInteropEntity.AutoCreat == 2 && resultatControleJnl != 1))
            {
                //journal inexistant dans le dossier et paramétré pour une création à la volée
                if (resultatControleJnl == 1)
                {
                    journalInteropEntity.NoRetourCtrl = -5;
                    journalInteropEntity.NoMess = 10025;
                }
                else if (resultatControleJnl == 6)
                {
                    // Only outcome 6, the journal existing solely in the reference dossier,
                    // triggers creation. NoRetourCtrl becomes 3 only if every merged result so far
                    // succeeded, and stays 0 otherwise.
                    var brCreation = CreerJournalEnAutomatique(journalInteropEntity);

                    br.Merge(brCreation);

                    if (br.IsSuccess)
                    {
                        journalInteropEntity.NoRetourCtrl = 3;
                    }
                }
                else
                {
                    // Reached with outcome 0. NoRetourCtrl keeps the 0 set by
                    // ControlerJournalPointNet and only the message number is set.
                    journalInteropEntity.NoMess = 10007;
                }
            }
            else if (resultatControleJnl == 6)
            {
                journalInteropEntity.NoRetourCtrl = 6;
            }
            else
            {
                // Remaining outcomes, for example 0 or 1 when AutoCreat is 0, give NoRetourCtrl 5
                // and message 10025.
                journalInteropEntity.NoRetourCtrl = 5;
                journalInteropEntity.NoMess = 10025;
            }

            return br;
        }

        /// <summary>
        /// Echoes the deserialized search entity back as Value, filled in only when the journal is
        /// found. A missing dossier, exercise or journal returns the entity with its fields as
        /// received.
        /// </summary>
        private static BusinessResult<RechercheJournalInteropEntity> RechercherJournalPointNet(string arguments)
        {
            BusinessResult<RechercheJournalInteropEntity> br = new BusinessResult<RechercheJournalInteropEntity>();

            RechercheJournalInteropEntity rechercheJournalInteropEntity;
            SoapFormater.DeserializeString(arguments, out rechercheJournalInteropEntity);

            br.Value = rechercheJournalInteropEntity;

            var brDossier = DossierProvider.ChargerDossierParCode(rechercheJournalInteropEntity.CodeSocieRecherche);
            br.Merge(brDossier);

            if (brDossier.IsSuccess && brDossier.Value != null)
            {
                var brExercice = ExerciceProvider.ChargerExerciceParCode(brDossier.Value.Id, rechercheJournalInteropEntity.CodeExoRecherche);
                br.Merge(brExercice);

                // Checks the accumulated br, so an error merged from the dossier load also stops
                // the search here.
                if (br.IsSuccess && brExercice.Value != null)
                {
                    var brJournal = ObtenirJournal(brDossier.Value.Id,
                                                    brExercice.Value.Id,
                                                    rechercheJournalInteropEntity.CodeJournalRecherche,
                                                    rechercheJournalInteropEntity.RechercheDansEtalon);
                    br.Merge(brJournal);

                    if (br.IsSuccess && brJournal.Value != null)
                    {
                        br.Value.EstJournalTrouve = true;
                        br.Value.LibelleJournal = brJournal.Value.Libelle;
                        br.Value.DateClotureJournal = brJournal.Value.DateCloture;
                        br.Value.EstMensuel = brJournal.Value.EstMensuel;
                        // Class and type go through JournalRules correspondence helpers before
                        // being returned.
                        br.Value.ClasseJournal = JournalRules.DonnerCorrespondanceClasseJournalDelphi(brJournal.Value.ClasseEcriture);
                        br.Value.TypeJournal = JournalRules.DonnerCorrespondanceTypeJournalDelphi(brJournal.Value.TypeJournal);
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Looks in the work dossier first. Only when that call succeeds with no journal and
        /// rechercheDansEtalon is set does it fall back to the reference journals linked to the
        /// dossier.
        /// </summary>
        private static BusinessResult<Journal> ObtenirJournal(Guid dossierId, Guid exerciceId, string codeJournal,
                                                              bool rechercheDansEtalon)
        {
            var brJournal = JournalDataProvider.ChargerJournal(dossierId, exerciceId, codeJournal);

            if (brJournal.IsSuccess && brJournal.Value == null && rechercheDansEtalon)
            {
                var brJnlEtalon = JournalDataProvider.ChargerListeJournalEtalon(dossierId);
                brJournal.Merge(brJnlEtalon);
                if (brJournal.IsSuccess && !EnumerableHelper.IsNullOrEmpty(brJnlEtalon.Value))
                {
                    // string.Equals here is ordinal and case-sensitive, so "ACH" and "ach" do not
                    // match.
                    var jnlEtalon = brJnlEtalon.Value.FirstOrDefault(jnl => string.Equals(jnl.Code, codeJournal));
                    if (jnlEtalon != null)
                    {
                        // The reference journal's exercises come from IExerciceService, keyed by
                        // the reference dossier and domain ids. Only the first exercise in the
                        // returned list is searched.
                        var brExercicesDtlEtalon = ServiceProviderHelper<IExerciceService>.Instance.ChargerListeExercice(jnlEtalon.DossierEtalonId, jnlEtalon.DomaineEtalonId);
                        brJournal.Merge(brExercicesDtlEtalon);
                        if (brExercicesDtlEtalon.IsSuccess && !EnumerableHelper.IsNullOrEmpty(brExercicesDtlEtalon.Value))
                        {
                            //On recherche dans le premier exercice de l'étalon
                            brJournal = JournalDataProvider.ChargerJournal(jnlEtalon.DossierEtalonId, brExercicesDtlEtalon.Value[0].Id,
                                                              jnlEtalon.JournalEtalonId);
                        }
                    }
                }
            }

            return brJournal;
        }

        /// <summary>
        /// Chooses the control path by whether the dossier has a reference dossier with the
        /// Journaux role. Without one, the simple check cannot fail; with one, failures from the
        /// reference lookup are merged and Value stays 0.
        /// </summary>
        private static BusinessResult<int> CtrlJnxBase(JournalInteropEntity journalInteropEntity, Dossier dossier, Journal journalDossier,
                                                       DossierEtalon dossierEtalon)
        {
            BusinessResult<int> br = new BusinessResult<int> {Value = 0};
            if (dossierEtalon == null)
            {
                br.Value = CtrlJnxBaseSansDossierEtalon(journalInteropEntity, journalDossier);
            }
            else
            {
                var brResultat = CtrlJnxBaseDepuisDossierEtalon(journalInteropEntity, dossier, journalDossier, dossierEtalon);
                br.Merge(brResultat);
                
                if (br.IsSuccess)
                {
                    br.Value = brResultat.Value;
                }
            }

            return br;
        }

        /// <summary>
        /// Returns 1 when the journal is missing from the dossier. Returns 2 when it exists and
        /// CtrleAutoModif is 0, and 0 when it exists with any other CtrleAutoModif.
        /// </summary>
        private static int CtrlJnxBaseSansDossierEtalon(JournalInteropEntity journalInteropEntity, Journal journalDossier)
        {
            int resultatControle = 0;

            if (journalDossier == null)
            {
                //jnl inexistant dans le dossier
                resultatControle = 1;
            }
            else if (journalInteropEntity.CtrleAutoModif == 0)
            {
                resultatControle = 2;
            }

            return resultatControle;
        }

        /// <summary>
        /// Rechercher le journal dans le dossier étalon associé au dossier de travail.
        /// Détecte toutes les erreurs possibles avec ce dossier étalon en prenant en compte les droits de l'utilisateur et les parmaétrages de la progression comptable
        /// </summary>
        private static BusinessResult<int> CtrlJnxBaseDepuisDossierEtalon(JournalInteropEntity journalInteropEntity, Dossier dossier,
                                                                          Journal journalDossier, DossierEtalon dossierEtalon)
        {
            BusinessResult<int> br = new BusinessResult<int>();

            // A success with a null Value means the code is not a reference journal, and leads to
            // the not-present path below.
            var br1 = JournalDataProvider.ObtenirJournalEtalon(dossierEtalon.Id, journalInteropEntity.Code);
            br.Merge(br1);

            if (BusinessResultHelperCompta.IsSuccess(br))
            {
                if (br1.Value != null)
                {
                    var brJnlPresentDossierEtalon = CtrlJnxBaseJnlPresentDansDossierEtalon(journalInteropEntity, journalDossier,
                                                                             dossierEtalon, br1.Value, dossier);
                    br.Merge(brJnlPresentDossierEtalon);

                    if (br.IsSuccess)
                    {
                        br.Value = brJnlPresentDossierEtalon.Value;
                    }
                }
                else
                {
                    br.Value = CtrlJnxBaseJnlNonPresentDansDossierEtalon(journalInteropEntity, journalDossier, dossierEtalon);
                }
            }

            return br;
        }

        /// <summary>
        /// As called from CtrlJnxBaseDepuisDossierEtalon, dossierEtalon is non-null, so the outcome
        /// depends on journalDossier. It is 4 when the journal is in the work dossier, and
        /// otherwise 6 or 7.
        /// </summary>
        private static BusinessResult<int> CtrlJnxBaseJnlPresentDansDossierEtalon(JournalInteropEntity journalInteropEntity,
                                                                                  Journal journalDossier,
                                                                                  DossierEtalon dossierEtalon,
                                                                                  JournalEtalon journalEtalon,
                                                                                  Dossier dossier)
        {
            BusinessResult<int> br = new BusinessResult<int> {Value = 0};

            if (journalDossier != null && dossierEtalon == null)
            {
                //jnl existe dans dossier mais pas dans l'étalon
                if (journalInteropEntity.CtrleAutoModif == 1 && !dossierEtalon.Proprietes.AutoriseModifJnl) //-1 si false, 1 si true
                {
                    //L'étalon ne permet pas la modification du journal
                    br.Value = 3;
                }
                else
                {
                    br.Value = 2;
                }
            }
            else if (journalDossier != null && dossierEtalon != null)
            {
                //jnl existe à la fois dans le dossier et dans l'étalon
                br.Value = 4;
            }
            else
            {
                //jnl existe uniquement dans l'étalon

                var brPrefDossier = _context.InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(dossier.Id);
                br.Merge(brPrefDossier);
                // Outcome 7 needs a successful preference load with a non-null synthesis, a
                // reference journal of class AN, and JnlGestion unset or false. If the synthesis
                // Value is null the outcome is 6.
                if (br.IsSuccess && journalEtalon.ClasseEcriture == ClasseEcriture.AN &&
                    brPrefDossier.Value != null && (!brPrefDossier.Value.JnlGestion.HasValue || !brPrefDossier.Value.JnlGestion.Value))
                {
                    br.Value = 7;
                }
                else
                {
                    br.Value = 6;
                }
                
            }

            return br;
        }

        /// <summary>
        /// Used when the code is absent from the reference dossier. The work-dossier journal
        /// decides the outcome, and the reference dossier's AutoriseModifJnl and
        /// AutoriseCreationJnl flags refine it. Example: journal missing in both places with
        /// creation allowed gives 1, and with creation forbidden gives 5.
        /// </summary>
        private static int CtrlJnxBaseJnlNonPresentDansDossierEtalon(JournalInteropEntity journalInteropEntity, Journal journalDossier,
                                                                     DossierEtalon dossierEtalon)
        {
            int resultatControle;

            if (journalDossier != null)
            {
                //jnl existe dans dossier mais pas dans l'étalon
                if (journalInteropEntity.CtrleAutoModif == 1 && !dossierEtalon.Proprietes.AutoriseModifJnl) //-1 si false, 1 si true
                {
                    //L'étalon ne permet pas la modification du journal
                    resultatControle = 3;
                }
                else
                {
                    resultatControle = 2;
                }
            }
            else
            {
                //jnl n'existe pas dans étalon ni dans dossier
                if (!dossierEtalon.Proprietes.AutoriseCreationJnl)
                {
                    //L'étalon ne permet pas la création du journal
                    resultatControle = 5;
                }
                else
                {
                    resultatControle = 1;
                }
            }

            return resultatControle;
        }

        /// <summary>
        /// Scans every dossier link without stopping, so when several links carry the Journaux role
        /// the last one in list order wins. No link, no matching role, or a failed or null load
        /// leaves Value null, which makes CtrlJnxBase take the path without a reference dossier.
        /// </summary>
        private static BusinessResult<DossierEtalon> ObtenirDossierEtalonRoleJournal(Dossier dossier)
        {
            var br = new BusinessResult<DossierEtalon>();
            if (dossier.ListeLienDossierEtalon != null && dossier.ListeLienDossierEtalon.Count > 0)
            {
                Guid? dossierEtalonId = null;
                foreach (var lienDossierEtalon in dossier.ListeLienDossierEtalon)
                {
                    if (lienDossierEtalon.ListeRoleAssocies.Contains(Administrations.Enumerations.RoleEtalon.Journaux))
                    {
                        dossierEtalonId = lienDossierEtalon.DossierEtalonId;
                    }
                }
                if (dossierEtalonId.HasValue)
                {
                    var brDossierEtalon = DossierEtalonProvider.ChargerDossierEtalon(dossierEtalonId.Value);
                    br.Merge(brDossierEtalon);
                    if (BusinessResultHelperCompta.IsSuccess(brDossierEtalon) && brDossierEtalon.Value != null)
                    {
                        br.Value = brDossierEtalon.Value;
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Rechercher le premier journal utilisé pour le compte de contrepartie parametré
        /// </summary>
        /// <param name="codeDossier">Code du dossier</param>
        /// <param name="codeExo">Code l'exercice</param>
        /// <param name="codeCpte">Code du compte</param>
        /// <returns>Le premier journal de l'exercice du dossier paramétré pour ce compte de contrepartie, sinon chaine vide</returns>
        private static BusinessResult<string> ObtenirPremierJnlCptContrepartie(string codeDossier, int codeExo, string codeCpte)
        {
            // Value starts as an empty string so every early exit returns "" rather than null.
            BusinessResult<string> br = new BusinessResult<string>() { Value = "" };
            var brDossier = DossierProvider.ChargerDossierParCode(codeDossier);
            br.Merge(brDossier);

            if (brDossier.IsSuccess && brDossier.Value != null)
            {
                // The exercise is resolved under DossierEntreprise, while the journal list and
                // account id use the dossier's own Id together with that exercise's Id.
                var brExercice = ExerciceProvider.ChargerExerciceParCode(brDossier.Value.DossierEntreprise.Id, codeExo);
                br.Merge(brExercice);

                if (brExercice.IsSuccess && brExercice.Value != null)
                {
                    var brListeJournaux = JournalDataProvider.ObtenirListeJournauxFiltree(new JournalQueryFilter{DossierId= brDossier.Value.Id, ExerciceId = brExercice.Value.Id});
                    br.Merge(brListeJournaux);
                    if (br.IsSuccess && !EnumerableHelper.IsNullOrEmpty(brListeJournaux.Value))
                    {
                        var brCompte = CompteDataProvider.ObtenirCompteId(brDossier.Value.Id, brExercice.Value.Id, codeCpte);
                        br.Merge(brCompte);
                        if (br.IsSuccess)
                        {
                            // An account code that resolves to no id leaves the empty string.
                            if (brCompte.Value.HasValue)
                            {
                                // Takes the first journal in provider order whose counterpart
                                // account equals the account id, excluding Situation journals.
                                var journal =
                                    brListeJournaux.Value.FirstOrDefault(
                                        jnl => Equals(jnl.CptContrepartieId, brCompte.Value) && jnl.TypeJournal != TypeJournal.Situation);
                                if (journal != null)
                                {
                                    br.Value = journal.Code;
                                }
                            }
                        }
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Appends one search entity per journal to the incoming container's Items, across every
        /// exercise code listed in ListeExo.
        /// </summary>
        private static BusinessResult<JournalInteropContainer> ObtenirListeJournal(JournalInteropContainer journalInteropContainer)
        {
            BusinessResult<JournalInteropContainer> br = new BusinessResult<JournalInteropContainer>();
            var brDossier = DossierProvider.ChargerDossierParCode(journalInteropContainer.Socie);
            br.Merge(brDossier);

            if (brDossier.IsSuccess && brDossier.Value != null)
            {
                // ListeExo is a ';'-separated list of exercise codes, for example "1;3" gives
                // codes 1 and 3. An empty segment, such as from a trailing ';', makes int.Parse
                // throw during the loop, after earlier codes were processed.
                var codeExos = journalInteropContainer.ListeExo.Split(';').Select(c => int.Parse(c, CultureInfo.InvariantCulture));
                foreach (var codeExo in codeExos)
                {
                    var brExercice = ExerciceProvider.ChargerExerciceParCode(brDossier.Value.DossierEntreprise.Id, codeExo);
                    br.Merge(brExercice);
                    // A missing exercise is skipped silently. A failed load is merged and, through
                    // br.IsSuccess, also stops journal collection for every later code.
                    if (brExercice.IsSuccess && brExercice.Value != null)
                    {
                        var brListeJournaux = JournalDataProvider.ObtenirListeJournauxFiltree(new JournalQueryFilter{DossierId= brDossier.Value.Id, ExerciceId = brExercice.Value.Id});
                        br.Merge(brListeJournaux);
                        if (br.IsSuccess && !EnumerableHelper.IsNullOrEmpty(brListeJournaux.Value))
                        {
                            foreach (var jnl in brListeJournaux.Value)
                            {
                                RechercheJournalInteropEntity rechercheJournalInteropEntity = new RechercheJournalInteropEntity
                                                                           {
                                                                               CodeJournalRecherche = jnl.Code,
                                                                               CodeExoRecherche = codeExo,
                                                                               LibelleJournal = jnl.Libelle,
                                                                               ClasseJournal = JournalRules.DonnerCorrespondanceClasseJournalDelphi(jnl.ClasseEcriture),
                                                                               TypeJournal = JournalRules.DonnerCorrespondanceTypeJournalDelphi(jnl.TypeJournal),
                                                                           };

                                journalInteropContainer.Items.Add(rechercheJournalInteropEntity);
                            }
                        }
                    }
                }
            }

            // Value is set only when no merged result failed, so on failure the partly filled
            // container is not returned.
            if (br.IsSuccess)
            {
                br.Value = journalInteropContainer;
            }

            return br;
        }

        /// <summary>
        /// L'ensemble des journaux sont clos à la date de fin d'exercice pointeur en parametre
        /// </summary>
        private static BusinessResult<bool> AllJnxClosDtFinExoPointNet(string   sParametres)
        {
            RechercheJournalInteropEntity paramInterop;
            BusinessResult<bool> br = new BusinessResult<bool>() {Value = false};

            SoapFormater.DeserializeString(sParametres, out paramInterop);

            var brListeJournaux = ObtenirListeJournalSelonParametres(paramInterop);
            br.Merge(brListeJournaux);

            if (br.IsSuccess && brListeJournaux.Value != null)
            {
                br.Value =
                    brListeJournaux.Value.Where(j => DateHelper.IsLessThan(j.DateCloture, paramInterop.DateClotureJournal, DateComparisonType.DateOnly)).Count() ==
                    0;
            }

            return br;
        }

        /// <summary>
        /// Rechercher s'il existe une écriture pour un certain type de journal sur un exercice/dossier
        /// </summary>
        private static BusinessResult<bool> ExisteEcriturePourJournal(string  sParametres)
        {
            RechercheJournalInteropEntity paramInterop;
            BusinessResult<bool> br = new BusinessResult<bool>() {Value = false};

            SoapFormater.DeserializeString(sParametres, out paramInterop);

            var brListeJournaux = ObtenirListeJournalSelonParametres(paramInterop);
            br.Merge(brListeJournaux);

            if (br.IsSuccess && brListeJournaux.Value != null)
            {
                var count = 
                    brListeJournaux.Value.Where(j => {
                        // The type is compared as the enum member name against the string sent by
                        // the caller, exactly and case-sensitively.
                        return (string.Equals(j.TypeJournal.ToString(), paramInterop.TypeJournal) && !EnumerableHelper.IsNullOrEmpty(j.DernierNoPiece));
                    }).Count();
                br.Value = count > 0 ;
            }

            return br;
        }

        /// <summary>
        /// Shared by the two boolean commands. It resolves the dossier by code, then the exercise
        /// under its DossierEntreprise, or under its DossierEtalon when there is no enterprise
        /// link, and finally lists that exercise's journals.
        /// </summary>
        private static BusinessResult<IEnumerable<Journal>> ObtenirListeJournalSelonParametres(RechercheJournalInteropEntity paramInterop)
        {
            var br = new BusinessResult<IEnumerable<Journal>>();

            var brDossier = DossierProvider.ChargerDossierParCode(paramInterop.CodeSocieRecherche);
            br.Merge(brDossier);

            if (br.IsSuccess && brDossier.Value != null)
            {
                BusinessResult<Exercice> brExercice;
                if(brDossier.Value.DossierEntreprise != null)
                {
                    brExercice = ExerciceProvider.ChargerExerciceParCode(brDossier.Value.DossierEntreprise.Id,
                                                             paramInterop.CodeExoRecherche);
                }
                else
                {
                    brExercice = ExerciceProvider.ChargerExerciceParCode(brDossier.Value.DossierEtalon.Id, paramInterop.CodeExoRecherche);
                }                
                br.Merge(brExercice);

                if (br.IsSuccess && brExercice.Value != null)
                {
                    // The filter uses the exercise's own DossierId, not the dossier loaded above,
                    // so journals follow whichever owner the exercise was found under.
                    JournalQueryFilter queryFilter = new JournalQueryFilter() {DossierId = brExercice.Value.DossierId, ExerciceId = brExercice.Value.Id };
                    var brJnx = JournalDataProvider.ObtenirListeJournauxFiltree(queryFilter);
                    br.Merge(brJnx);
                    // Value is copied from the journal lookup even when that lookup failed.
                    // Callers check br.IsSuccess before reading it.
                    br.Value = brJnx.Value;
                }
            }

            return br;
        }
    }
}
