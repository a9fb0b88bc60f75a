/*
 * Receives string commands from native code, decodes their SOAP-serialized arguments and answers
 * each one with a serialized result and usually a BusinessResult carrying violations. VAT-code
 * checks run through WCtrlTVABase, which resolves the dossier and its VAT etalon dossier and asks
 * TVARules for a base return code. WCtrlTVA then resolves the exercise and asks TVARules for the
 * detailed return and message number. The associated-account and info commands build on these
 * checks and on the exercise, VAT and account providers, all drawn from one static ObjectContext.
 * The list commands store dossier, exercise, etalon and class settings in instance properties,
 * then show a shared static lookup whose Initialize handler reads them back while it is attached
 * around Show.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Interop
{
    /// <summary>
    /// Adapteur de Service Interop CoTVA => v8.1
    /// </summary>
    public class AdaptationTVAServiceReceiver : CONativeObjectBase
    {
        /// <summary>
        /// Command names sent by the native side. CallFromNativeWorld compares them with
        /// string.Equals, so a command matches only with exactly this spelling and case.
        /// </summary>
        private const string WCtrlTvaCommande = "WCtrlTva";
        private const string WCtrlTvaBaseCommande = "WCtrlTvaBase";
        private const string wListeTvaFilteredCommande = "wListeTvaFiltered";
        private const string wListeTvaGFilteredCommande = "wListeTvaGFiltered";
        private const string ObtenirCptAssocieTvaCommande = "ObtenirCptAssocieTva";
        private const string wGetInfoTVACommande = "wGetInfoTVA";

        /// <summary>
        /// One context is shared by every instance and every call. Each provider property below
        /// asks it for its instance on each access, keyed by the provider's Description.
        /// </summary>
        private static ObjectContext Context = new ObjectContext(null);

        private static TVADataProvider TVAProvider
        {
            get { return Context.InstanceFor<TVADataProvider>(TVADataProvider.Description); }
        }

        private static DossierDataProvider DossierProvider
        {
            get { return Context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description); }
        }

        private static DossierEtalonDataProvider DossierEtalonProvider
        {
            get { return Context.InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description); }
        }

        private static ExerciceDataProvider ExerciceProvider
        {
            get { return Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }

        private static CompteDataProvider CompteProvider
        {
            get { return Context.InstanceFor<CompteDataProvider>(CompteDataProvider.Description); }
        }

        #region LookupHelper

        private static LookupHelper _listeTVA = null;

        /// <summary>
        /// Built on first use and kept in a static field afterwards, so its SelectedKeys and
        /// IsMultiSelection carry over between calls. OuvrirListeTVA resets them before each Show.
        /// </summary>
        private static LookupHelper ListeTVA
        {
            get
            {
                if (_listeTVA == null)
                {
                    _listeTVA = new LookupHelper();
                    _listeTVA.KindId = "CO.TVA.CodeTVALookupKind";
                }

                return _listeTVA;
            }
        }

        // Lookup pour l'exercice en cours, pour le dossier en cours, gestion etalon TVA (oui/non), classe de TVA si choisie
        // Gérer l'événement Initialize du Lookup module pour déterminer les paramètres

        #endregion LookupHelper

        #region Variables internes

        private bool GestionEtalon { get; set; }
        /// <summary>
        /// AdaptationTVAServiceReceiver_Initialize reads these values when the lookup initializes.
        /// OuvrirListeTVA sets them just before it attaches that handler, so they describe the list
        /// about to be shown.
        /// </summary>
        private Guid DossierId { get; set; }
        private Guid? ExerciceId { get; set; }
        private ClasseTVA? ClasseTVA { get; set; }

        #endregion Variables internes

        #region CallFromNativeWorld

        /// <summary>
        /// Methode de répartition des appels natifs
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Lanlavik.ComponentModel.CallBackEventArgs"/> instance containing the event data.</param>
        protected override void CallFromNativeWorld(object sender, Lanlavik.ComponentModel.CallBackEventArgs e)
        {
            // This is the default answer: an unrecognized command, or a branch that never sets
            // Result, sends back an empty string.
            e.Result = String.Empty;

            if (e.Command.Equals(WCtrlTvaCommande))
            {
                CtrlTVAInteropParam parametres;
                // The parameters are both input and output here. WCtrlTVA writes the return codes,
                // the message number and the resolved exercise code into them, and the whole
                // object is serialized back.
                SoapFormater.DeserializeString(e.Arguments, out parametres);
                e.BusinessResult = WCtrlTVA(parametres);
                e.Result = SoapFormater.Serialize(parametres);
            }
            else if (e.Command.Equals(WCtrlTvaBaseCommande))
            {
                CtrlTVAInteropParam parametres;
                SoapFormater.DeserializeString(e.Arguments, out parametres);
                TVA tvaDossier = null;
                TVA tvaEtalon = null;
                Dossier dossier = null;
                BusinessResult br = new BusinessResult();
                e.BusinessResult = br;
                // Only the base check runs. The VAT records and dossier it finds are discarded,
                // and the caller receives just the short return code as decimal text.
                var res = WCtrlTVABase(parametres.CodeTva, parametres.Socie, parametres.CtrleAutoModif,
                    out tvaDossier, out tvaEtalon, out dossier);
                br.Merge(res);
                e.Result = res.Value.ToString();
            }
            else if (e.Command.Equals(wListeTvaFilteredCommande))
            {
                ListeTVAInteropParam parametres;
                SoapFormater.DeserializeString(e.Arguments, out parametres);
                var br = OuvrirListeTVA(parametres);
                e.BusinessResult = br;
                e.Result = br.Value;
            }
            else if (e.Command.Equals(wListeTvaGFilteredCommande))
            {
                ListeTVAInteropParam parametres;
                SoapFormater.DeserializeString(e.Arguments, out parametres);

                BusinessResult br = new BusinessResult();

                // Unlike wListeTvaFiltered, this command does not take the etalon flag from the
                // caller. The flag becomes true only when the dossier links to an etalon dossier
                // with the VAT role and that dossier loads. If the dossier is not found, the flag
                // keeps its deserialized value.
                Dossier dossier = ObtenirDossier(parametres.Socie, br);
                if (dossier != null)
                {
                    DossierEtalon dossierEtalon = ObtenirDossierEtalonTVA(dossier, br);
                    parametres.GestionEtalon = dossierEtalon != null;
                }

                var brStr = OuvrirListeTVA(parametres);
                // Violations from the list are added to those from the dossier and etalon lookups.
                // The chosen code is returned only when the combined result is a success;
                // otherwise Result stays empty.
                BusinessResultHelperCompta.MergeViolations(br, brStr);

                e.BusinessResult = br;

                if (BusinessResultHelperCompta.IsSuccess(br))
                {
                    e.Result = brStr.Value;
                }
            }
            else if (e.Command.Equals(ObtenirCptAssocieTvaCommande))
            {
                BusinessResult br = new BusinessResult();
                CtrlTVAInteropParam parametres;
                SoapFormater.DeserializeString(e.Arguments, out parametres);
                // Runs the full control, then fills CompteTVA and EstTauxZero into the parameters,
                // which are sent back whole.
                br.Merge(CompleterCtrlTVAInerop(parametres));
                e.BusinessResult = br;
                e.Result = SoapFormater.Serialize(parametres);
            }
            else if (e.Command.Equals(wGetInfoTVACommande))
            {
                CtrlTVAInteropParam parametres;
                SoapFormater.DeserializeString(e.Arguments, out parametres);
                // No BusinessResult is attached for this command. A failed load, or a missing
                // exercise, VAT or account, all reach the native side as an empty string.
                var br = wGetInfoTVA(parametres);
                if (br.IsSuccess && br.Value != null)
                {
                    e.Result = SoapFormater.Serialize(br.Value);
                }
                else
                {
                    e.Result = String.Empty;
                }
            }
        }

        /// <summary>
        /// Builds a fresh parameter object describing one VAT code for the exercise given by its
        /// code. The dossier comes from the default UI context, not from parametres.Socie. Each
        /// step runs only if every earlier merge succeeded and returned a value: the exercise by
        /// code, the VAT via ChargerCreerTVAParCode, that exercise's TVAExo entry, then its
        /// account. Any missing link leaves Value null.
        /// </summary>
        private static BusinessResult<CtrlTVAInteropParam> wGetInfoTVA(CtrlTVAInteropParam parametres)
        {
            var br = new BusinessResult<CtrlTVAInteropParam>();
            br.Value = null;

            Guid dossierId = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;

            var brEx = ExerciceProvider.ChargerExerciceParCode(dossierId, parametres.Exo);
            br.Merge(brEx);
            if (br.IsSuccess && brEx.Value != null)
            {
                var ExerciceId = brEx.Value.Id;
                var brCtrlTva = TVAProvider.ChargerCreerTVAParCode(dossierId, ExerciceId, parametres.CodeTva, parametres.TailleNumeroCompte);
                br.Merge(brCtrlTva);
                if (br.IsSuccess && brCtrlTva.Value != null)
                {
                    // The entry whose ExerciceId matches the loaded exercise supplies the account.
                    // Without such an entry, Value stays null.
                    var pTVAExo = brCtrlTva.Value.ListeTvaExo.Find(exo => GuidHelper.IsEqual(exo.ExerciceId, ExerciceId));
                    if (pTVAExo != null)
                    {
                        var brCompte = CompteProvider.ChargerCompteParId(dossierId, ExerciceId, pTVAExo.CompteId);
                        br.Merge(brCompte);
                        if (br.IsSuccess && brCompte.Value != null)
                        {
                            br.Value = new CtrlTVAInteropParam
                            {
                                CodeTva = parametres.CodeTva,
                                Classe = brCtrlTva.Value.ClasseTVA.ToString(),
                                CompteTVA = brCompte.Value.CompteInfosBase.Compte,
                                EstTauxZero = brCtrlTva.Value.TypeOperationTVA.EstTVA0,
                            };
                        }
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Completes the control with the VAT account and the zero-rate flag. The dossier's own VAT
        /// is preferred, and the etalon VAT is used only when the dossier has none; in that case 0
        /// is passed as the exercise code because the etalon branch does not read it. When the
        /// control finds neither VAT, CompteTVA becomes null and EstTauxZero keeps its incoming
        /// value.
        /// </summary>
        private static BusinessResult CompleterCtrlTVAInerop(CtrlTVAInteropParam parametres)
        {
            BusinessResult br = new BusinessResult();
            TVA tvaDossier = null;
            TVA tvaEtalon = null;
            br.Merge(WCtrlTVA(parametres, out tvaDossier, out tvaEtalon));

            if (br.IsSuccess)
            {
                BusinessResult<string> brComptCptAssocie = new BusinessResult<string>();
                if (tvaDossier != null)
                {
                    // EstTauxZero is taken from the operation type of whichever VAT was found.
                    parametres.EstTauxZero = tvaDossier.TypeOperationTVA.EstTVA0;
                    brComptCptAssocie = ObtenirCptAssocieTva(tvaDossier, parametres.Exo, false);
                }
                else if (tvaEtalon != null)
                {
                    parametres.EstTauxZero = tvaEtalon.TypeOperationTVA.EstTVA0;
                    brComptCptAssocie = ObtenirCptAssocieTva(tvaEtalon, 0, true);
                }

                br.Merge(brComptCptAssocie);
                parametres.CompteTVA = brComptCptAssocie.Value;
            }

            return br;
        }

        /// <summary>
        /// Returns the account number linked to a VAT. Value starts as an empty string and stays
        /// that way when the VAT has no TVAExo entries, when no entry matches, or when a load
        /// fails. Once an entry is found and the loads succeed, Value becomes the account number.
        /// That number may be null for a dossier VAT whose account lacks base info.
        /// </summary>
        private static BusinessResult<string> ObtenirCptAssocieTva(TVA tvaEncours, int codeExo, bool estEtalon)
        {
            BusinessResult<string> br = new BusinessResult<string>();
            br.Value = "";

            if (!EnumerableHelper.IsNullOrEmpty(tvaEncours.ListeTvaExo))
            {
                TVAExo tvaExoAffecte = null;
                string CompteTVA = null;

                if (!estEtalon)
                {
                    var brExercice = ExerciceProvider.ChargerExerciceParCode(tvaEncours.DossierId, codeExo);
                    br.Merge(brExercice);
                    if (br.IsSuccess && brExercice.Value != null)
                    {
                        // Picks the entry for the exercise with the given code, looked up in the
                        // VAT's own dossier.
                        tvaExoAffecte = tvaEncours.ListeTvaExo.FirstOrDefault(tva => GuidHelper.IsEqual(tva.ExerciceId, brExercice.Value.Id));
                    }
                }
                else
                {
                    // An etalon VAT is not matched against the caller's exercise, so the first
                    // entry is taken, whatever exercise it belongs to.
                    tvaExoAffecte = tvaEncours.ListeTvaExo.FirstOrDefault();
                }

                if (tvaExoAffecte != null)
                {
                    var brCompte = CompteProvider.ChargerCompteParId(tvaEncours.DossierId, tvaExoAffecte.ExerciceId, tvaExoAffecte.CompteId);
                    br.Merge(brCompte);
                    if (br.IsSuccess)
                    {
                        if (brCompte.Value != null && brCompte.Value.CompteInfosBase != null)
                        {
                            CompteTVA = brCompte.Value.CompteInfosBase.Compte;
                        }

                        // If an etalon VAT's account gives no number through the account provider,
                        // the VAT service is asked for it instead, using the same dossier and
                        // CompteId.
                        if (estEtalon && CompteTVA == null)
                        {
                            var brCompteEtalon = ServiceProviderHelper<ITVAService>.Instance.ObtenirCptAssocieTvaEtalon(tvaEncours.DossierId, tvaExoAffecte.CompteId);
                            br.Merge(brCompteEtalon);
                            if (br.IsSuccess)
                            {
                                CompteTVA = brCompteEtalon.Value;
                            }
                        }
                    }

                    if (br.IsSuccess)
                    {
                        br.Value = CompteTVA;
                    }
                }
            }
            return br;
        }

        #endregion CallFromNativeWorld

        #region Liste TVA

        private void AdaptationTVAServiceReceiver_Initialize(object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            // Copies the settings stored by OuvrirListeTVA into the lookup parameters. Automatic
            // creation is allowed exactly when etalon handling is on.
            e.Params.ActiverGestionEtalon = this.GestionEtalon;
            e.Params.AutoriseCreationAutomatique = this.GestionEtalon;
            e.Params.ClasseTVA = this.ClasseTVA;
            e.Params.DossierId = this.DossierId;
            e.Params.ExerciceId = this.ExerciceId;
        }

        /// <summary>
        /// Shows the VAT code lookup for the dossier and exercise named in the parameters and
        /// returns the code of the chosen VAT. Value stays null when nothing is chosen. Exercise
        /// code 0 selects the dossier's last open exercise.
        /// </summary>
        private BusinessResult<string> OuvrirListeTVA(ListeTVAInteropParam parametres)
        {
            BusinessResult<string> br = new BusinessResult<string>();

            var dossier = ObtenirDossier(parametres.Socie, br);
            if (BusinessResultHelperCompta.IsSuccess(br) && dossier != null)
            {
                Exercice exercice = ObtenirExerciceParCodeOuParDefaut(dossier.Id, parametres.Exo, br);

                if (BusinessResultHelperCompta.IsSuccess(br) && exercice != null)
                {
                    // The lookup is static, so keys left by an earlier call are cleared and single
                    // selection is set again each time.
                    ListeTVA.IsMultiSelection = false;
                    if (ListeTVA.SelectedKeys == null)
                        ListeTVA.SelectedKeys = new List<Guid>();
                    else
                        ListeTVA.SelectedKeys.Clear();

                    this.DossierId = dossier.Id;
                    this.ExerciceId = exercice.Id;
                    this.GestionEtalon = parametres.GestionEtalon;
                    // The class arrives as text and is converted by TVARules.TransformerClasse.
                    this.ClasseTVA = TVARules.TransformerClasse(parametres.Classe);

                    // The handler is attached only around Show and removed in finally, so an
                    // exception cannot leave it subscribed to the shared lookup's events.
                    UILookupModuleBase<CodeTVALookupModule, TVALookup, TVALookupView, Guid, CodeTVALookupParams, CodeTVALookupParamsView>.LookupEvents[ListeTVA].Initialize += AdaptationTVAServiceReceiver_Initialize;

                    try
                    {
                        // When the incoming code resolves to a VAT, that VAT is preselected. An
                        // unknown code just leaves the selection empty, but any violations from
                        // loading it still count against the result.
                        if (!string.IsNullOrEmpty(parametres.CodeTVA))
                        {
                            TVA tva = ObtenirTVA(dossier.Id, parametres.CodeTVA, br);
                            if (tva != null)
                            {
                                ListeTVA.SelectedKeys.Add(tva.Id);
                            }
                        }

                        // A failed VAT load stops here, and the lookup is not shown.
                        if (BusinessResultHelperCompta.IsSuccess(br))
                        {
                            var result = ListeTVA.Show();
                            // Show returns the selected keys. With single selection only the first
                            // key is used, and it is reloaded to obtain the VAT code.
                            List<Guid> selectedTVA = result as List<Guid>;
                            if (selectedTVA.Count > 0)
                            {
                                var tvaSelected = TVAProvider.ChargerTVA(dossier.Id, selectedTVA[0]);
                                br.Merge(tvaSelected);
                                if (br.IsSuccess && tvaSelected.Value != null)
                                {
                                    br.Value = tvaSelected.Value.Code;
                                }
                            }
                        }
                    }
                    finally
                    {
                        UILookupModuleBase<CodeTVALookupModule, TVALookup, TVALookupView, Guid, CodeTVALookupParams, CodeTVALookupParamsView>.LookupEvents[ListeTVA].Initialize -= AdaptationTVAServiceReceiver_Initialize;
                    }
                }
                else
                {
                    // A missing dossier or exercise, or a failed load of either, reaches the
                    // caller as an ArgumentException rather than as a violation.
                    throw new ArgumentException("'Exercice' not found (" + parametres.Exo.ToString(CultureInfo.CurrentCulture) + ")");
                }
            }
            else
            {
                throw new ArgumentException("'Dossier' not found (" + parametres.Socie + ")");
            }

            return br;
        }

        #endregion Liste TVA

        #region Services

        /// <summary>
        /// Overload for callers that need only the result and not the VAT records found.
        /// </summary>
        private static BusinessResult WCtrlTVA(CtrlTVAInteropParam parametres)
        {
            TVA tvaDossier = null;
            TVA tvaEtalon = null;
            return WCtrlTVA(parametres, out tvaDossier, out tvaEtalon);
        }

        /// <summary>
        /// Runs the full VAT-code control. The three outputs in the parameters are reset first, so
        /// any early exit reports 0 for each. The detailed check runs only when the base check
        /// succeeds with a nonzero code. The base value can be nonzero only when a dossier was
        /// found, which is why dossier can be dereferenced below.
        /// </summary>
        private static BusinessResult WCtrlTVA(CtrlTVAInteropParam parametres, out TVA tvaDossier, out TVA tvaEtalon)
        {
            BusinessResult br = new BusinessResult();
            Dossier dossier = null;

            parametres.NoMess = 0;
            parametres.RetourControleTVA = 0;
            parametres.RetourCtrlTVABase = 0;

            var brCtrlBase = WCtrlTVABase(parametres.CodeTva, parametres.Socie, parametres.CtrleAutoModif, out tvaDossier, out tvaEtalon, out dossier);
            br.Merge(brCtrlBase);
            if (BusinessResultHelperCompta.IsSuccess(brCtrlBase) && brCtrlBase.Value != 0)
            {
                BusinessResult<Exercice> brExercice = new BusinessResult<Exercice>();
                Exercice exercice = null;
                // Exo 0 means the last open exercise; any other value loads the exercise by its
                // code.
                if (parametres.Exo == 0)
                {
                    brExercice = ExerciceProvider.ChargerDernierExerciceOuvert(dossier.Id);
                    br.Merge(brExercice);
                }
                else
                {
                    brExercice = ExerciceProvider.ChargerExerciceParCode(dossier.Id, parametres.Exo);
                    br.Merge(brExercice);
                }

                // Without an exercise the control stops here, with the reset outputs still at 0.
                if (!brExercice.IsSuccess || brExercice.Value == null)
                {
                    return br;
                }
                else
                {
                    // The resolved code is written back, so a caller that passed 0 receives the
                    // actual exercise code.
                    parametres.Exo = brExercice.Value.Code;
                    exercice = brExercice.Value;
                }

                parametres.RetourCtrlTVABase = (short)brCtrlBase.Value;

                // Retour du contrôle dans la classe TVAExceptionRules - mét. wCtrlTvaException
                var brTVACtrlTva = TVARules.DonnerRetourControlerTva(dossier.Id, exercice.Id, parametres.CodeTva, parametres.Classe,
                    parametres.ModeCreationCodeTVA, parametres.RetourCtrlTVABase,
                    parametres.TailleNumeroCompte, tvaDossier, tvaEtalon, new FournisseurDonneesEcritureEtalons());

                // The return code and message number are copied only when TVARules produced a
                // value. Otherwise they stay 0, even though its violations are merged.
                br.Merge(brTVACtrlTva);
                if (brTVACtrlTva.Value != null)
                {
                    parametres.RetourControleTVA = brTVACtrlTva.Value.RetourCtrlTva;
                    parametres.NoMess = brTVACtrlTva.Value.NumeroMessage;
                }
            }

            return br;
        }

        /// <summary>
        /// Resolves the dossier from its code and finds its VAT etalon dossier. TVARules then
        /// computes the base return code and locates the VAT in the dossier and in the etalon. If
        /// the dossier is not found, both VAT outputs stay null and the returned value is the
        /// default 0.
        /// </summary>
        private static BusinessResult<short> WCtrlTVABase(string code, string socie, short ctrlAutoModif,
            out TVA tvaDossier, out TVA tvaEtalon, out Dossier dossier)
        {
            var br = new BusinessResult<short>();

            dossier = ObtenirDossier(socie, br);

            tvaDossier = null;
            tvaEtalon = null;

            if (dossier != null)
            {
                DossierEtalon dossierEtalonTVA = ObtenirDossierEtalonTVA(dossier, br);

                br = TVARules.DonnerRetourControlerTvaBase(dossier.Id, code, ctrlAutoModif, dossierEtalonTVA, new FournisseurDonneesParametresGeneraux(), out tvaDossier, out tvaEtalon);
            }

            return br;
        }

        #endregion Services

        #region Méthodes privées

        /// <summary>
        /// Loads a dossier by code and copies its violations into brMerge. A null or empty code
        /// returns null without adding anything to brMerge.
        /// </summary>
        private static Dossier ObtenirDossier(string codeDossier, BusinessResult brMerge)
        {
            if (!string.IsNullOrEmpty(codeDossier))
            {
                BusinessResult<Dossier> brDossier = DossierProvider.ChargerDossierParCode(codeDossier);
                BusinessResultHelperCompta.MergeViolations(brMerge, brDossier);
                if (BusinessResultHelperCompta.IsSuccess(brDossier) && brDossier.Value != null)
                    return brDossier.Value;
            }

            return null;
        }

        /// <summary>
        /// Finds the etalon dossier linked with the TVA role. If several links carry that role, the
        /// last one in the list wins. Null is returned when the dossier has no links, when no link
        /// has the role, or when the load fails.
        /// </summary>
        private static DossierEtalon ObtenirDossierEtalonTVA(Dossier dossier, BusinessResult brMerge)
        {
            if (dossier != null && dossier.ListeLienDossierEtalon != null && dossier.ListeLienDossierEtalon.Count > 0)
            {
                Guid? dossierEtalonId = null;
                foreach (var dossierEtalon in dossier.ListeLienDossierEtalon)
                {
                    if (dossierEtalon.ListeRoleAssocies.Contains(RoleEtalon.TVA))
                        dossierEtalonId = dossierEtalon.DossierEtalonId;
                }

                if (dossierEtalonId.HasValue)
                {
                    BusinessResult<DossierEtalon> brDossierEtalon = DossierEtalonProvider.ChargerDossierEtalon(dossierEtalonId.Value);
                    BusinessResultHelperCompta.MergeViolations(brMerge, brDossierEtalon);
                    if (BusinessResultHelperCompta.IsSuccess(brDossierEtalon) && brDossierEtalon.Value != null)
                        return brDossierEtalon.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Loads a VAT by code within the dossier. An empty code returns null without calling the
        /// provider.
        /// </summary>
        private static TVA ObtenirTVA(Guid DossierId, string code, BusinessResult brMerge)
        {
            if (!string.IsNullOrEmpty(code))
            {
                BusinessResult<TVA> brTVA = TVAProvider.ChargerTVA(DossierId, code);
                BusinessResultHelperCompta.MergeViolations(brMerge, brTVA);
                if (BusinessResultHelperCompta.IsSuccess(brTVA) && brTVA.Value != null)
                    return brTVA.Value;
            }

            return null;
        }

        /// <summary>
        /// Loads the exercise by code, or the last open exercise when the code is 0. Violations go
        /// into brMerge either way. On success the loaded value is returned, even if it is null.
        /// </summary>
        private static Exercice ObtenirExerciceParCodeOuParDefaut(Guid dossierId, int exo, BusinessResult brMerge)
        {
            BusinessResult<Exercice> brExercice = new BusinessResult<Exercice>();

            if (exo == 0)
            {
                brExercice = ExerciceProvider.ChargerDernierExerciceOuvert(dossierId);
            }
            else
            {
                brExercice = ExerciceProvider.ChargerExerciceParCode(dossierId, exo);
            }

            BusinessResultHelperCompta.MergeViolations(brMerge, brExercice);

            if (BusinessResultHelperCompta.IsSuccess(brExercice))
            {
                return brExercice.Value;
            }

            return null;
        }

        #endregion Méthodes privées
    }
}
