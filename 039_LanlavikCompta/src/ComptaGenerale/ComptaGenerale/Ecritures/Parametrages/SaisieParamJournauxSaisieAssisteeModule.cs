/*
 * Backs an editable grid of assisted-entry settings for journals, with one row per TypeJournal
 * value and three parameter sets per row (ParamEntreprise, ParamEtalon, ParamStandard) for the
 * current dossier. On load, stored entries are fetched for the dossier and each is tagged with the
 * kind of dossier it belongs to. The entries are then folded into one row per journal type, and
 * the grid is padded with blank rows for types that have no stored data. On save, edited rows are
 * sorted into add, modify and delete lists from three things: whether they are stored, which set
 * the user's rights make editable, and whether that set is empty. The chosen set is converted back
 * to entities and sent in one service call, and the add list is kept so the after-save handler can
 * flag those rows as stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamJournauxSaisieAssistee;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Rows are ParamSaisieAssisteeJournauxUI entities shown through
    /// ParamSaisieAssisteeJournauxUIView. Members used below such as Manager, CurrentEntities,
    /// CurrentItems and ModifiedEntities are not declared in this class.
    /// </summary>
    public class SaisieParamJournauxSaisieAssisteeModule : UIListModule<ParamSaisieAssisteeJournauxUI, ParamSaisieAssisteeJournauxUIView>
    {

        /// <summary>
        /// Cache of the current dossier; it stays null until a load through DossierCourant
        /// succeeds.
        /// </summary>
        private Dossier _dossierCourant;
        private Dossier DossierCourant
        {
            get
            {
                // Loads on first read, at NiveauContenuDossier.Contexte, using the DossierId of
                // the default EntreeComptaUIContext. A failed or empty result sets IsCriticalState
                // and leaves the cache null, so the next read calls the service again.
                // CheckBusinessResult runs on every load attempt, whether it succeeds or not.
                if (_dossierCourant == null)
                {
                    BusinessResult<Dossier> resultatCharge = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, NiveauContenuDossier.Contexte);
                    if (resultatCharge.IsSuccess && resultatCharge.Value != null)
                    {
                        _dossierCourant = resultatCharge.Value;
                    }
                    else
                    {
                        IsCriticalState = true;                      
                    }
                    CheckBusinessResult(resultatCharge);
                }
                return _dossierCourant;
            }
        }


        public SaisieParamJournauxSaisieAssisteeModule()
        {          
            // The three handlers are subscribed before LoadExecutedDefault runs, so any of these
            // events raised by that call is already handled.
            this.Manager.LoadExecuted += new EventHandler<ExecutedEventArgs>(Manager_LoadExecuted);
            this.Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
            this.Manager.AfterSaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_AfterSaveExecuted);
            this.Manager.LoadExecutedDefault(this);
        }
        #region Events
        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Runs after a save. Rows whose TypeJournal is in the add list built by
            // Manager_SaveExecuted are now stored, so EstEnBase is set to true without marking the
            // row as edited. A later save then treats these rows as modifications or deletions
            // instead of new rows. Matching is by journal type only.
            foreach (ParamSaisieAssisteeJournauxUIView item in this.CurrentItems)
            {
                if (listeEntiteAAjouter.Exists(elementListe => elementListe.TypeJournal == item.TypeJournal))
                {
                    item.SetValueWithoutEdit(ParamSaisieAssisteeJournauxUIView.EstEnBaseProperty, (bool?)true);
                }
            }
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            BusinessResult result = new BusinessResult();
            Wait.ShowWaitStatus();

            // ModifiedEntities is copied into a new list before classification.
            List<ParamSaisieAssisteeJournauxUI> listUI = new List<ParamSaisieAssisteeJournauxUI>(this.ModifiedEntities);
            // Classification fills the three fields; Manager_AfterSaveExecuted reads the add list
            // once this handler is done.
            DetermineNatureListes(out listeEntiteAAjouter, out listeEntiteAModifier, out listeEntiteASuprimer, listUI);

            // All three lists are converted with the same dossier, so every entity carries its Id
            // and takes values from the same parameter set.
            List<ParamSaisieAssisteeJournaux> initListAAjouter = ConvertirListParamSaisieAssisteeJournauxUIEnListParamSaisieAssisteeJournaux(listeEntiteAAjouter, DossierCourant);
            List<ParamSaisieAssisteeJournaux> initListAModifier = ConvertirListParamSaisieAssisteeJournauxUIEnListParamSaisieAssisteeJournaux(listeEntiteAModifier, DossierCourant);
            List<ParamSaisieAssisteeJournaux> initListASupprimer = ConvertirListParamSaisieAssisteeJournauxUIEnListParamSaisieAssisteeJournaux(listeEntiteASuprimer, DossierCourant);

            // Additions, modifications and deletions go in one service call keyed by the dossier
            // Id, and its outcome decides e.Success.
            BusinessResult resultEnregistrement = ServiceProviderHelper<IParamSaisieAssisteeService>.Instance.EnregistrerListeParamSaisieAssiteeJournaux(DossierCourant.Id, initListAAjouter, initListAModifier, initListASupprimer);
            result.Merge(resultEnregistrement);
            e.Success = CheckBusinessResult(result);

            if (e.Success)
            {
                // The provider's cached aggregate of journal parameters is dropped only after a
                // successful save; a failed save leaves it in place.
                this.InstanceFor<ParamSaisieAssisteeDataProvider>(ParamSaisieAssisteeDataProvider.Description).InvaliderAgregatParamJournauxCache();
            }
        }

        /// <summary>
        /// Sorts edited rows into three new lists. A stored row is judged on the one parameter set
        /// that the three rights make editable. A row that is not stored is added unless every set
        /// is empty.
        /// </summary>
        private void DetermineNatureListes(out List<ParamSaisieAssisteeJournauxUI> listeEntiteAjoutees, out List<ParamSaisieAssisteeJournauxUI> listeEntiteModifies, out List<ParamSaisieAssisteeJournauxUI> listeEntiteSuprimes, List<ParamSaisieAssisteeJournauxUI> listModifiedEntities)
        {
            listeEntiteAjoutees = new List<ParamSaisieAssisteeJournauxUI>();
            listeEntiteModifies = new List<ParamSaisieAssisteeJournauxUI>();
            listeEntiteSuprimes = new List<ParamSaisieAssisteeJournauxUI>();

            foreach (ParamSaisieAssisteeJournauxUI modifiedUI in listModifiedEntities)
            {
                // A stored row whose combination of rights matches none of the three tests below
                // goes into no list and is left out of the save.
                if (modifiedUI.EstEnBase)
                {
                    // The && operators bind tighter than ||, so this test is two alternatives. In
                    // both, enterprise is Update; in the first Etalon is ReadOnly with Standard
                    // Hidden, and in the second Etalon is Hidden with Standard ReadOnly.
                    if (DossierEntrepriseParamJnlRightType == RightType.Update 
                        && DossierEtalonParamJnlRightType == RightType.ReadOnly
                        && DossierStandardParamJnlRightType == RightType.Hidden 
                        || DossierEntrepriseParamJnlRightType == RightType.Update 
                        && DossierEtalonParamJnlRightType == RightType.Hidden
                        && DossierStandardParamJnlRightType == RightType.ReadOnly)
                    {
                        // Only the two labels count for the enterprise set; ValeurObligatoire is
                        // not checked. Example: LibelleDebit "" with LibelleCredit null sends the
                        // row to deletion, while any non-empty label sends it to modification.
                        if (string.IsNullOrEmpty(modifiedUI.ParamEntreprise.LibelleCredit) && string.IsNullOrEmpty(modifiedUI.ParamEntreprise.LibelleDebit))
                        {
                            listeEntiteSuprimes.Add(modifiedUI);
                        }
                        else
                        {
                            listeEntiteModifies.Add(modifiedUI);
                        }
                    }
                    else if (DossierEntrepriseParamJnlRightType == RightType.Hidden
                        && DossierEtalonParamJnlRightType == RightType.Update
                        && DossierStandardParamJnlRightType == RightType.ReadOnly
                        )
                    {
                        // Here ValeurObligatoire must also equal false. A true or a null value
                        // keeps the row as a modification even when both labels are empty.
                        if (string.IsNullOrEmpty(modifiedUI.ParamEtalon.LibelleCredit) && string.IsNullOrEmpty(modifiedUI.ParamEtalon.LibelleDebit) && modifiedUI.ParamEtalon.ValeurObligatoire == false)
                        {
                            listeEntiteSuprimes.Add(modifiedUI);
                        }
                        else
                        {
                            listeEntiteModifies.Add(modifiedUI);
                        }
                    }
                    else if (DossierEntrepriseParamJnlRightType == RightType.Hidden
                        && DossierEtalonParamJnlRightType == RightType.Hidden
                        && DossierStandardParamJnlRightType == RightType.Update)
                    {
                        // Same rule as for the Etalon set, applied to ParamStandard when only the
                        // standard right is Update.
                        if (string.IsNullOrEmpty(modifiedUI.ParamStandard.LibelleCredit) && string.IsNullOrEmpty(modifiedUI.ParamStandard.LibelleDebit) && modifiedUI.ParamStandard.ValeurObligatoire == false)
                        {
                            listeEntiteSuprimes.Add(modifiedUI);
                        }
                        else
                        {
                            listeEntiteModifies.Add(modifiedUI);
                        }
                    }
                }
                else if (!modifiedUI.EstEnBase)
                {
                    // A new row is sent only if some set holds data: a non-empty label in any of
                    // the three sets, or a ValeurObligatoire other than false in ParamEtalon or
                    // ParamStandard. The enterprise ValeurObligatoire is ignored, so a blank row
                    // as built by CreationParamSaisieAssisteeJournauxUISansParam is skipped.
                    if (string.IsNullOrEmpty(modifiedUI.ParamEntreprise.LibelleCredit)
                        && string.IsNullOrEmpty(modifiedUI.ParamEntreprise.LibelleDebit)
                        && string.IsNullOrEmpty(modifiedUI.ParamEtalon.LibelleCredit)
                        && string.IsNullOrEmpty(modifiedUI.ParamEtalon.LibelleDebit)
                        && modifiedUI.ParamEtalon.ValeurObligatoire == false
                        && string.IsNullOrEmpty(modifiedUI.ParamStandard.LibelleCredit)
                        && string.IsNullOrEmpty(modifiedUI.ParamStandard.LibelleDebit)
                        && modifiedUI.ParamStandard.ValeurObligatoire == false)
                    {
                        continue;
                    }
                    listeEntiteAjoutees.Add(modifiedUI);
                }
            }
        }

        /// <summary>
        /// Builds one entity per UI row, ordered by TypeJournal. DossierId is always the current
        /// dossier's Id, whatever dossier the source set came from.
        /// </summary>
        private static List<ParamSaisieAssisteeJournaux> ConvertirListParamSaisieAssisteeJournauxUIEnListParamSaisieAssisteeJournaux(
            List<ParamSaisieAssisteeJournauxUI> listParamSaisieAssisteeJournauxUI, Dossier dossierCourant)
        {
            List<ParamSaisieAssisteeJournaux> listeJnl = new List<ParamSaisieAssisteeJournaux>();
            ParamSaisieAssisteeJournaux paramJnl = null;
            foreach (var paramUI in listParamSaisieAssisteeJournauxUI.OrderBy(Param => Param.TypeJournal).ToList())
            {
                paramJnl = new ParamSaisieAssisteeJournaux();
                paramJnl.TypeJournal = paramUI.TypeJournal;
                paramJnl.DossierId = dossierCourant.Id;
                ParamSaisieAssisteeJournaux parametreCourant;
                // The source set follows the dossier kind: ParamEntreprise for an enterprise
                // dossier, ParamStandard for an Etalon whose perimeter is Standard, and
                // ParamEtalon for any other Etalon. A dossier that is neither throws
                // InvalidOperationException, which aborts the whole conversion and so the save.
                if (dossierCourant.EstEntreprise)
                {
                    parametreCourant = paramUI.ParamEntreprise;
                }
                else if (dossierCourant.EstEtalon)
                {
                    if (dossierCourant.DossierEtalon.PerimetreDossier == TypePerimetre.Standard)
                    {
                        parametreCourant = paramUI.ParamStandard;
                    }
                    else
                    {
                        parametreCourant = paramUI.ParamEtalon;
                    }
                }
                else
                {
                    throw new InvalidOperationException("Un dossier ne peut être qu’entreprise ou étalon");
                }
                paramJnl.LibelleDebit = parametreCourant.LibelleDebit;
                paramJnl.LibelleCredit = parametreCourant.LibelleCredit;
                paramJnl.ValeurObligatoire = parametreCourant.ValeurObligatoire;

                #region test pour valeur false notnull
                // Empty or whitespace-only labels are stored as null; for example "  " becomes
                // null.
                if (paramJnl.LibelleDebit.IsNullOrEmptyOrWhiteSpace())
                {
                    paramJnl.LibelleDebit = null;
                }
                if (paramJnl.LibelleCredit.IsNullOrEmptyOrWhiteSpace())
                {
                    paramJnl.LibelleCredit = null;
                }
                // Outside the enterprise set, a null ValeurObligatoire becomes false; for the
                // enterprise set a null stays null.
                if (!(parametreCourant == paramUI.ParamEntreprise))
                {
                    if (!paramJnl.ValeurObligatoire.HasValue)
                    {
                        paramJnl.ValeurObligatoire = false;
                    }
                }
                #endregion

                listeJnl.Add(paramJnl);
            }
            return listeJnl;
        }

        // Remplissage de la grille à l'ouverture
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // When DossierCourant is null the service call is skipped, and this fresh result is
            // what CheckBusinessResult receives at the end.
            BusinessResult<List<ParamSaisieAssisteeJournaux>> resultatJnlSrv = new BusinessResult<List<ParamSaisieAssisteeJournaux>>();
            if (DossierCourant != null)
            {
                resultatJnlSrv = ParametragesSaisieAssisteeUIRules.ChargerListParamSaisieAssisteeJournaux(DossierCourant);
            }
            if (resultatJnlSrv.IsSuccess && resultatJnlSrv.Value != null)
            {
                // Stored entries are folded into UI rows. The conversion's messages are merged so
                // that the final CheckBusinessResult reports both results.
                BusinessResult<List<ParamSaisieAssisteeJournauxUI>> resultatListJournaux = ConvertirListParamSaisieAssisteeJournauxEnListParamSaisieAssisteeJournauxUI(resultatJnlSrv.Value);
                resultatJnlSrv.Merge(resultatListJournaux);
                {
                    List<ParamSaisieAssisteeJournauxUI> listeJnlUI = new List<ParamSaisieAssisteeJournauxUI>();
                    if (resultatListJournaux.IsSuccess && resultatListJournaux.Value != null)
                    {
                        // Enum.GetValues yields TypeJournal values in ascending order of their
                        // underlying value, so the grid gets one row per value in that order. Each
                        // row is the converted row when one exists (the first, if several match),
                        // otherwise a blank row. Converted rows whose type is not a defined enum
                        // value are not shown.
                        foreach (TypeJournal typeJnl in Enum.GetValues(typeof(TypeJournal)))
                        {
                            ParamSaisieAssisteeJournauxUI jnlUI = resultatListJournaux.Value.FirstOrDefault(tj => tj.TypeJournal == typeJnl);
                            if (jnlUI == null)
                            {
                                ParamSaisieAssisteeJournauxUI nouveauJnlUI = CreationParamSaisieAssisteeJournauxUISansParam(typeJnl);
                                listeJnlUI.Add(nouveauJnlUI);
                            }
                            if (jnlUI != null)
                            {
                                listeJnlUI.Add(jnlUI);
                            }
                        }
                    }
                    // If the conversion failed, an empty list is passed to LoadFrom.
                    this.CurrentEntities.LoadFrom(listeJnlUI);
                }          
            }
            CheckBusinessResult(resultatJnlSrv);
        }
        #endregion

        #region Méthodes

        //Initialisation dans le cas ou en base les valeur des parametres n'existe pas pour des journaux différents.
        private ParamSaisieAssisteeJournauxUI CreationParamSaisieAssisteeJournauxUISansParam(TypeJournal typeJournal)
        {
            // Blank row for a journal type with nothing stored: EstEnBase is false, labels are
            // null, and ValeurObligatoire is null for the enterprise set and false for the other
            // two. These are the values DetermineNatureListes treats as empty, so an untouched
            // blank row is never saved. Each set takes the current dossier's Id.
            ParamSaisieAssisteeJournauxUI nouveauJnlUI = new ParamSaisieAssisteeJournauxUI();

            nouveauJnlUI.TypeJournal = typeJournal;
            nouveauJnlUI.EstEnBase = false;
            nouveauJnlUI.ParamEntreprise = new ParamSaisieAssisteeJournaux();
            nouveauJnlUI.ParamEntreprise.TypeJournal = typeJournal;
            nouveauJnlUI.ParamEntreprise.DossierId = DossierCourant.Id;
            nouveauJnlUI.ParamEntreprise.LibelleCredit = null;
            nouveauJnlUI.ParamEntreprise.LibelleDebit = null;
            nouveauJnlUI.ParamEntreprise.ValeurObligatoire = null;
            nouveauJnlUI.ParamEtalon = new ParamSaisieAssisteeJournaux();
            nouveauJnlUI.ParamEtalon.TypeJournal = typeJournal;
            nouveauJnlUI.ParamEtalon.DossierId = DossierCourant.Id;
            nouveauJnlUI.ParamEtalon.LibelleCredit = null;
            nouveauJnlUI.ParamEtalon.LibelleDebit = null;
            nouveauJnlUI.ParamEtalon.ValeurObligatoire = false;
            nouveauJnlUI.ParamStandard = new ParamSaisieAssisteeJournaux();
            nouveauJnlUI.ParamStandard.TypeJournal = typeJournal;
            nouveauJnlUI.ParamStandard.DossierId = DossierCourant.Id;
            nouveauJnlUI.ParamStandard.LibelleCredit = null;
            nouveauJnlUI.ParamStandard.LibelleDebit = null;
            nouveauJnlUI.ParamStandard.ValeurObligatoire = false;

            return nouveauJnlUI;
        }

        private BusinessResult<List<ParamSaisieAssisteeJournauxUI>> ConvertirListParamSaisieAssisteeJournauxEnListParamSaisieAssisteeJournauxUI(List<ParamSaisieAssisteeJournaux> listParamSaisieAssisteeJournaux)
        {
            // Entries are grouped only while consecutive entries share a TypeJournal. A new row
            // starts whenever the type changes, and the previous row is added at that moment.
            // Example: entries A(X), A(Y), B(X) give two rows, A then B, with B added after the
            // loop; entries A, B, A would give two separate A rows.
            BusinessResult<List<ParamSaisieAssisteeJournauxUI>> resultat = new BusinessResult<List<ParamSaisieAssisteeJournauxUI>>();
            resultat.Value = new List<ParamSaisieAssisteeJournauxUI>();
            ParamSaisieAssisteeJournauxUI parmUI = null;
            // One qualification per entry, in the same order, telling which set each entry fills.
            List<DossierQualifie> ListeDossierQualifie = DonneListeDossierQualifie(listParamSaisieAssisteeJournaux);

            foreach (ParamSaisieAssisteeJournaux param in listParamSaisieAssisteeJournaux)
            {
                if (parmUI == null || parmUI.TypeJournal != param.TypeJournal)
                {
                    if (parmUI != null && parmUI.TypeJournal != param.TypeJournal)
                    {
                        resultat.Value.Add(parmUI);
                    }
                    // Fresh sets start with null labels, a null enterprise ValeurObligatoire and
                    // false for the other two, matching the blank-row defaults.
                    parmUI = new ParamSaisieAssisteeJournauxUI();
                    parmUI.TypeJournal = param.TypeJournal;
                    parmUI.ParamEntreprise = new ParamSaisieAssisteeJournaux();
                    parmUI.ParamEntreprise.LibelleCredit = null;
                    parmUI.ParamEntreprise.LibelleDebit = null;
                    parmUI.ParamEntreprise.ValeurObligatoire = null;
                    parmUI.ParamEtalon = new ParamSaisieAssisteeJournaux();
                    parmUI.ParamEtalon.LibelleCredit = null;
                    parmUI.ParamEtalon.LibelleDebit = null;
                    parmUI.ParamEtalon.ValeurObligatoire = false;
                    parmUI.ParamStandard = new ParamSaisieAssisteeJournaux();
                    parmUI.ParamStandard.LibelleCredit = null;
                    parmUI.ParamStandard.LibelleDebit = null;
                    parmUI.ParamStandard.ValeurObligatoire = false;
                }
                // Every qualification with the entry's DossierId is applied, so several entries of
                // one dossier rewrite the same set. Any qualification other than Entreprise or
                // Etalon fills the standard set.
                foreach (DossierQualifie dossier in ListeDossierQualifie)
                {
                    if (param.DossierId.IsEqual(dossier.DossierId))
                    {
                        if (dossier.TypeDossierChoixEntreprise == TypeDossierChoixEntreprise.Entreprise)
                        {
                            // The enterprise set takes no ValeurObligatoire from the entry, so it
                            // keeps null.
                            parmUI.ParamEntreprise.TypeJournal = param.TypeJournal;
                            parmUI.ParamEntreprise.LibelleDebit = param.LibelleDebit;
                            parmUI.ParamEntreprise.LibelleCredit = param.LibelleCredit;
                            parmUI.ParamEntreprise.DossierId = param.DossierId;
                        }
                        else if (dossier.TypeDossierChoixEntreprise == TypeDossierChoixEntreprise.Etalon)
                        {
                            parmUI.ParamEtalon.TypeJournal = param.TypeJournal;
                            parmUI.ParamEtalon.LibelleDebit = param.LibelleDebit;
                            parmUI.ParamEtalon.LibelleCredit = param.LibelleCredit;
                            // A null stored ValeurObligatoire leaves the default false in place.
                            if (param.ValeurObligatoire.HasValue)
                            {
                                parmUI.ParamEtalon.ValeurObligatoire = param.ValeurObligatoire;
                            }
                            parmUI.ParamEtalon.DossierId = param.DossierId;
                        }
                        else
                        {
                            parmUI.ParamStandard.TypeJournal = param.TypeJournal;
                            parmUI.ParamStandard.LibelleDebit = param.LibelleDebit;
                            parmUI.ParamStandard.LibelleCredit = param.LibelleCredit;
                            if (param.ValeurObligatoire.HasValue)
                            {
                                parmUI.ParamStandard.ValeurObligatoire = param.ValeurObligatoire;
                            }
                            parmUI.ParamStandard.DossierId = param.DossierId;
                        }
                    }
                }
            }
            if (parmUI != null)
            {
                resultat.Value.Add(parmUI);
            }

            if (resultat.Value != null)
            {
                foreach (ParamSaisieAssisteeJournauxUI jnlUi in resultat.Value)
                {
                    // A row is first flagged as stored, then unflagged if the set that matches the
                    // current dossier's kind is empty. Empty means both labels null, plus
                    // ValeurObligatoire false for the Etalon and standard sets. Labels are
                    // compared to null only here, so an empty string still counts as stored.
                    jnlUi.EstEnBase = true;
                    if (DossierCourant.EstEntreprise)
                    {
                        if (jnlUi.ParamEntreprise.LibelleCredit == null && jnlUi.ParamEntreprise.LibelleDebit == null)
                        {
                            jnlUi.EstEnBase = false;
                        }
                    }
                    else if (DossierCourant.EstEtalon && DossierCourant.DossierEtalon.PerimetreDossier != TypePerimetre.Standard)
                    {
                        if (jnlUi.ParamEtalon.LibelleCredit == null && jnlUi.ParamEtalon.LibelleDebit == null && jnlUi.ParamEtalon.ValeurObligatoire == false)
                        {
                            jnlUi.EstEnBase = false;
                        }
                    }
                    else if (DossierCourant.EstEtalon && DossierCourant.DossierEtalon.PerimetreDossier == TypePerimetre.Standard
                        && jnlUi.ParamStandard.LibelleCredit == null && jnlUi.ParamStandard.LibelleDebit == null && jnlUi.ParamStandard.ValeurObligatoire == false)
                    {
                        jnlUi.EstEnBase = false;
                    }
                }
            }

            CheckBusinessResult(resultat);
            return resultat;
        }

        private List<DossierQualifie> DonneListeDossierQualifie(List<ParamSaisieAssisteeJournaux> listParamSaisieAssisteeJournaux)
        {
            // Qualifies each entry's dossier relative to the current dossier and returns one item
            // per entry.
            List<DossierQualifie> listeDossierQualifie = new List<DossierQualifie>();
            DossierQualifie dossierQualifie = null;
            List<LienDossierEtalon> listeEtLienEtalon = DossierCourant.ListeLienDossierEtalon;

            foreach (ParamSaisieAssisteeJournaux param in listParamSaisieAssisteeJournaux)
            {
                dossierQualifie = new DossierQualifie();
                dossierQualifie.DossierId = param.DossierId;
                // Entries of the current dossier take its own kind: Standard for an Etalon with
                // Standard perimeter, Etalon for any other Etalon, and Entreprise for an
                // enterprise dossier.
                if (param.DossierId.IsEqual(DossierCourant.Id))
                {
                    if (DossierCourant.EstEtalon && DossierCourant.DossierEtalon.PerimetreDossier == TypePerimetre.Standard)
                    {
                        dossierQualifie.TypeDossierChoixEntreprise = TypeDossierChoixEntreprise.Standard;
                    }
                    else if (DossierCourant.EstEtalon && DossierCourant.DossierEtalon.PerimetreDossier != TypePerimetre.Standard)
                    {
                        dossierQualifie.TypeDossierChoixEntreprise = TypeDossierChoixEntreprise.Etalon;
                    }
                    else if (DossierCourant.EstEntreprise)
                    {
                        dossierQualifie.TypeDossierChoixEntreprise = TypeDossierChoixEntreprise.Entreprise;
                    }
                }
                else if (!param.DossierId.IsEqual(DossierCourant.Id))
                {
                    // Entries of other dossiers are qualified only when the current dossier is an
                    // enterprise or a non-Standard Etalon, through its ListeLienDossierEtalon. A
                    // link whose DossierEtalonId matches gives Standard or Etalon from its
                    // PerimetreDossier, and the last matching link wins. With a Standard-perimeter
                    // current dossier, or with no matching link, TypeDossierChoixEntreprise is
                    // left unset.
                    if (DossierCourant.EstEntreprise
                        || (DossierCourant.EstEtalon && DossierCourant.DossierEtalon.PerimetreDossier != TypePerimetre.Standard))
                    {
                        foreach (LienDossierEtalon lienEtEtalon in listeEtLienEtalon)
                        {
                            if (param.DossierId.IsEqual(lienEtEtalon.DossierEtalonId)
                                && lienEtEtalon.PerimetreDossier != TypePerimetre.Standard)
                            {
                                dossierQualifie.TypeDossierChoixEntreprise = TypeDossierChoixEntreprise.Etalon;
                            }
                            else if (param.DossierId.IsEqual(lienEtEtalon.DossierEtalonId)
                                && lienEtEtalon.PerimetreDossier == TypePerimetre.Standard)
                            {
                                dossierQualifie.TypeDossierChoixEntreprise = TypeDossierChoixEntreprise.Standard;
                            }
                        }
                    }
                }
                // The entry is added even when it stays unqualified, keeping the list aligned
                // one-to-one with the entries.
                listeDossierQualifie.Add(dossierQualifie);
            }
            return listeDossierQualifie;
        }
        #endregion

        #region Proprietés
        public RightType DossierEntrepriseParamJnlRightType
        {
            get
            {
                // The rights on the three sets come from one rules call that returns all three,
                // and each of these properties repeats that call on every read and keeps one
                // output. The result is Hidden when no dossier is loaded.
                RightType retour = RightType.Hidden;
                if (DossierCourant != null)
                {
                    RightType rtRightType;
                    RightType lwRightType;
                    RightType smRightType;
                    ParametragesSaisieAssisteeUIRules.DonneRightTypeDossierParamSaisieAssisteeJournaux(DossierCourant, out rtRightType, out lwRightType, out smRightType);
                    retour = rtRightType;
                }
                return retour;
            }
        }

        public RightType DossierEtalonParamJnlRightType
        {
            get
            {
                // Keeps the second output of the same rules call; the result is Hidden with no
                // dossier.
                RightType retour = RightType.Hidden;
                if (DossierCourant != null)
                {
                    RightType rtRightType;
                    RightType lwRightType;
                    RightType smRightType;
                    ParametragesSaisieAssisteeUIRules.DonneRightTypeDossierParamSaisieAssisteeJournaux(DossierCourant, out rtRightType, out lwRightType, out smRightType);
                    retour = lwRightType;
                }
                return retour;
            }
        }

        public RightType DossierStandardParamJnlRightType
        {
            get
            {
                // Keeps the third output. DetermineNatureListes reads all three properties for
                // each stored row, and every read repeats the rules call.
                RightType retour = RightType.Hidden;
                if (DossierCourant != null)
                {
                    RightType rtRightType;
                    RightType lwRightType;
                    RightType smRightType;
                    ParametragesSaisieAssisteeUIRules.DonneRightTypeDossierParamSaisieAssisteeJournaux(DossierCourant, out rtRightType, out lwRightType, out smRightType);
                    retour = smRightType;
                }
                return retour;
            }
        }

        /// <summary>
        /// Rows classified by the last save; Manager_AfterSaveExecuted also reads this list to mark
        /// new rows as stored.
        /// </summary>
        private List<ParamSaisieAssisteeJournauxUI> listeEntiteAAjouter;
        /// <summary>
        /// Filled together with the add list and read only within the same save.
        /// </summary>
        private List<ParamSaisieAssisteeJournauxUI> listeEntiteAModifier;
        private List<ParamSaisieAssisteeJournauxUI> listeEntiteASuprimer;
        #endregion
    }
}
