/*
 * Exposes the computed, bindable state of a loan entry view: field read-only rights, control
 * visibilities, display labels and visa information. Most getters are derived values, and the
 * DependOn attributes name the properties whose change should make the view recompute them. The
 * main chain runs from DernierVisaEntite to VisaEmpruntExiste, then to EstEmpruntNonModifiable,
 * then to each RightType property that mirrors it. Data providers come from Module.InstanceFor.
 * Business results are checked with CheckBusinessResult or passed to ThrowBusinessResult. A few
 * values are cached in fields: the exercise-closed flags, the comments resource text and the
 * account provider.
 */
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Common.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt
{
    public partial class EmpruntSaisieVisuelView : EntityViewBase<EmpruntSaisieVisuel>, IGedInterop, IEmpruntVisaExercice
    {
        /// <summary>
        /// Date de la dernière échéance verrouillée hors report
        /// </summary>
        public DateTime? DateDerniereEcheanceVerrouilleeHorsReport
        {
            // Stored in a dependency-style property through GetValue and SetValue, so changes go
            // through the view's change tracking rather than a plain field.
            get { return GetValue<DateTime?>(DateDerniereEcheanceVerrouilleeHorsReportProperty); }
            set { SetValue(DateDerniereEcheanceVerrouilleeHorsReportProperty, value); }
        }

        /// <summary>
        /// Est pose du visa.
        /// cette propriété calcule la visibilité des boutons Poser ou déposer visa
        /// </summary>
        [Data.DependOnAttribute("Simulation")]
        public Visibility VisibilitePoseDeposeVisa
        {
            get
            {
                // VerifierPoseVisaEntite reports its result only through this out parameter, and
                // only the presence of violations is used.
                BusinessResult visaViolations;
                VisaRules.VerifierPoseVisaEntite(this.Simulation, out visaViolations);

                // The pose/dépose buttons are collapsed when the visa rules report any violation
                // or when the loan is still being created; they are visible in every other case.
                return visaViolations.HasViolations() || this.ModeCreation ? Visibility.Collapsed : Visibility.Visible;
            }
        }


        #region EcheancierVisuelView
        public event EventHandler ApresValidationEcheance;
        public event EventHandler ApresModificationCompteEmprunt;

        /// <summary>
        /// Décrit le périmètre de l'échéancier édité. Modifié lors d'une modification de
        /// tableau d'amortissement et réinitialisé au rechargement de l'échéancier
        /// </summary>
        public bool EcheancierEstModifie
        {
            // Backed by a view property so bindings on the échéancier are notified when the edited
            // scope changes.
            get { return GetValue<bool>(EcheancierEstModifieProperty); }
            set { SetValue(EcheancierEstModifieProperty, value); }
        }

        public CompteEmpruntDataProvider CompteEmpruntDataProvider
        {
            // Resolved through Module on each access; unlike CompteDataProvider below, this
            // instance is not cached in a field.
            get { return Module.InstanceFor<CompteEmpruntDataProvider>(CompteEmpruntDataProvider.Description); }
        }

        public ExerciceDataProvider ExerciceDataProvider
        {
            get { return Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }

        public RadicalEmpruntDataProvider RadicalEmpruntDataProvider
        {
            get { return Module.InstanceFor<RadicalEmpruntDataProvider>(RadicalEmpruntDataProvider.DefaultDescription); }
        }

        public CompteDataProvider CompteDataProvider
        {
            get
            {
                // Lazily resolved on first access and kept in _compteDataProvider; later reads
                // reuse that instance.
                if (this._compteDataProvider == null)
                    this._compteDataProvider = Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description);
                return _compteDataProvider;
            }
        }

        public bool PremiereSaisieCompteEmprunt
        {
            get { return _premiereSaisieCompteEmprunt; }
            set { _premiereSaisieCompteEmprunt = value; }
        }

        public DateTime DateFinDernierExerciceDossier
        {
            get
            {
                // DateTime.MinValue is the result when the dossier has no last exercise or the
                // load does not succeed.
                DateTime date = DateTime.MinValue;
                // Loads the most recent exercise of the dossier taken from the default UI context,
                // not from the loan's own exercise.
                BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> br = this.ExerciceDataProvider.ChargerDernierExercice(EntreeComptaUIContext.DefaultContext.DossierId);
                if (br.IsSuccess && br.Value != null)
                {
                    date = br.Value.DtFin;
                }
                // Violations are passed to ThrowBusinessResult before any date is returned; if
                // that call returns, the date found so far is still returned.
                if (br.HasViolations())
                {
                    ThrowBusinessResult(br);
                }
                return date;

            }
        }

        string _resourceCommentaires = string.Empty;

        public string ResourceCommentaires
        {
            get
            {
                // The resource lookup runs only while the cached text is empty, so an empty
                // resource value would be looked up again on every read.
                if (String.IsNullOrEmpty(_resourceCommentaires))
                {
                    _resourceCommentaires = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEmpruntControl.Commentaires");
                    return _resourceCommentaires;
                }
                else
                {
                    return _resourceCommentaires;
                }
            }
        }

        [Data.DependOnAttribute("Commentaires")]
        public string ResumeCommentaires
        {
            get
            {
                // Combines the localized "Commentaires" label with a summary of the current
                // comments; recomputed when Commentaires changes.
                return SaisieModuleRulesVisuel.ObtenirLibelleAvecResumeCommentaires(ResourceCommentaires, Commentaires);
            }
        }


        /// <summary>
        /// Mode de saisie en groupé
        /// </summary>
        public bool ModeSaisieGroupee
        {
            get { return GetValue<bool>(ModeSaisieGroupeeProperty); }
            set { SetValue(ModeSaisieGroupeeProperty, value); }
        }


        /// <summary>
        /// Données de l'entité en cours de création
        /// </summary>
        public bool ModeCreation
        {
            get { return GetValue<bool>(ModeCreationProperty); }
            set { SetValue(ModeCreationProperty, value); }
        }

        /// <summary>
        /// Données de l'entité en cours de création déjà sauvegardées
        /// </summary>
        public bool ModeModificationEnCreation
        {
            get { return GetValue<bool>(ModeModificationEnCreationProperty); }
            set { SetValue(ModeModificationEnCreationProperty, value); }
        }


        /// <summary>
        /// Informations sur la saisie de l'emprunt pour le visa,
        /// utilisateur et date de l'opération
        /// </summary>
        /// <returns>String des informations du visa</returns>
        [Data.DependOnAttribute("DateReferenceVisaEmprunt")]
        public string InformationsVisa
        {
            get
            {
                // Without a last visa for this loan the information text is empty.
                if (this.DernierVisaEntite != null)
                {
                    string resInfosVisaSaisieEmprunt = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEmpruntControl.InformationsVisa");
                    // A missing collaborator name is replaced by an empty string so the formatted
                    // text still has a value in that slot.
                    string collaborateurPoseVisa = ((this.DernierVisaEntite.CollaborateurPoseVisa == null) ? string.Empty : this.DernierVisaEntite.CollaborateurPoseVisa);
                    // The resource string is a format pattern whose first slot receives the
                    // collaborator and second slot the short date of the visa, both in the current
                    // culture.
                    string info = string.Format(CultureInfo.CurrentCulture, resInfosVisaSaisieEmprunt, collaborateurPoseVisa, this.DernierVisaEntite.DatePoseVisa.ToShortDateString());
                    return info;

                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Détermine si un visa existe à une date postérieur ou égale à la date de visa de l'emprunt
        /// </summary>
        public bool VisaModuleEmpruntExiste
        {
            get
            {
                // With no module attached, no module-level visa can be found and the result is
                // false.
                if (this.Module != null)
                {
                    VisaModule dernierVisaModule = (this.Module as Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmpruntModule).DernierVisaModule;
                    // True only when the module's last visa has a reference date on or after the
                    // loan's date of realisation, for example a module visa dated 31/12 against a
                    // realisation on 15/06.
                    if (dernierVisaModule != null
                        && dernierVisaModule.DateReference.IsGreaterThanOrEqualTo(this.DateRealisation))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return false;
                }
            }
        }


        [Data.DependOnAttribute("VisaEmpruntExiste")]
        [Data.DependOnAttribute("VisaModuleEmpruntExiste")]
        [Data.DependOnAttribute("EstExerciceCreationClos")]
        [Data.DependOnAttribute("Simulation")]
        [Data.DependOnAttribute("Categorie")]
        public bool EstEmpruntNonModifiable
        {
            get
            {
                // Filled by VerifierEmpruntModifiable through its out parameter; the initial empty
                // instance is replaced by that call.
                BusinessResult violations = new BusinessResult();

                // Every input that can lock the loan is passed in one call: provenance, category,
                // simulation flag, creation mode, loan-level visa, module-level visa, and the
                // closed state of the creation and contract exercises.
                bool empruntModifiable = EmpruntRules.VerifierEmpruntModifiable(
                   this.Entity.Provenance, this.Entity.Categorie, this.Entity.Simulation,
                   this.ModeCreation, this.VisaEmpruntExiste, this.VisaModuleEmpruntExiste, this.EstExerciceCreationClos, this.EstExerciceMoulinetteClos, out violations);

                // On violations, ThrowBusinessResult is called first; if it returns, the loan is
                // treated as non modifiable so the fields stay read-only.
                if (violations.HasViolations())
                {
                    ThrowBusinessResult(violations);
                    return true;
                }
                else
                {
                    // The rule answers "modifiable", so the property returns the inverse.
                    return !empruntModifiable;
                }
            }
        }

        [Data.DependOnAttribute("VisaEmpruntExiste")]
        public Visibility MessageVisaVisibilite
        {
            get
            {
                // The message is only considered when a loan-level visa exists; otherwise it is
                // collapsed.
                if (this.VisaEmpruntExiste)
                {
                    SaisieEmpruntModule module = this.Module as SaisieEmpruntModule;
                    // The message is shown when the module manages visas and the last visa's
                    // reference date is on or after the end of the consulted exercise.
                    bool messageVisaSalidateur = module.GererVisas && this.DernierVisaEntite.DateReference.IsGreaterThanOrEqualTo(module.DateFinExerciceConsultation.Value);
                    return BoolToVisibility(messageVisaSalidateur);
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Nombre d'échéances sélectionnées dans le visuel d'échéancier
        /// </summary>
        public int NombreEcheancesSelectionnees
        {
            // Set by the échéancier visual as rows are selected; both total-row visibilities below
            // are derived from it.
            get { return GetValue<int>(NombreEcheancesSelectionneesProperty); }
            set { SetValue(NombreEcheancesSelectionneesProperty, value); }
        }

        /// <summary>
        /// Visibilité de la ligne de total dans l'échéancier pour la partie sélection échéances
        /// </summary>
        [Data.DependOnAttribute("NombreEcheancesSelectionnees")]
        public Visibility VisibiliteLigneTotalEcheancierSelection
        {
            get
            {
                // With 0 or 1 selected échéances the selection total is collapsed; with 2 or more
                // it is shown.
                if (this.NombreEcheancesSelectionnees < 2)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Visibilité de la ligne de total dans l'échéancier pour la partie échéancier
        /// </summary>
        [Data.DependOnAttribute("NombreEcheancesSelectionnees")]
        public Visibility VisibiliteLigneTotalEcheancierGeneral
        {
            get
            {
                // Mirror of the selection total: the general total shows for 0 or 1 selected
                // échéances and collapses from 2 onward, so exactly one of the two rows is
                // visible.
                if (this.NombreEcheancesSelectionnees < 2)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Retourne Vrai si l'exercice de création est clos ou archivé
        /// </summary>
        [Data.DependOnAttribute("ExerciceId")]
        public bool? EstExerciceCreationClos
        {
            get
            {
                // A non-null cached answer is returned as is; while it is still null (no exercise
                // id, or the exercise could not be loaded) the lookup is attempted again on the
                // next read.
                if (_estExerciceCreationClos == null)
                {
                    // An empty or null exercise id leaves the result null, meaning the closed
                    // state is unknown.
                    if (!GuidHelper.IsNullOrEmpty(this.ExerciceId))
                    {
                        Exercice exerciceCreation = this.ObtenirExercice();
                        if (exerciceCreation != null)
                        {
                            // Closed and archived exercises both count as closed here.
                            _estExerciceCreationClos = ExerciceRules.EstExerciceClosOuArchive(exerciceCreation);
                        }
                    }
                }

                return _estExerciceCreationClos;
            }
        }

        public Exercice ObtenirExercice()
        {
            Exercice exerciceCreation = null;
            // Loads the loan's creation exercise in the dossier of the default UI context; the
            // result is null when CheckBusinessResult rejects the load.
            BusinessResult<Exercice> exerciceCreationBr = this.ExerciceDataProvider.ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, this.ExerciceId);
            if (this.CheckBusinessResult(exerciceCreationBr))
            {
                exerciceCreation = exerciceCreationBr.Value;
            }
            return exerciceCreation;
        }

        /// <summary>
        /// Retourne Vrai si l'exercice contrat de création est clos ou archivé
        /// </summary>
        public bool? EstExerciceMoulinetteClos
        {
            get
            {
                // The contract exercise id is read from the current dossier context on every
                // access, even when the answer is already cached.
                Guid? idExerciceMoulinetteContrat = Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceMoulinetteEmpruntContrat;
                // The load is attempted only while no answer is cached and the context holds a
                // non-empty exercise id; otherwise the cached value, possibly null, is returned.
                if (_estExerciceMoulinetteClos == null && idExerciceMoulinetteContrat.HasValue && !idExerciceMoulinetteContrat.Equals(Guid.Empty))
                {
                    BusinessResult<Exercice> exerciceMoulinetteContratBr = ExerciceDataProvider.ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, idExerciceMoulinetteContrat.Value);
                    if (this.CheckBusinessResult(exerciceMoulinetteContratBr))
                    {
                        // Caches whether the contract exercise is closed or archived; the cache is
                        // filled only when CheckBusinessResult accepts the load.
                        _estExerciceMoulinetteClos = ExerciceRules.EstExerciceClosOuArchive(exerciceMoulinetteContratBr.Value);
                    }
                }

                return _estExerciceMoulinetteClos;
            }
        }

        /// <summary>
        /// Retourne Vrai si un visa de niveau emprunt existe
        /// </summary>
        public bool VisaEmpruntExiste
        {
            // Kept in sync by the DernierVisaEntite setter, which sets it to true whenever a visa
            // entity is present.
            get { return GetValue<bool>(VisaEmpruntExisteProperty); }
            set { this.SetValue(VisaEmpruntExisteProperty, value); }
        }

        /// <summary>
        /// Visa de l'emprunt courant
        /// </summary>
        public VisaEntite DernierVisaEntite
        {
            get { return _dernierVisaEntite; }
            set
            {
                // Only a different instance triggers the updates below, so assigning the same visa
                // again raises no refresh.
                if (_dernierVisaEntite != value)
                {
                    // The field is assigned before VisaEmpruntExiste so that properties recomputed
                    // from that change, such as MessageVisaVisibilite, read the new visa.
                    _dernierVisaEntite = value;
                    this.VisaEmpruntExiste = (_dernierVisaEntite != null);
                    if (value != null)
                    {
                        // The visa's reference date is copied onto the entity and cleared when the
                        // visa is removed, keeping the entity aligned with the view.
                        Entity.DateReferenceVisaEmprunt = value.DateReference;
                    }
                    else
                    {
                        Entity.DateReferenceVisaEmprunt = null;
                    }
                    // The explicit refresh of DateReferenceVisaEmprunt lets InformationsVisa,
                    // which depends on it, recompute.
                    this.Refresh(DateReferenceVisaEmpruntProperty);
                }
            }
        }
        #endregion

        #region Reporting
        public bool RecalculEcheancierNecessaire
        {
            // Plain field-backed flag with no change notification; callers read it directly to
            // decide whether the schedule must be recalculated.
            get { return _recalculEcheancierNecessaire; }
            set { _recalculEcheancierNecessaire = value; }
        }

        public event EventHandler ApresReportDansEcheancier;
        #endregion

        #region EmpruntSaisieVisuelView
        public string NumeroCompteAttenteParDefaut
        {
            // Plain field-backed value with no change notification.
            get { return _numeroCompteAttenteParDefaut; }
            set { _numeroCompteAttenteParDefaut = value; }
        }

        public Visibility VisibiliteSimulation
        {
            get { return GetValue<Visibility>(VisibiliteSimulationProperty); }
            set { SetValue(VisibiliteSimulationProperty, value); }
        }


        /// <summary>
        /// Force la simulation en lecture seulement
        /// </summary>
        public bool ForcerSimulationLectureSeule
        {
            // Plain field with no change notification; it is read by EstSimulationLectureSeule
            // together with EstEmpruntNonModifiable.
            get { return _forcerSimulationLectureSeule; }
            set { _forcerSimulationLectureSeule = value; }
        }

        #region Propriétés utilisées dans le bandeau de gestion des emprunts en lecture seule
        [Data.DependOnAttribute("EstEmpruntNonModifiable")]
        public RightType EstSimulationLectureSeule
        {
            get
            {
                // The simulation field is read-only either when the loan is locked or when
                // read-only is forced; each of the two is enough.
                if (this.EstEmpruntNonModifiable || this.ForcerSimulationLectureSeule)
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        [Data.DependOnAttribute("EstEmpruntNonModifiable")]
        public RightType EstCategorieLectureSeule
        {
            get
            {
                // This property and the date and characteristics rights below all mirror
                // EstEmpruntNonModifiable: ReadOnly when locked, Update otherwise.
                if (this.EstEmpruntNonModifiable)
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        [Data.DependOnAttribute("EstEmpruntNonModifiable")]
        public RightType EstDateRealisationLectureSeule
        {
            get
            {
                if (this.EstEmpruntNonModifiable)
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        [Data.DependOnAttribute("EstEmpruntNonModifiable")]
        public RightType EstDate1ereEcheanceCapitalLectureSeule
        {
            get
            {
                if (this.EstEmpruntNonModifiable)
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        [Data.DependOnAttribute("EstEmpruntNonModifiable")]
        public RightType EstDate1ereEcheanceInteretsLectureSeule
        {
            get
            {
                if (this.EstEmpruntNonModifiable)
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        [Data.DependOnAttribute("EstEmpruntNonModifiable")]
        public RightType EstDate1ereEcheanceAssuranceLectureSeule
        {
            get
            {
                if (this.EstEmpruntNonModifiable)
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        [Data.DependOnAttribute("EstEmpruntNonModifiable")]
        public RightType EstDate1ereEcheanceAutresFraisLectureSeule
        {
            get
            {
                if (this.EstEmpruntNonModifiable)
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }
        #endregion

        #region DateRealisation, MontantEmprunte, Taux, MontantForce
        /// <summary>
        /// Date de réalisation dans l'onglet caractéristiques
        /// </summary>
        public DateTime? DateRealisationOngletCaracteristiques
        {
            get { return GetValue<DateTime?>(DateRealisationOngletCaracteristiquesProperty); }
            set { SetValue(DateRealisationOngletCaracteristiquesProperty, value); }
        }

        /// <summary>
        /// Montant demandé dans l'onglet caractéristiques
        /// </summary>
        public decimal? MontantEmprunteOngletCaracteristiques
        {
            get { return GetValue<decimal?>(MontantEmprunteOngletCaracteristiquesProperty); }
            set { SetValue(MontantEmprunteOngletCaracteristiquesProperty, value); }
        }

        /// <summary>
        /// Taux d'intérêt dans l'onglet caractéristiques
        /// </summary>
        [Data.DependOnAttribute("TauxInterets[AnyItems].Taux")]
        public decimal? TauxInitial
        {
            get
            {
                // Returns the rate of the first interest-rate entry, and null when there is none.
                if (this.TauxInterets.Count > 0)
                {
                    return TauxInterets[0].Taux;
                }
                return null;
            }
            set
            {
                SetValue(TauxInitialProperty, value);
            }
        }

        /// <summary>
        /// Force le calcul des intérêts dans l'onglet caractéristiques
        /// Cette propriété est automatiquement mise à 'vrai' lors de la modification de l'échéancier
        /// </summary>
        [Data.DependOnAttribute("Paliers.Count")]
        [Data.DependOnAttribute("TauxInterets.Count")]
        public bool MontantForce
        {
            get
            {
                // With more than one palier or more than one interest rate the forced amount does
                // not apply, so false is returned whatever value is stored; for example two rates
                // give false.
                if (this.Paliers != null && this.Paliers.Count > 1 ||
                    this.TauxInterets != null && this.TauxInterets.Count > 1)
                {
                    return false;
                }
                // With at most one palier and one rate, the stored flag is returned.
                return GetValue<bool>(MontantForceProperty);
            }
            set
            {
                SetValue(MontantForceProperty, value);
            }
        }

        [Data.DependOnAttribute("MontantForce")]
        public RightType EstMontantForceLectureSeule
        {
            get
            {
                // The forced amount is editable only while MontantForce is true; with several
                // paliers or rates it is therefore always read-only.
                if (!this.MontantForce)
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        [Data.DependOnAttribute("EstEmpruntNonModifiable")]
        public RightType SontCaracteristiquesLectureSeule
        {
            get
            {
                if (this.EstEmpruntNonModifiable)
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }
        #endregion
        #endregion




        #region VisuelEcheancier
        /// <summary>
        /// Visibilité du tableau d'amortissement
        /// </summary>
        public Visibility VisibiliteEcheancier
        {
            get { return GetValue<Visibility>(VisibiliteEcheancierProperty); }
            set { SetValue(VisibiliteEcheancierProperty, value); }
        }

        /// <summary>
        /// Dernière échéance ayant été validée
        /// </summary>
        public EcheanceSaisieVisuelView DerniereEcheanceValidee
        {
            get { return _derniereEcheanceValidee; }
            set { _derniereEcheanceValidee = value; }
        }

        /// <summary>
        /// Équivalent au DemandeTriSeq de l'entité
        /// </summary>
        public bool DemandeTriEcheancier { get; set; }

        /// <summary>
        /// Incrément de date entre deux périodes de remboursement
        /// </summary>
        /// <remarks>
        /// Dépend de la périodicité des emprunts
        /// </remarks>
        [Data.DependOnAttribute("Periodicite")]
        public int IncrementDateEcheance
        {
            get
            {
                // A missing periodicity falls back to an increment of 1, as does any periodicity
                // not listed in the switch.
                if (Periodicite == null)
                {
                    return 1;
                }
                switch (Periodicite.Value)
                {
                    case EnumPeriodiciteEmprunt.Annuel:
                        return 1;
                    case EnumPeriodiciteEmprunt.Semestriel:
                        return 3;
                    case EnumPeriodiciteEmprunt.Trimestriel:
                        return 6;
                    case EnumPeriodiciteEmprunt.Mensuel:
                        return 1;
                    default:
                        return 1;
                }
            }
        }

        [Data.DependOnAttribute("Libelle")]
        [Data.DependOnAttribute("Numero")]
        public string Titre
        {
            get
            {
                // Builds "Numero - Libelle", for example "164" and "Prêt" give "164 - Prêt"; with
                // only a libellé the result is "Prêt", with only a number "164", and with neither
                // an empty string.
                string titre = string.Empty;
                if (!string.IsNullOrEmpty(Numero))
                {
                    titre = Numero;
                    // The separator is added only when a libellé follows, so a lone number has no
                    // trailing dash.
                    if (!string.IsNullOrEmpty(Libelle))
                    {
                        titre += " - ";
                    }
                }
                if (!string.IsNullOrEmpty(Libelle))
                {
                    titre += Libelle;
                }
                return titre;
            }
        }

        [Data.DependOnAttribute("TypeDiffere")]
        public Visibility VisibiliteInteretsCapitalisables
        {
            get
            {
                // Hidden keeps the space in the layout, unlike the column variant below, which
                // collapses when the différé is not total.
                return (TypeDiffere == EnumTypeDiffereEmprunt.Total ? Visibility.Visible : Visibility.Hidden);
            }
        }

        [Data.DependOnAttribute("TypeDiffere")]
        public Visibility VisibiliteColonneInteretsCapitalisables
        {
            get
            {
                return (TypeDiffere == EnumTypeDiffereEmprunt.Total ? Visibility.Visible : Visibility.Collapsed);
            }
        }

        [Data.DependOnAttribute("Categorie")]
        public Visibility VisibiliteAssocie
        {
            get
            {
                return Visibility.Hidden;
            }
        }

        [Data.DependOnAttribute("ModeRemboursement")]
        public Visibility VisibiliteCompteAttente
        {
            get
            {
                // The waiting-account area is shown only for the COMPTE_ATTENTE repayment mode.
                return BoolToVisibility((ModeRemboursement == EnumModeRemboursementEmprunt.COMPTE_ATTENTE));
            }
        }

        [Data.DependOnAttribute("Compte")]
        public string LibelleCompteEmprunt
        {
            get
            {
                if (Compte.HasValue)
                {
                    BusinessResult bEmprunt = null;
                    // Resolves the loan account entity from its key; the out result reports any
                    // violation of the lookup.
                    CompteEmprunt compteEmprunt = CompteEmpruntDataProvider.KeyToEntity(Compte.Value, out bEmprunt);
                    if (!bEmprunt.HasViolations())
                    {
                        // A lookup that succeeds but finds no account gives an empty label.
                        if (compteEmprunt != null)
                        {
                            return compteEmprunt.CaracteristiqueCompteEmprunt.Libelle;
                        }
                        else return "";
                    }
                    else
                    {
                        // On violations ThrowBusinessResult is called; if it returns, the getter
                        // falls through to an empty label.
                        ThrowBusinessResult(bEmprunt);
                    }
                }
                return string.Empty;
            }
        }

        [Data.DependOnAttribute("LibelleCompteRattachement")]
        public string LibelleNumeroCompteRattachement
        {
            get { return GetValue<string>(LibelleNumeroCompteRattachementProperty); }
            set { SetValue(LibelleNumeroCompteRattachementProperty, value); }
        }

        [Data.DependOnAttribute("Compte")]
        public string LibelleCompteRattachement
        {
            get
            {
                if (Compte.HasValue)
                {
                    BusinessResult b = null;
                    // Derives the capital account number from the loan account, the dossier's
                    // account number length and the loan radical provider.
                    string numeroCapital = CompteEmpruntDataProvider.ObtenirCompteCapital(Compte, Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, this.RadicalEmpruntDataProvider, out b);
                    if (this.CheckBusinessResult(b))
                    {
                        // Reading this label also writes the account number into
                        // LibelleNumeroCompteRattachement, so the number is updated as a side
                        // effect of the getter.
                        this.LibelleNumeroCompteRattachement = numeroCapital;

                        // Loads the account by that number in the current dossier and its default
                        // exercise, then returns the account's libellé for that exercise.
                        BusinessResult<Compte> compteBr = CompteDataProvider.ChargerCompteParNumero(Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut.Id, numeroCapital);
                        if (this.CheckBusinessResult(compteBr) && compteBr.Value != null)
                        {
                            return compteBr.Value.CompteInfosExercice.Libelle;
                        }
                    }
                }
                // An empty label results when there is no loan account, the capital number cannot
                // be resolved, or no account with that number exists.
                return string.Empty;
            }
        }

        private decimal? _montantVersementConstant = null;
        public decimal? MontantVersementConstantCourant
        {
            get
            {
                // Simple field-backed value that raises no change notification.
                return this._montantVersementConstant;
            }
            set
            {
                _montantVersementConstant = value;
            }
        }


        /// <summary>
        /// Indique qu'on peut saisir le nombre de différés quel que soit le différé
        /// </summary>
        [Data.DependOnAttribute("TypeDiffere")]
        public RightType AccessibiliteNombrePeriodesDiffere
        {
            get
            {
                // The number of deferred periods is read-only only when the différé type is NONE;
                // any other type makes it editable.
                if (this.TypeDiffere == EnumTypeDiffereEmprunt.NONE)
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        [Data.DependOnAttribute("ModeAmortissement")]
        [Data.DependOnAttribute("Paliers.Count")]
        [Data.DependOnAttribute("TauxInterets.Count")]
        public Visibility VisibiliteMontantVersementConstant
        {
            get
            {
                // Visible only in constant amortization mode with at most one palier and at most
                // one interest rate; null collections also give Hidden, which keeps the layout
                // space.
                return (Paliers != null && TauxInterets != null && ModeAmortissement == EnumModeAmortissementEmprunt.Constant
                        && this.Paliers.Count < 2
                        && this.TauxInterets.Count < 2)
                            ? Visibility.Visible
                            : Visibility.Hidden;
            }
        }

        [Data.DependOnAttribute("MontantVersementConstant")]
        public string MontantVersementConstantChaine
        {
            get
            {
                // Formats the amount with the shared positive-amount pattern in the current
                // culture; a null amount gives an empty string.
                return System.String.Format(CultureInfo.CurrentCulture, "{0:" + ComptaViewHelper.FormatTextMontantPositif + "}", this.MontantVersementConstant);
            }
        }

        [Data.DependOnAttribute("CoutGlobal")]
        public string CoutGlobalChaine
        {
            get
            {
                // Same formatting as the constant payment text, applied to the overall cost.
                return System.String.Format(CultureInfo.CurrentCulture, "{0:" + ComptaViewHelper.FormatTextMontantPositif + "}", this.CoutGlobal);
            }
        }
        #endregion
    }
}
