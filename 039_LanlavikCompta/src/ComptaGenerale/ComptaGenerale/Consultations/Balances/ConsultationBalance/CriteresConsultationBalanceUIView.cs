namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows;

    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;
    using Lanlavik.Windows.Rights;

    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Common.Tools;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

    using Lanlavik.Compta.ComptaGenerale.Periodes;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;

    using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    
    /// <summary>
    /// Champ de saisie des critères de la balance.
    /// </summary>
    public class CriteresConsultationBalanceUIView : EntityViewBase<CriteresConsultationBalanceUI>, IFournisseurDonneesExercice, ISelectionPeriodeTravail
    {
        #region ISelectionPeriodeTravail

        /// <summary>
        /// Identifie la commande <see cref="OuvrirPeriodesTravailCommand"/>
        /// </summary>
        public static readonly ViewCommandProperty<CriteresConsultationBalanceUIView> OuvrirPeriodesTravailCommandProperty =
            new ViewCommandProperty<CriteresConsultationBalanceUIView>(
                "OuvrirPeriodesTravailCommand",
                CriteresConsultationBalanceUIView.OuvrirPeriodesTravailCommandProperty_Execute);

        /// <summary>
        /// Obtient la commande de sélection des périodes de travail.
        /// </summary>
        public ViewCommand OuvrirPeriodesTravailCommand
        {
            get
            {
                return this.GetValue(OuvrirPeriodesTravailCommandProperty);
            }
        }

        /// <summary>
        /// Sur la commande de sélection des périodes de travail.
        /// </summary>
        private static void OuvrirPeriodesTravailCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<CriteresConsultationBalanceUIView> e)
        {
            List<PeriodeTravail> listePeriodesTravail = new List<PeriodeTravail>();
            listePeriodesTravail.AddRange(e.EntityView.ListePeriodeTravail);

            if ((SelectionPeriodesTravailFormProxy.Instance.OuvrirSelectionPeriodesTravail(listePeriodesTravail)) == DialogResult.OK)
            {
                if (e.EntityView.IsEditing == false)
                {
                    e.EntityView.BeginEdit();
                }

                e.EntityView.NbModifPeriodeTravail++;

                e.EntityView.RemplacerSelectionPeriodeTravail(listePeriodesTravail);

                var perioTrv = listePeriodesTravail.Find(p => (p.TypePeriodeTravail == TypePeriodeTravail.DemandeUtilisateur));
                if (perioTrv == null)
                {
                    return;
                }
                if (GuidHelper.IsNullOrEmpty(perioTrv.PeriodeId) == false)
                {
                    if(!GuidHelper.IsEqual(e.EntityView.PeriodeSituationId, perioTrv.PeriodeId))
                    {
                        e.EntityView.PeriodeSituationId = perioTrv.PeriodeId;
                    }

                    //Remplir la date fin de la balance
                    var resultatPeriode = e.EntityView.Module.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description)
                        .ChargerPeriodeParId(UIContextBase<EntreeComptaUIContext>.GetContext(e.EntityView.Module).DossierId, perioTrv.PeriodeId.Value);
                    
                    if (e.EntityView.CheckBusinessResult(resultatPeriode))
                    {
                        e.EntityView.DtConsultationFin = resultatPeriode.Value.DtFin;

                        //Remplir la date debut de la balance (via date debut exercice)
                        var resultatExercice = e.EntityView.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description)
                            .ChargerExercice(UIContextBase<EntreeComptaUIContext>.GetContext(e.EntityView.Module).DossierId, resultatPeriode.Value.ExerciceId);
                        if (e.EntityView.CheckBusinessResult(resultatExercice))
                        {
                            e.EntityView.DtConsultationDebut = resultatExercice.Value.DtDeb;
                        }
                    }
                }
                else
                {
                    if (GuidHelper.IsNullOrEmpty(e.EntityView.PeriodeSituationId) == false)
                    {
                        e.EntityView.PeriodeSituationId = null;
                    }

                    e.EntityView.DtConsultationDebut = perioTrv.DateDebut.Value;
                    e.EntityView.DtConsultationFin = perioTrv.DateFin.Value;
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le nombre de modification sur les périodes de travail.
        /// </summary>        
        public int NbModifPeriodeTravail
        {
            get
            {
                return this.GetValue(NbModifPeriodeTravailProperty);
            }
            set
            {
                this.SetValue(NbModifPeriodeTravailProperty, value);
            }
        }

        /// <summary>
        /// Identifie la propriété <see cref="NbModifPeriodeTravail"/>.
        /// </summary>
        public static readonly ViewValueProperty<CriteresConsultationBalanceUIView, int> NbModifPeriodeTravailProperty
            = new ViewValueProperty<CriteresConsultationBalanceUIView, int>(
                "NbModifPeriodeTravail",
                ViewPropertyOptions.NeedEdit);

        /// <summary>
        /// Contient la liste des périodes de travail parcourues lors de la demande.
        /// </summary>
        private List<PeriodeTravail> _listePeriodeTravail;

        /// <summary>
        /// Obtient la liste des périodes de travail. 
        /// </summary>
        public List<PeriodeTravail> ListePeriodeTravail
        {
            get
            {
                if (this._listePeriodeTravail == null)
                {
                    this._listePeriodeTravail = new List<PeriodeTravail>();

                    //Charger toutes les périodes de travail du dossier de à partir du type période
                    Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.PeriodeTravail>> resultatChargerListePeriodeTrv =
                        this.Module.InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description)
                        .ChargerListePeriodeTravail(UIContextBase<EntreeComptaUIContext>.GetContext(this.Module).DossierId);
                    if (this.CheckBusinessResult(resultatChargerListePeriodeTrv))
                    {
                        if ((resultatChargerListePeriodeTrv.Value != null) && (resultatChargerListePeriodeTrv.Value.HasElement() == true))
                        {
                            foreach (Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.PeriodeTravail periodeTrv in resultatChargerListePeriodeTrv.Value)
                            {
                                Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.PeriodeTravail periodeTrvCopie = new Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.PeriodeTravail();
                                Lanlavik.Data.CloneableManager.DeepCopy(periodeTrv, periodeTrvCopie);

                                if ((periodeTrvCopie.TypePeriodeTravail == TypePeriodeTravail.DemandeUtilisateur) && (GuidHelper.IsNullOrEmpty(periodeTrvCopie.PeriodeId)))
                                {
                                    periodeTrvCopie.DateDebut = this.DtConsultationDebut.Value;
                                    periodeTrvCopie.DateFin = this.DtConsultationFin.Value;
                                }

                                this._listePeriodeTravail.Add(periodeTrvCopie);
                            }
                        }
                        else
                        {
                            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.PeriodeTravail> resultatDonnerPdtTrvPardefaut = Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.PeriodeTravailRules.DonnerPeriodeTravailParDefaut(this.Module, UIContextBase<EntreeComptaUIContext>.GetContext(this.Module).DossierId);
                            if (this.CheckBusinessResult(resultatDonnerPdtTrvPardefaut))
                            {
                                this._listePeriodeTravail.Add(resultatDonnerPdtTrvPardefaut.Value);
                            }
                        }
                    }
                }

                return this._listePeriodeTravail;
            }
        }

        /// <summary>
        /// Remplace la sélection des périodes de travail.
        /// </summary>
        /// <param name="nouvelleSelectionPeriode">La nouvelle selection de périodes de travail.</param>
        public void RemplacerSelectionPeriodeTravail(List<PeriodeTravail> nouvelleSelectionPeriode)
        {
            if (this._listePeriodeTravail == null)
            {
                this._listePeriodeTravail = new List<PeriodeTravail>();
            }
            else
            {
                this._listePeriodeTravail.Clear();
            }

            this._listePeriodeTravail.AddRange(nouvelleSelectionPeriode);
        }

        /// <summary>
        /// Modifie la date de début de la période de travail à la demande de l'utilisateure.
        /// </summary>
        /// <param name="dateDebut">Date debut de la période.</param>
        public void ModifierPeriodeTravailDateDebutP(DateTime dateDebut)
        {
            PeriodeTravail periodeTrv = this.ListePeriodeTravail.Find(p => (p.TypePeriodeTravail == TypePeriodeTravail.DemandeUtilisateur));
            if (periodeTrv != null && GuidHelper.IsNullOrEmpty(periodeTrv.PeriodeId))
            {
                periodeTrv.DateDebut = dateDebut;
            }
        }

        /// <summary>
        /// Modifie la date de fin de la période de travail à la demande de l'utilisateure.
        /// </summary>
        /// <param name="dateFin">Date fin de la période.</param>
        public void ModifierPeriodeTravailDateFinP(DateTime dateFin)
        {
            PeriodeTravail periodeTrv = this.ListePeriodeTravail.Find(p => (p.TypePeriodeTravail == TypePeriodeTravail.DemandeUtilisateur));
            if (periodeTrv != null && GuidHelper.IsNullOrEmpty(periodeTrv.PeriodeId))
            {
                periodeTrv.DateFin = dateFin;
            }
        }

        /// <summary>
        /// Modifie la période de travail à la demande de l'utilisateure.
        /// </summary>
        /// <param name="dateDebut">Date debut de la période.</param>
        /// <param name="dateFin">Date fin de la période.</param>
        /// <param name="periodeSituationId">L'Id de la période situation.</param>
        public void ModifierPeriodeTravailP(DateTime dateDebut, DateTime dateFin, Guid? periodeSituationId)
        {
            PeriodeTravail periodeTrv = this.ListePeriodeTravail.Find(p => (p.TypePeriodeTravail == TypePeriodeTravail.DemandeUtilisateur));

            if (periodeTrv != null)
            {
                //demande utilisateur sur une intervalle libre
                if (GuidHelper.IsNullOrEmpty(periodeSituationId))
                {
                    periodeTrv.DateDebut = dateDebut;
                    periodeTrv.DateFin = dateFin;
                    periodeTrv.PeriodeId = null;
                }

                //on est sur les périodes existantes
                else
                {
                    periodeTrv.DateDebut = null;
                    periodeTrv.DateFin = null;
                    periodeTrv.PeriodeId = periodeSituationId.Value;
                }
            }
        }

        /// <summary>
        /// Donner la date fin des période travail de type [TypePeriodeTravail] active.
        /// </summary>
        /// <param name="typePeriode">Le type de période de travail.</param>
        /// <returns>Date fin du période</returns>
        public DateTime? DonnerPeriodeTravailDateFinPeriodeActive(TypePeriodeTravail typePeriode)
        {
            var periodeTravail = this.ListePeriodeTravail.Find(p => (p.TypePeriodeTravail == typePeriode));
            if (periodeTravail != null && periodeTravail.EstActive && GuidHelper.IsNullOrEmpty(periodeTravail.PeriodeId) == false)
            {
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Periode> resultat = Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodeDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.PeriodeDataProvider.Description).ChargerPeriodeParId(UIContextBase<EntreeComptaUIContext>.GetContext(Module).DossierId, periodeTravail.PeriodeId.Value);
                if (this.CheckBusinessResult(resultat) && resultat.Value != null)
                {
                    return resultat.Value.DtFin;
                }
            }

            if (periodeTravail != null && periodeTravail.EstActive)
            {
                return periodeTravail.DateFin;
            }

            return null;
        }

        /// <summary>
        /// Reinitialiser la liste des périodes de travail.
        /// </summary>
        public void ReinitialiserPeriodeTravail()
        {
            this._listePeriodeTravail = null;
        }

        #endregion

        #region RecopieFiltreDtConsultationDebut

        /// <summary>
        /// Identifie la commande <see cref="RecopieFiltreDtConsultationDebutCommand"/>
        /// </summary>
        public static readonly ViewCommandProperty<CriteresConsultationBalanceUIView> RecopieFiltreDtConsultationDebutCommandProperty =
            new ViewCommandProperty<CriteresConsultationBalanceUIView>(
                "RecopieFiltreDtConsultationDebutCommand",
                CriteresConsultationBalanceUIView.RecopieFiltreDtConsultationDebutCommandProperty_Execute);

        /// <summary>
        /// Obtient la commande de recopie de la date de consultation du début vers la date de consultation de la fin .
        /// </summary>
        public ViewCommand RecopieFiltreDtConsultationDebutCommand
        {
            get
            {
                return this.GetValue(RecopieFiltreDtConsultationDebutCommandProperty);
            }
        }

        /// <summary>
        /// Sur la commande de recopie de la date de consultation du début vers la date de consultation de la fin.
        /// </summary>
        private static void RecopieFiltreDtConsultationDebutCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<CriteresConsultationBalanceUIView> e)
        {
            if (GuidHelper.IsNullOrEmpty(e.EntityView.PeriodeSituationId))
            {
                if (e.EntityView.IsEditing == false)
                {
                    e.EntityView.BeginEdit();
                }

                e.EntityView.DtConsultationFin = e.EntityView.DtConsultationDebut;
            }
        }

        #endregion

        #region RecopierFiltreCompteDebut

        /// <summary>
        /// Identifie la commande <see cref="RecopierFiltreCompteDebutCommand"/>
        /// </summary>
        public static readonly ViewCommandProperty<CriteresConsultationBalanceUIView> RecopierFiltreCompteDebutCommandProperty =
            new ViewCommandProperty<CriteresConsultationBalanceUIView>(
                "RecopierFiltreCompteDebutCommand",
                CriteresConsultationBalanceUIView.RecopierFiltreCompteDebutCommandProperty_Execute);

        /// <summary>Obtient la commande de recopie du compte de début vers la date compte de la fin. </summary>
        public ViewCommand RecopierFiltreCompteDebutCommand
        {
            get
            {
                return this.GetValue(RecopierFiltreCompteDebutCommandProperty);
            }
        }

        /// <summary>Sur la commande de recopie du compte de début vers la date compte de la fin.</summary>
        private static void RecopierFiltreCompteDebutCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<CriteresConsultationBalanceUIView> e)
        {
            if (e.EntityView.IsEditing == false)
            {
                e.EntityView.BeginEdit();
            }

            e.EntityView.CptFin = e.EntityView.CptDebut;
        }

        #endregion

        #region EstCalculExtraComptable

        /// <summary>
        /// Obtient ou définit la valeur de la propriété EstCalculExtraComptable.
        /// </summary>
        public bool EstCalculExtraComptable
        {
            get
            {
                return this.GetValue(EstCalculExtraComptableProperty);
            }
            set
            {
                this.SetValue(EstCalculExtraComptableProperty, value);
            }
        }

        /// <summary>
        /// Identifie la propriété <see cref="EstCalculExtraComptable"/>.
        /// </summary>
        public static readonly ViewValueProperty<CriteresConsultationBalanceUIView, bool> EstCalculExtraComptableProperty
            = new ViewValueProperty<CriteresConsultationBalanceUIView, bool>(
                "EstCalculExtraComptable");
        #endregion

        #region EstFiltrePrincipalDeplie

        /// <summary>
        /// Obtient ou définit si le filtre principal est déplié.
        /// </summary>
        public bool EstFiltrePrincipalDeplie
        {
            get
            {
                return this.GetValue(EstFiltrePrincipalDeplieProperty);
            }
            set
            {
                this.SetValue(EstFiltrePrincipalDeplieProperty, value);
            }
        }

        /// <summary>
        /// Identifie la propriété <see cref="EstFiltrePrincipalDeplie"/>.
        /// </summary>
        public static readonly ViewValueProperty<CriteresConsultationBalanceUIView, bool> EstFiltrePrincipalDeplieProperty
            = new ViewValueProperty<CriteresConsultationBalanceUIView, bool>(
                "EstFiltrePrincipalDeplie");
        #endregion

        #region EstInclusSousTotaux

        /// <summary>
        /// Obtient ou définit si l'option inclus les sous-totaux est cochée.
        /// </summary>
        public bool EstInclusSousTotaux
        {
            get
            {
                return this.GetValue(EstInclusSousTotauxProperty);
            }
            set
            {
                this.SetValue(EstInclusSousTotauxProperty, value);
            }
        }

        /// <summary>
        /// Identifie la propriété <see cref="EstInclusSousTotaux"/>.
        /// </summary>
        public static readonly ViewValueProperty<CriteresConsultationBalanceUIView, bool> EstInclusSousTotauxProperty
            = new ViewValueProperty<CriteresConsultationBalanceUIView, bool>(
                "EstInclusSousTotaux");
        #endregion

        #region VisibiliteFiscalGestion

        /// <summary>
        /// Obtient ou définit la visibilité de la zone du mode fiscal et gestion.
        /// </summary>
        public System.Windows.Visibility VisibiliteFiscalGestion
        {
            get
            {
                return this.GetValue(VisibiliteFiscalGestionProperty);
            }
            set
            {
                this.SetValue(VisibiliteFiscalGestionProperty, value);
            }
        }

        /// <summary>
        /// Identifie la propriété <see cref="VisibiliteFiscalGestion"/>.
        /// </summary>
        public static readonly ViewValueProperty<CriteresConsultationBalanceUIView, System.Windows.Visibility> VisibiliteFiscalGestionProperty
            = new ViewValueProperty<CriteresConsultationBalanceUIView, System.Windows.Visibility>(
                "VisibiliteFiscalGestion");
        #endregion

        #region VisibiliteCalculExtraComptable

        /// <summary>
        /// Obtient la visibilité du calcul extra comptable.
        /// </summary>
        public Visibility VisibiliteCalculExtraComptable
        {
            get
            {
                if (Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon)
                {
                    return Visibility.Visible;
                }

                var critereFiltreJournal = new JournalQueryFilter();
                critereFiltreJournal.DomaineId = UIContextBase<EntreeComptaUIContext>.GetContext(this.Module).IdDomaine;
                critereFiltreJournal.DossierId = this.DossierId;

                var result = Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider.Description).ObtenirListeJournauxFiltree(critereFiltreJournal);

                if (this.CheckBusinessResult(result)
                    && result.Value.IsNullOrEmpty() == false
                    && (JournalRules.ExisteJournalClasseEcriture(result.Value.ToList(), ClasseEcriture.Extracomptable)))
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }
        #endregion

        #region VisibiliteCompte

        /// <summary>
        /// Obtient la visibilité du champ compte.
        /// </summary>
        [DependOn("TypeBalance")]
        public Visibility VisibiliteCompte
        {
            get
            {
                if (this.TypeBalance == TypeBalance.General)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
        }
        #endregion

        #region VisibiliteNavCycleClasse

        /// <summary>
        /// Obtient ou définit la visibilité du bouton "Naviguer Cycle/Clases"
        /// </summary>
        public Visibility VisibiliteNavCycleClasse
        {
            get
            {
                return this.GetValue(VisibiliteNavCycleClasseProperty);
            }
            set
            {
                this.SetValue(VisibiliteNavCycleClasseProperty, value);
            }
        }

        /// <summary>Identifie la propriété <see cref="VisibiliteNavCycleClasse"/>.</summary>
        public static readonly ViewValueProperty<CriteresConsultationBalanceUIView, Visibility> VisibiliteNavCycleClasseProperty
            = new ViewValueProperty<CriteresConsultationBalanceUIView, Visibility>(
                "VisibiliteNavCycleClasse");
        #endregion

        #region VisibiliteTypeBalance

        /// <summary>
        /// Obtient la visibilité du type balance.
        /// </summary>
        [DependOn("TypeFenetreBalance")]
        public Visibility VisibiliteTypeBalance
        {
            get
            {
                if (this.TypeFenetreBalance == TypeFenetreBal.Analytique ||
                    this.TypeFenetreBalance == TypeFenetreBal.SD)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }
        #endregion

        #region PeriodeDuFiltre

        /// <summary>
        /// Obtient la période du filtre.
        /// </summary>
        [DependOn("DtConsultationDebut")]
        [DependOn("DtConsultationFin")]
        public string PeriodeDuFiltre
        {
            get
            {
                string valeurDebut = null;
                string valeurFin = null;

                if (this.DtConsultationDebut.HasValue)
                {
                    if (this.DtConsultationFin.HasValue)
                    {
                        valeurDebut = this.DtConsultationDebut.Value.ToShortDateString();
                        valeurFin = this.DtConsultationFin.Value.ToShortDateString();
                    }
                }

                return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Balances.FiltreBalanceControl.ConsutlationDuAu", valeurDebut, valeurFin);
            }
        }

        #endregion

        #region LibelleIntervCpt

        /// <summary>
        /// Obtient le libellé de l'intervalle des comptes.
        /// </summary>
        [DependOn("CodeIntervCyclesOuClassesBalance")]
        public string LibelleIntervCpt
        {
            get
            {
                if (CodeIntervCyclesOuClassesBalance.HasValue && CodeIntervCyclesOuClassesBalance.Value != 0)
                {
                    var result = this.Module.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description)
                                    .CodeVersIntervalle(this.DossierId, CodeIntervCyclesOuClassesBalance.Value);
                    if (this.CheckBusinessResult(result) && result.Value != null)
                    {
                        return result.Value.Libelle;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        #endregion

        #region TypeFenetreBalance

        /// <summary>
        /// Obtient ou définit le type de fenêtre de la balance.
        /// </summary>
        public TypeFenetreBal TypeFenetreBalance
        {
            get
            {
                return this.GetValue(TypeFenetreBalanceProperty);
            }
            set
            {
                this.SetValue(TypeFenetreBalanceProperty, value);
            }
        }

        /// <summary>
        /// Identifie la propriété <see cref="TypeFenetreBalance"/>.
        /// </summary>
        public static readonly ViewValueProperty<CriteresConsultationBalanceUIView, TypeFenetreBal> TypeFenetreBalanceProperty
            = new ViewValueProperty<CriteresConsultationBalanceUIView, TypeFenetreBal>(
                "TypeFenetreBalance");
        #endregion

        #region DtConsultationDroit

        /// <summary>
        /// Obtient le droit de la zone [DtConsultationDroit].
        /// </summary>
        [DependOn("PeriodeSituationId")]
        public RightType DtConsultationDroit
        {
            get
            {
                return RightTypeHelper.ReadOnlyToRightType(!GuidHelper.IsNullOrEmpty(this.PeriodeSituationId));
            }
        }

        #endregion

        #region ListeIntervCptCycleRevision

        /// <summary>
        /// Obtient ou définit la liste des intervalles de comptes dans les cycles de révision selectionnés.
        /// </summary>
        public List<IntervalleCompte> ListeIntervCptCycleRevision { get; set; }
        #endregion

        /// <summary>
        /// Obtient ou définit le Gestionnaire de vidéo association au composant de demande de réimpression de la balance
        /// </summary>
        public Video VideoManager { get; set; }
        
        
        #region IFournisseurDonneesExercice Members

        /// <summary>
        /// Obtient le filtre de l'exercice courant de la date de compta.
        /// </summary>
        private FiltreExercice FiltreDateExercice
        {
            get
            {
                return new FiltreExercice
                {
                    DossierId = UIContextBase<EntreeComptaUIContext>.GetContext(this.Module).DossierId
                };
            }
        }

        /// <summary>
        /// Charge l'exercice du dossier en fonction d'une date.
        /// </summary>
        /// <param name="filtre"> Filtre des exercices</param>
        /// <param name="dateExo"> La date de l'exercice à charger</param>
        /// <returns>L'exercice correspondant.</returns>
        public BusinessResult<Exercice> ChargerExerciceParDate(FiltreExercice filtre, System.DateTime dateExo)
        {
            return this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(this.FiltreDateExercice, dateExo);
        }

        /// <summary>
        /// Donner le premier exercice du dossier avec le TypeExercie Ouvert (TypeExercice = Ouvert).
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <returns>Le premier exercice du dossier avec le TypeExercie Ouvert (TypeExercice = Ouvert).</returns>
        public BusinessResult<Exercice> DonnerPremierExoOuvert(System.Guid dossierId)
        {
            return this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(dossierId);
        }

        /// <summary>
        /// Charge l'exercice du dossier à partir de son identifiant.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="exerciceId">L'identifiant de l'exercice.</param>
        /// <returns>L'exercice correspondant.</returns>
        public BusinessResult<Exercice> ChargerExerciceParId(Guid dossierId, Guid exerciceId)
        {
            return this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(dossierId, exerciceId);
        }
        #endregion

        /// <summary>
        /// Contrôle la date de début proposée par rapport à l'exercice.
        /// </summary>
        private void DtConsultationDebutProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, DateTime?> e)
        {
            if (e.ProposedValue.HasValue)
            {
                e.BusinessResult.Merge(DateExerciceRules.ControlerDateDebutDansExercice(this.FiltreDateExercice, e.ProposedValue.Value, this));
            }
        }

        /// <summary>
        /// Contrôle la date de fin proposée par rapport à l'exercice.
        /// </summary>
        private void DtConsultationFinProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, DateTime?> e)
        {
            if (e.ProposedValue.HasValue)
            {
                e.BusinessResult.Merge(DateExerciceRules.ControlerDateFinDansExercice(this.FiltreDateExercice, e.ProposedValue.Value, this));
            }
        }
        
        /// <summary>
        /// Méthode d'initialisation de la vue.
        /// </summary>
        private void CriteresConsultationBalanceUIViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView> e)
        {
            //EtatInitial est un etat pour construire la page au demarrage qui n'a pas pour vocation à envoyer a la CLA, du coup on ne le prend pas en compte ici
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }
            e.EntityView.NbModifPeriodeTravail = 0;
            
            //Assignation de la taille du numéro de compte du dossier courant
            CptDebutProperty.MaxLength = (int)this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;
            CptFinProperty.MaxLength = (int)this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;
        }
        
        /// <summary>
        /// Modification de la période dans [La période de travail].
        /// </summary>
        private void DtConsultationFinProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, DateTime?> e)
        {            
            //Modifier la date fin de la période de travail
            this.ModifierPeriodeTravailDateFinP(this.DtConsultationFin.Value);


        }
        
        /// <summary>
        /// Modification de la période dans [La période de travail].
        /// </summary>
        private void DtConsultationDebutProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, DateTime?> e)
        {            
            //Modifier la date debut de la période de travail
            this.ModifierPeriodeTravailDateDebutP(this.DtConsultationDebut.Value);

        }

        /// <summary>
        /// Traiter l'évènement lors de l'initialisation du cpt debut dialog
        /// </summary>
        /// <param name="sender">L'objet</param>
        /// <param name="e">L'evenement</param>
        private void CriteresConsultationBalanceUIView_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteLookupParams> e)
        {
            e.Params.Filtres.FiltreCompte.ExerciceId = this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            e.Params.Filtres.FiltreCompte.DossierId = UIContextBase<EntreeComptaUIContext>.GetContext(this.Module).DossierId;
            e.Params.AutoriseSaisieInexistant = true;
        }

        /// <summary>
        /// Méthode de validation côté metier de la vue UI pour la balance.
        /// </summary>
        /// <param name="e">arguments d'événements</param>
        private void BalanceUIValidate_Dates(Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView> e)
        {
            #region Validation des périodes de travail
            if (e.EntityView.DtConsultationDebut.HasValue)
            {
                if (e.EntityView.DtConsultationFin.HasValue)
                {
                    Lanlavik.Data.BusinessResult resultat = DateExerciceRules.ControlerDateDebutInfDateFin(e.EntityView.DtConsultationDebut.Value, e.EntityView.DtConsultationFin.Value);
                    if (resultat.HasViolations())
                    {
                        Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();
                        BusinessResultHelperCompta.MergeViolations(ref result, resultat, e.EntityView.Entity, DtConsultationDebutProperty.Name, false);
                        e.BusinessResult.Merge(result);

                        e.Handled = !resultat.IsSuccess;
                    }
                }
            }

            if (e.EntityView.DtConsultationDebut.HasValue)
            {
                Lanlavik.Data.BusinessResult resultat = DateExerciceRules.ControlerDateDebutDansExercice(this.FiltreDateExercice, e.EntityView.DtConsultationDebut.Value, this);
                if (resultat.HasViolations())
                {
                    Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();
                    BusinessResultHelperCompta.MergeViolations(ref result, resultat, e.EntityView.Entity, DtConsultationDebutProperty.Name, false);
                    e.BusinessResult.Merge(result);

                    e.Handled = !resultat.IsSuccess;
                }
            }

            if (e.EntityView.DtConsultationFin.HasValue)
            {
                Lanlavik.Data.BusinessResult resultat = DateExerciceRules.ControlerDateFinDansExercice(this.FiltreDateExercice, e.EntityView.DtConsultationFin.Value, this);
                if (resultat.HasViolations())
                {
                    Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();
                    BusinessResultHelperCompta.MergeViolations(ref result, resultat, e.EntityView.Entity, DtConsultationFinProperty.Name, false);
                    e.BusinessResult.Merge(result);

                    e.Handled = !resultat.IsSuccess;
                }
            }
            #endregion

            #region Valider balance

            
            if (e.EntityView.SoldeDebut.HasValue)
            {
                if (e.EntityView.SoldeFin.HasValue)
                {
                    if (e.EntityView.SoldeDebut.Value > e.EntityView.SoldeFin.Value)
		            {
                        e.BusinessResult.AddError(() => e.EntityView.SoldeDebut, BusinessErrorKindsCompta.Balance.SoldeDebutSuperieurSoldeFin, "Common.Balances.Erreurs.SoldeDebutSuperieurSoldeFin");
                        e.Handled = true;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Méthode de validation côté metier de la vue UI pour la balance.
        /// </summary>
        /// <param name="e">arguments d'événements</param>
        private void CriteresConsultationBalanceUIViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView> e)
        {
            #region Validation des périodes de travail
            this.BalanceUIValidate_Dates(e);
            #endregion

            #region Valider balance

            if (e.EntityView.CumulDebut.HasValue)
            {
                if (e.EntityView.CumulFin.HasValue)
                {
                    if (e.EntityView.CumulDebut.Value > e.EntityView.CumulFin.Value)
                    {
                        e.BusinessResult.AddError(() => e.EntityView.CumulDebut, BusinessErrorKindsCompta.Balance.CumulDebutSuperieurCumulFin, "Common.Balances.Erreurs.CumulDebutSuperieurCumulFin");
                        e.Handled = true;
                    }
                }
            }

            if (e.EntityView.EcartDebut.HasValue)
            {
                if (e.EntityView.EcartFin.HasValue)
                {
                    if (e.EntityView.EcartDebut.Value > e.EntityView.EcartFin.Value)
                    {
                        e.BusinessResult.AddError(() => e.EntityView.EcartDebut, BusinessErrorKindsCompta.Balance.EcartDebutSuperieurEcartFin, "Common.Balances.Erreurs.EcartDebutSuperieurEcartFin");
                        e.Handled = true;
                    }
                }
            }

            if (!String.IsNullOrEmpty(e.EntityView.CptFin) && String.Compare(e.EntityView.CptDebut, e.EntityView.CptFin, StringComparison.OrdinalIgnoreCase) > 0)
            {
                e.BusinessResult.AddError(() => e.EntityView.CptDebut, BusinessErrorKindsCompta.Balance.CompteDebutSuperieurCompteFin, "Common.Balances.Erreurs.CompteDebutSuperieurCompteFin");
                e.Handled = true;
            }
            
            if (e.EntityView.Variation.PPMoins1.ValeurDebut.HasValue)
            {
                if (e.EntityView.Variation.PPMoins1.ValeurFin.HasValue)
                {
                    if (e.EntityView.Variation.PPMoins1.ValeurDebut.Value > e.EntityView.Variation.PPMoins1.ValeurFin.Value)
                    {
                        e.BusinessResult.AddError(() => e.EntityView.Variation.PPMoins1.ValeurDebut, BusinessErrorKindsCompta.Balance.PPM1ValeurDebutSuperieurValeurFin, "Common.Balances.Erreurs.PPM1ValeurDebutSuperieurValeurFin");
                        e.Handled = true;
                    }
                }
            }

            if (e.EntityView.Variation.PPMoins1.PourcentageDebut.HasValue)
            {
                if (e.EntityView.Variation.PPMoins1.PourcentageFin.HasValue)
                {
                    if (e.EntityView.Variation.PPMoins1.PourcentageDebut.Value > e.EntityView.Variation.PPMoins1.PourcentageFin.Value)
                    {
                        e.BusinessResult.AddError(() => e.EntityView.Variation.PPMoins1.PourcentageDebut, BusinessErrorKindsCompta.Balance.PPM1PourcentageDebutSuperieurPourcentageFin, "Common.Balances.Erreurs.PPM1PourcentageDebutSuperieurPourcentageFin");
                        e.Handled = true;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Identifie la propriété CriteresConsultationBalanceUIViewInstance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView> CriteresConsultationBalanceUIViewInstance =
            new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>();

        /// <summary>
        /// Identifie la propriété DossierId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Guid> DossierIdProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Guid>(
                "DossierId");

        /// <summary>
        /// Identifie la propriété TypeBalance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeBalance> TypeBalanceProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeBalance>(
                "TypeBalance");

        /// <summary>
        /// Identifie la propriété DtConsultationDebut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<System.DateTime>> DtConsultationDebutProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<System.DateTime>>(
                "DtConsultationDebut");

        /// <summary>
        /// Identifie la propriété DtConsultationFin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<System.DateTime>> DtConsultationFinProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<System.DateTime>>(
                "DtConsultationFin");

        /// <summary>
        /// Identifie la propriété PeriodeSituationId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<System.Guid>> PeriodeSituationIdProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<System.Guid>>(
                "PeriodeSituationId");

        /// <summary>
        /// Identifie la propriété EstANExclus.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<bool>> EstANExclusProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<bool>>(
                "EstANExclus");

        /// <summary>
        /// Identifie la propriété ModeFiscalGestion.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.ModeFiscalGestion> ModeFiscalGestionProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.ModeFiscalGestion>(
                "ModeFiscalGestion");

        /// <summary>
        /// Identifie la propriété CodeIntervCyclesOuClassesBalance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<short>> CodeIntervCyclesOuClassesBalanceProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<short>>(
                "CodeIntervCyclesOuClassesBalance");

        /// <summary>
        /// Identifie la propriété ModeFiltreCptCentralisateur.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.ModeDetailCompte> ModeFiltreCptCentralisateurProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.ModeDetailCompte>(
                "ModeFiltreCptCentralisateur");

        /// <summary>
        /// Identifie la propriété ModeFiltreCptAuxDetaille.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.ModeDetailCompte> ModeFiltreCptAuxDetailleProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.ModeDetailCompte>(
                "ModeFiltreCptAuxDetaille");

        /// <summary>
        /// Identifie la propriété TypeMouvemente.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeMouvemente> TypeMouvementeProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeMouvemente>(
                "TypeMouvemente");

        /// <summary>
        /// Identifie la propriété EtatCompteVisa.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.EtatCompteVisa> EtatCompteVisaProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.EtatCompteVisa>(
                "EtatCompteVisa");

        /// <summary>
        /// Identifie la propriété TypeSolde.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeSolde> TypeSoldeProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeSolde>(
                "TypeSolde");

        /// <summary>
        /// Identifie la propriété TypeCptSoldes.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeCptSoldes> TypeCptSoldesProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeCptSoldes>(
                "TypeCptSoldes");

        /// <summary>
        /// Identifie la propriété SoldeDebut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<decimal>> SoldeDebutProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<decimal>>(
                "SoldeDebut");

        /// <summary>
        /// Identifie la propriété SoldeFin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<decimal>> SoldeFinProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<decimal>>(
                "SoldeFin");

        /// <summary>
        /// Identifie la propriété CumulDebut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<decimal>> CumulDebutProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<decimal>>(
                "CumulDebut");

        /// <summary>
        /// Identifie la propriété CumulFin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<decimal>> CumulFinProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<decimal>>(
                "CumulFin");

        /// <summary>
        /// Identifie la propriété EcartDebut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<decimal>> EcartDebutProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<decimal>>(
                "EcartDebut");

        /// <summary>
        /// Identifie la propriété EcartFin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<decimal>> EcartFinProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<decimal>>(
                "EcartFin");

        /// <summary>
        /// Identifie la propriété CptDebut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, string> CptDebutProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, string>(
                "CptDebut");

        /// <summary>
        /// Identifie la propriété CptFin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, string> CptFinProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, string>(
                "CptFin");

        /// <summary>
        /// Identifie la propriété EstAffichageCommentaires.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<bool>> EstAffichageCommentairesProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<bool>>(
                "EstAffichageCommentaires");

        /// <summary>
        /// Identifie la propriété EstAffichageVisas.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<bool>> EstAffichageVisasProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<bool>>(
                "EstAffichageVisas");

        /// <summary>
        /// Identifie la propriété TypeSousTotaux.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeSousTotaux> TypeSousTotauxProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeSousTotaux>(
                "TypeSousTotaux");

        /// <summary>
        /// Identifie la propriété Key.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Guid> KeyProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Guid>(
                "Key");

        /// <summary>
        /// Identifie la propriété Variation.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, VariationUI, VariationUIView> VariationProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, VariationUI, VariationUIView>(
                "Variation");

        /// <summary>
        /// Identifie la propriété CriteresCommentaire.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.CriteresCommentaireRevision> CriteresCommentaireProperty =
            new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.CriteresCommentaireRevision>(
                "CriteresCommentaire");

        public CriteresConsultationBalanceUIView()
        {
            CriteresConsultationBalanceUIViewInstance.Validating +=
                new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>>(this.CriteresConsultationBalanceUIViewInstance_Validating);
            CriteresConsultationBalanceUIViewInstance.Initialized +=
                new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>>(this.CriteresConsultationBalanceUIViewInstance_Initialized);
            DtConsultationDebutProperty.Changing +=
                new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<System.DateTime>>>(this.DtConsultationDebutProperty_Changing);
            DtConsultationFinProperty.Changing +=
                new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<System.DateTime>>>(this.DtConsultationFinProperty_Changing);
            DtConsultationDebutProperty.Changed +=
                new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<System.DateTime>>>(this.DtConsultationDebutProperty_Changed);
            DtConsultationFinProperty.Changed +=
                new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, System.Nullable<System.DateTime>>>(this.DtConsultationFinProperty_Changed);
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteIntervalleLookupModule.LookupEvents[CptDebutProperty].Initialize +=
                new System.EventHandler<Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteLookupParams>>(this.CriteresConsultationBalanceUIView_Initialize);
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteIntervalleLookupModule.LookupEvents[CptFinProperty].Initialize +=
                new System.EventHandler<Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteLookupParams>>(this.CriteresConsultationBalanceUIView_Initialize);
        }

        static CriteresConsultationBalanceUIView()
        {
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<System.DateTime>>)DtConsultationDebutProperty).IsNullable = false;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<System.DateTime>>)DtConsultationFinProperty).IsNullable = false;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<decimal>>)SoldeDebutProperty).MinValue = 0;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<decimal>>)SoldeDebutProperty).MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant(((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<decimal>>)SoldeDebutProperty));
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<decimal>>)SoldeFinProperty).MinValue = 0;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<decimal>>)SoldeFinProperty).MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant(((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<decimal>>)SoldeFinProperty));
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<decimal>>)CumulFinProperty).MinValue = 0;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<decimal>>)CumulFinProperty).MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant(((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<decimal>>)CumulFinProperty));
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<decimal>>)CumulDebutProperty).MinValue = 0;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<decimal>>)CumulDebutProperty).MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant(((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<decimal>>)CumulDebutProperty));
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<decimal>>)EcartFinProperty).MinValue = 0;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<decimal>>)EcartFinProperty).MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant(((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<decimal>>)EcartFinProperty));
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<decimal>>)EcartDebutProperty).MinValue = 0;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<decimal>>)EcartDebutProperty).MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant(((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CriteresConsultationBalanceUIView, System.Nullable<decimal>>)EcartDebutProperty));
        }

        /// <summary>
        /// Obtient ou définit la propriété DossierId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return this.GetValue(DossierIdProperty);
            }
            set
            {
                this.SetValue(DossierIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété TypeBalance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeBalance TypeBalance
        {
            get
            {
                return this.GetValue(TypeBalanceProperty);
            }
            set
            {
                this.SetValue(TypeBalanceProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété DtConsultationDebut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtConsultationDebut
        {
            get
            {
                return this.GetValue(DtConsultationDebutProperty);
            }
            set
            {
                this.SetValue(DtConsultationDebutProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété DtConsultationFin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtConsultationFin
        {
            get
            {
                return this.GetValue(DtConsultationFinProperty);
            }
            set
            {
                this.SetValue(DtConsultationFinProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété PeriodeSituationId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> PeriodeSituationId
        {
            get
            {
                return this.GetValue(PeriodeSituationIdProperty);
            }
            set
            {
                this.SetValue(PeriodeSituationIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété EstANExclus.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstANExclus
        {
            get
            {
                return this.GetValue(EstANExclusProperty);
            }
            set
            {
                this.SetValue(EstANExclusProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété ModeFiscalGestion.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.ModeFiscalGestion ModeFiscalGestion
        {
            get
            {
                return this.GetValue(ModeFiscalGestionProperty);
            }
            set
            {
                this.SetValue(ModeFiscalGestionProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété CodeIntervCyclesOuClassesBalance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<short> CodeIntervCyclesOuClassesBalance
        {
            get
            {
                return this.GetValue(CodeIntervCyclesOuClassesBalanceProperty);
            }
            set
            {
                this.SetValue(CodeIntervCyclesOuClassesBalanceProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété ModeFiltreCptCentralisateur.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.ModeDetailCompte ModeFiltreCptCentralisateur
        {
            get
            {
                return this.GetValue(ModeFiltreCptCentralisateurProperty);
            }
            set
            {
                this.SetValue(ModeFiltreCptCentralisateurProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété ModeFiltreCptAuxDetaille.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.ModeDetailCompte ModeFiltreCptAuxDetaille
        {
            get
            {
                return this.GetValue(ModeFiltreCptAuxDetailleProperty);
            }
            set
            {
                this.SetValue(ModeFiltreCptAuxDetailleProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété TypeMouvemente.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeMouvemente TypeMouvemente
        {
            get
            {
                return this.GetValue(TypeMouvementeProperty);
            }
            set
            {
                this.SetValue(TypeMouvementeProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété EtatCompteVisa.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.EtatCompteVisa EtatCompteVisa
        {
            get
            {
                return this.GetValue(EtatCompteVisaProperty);
            }
            set
            {
                this.SetValue(EtatCompteVisaProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété TypeSolde.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeSolde TypeSolde
        {
            get
            {
                return this.GetValue(TypeSoldeProperty);
            }
            set
            {
                this.SetValue(TypeSoldeProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété TypeCptSoldes.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeCptSoldes TypeCptSoldes
        {
            get
            {
                return this.GetValue(TypeCptSoldesProperty);
            }
            set
            {
                this.SetValue(TypeCptSoldesProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété SoldeDebut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> SoldeDebut
        {
            get
            {
                return this.GetValue(SoldeDebutProperty);
            }
            set
            {
                this.SetValue(SoldeDebutProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété SoldeFin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> SoldeFin
        {
            get
            {
                return this.GetValue(SoldeFinProperty);
            }
            set
            {
                this.SetValue(SoldeFinProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété CumulDebut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> CumulDebut
        {
            get
            {
                return this.GetValue(CumulDebutProperty);
            }
            set
            {
                this.SetValue(CumulDebutProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété CumulFin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> CumulFin
        {
            get
            {
                return this.GetValue(CumulFinProperty);
            }
            set
            {
                this.SetValue(CumulFinProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété EcartDebut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> EcartDebut
        {
            get
            {
                return this.GetValue(EcartDebutProperty);
            }
            set
            {
                this.SetValue(EcartDebutProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété EcartFin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> EcartFin
        {
            get
            {
                return this.GetValue(EcartFinProperty);
            }
            set
            {
                this.SetValue(EcartFinProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété CptDebut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CptDebut
        {
            get
            {
                return this.GetValue(CptDebutProperty);
            }
            set
            {
                this.SetValue(CptDebutProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété CptFin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CptFin
        {
            get
            {
                return this.GetValue(CptFinProperty);
            }
            set
            {
                this.SetValue(CptFinProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété EstAffichageCommentaires.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstAffichageCommentaires
        {
            get
            {
                return this.GetValue(EstAffichageCommentairesProperty);
            }
            set
            {
                this.SetValue(EstAffichageCommentairesProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété EstAffichageVisas.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstAffichageVisas
        {
            get
            {
                return this.GetValue(EstAffichageVisasProperty);
            }
            set
            {
                this.SetValue(EstAffichageVisasProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété TypeSousTotaux.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeSousTotaux TypeSousTotaux
        {
            get
            {
                return this.GetValue(TypeSousTotauxProperty);
            }
            set
            {
                this.SetValue(TypeSousTotauxProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété Key.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Key
        {
            get
            {
                return this.GetValue(KeyProperty);
            }
            set
            {
                this.SetValue(KeyProperty, value);
            }
        }

        /// <summary>
        /// Obtient la propriété Variation.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public VariationUIView Variation
        {
            get
            {
                return this.GetValue(VariationProperty);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété CriteresCommentaire.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.CriteresCommentaireRevision> CriteresCommentaire
        {
            get
            {
                return this.GetValue(CriteresCommentaireProperty);
            }
            set
            {
                this.SetValue(CriteresCommentaireProperty, value);
            }
        }
    }
}
