using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAna
{
    /// <summary>
    /// Vue d'entité du filtre sur la balance analytique
    /// </summary>
    public class FiltreBalanceAnaUIView : EntityViewBase<FiltreBalanceAnaUI>
    {
        #region Champs

        private List<PeriodeTravail> _listePeriodesTravail;

        /// <summary>
        /// Propriété de la commande d'ouverture de la sélection des périodes travails
        /// </summary>
        public static readonly ViewBase<FiltreBalanceAnaUI>.ViewCommandProperty<FiltreBalanceAnaUIView> OuvrirPeriodesTravailCommandProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FiltreBalanceAnaUI, FiltreBalanceAnaUIView> FiltreBalanceAnaUIViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreBalanceAnaUI, FiltreBalanceAnaUIView, bool?> EstRegroupementParActiviteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<FiltreBalanceAnaUI, FiltreBalanceAnaUIView, FiltreBalanceAna, FiltreBalanceAnaView> FiltreBalanceAnaProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreBalanceAnaUI, FiltreBalanceAnaUIView, string> Quantite1Property;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreBalanceAnaUI, FiltreBalanceAnaUIView, string> Quantite2Property;

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur statique.
        /// </summary>
        static FiltreBalanceAnaUIView()
        {
            // Enregistrement des commandes.
            OuvrirPeriodesTravailCommandProperty = new ViewBase<FiltreBalanceAnaUI>.ViewCommandProperty<FiltreBalanceAnaUIView>("OuvrirPeriodesTravailCommand", OuvrirPeriodesTravailCommandProperty_Execute);

            // Enregistrement des propriétés.
            FiltreBalanceAnaUIViewInstance = new EntityInstanceProperty<FiltreBalanceAnaUI, FiltreBalanceAnaUIView>();
            EstRegroupementParActiviteProperty = new EntityValueProperty<FiltreBalanceAnaUI, FiltreBalanceAnaUIView, bool?>("EstRegroupementParActivite");
            FiltreBalanceAnaProperty = new EntityReferenceProperty<FiltreBalanceAnaUI, FiltreBalanceAnaUIView, FiltreBalanceAna, FiltreBalanceAnaView>("FiltreBalanceAna");
            Quantite1Property = new EntityValueProperty<FiltreBalanceAnaUI, FiltreBalanceAnaUIView, string>("Quantite1");
            Quantite2Property = new EntityValueProperty<FiltreBalanceAnaUI, FiltreBalanceAnaUIView, string>("Quantite2");
        }

        /// <summary>
        /// Constructeur de la classe <see cref="FiltreBalanceAnaUIView"/>
        /// </summary>
        public FiltreBalanceAnaUIView()
        {
            FiltreBalanceAnaUIViewInstance.Validating -= FiltreBalanceAnaUIViewInstance_Validating;
            FiltreBalanceAnaUIViewInstance.Validating += FiltreBalanceAnaUIViewInstance_Validating;
        }
        #endregion

        #region Dataprovider

        protected ExerciceDataProvider ExerciceDataProvider
        {
            get
            {
                return this.Module.InstanceFor(ExerciceDataProvider.Description);
            }
        }

        protected QuantiteDataProvider QuantiteDataProvider
        {
            get
            {
                return this.Module.InstanceFor(QuantiteDataProvider.Description);
            }
        }

        protected UniteDataProvider UniteDataProvider
        {
            get
            {
                return this.Module.InstanceFor(UniteDataProvider.DataProviderDescription);
            }
        }

        protected PeriodeDataProvider PeriodeDataProvider
        {
            get
            {
                return this.Module.InstanceFor(PeriodeDataProvider.Description);
            }
        }

        protected PeriodeTravailDataProvider PeriodeTravailDataProvider
        {
            get
            {
                return this.Module.InstanceFor(PeriodeTravailDataProvider.Description);
            }
        }
        #endregion
        
        /// <summary>
        /// Dossier id
        /// </summary>
        public Guid DossierId
        {
            get
            {
                return EntreeComptaUIContext.GetContext(this.Module).DossierId;
            }
        }

        /// <summary>
        /// Libellé quantité 1
        /// </summary>
        [DependOn("FiltreBalanceAna.DateFin")]
        [DependOn("Quantite1")]
        public string LibelleQuantite1
        {
            get
            {
                return ObtenirLibelleQuantite(Quantite1);
            }
        }

        /// <summary>
        /// Libellé quantité 2
        /// </summary>
        [DependOn("FiltreBalanceAna.DateFin")]
        [DependOn("Quantite2")]
        public string LibelleQuantite2
        {
            get
            {
                return ObtenirLibelleQuantite(Quantite2);
            }
        }

        /// <summary>
        /// Liste des périodes travails
        /// </summary>
        public List<PeriodeTravail> ListePeriodesTravail
        {
            get
            {
                if (_listePeriodesTravail == null)
                {
                    _listePeriodesTravail = new List<PeriodeTravail>();
                    BusinessResult<List<PeriodeTravail>> resultat = PeriodeTravailDataProvider.ChargerListePeriodeTravail(DossierId);
                    if (CheckBusinessResult(resultat) && resultat.Value != null)
                    {
                        _listePeriodesTravail = resultat.Value;
                    }
                }

                return _listePeriodesTravail;
            }
        }

        /// <summary>
        /// Nature du droit sur les dates
        /// </summary>
        [DependOn("FiltreBalanceAna.SituationHarmoId")]
        [DependOn("FiltreBalanceAna.SituationId")]
        public RightType DatesConsultationDroit
        {
            get
            {
                return RightTypeHelper.ReadOnlyToRightType(!GuidHelper.IsNullOrEmpty(this.FiltreBalanceAna.SituationHarmoId) || !GuidHelper.IsNullOrEmpty(this.FiltreBalanceAna.SituationId));
            }
        }

        /// <summary>
        /// Commande ouvrir la sélection des périodes travails
        /// </summary>
        public ViewCommand OuvrirPeriodesTravailCommand
        {
            get
            {
                return this.GetValue(OuvrirPeriodesTravailCommandProperty);
            }
        }

        private static void OuvrirPeriodesTravailCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<FiltreBalanceAnaUIView> e)
        {
            DialogResult result = UIFormProxy<SelectionPeriodesTravailFormProxy>.Instance.OuvrirSelectionPeriodesTravail(e.EntityView.ListePeriodesTravail);
            if (result == DialogResult.OK)
            {
                List<PeriodeTravail> nouvelleSelectionPeriode = new List<PeriodeTravail>();
                nouvelleSelectionPeriode.AddRange(e.EntityView.ListePeriodesTravail);
                e.EntityView.RemplacerSelectionPeriodeTravail(nouvelleSelectionPeriode);

                PeriodeTravail periodeTravail = nouvelleSelectionPeriode.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.P);
                DateTime dateDebut = DateTime.MinValue;
                DateTime dateFin = DateTime.MinValue;
                Guid? harmoSituation = null;
                Guid? situation = null;
                if (!GuidHelper.IsNullOrEmpty(periodeTravail.PeriodeId))
                {
                    Periode periode = null;
                    Exercice exercice = null;
                    BusinessResult<Periode> resultatPeriode = e.EntityView.PeriodeDataProvider.ChargerPeriodeParId(e.EntityView.DossierId, periodeTravail.PeriodeId.Value);
                    if (e.EntityView.CheckBusinessResult(resultatPeriode) && resultatPeriode.Value != null)
                    {
                        periode = resultatPeriode.Value;
                        BusinessResult<Exercice> resultatExercice = e.EntityView.ExerciceDataProvider.ChargerExercice(e.EntityView.DossierId, periode.ExerciceId);
                        if (e.EntityView.CheckBusinessResult(resultatExercice) && resultatExercice.Value != null)
                        {
                            exercice = resultatExercice.Value;
                        }

                        if (!FiltreBalanceAnaUIRules.ExistentDatesSurPeriodeP(periodeTravail, periode, exercice, ref dateDebut, ref dateFin, ref harmoSituation, ref situation))
                        {
                            dateDebut = exercice.DtDeb;
                            dateFin = exercice.DtFin;
                        }
                    }
                }
                else
                {
                    dateDebut = periodeTravail.DateDebut.Value;
                    dateFin = periodeTravail.DateFin.Value;
                }

                if (!e.EntityView.IsEditing)
                {
                    e.EntityView.FiltreBalanceAna.BeginEdit();
                }

                e.EntityView.FiltreBalanceAna.DateDebut = dateDebut;
                e.EntityView.FiltreBalanceAna.DateFin = dateFin;
                e.EntityView.FiltreBalanceAna.SituationHarmoId = harmoSituation.HasValue ? harmoSituation.Value : Guid.Empty;
                e.EntityView.FiltreBalanceAna.SituationId = situation;
            }
        }

        private static void FiltreBalanceAnaUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<FiltreBalanceAnaUI, FiltreBalanceAnaUIView> e)
        {
            // Merger les résultats de vérifications de business rules avec e.Result.
            e.BusinessResult.Merge(e.EntityView.Valider());
        }

        /// <summary>
        /// Valider les données du filtre
        /// </summary>
        /// <returns></returns>
        public BusinessResult Valider()
        {
            BusinessResult resultat = new BusinessResult();
            resultat.Merge(FiltreBalanceAnaUIRules.ValiderFiltre(UpdatingEntity));
            return resultat;
        }

        /// <summary>
        /// Obtenir le libellé d'une quantité à partir de son code
        /// </summary>
        /// <param name="codeQuantite">Code quantité</param>
        /// <returns>Retourne le libellé de la quantité, une chaîne vide si elle n'a pas été retrouvée</returns>
        private string ObtenirLibelleQuantite(string codeQuantite)
        {
            string libelleQuantite = string.Empty;

            if (!string.IsNullOrEmpty(codeQuantite))
            {
                if (this.FiltreBalanceAna.DateFin.HasValue && this.FiltreBalanceAna.DateFin.HasValue)
                {
                    BusinessResult<Exercice> resultExercice = ExerciceDataProvider.ChargerExerciceParDate(DossierId, this.FiltreBalanceAna.DateFin.Value);
                    if (CheckBusinessResult(resultExercice) && resultExercice.Value != null)
                    {
                        BusinessResult<Quantite> resultQuantite = QuantiteDataProvider.ChargerQuantiteParCode(DossierId, resultExercice.Value.Id, codeQuantite);
                        if (CheckBusinessResult(resultQuantite) && resultQuantite.Value != null)
                        {
                            libelleQuantite = resultQuantite.Value.Libelle;
                            BusinessResult<Entités.Unite> unite = UniteDataProvider.DonneUniteParCode(resultQuantite.Value.UniteCode);
                            if (CheckBusinessResult(unite) && unite.Value != null)
                            {
                                libelleQuantite += " / " + unite.Value.Libelle;
                            }
                        }
                    }
                }
            }

            return libelleQuantite;
        }

        /// <summary>
        /// Remplacer la sélection des périodes travail
        /// </summary>
        /// <param name="nouvelleSelectionPeriode">Nouvelle sélection</param>
        public void RemplacerSelectionPeriodeTravail(List<PeriodeTravail> nouvelleSelectionPeriode)
        {
            if (_listePeriodesTravail == null)
            {
                _listePeriodesTravail = new List<PeriodeTravail>();
            }
            else
            {
                _listePeriodesTravail.Clear();
            }

            _listePeriodesTravail.AddRange(nouvelleSelectionPeriode);
        }

        #region Propriétés

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstRegroupementParActivite
        {
            get
            {
                return this.GetValue(EstRegroupementParActiviteProperty);
            }
            set
            {
                this.SetValue(EstRegroupementParActiviteProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FiltreBalanceAnaView FiltreBalanceAna
        {
            get
            {
                return this.GetValue(FiltreBalanceAnaProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Quantite1
        {
            get
            {
                return this.GetValue(Quantite1Property);
            }
            set
            {
                this.SetValue(Quantite1Property, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Quantite2
        {
            get
            {
                return this.GetValue(Quantite2Property);
            }
            set
            {
                this.SetValue(Quantite2Property, value);
            }
        }

        #endregion
    }
}
