using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDI
{

    /// <summary>
    /// Vue pour l'affichage de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDI.DemandeGenerationEDIUI"/>.
    /// </summary>
    public class DemandeGenerationEDIUIView : EntityViewBase<DemandeGenerationEDIUI>
    {

        #region RafraichirDemandeCommand

        /// <summary>
        /// Propriété d'input associée à la commande <see cref="RafraichirDemandeCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<DemandeGenerationEDIUIView> RafraichirDemandeCommandProperty = new ViewCommandProperty<DemandeGenerationEDIUIView>(
                                                                                                                      nameof(RafraichirDemandeCommand),
                                                                                                                      RafraichirDemandeCommandProperty_Execute,
                                                                                                                      RafraichirDemandeCommandProperty_CanExecute);

        [DependOn(nameof(EtatGeneration))]
        public string EtatGenerationString
        {
            get
            {
                return EnumHelper.GetResourceString<EtatGenerationEDIUI>(this.EtatGeneration);
            }
        }

        public string TitreTableauDeclarationParDestinataire
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDIForm.TitreTableauDeclarationParDestination", this.CodeLiasse);
            }
        }

        [DependOn(nameof(DateDerniereMiseAJour))]
        public string DateDerniereMiseAJourFormatee
        {
            get
            {
                if (!this.DateDerniereMiseAJour.HasValue || DateTime.Compare(this.DateDerniereMiseAJour.Value, DateTime.MinValue) == 0)
                {
                    return string.Empty;
                }
                return this.DateDerniereMiseAJour.ToString();
            }
        }

        /// <summary>
        /// Commande "RafraichirDemande"
        /// </summary>
        [DependOn(nameof(EtatGeneration))]
        public ViewCommand RafraichirDemandeCommand
        {
            get { return GetValue(RafraichirDemandeCommandProperty); }
        }

        /// <summary>
        /// Gestion de la méthode CanExecute associée à la commande <see cref="RafraichirDemandeCommand"/>.
        /// </summary>
        /// <param name="sender">Expéditeur de l'événement, correspondant à l'instance de la vue courante.</param>
        /// <param name="e">Arguments de l'événement.</param>
        private static void RafraichirDemandeCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<DemandeGenerationEDIUIView> e)
        {
            e.CanExecute = false;
            e.CanExecute = !e.EntityView.Id.IsNullOrEmpty() && e.EntityView.EtatGeneration != EtatGenerationEDIUI.Transmis && e.EntityView.EtatGeneration != EtatGenerationEDIUI.Telereglee && e.EntityView.EtatGeneration != EtatGenerationEDIUI.ErreurTeletransmission;
        }

        /// <summary>
        /// Gestion de la méthode Execute associée à la commande <see cref="RafraichirDemandeCommand"/> : action effectuée lors de l'activation de la commande.
        /// </summary>
        /// <param name="sender">Expéditeur de l'événement, correspondant à l'instance de la vue courante.</param>
        /// <param name="e">Arguments de l'événement.</param>
        private static void RafraichirDemandeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DemandeGenerationEDIUIView> e)
        {
            bool resultat = true;
            foreach (DemandeGenerationEDIParDestinataireUIView declaration in e.EntityView.ListeDeclarationDestinataire)
            {
                if (declaration.EtatGeneration != EtatGenerationEDIUI.Transmis && declaration.EtatGeneration != EtatGenerationEDIUI.Telereglee && declaration.EtatGeneration != EtatGenerationEDIUI.ErreurTeletransmission)
                {
                    resultat &= declaration.RafraichirDemande();
                }
            }

            e.EntityView.RafraichirDemande();

            if (resultat)
            {
                DialogBox.ShowInformation("ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDIForm.MiseAJourToutesDemandes");
            }
            else
            {
                e.EntityView.AfficherRapport();
            }
        }

        public void RafraichirDemande()
        {

            var dt = ServiceProviderHelper<IEDISOAPContract>.Instance.ObtenirDemandePourLiasse(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, this.CodeLiasse, this.Millesime, this.PeriodeId);

            if (this.CheckBusinessResult(dt) && dt.Value != null)
            {
                this.SetValueWithoutEdit(EtatGenerationProperty, TeletransmissionEDIConverter.EtatGenerationEDISOAPDTOVersEtatGenerationEDIUI(dt.Value.EtatGenerationEdi));
                this.SetValueWithoutEdit(DateDerniereMiseAJourProperty, dt.Value.DateDerniereMiseAJour);
            }

        }

        #endregion

        #region AfficherRapportCommand

        /// <summary>
        /// Propriété d'input associée à la commande <see cref="AfficherRapportCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<DemandeGenerationEDIUIView> AfficherRapportCommandProperty = new ViewCommandProperty<DemandeGenerationEDIUIView>(
                                                                                                                      nameof(AfficherRapportCommand),
                                                                                                                      AfficherRapportCommandProperty_Execute,
                                                                                                                      AfficherRapportCommandProperty_CanExecute);

        /// <summary>
        /// Commande "afficher le rapport"
        /// </summary>
        public ViewCommand AfficherRapportCommand
        {
            get { return GetValue(AfficherRapportCommandProperty); }
        }

        /// <summary>
        /// Gestion de la méthode CanExecute associée à la commande <see cref="AfficherRapportCommand"/>.
        /// </summary>
        /// <param name="sender">Expéditeur de l'événement, correspondant à l'instance de la vue courante.</param>
        /// <param name="e">Arguments de l'événement.</param>
        private static void AfficherRapportCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<DemandeGenerationEDIUIView> e)
        {
            e.CanExecute = !e.EntityView.TreatmentReportId.IsNullOrEmpty();
        }

        /// <summary>
        /// Gestion de la méthode Execute associée à la commande <see cref="AfficherRapportCommand"/> : action effectuée lors de l'activation de la commande.
        /// </summary>
        /// <param name="sender">Expéditeur de l'événement, correspondant à l'instance de la vue courante.</param>
        /// <param name="e">Arguments de l'événement.</param>
        private static void AfficherRapportCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DemandeGenerationEDIUIView> e)
        {
            e.EntityView.AfficherRapport();
        }

        public void AfficherRapport()
        {
            if (this.TreatmentReportId.HasValue)
            {
                Progiciel.Data.Treatment.TreatmentReport report = new Progiciel.Data.Treatment.TreatmentReport()
                {
                    DomainId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine,
                    TreatmentType = new Progiciel.Data.Treatment.TreatmentType(),
                    Id = this.TreatmentReportId.Value
                };

                report.TreatmentType.Id = (short)EnumHelper.GetNumericValue(Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.GenerationEDI);

                Progiciel.Treatment.TreatmentReportParameters reportParameters = new Progiciel.Treatment.TreatmentReportParameters()
                {
                    TreatmentReports = new List<Progiciel.Data.Treatment.TreatmentReport>() { report },
                };
                using (var reportResponse = Lanlavik.ServiceModel.ServiceProviderHelper<Progiciel.Treatment.ITreatmentReportService>.Instance.Load(reportParameters))
                {
                    var rep = (Progiciel.Treatment.TreatmentReportResponse)new DataContractSerializer(typeof(Progiciel.Treatment.TreatmentReportResponse)).ReadObject(reportResponse.Stream);
                    if (reportResponse.Br.IsSuccess && !rep.TreatmentReports.IsNullOrEmpty())
                    {
                        Progiciel.Data.Treatment.TreatmentReport treatmentReport = rep.TreatmentReports[0];
                        if (treatmentReport != null)
                        {
                            Progiciel.Windows.Controls.Treatment.TreatmentDetailForm.ShowDialog(new Progiciel.Data.Treatment.TreatmentDetailParameters()
                            {
                                TreatmentReport = treatmentReport
                            });
                        }
                    }
                }
            }
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Description de la propriété <see cref="DemandeGenerationEDIUIView.DemandeGenerationEDIUIViewInstance"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView> DemandeGenerationEDIUIViewInstance = new EntityInstanceProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView>();

        /// <summary>
        /// Description de la propriété <see cref="DemandeGenerationEDIUIView.Id"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView, Guid> IdProperty = new EntityValueProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView, Guid>("Id");

        /// <summary>
        /// Description de la propriété <see cref="DemandeGenerationEDIUIView.DossierId"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView, Guid> DossierIdProperty = new EntityValueProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView, Guid>("DossierId");

        /// <summary>
        /// Description de la propriété <see cref="DemandeGenerationEDIUIView.CodeLiasse"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView, string> CodeLiasseProperty = new EntityValueProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView, string>("CodeLiasse");

        /// <summary>
        /// Description de la propriété <see cref="DemandeGenerationEDIUIView.EtatGeneration"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView, EtatGenerationEDIUI> EtatGenerationProperty = new EntityValueProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView, EtatGenerationEDIUI>("EtatGeneration");

        /// <summary>
        /// Description de la propriété <see cref="DemandeGenerationEDIUIView.DateDerniereMiseAJour"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView, DateTime?> DateDerniereMiseAJourProperty = new EntityValueProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView, DateTime?>("DateDerniereMiseAJour");

        /// <summary>
        /// Description de la propriété <see cref="DemandeGenerationEDIUIView.TreatmentReportId"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView, Guid?> TreatmentReportIdProperty = new EntityValueProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView, Guid?>("TreatmentReportId");

        /// <summary>
        /// Description de la propriété <see cref="DemandeGenerationEDIUIView.ListeDeclarationDestinataire"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView, DemandeGenerationEDIParDestinataireUI, DemandeGenerationEDIParDestinataireUIView> ListeDeclarationDestinataireProperty = new EntityListProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView, DemandeGenerationEDIParDestinataireUI, DemandeGenerationEDIParDestinataireUIView>("ListeDeclarationDestinataire");

        /// <summary>
        /// Description de la propriété <see cref="DemandeGenerationEDIUIView.Millesime"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView, string> MillesimeProperty = new EntityValueProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView, string>("Millesime");

        /// <summary>
        /// Description de la propriété <see cref="DemandeGenerationEDIUIView.PeriodeId"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView, Guid> PeriodeIdProperty = new EntityValueProperty<DemandeGenerationEDIUI, DemandeGenerationEDIUIView, Guid>("PeriodeId");

        /// <summary>
        /// Accesseur de la propriété <see cref="P:DemandeGenerationEDIUIView.Id" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return this.GetValue(IdProperty);
            }
            set
            {
                this.SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Accesseur de la propriété <see cref="P:DemandeGenerationEDIUIView.DossierId" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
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
        /// Accesseur de la propriété <see cref="P:DemandeGenerationEDIUIView.CodeLiasse" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeLiasse
        {
            get
            {
                return this.GetValue(CodeLiasseProperty);
            }
            set
            {
                this.SetValue(CodeLiasseProperty, value);
            }
        }

        /// <summary>
        /// Accesseur de la propriété <see cref="P:DemandeGenerationEDIUIView.EtatGeneration" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatGenerationEDIUI EtatGeneration
        {
            get
            {
                return this.GetValue(EtatGenerationProperty);
            }
            set
            {
                this.SetValue(EtatGenerationProperty, value);
            }
        }

        /// <summary>
        /// Accesseur de la propriété <see cref="P:DemandeGenerationEDIUIView.DateDerniereMiseAJour" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateDerniereMiseAJour
        {
            get
            {
                return this.GetValue(DateDerniereMiseAJourProperty);
            }
            set
            {
                this.SetValue(DateDerniereMiseAJourProperty, value);
            }
        }

        /// <summary>
        /// Accesseur de la propriété <see cref="P:DemandeGenerationEDIUIView.TreatmentReportId" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? TreatmentReportId
        {
            get
            {
                return this.GetValue(TreatmentReportIdProperty);
            }
            set
            {
                this.SetValue(TreatmentReportIdProperty, value);
            }
        }

        /// <summary>
        /// Accesseur de la propriété <see cref="P:DemandeGenerationEDIUIView.ListeDeclarationDestinataire" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DemandeGenerationEDIParDestinataireUIView> ListeDeclarationDestinataire
        {
            get
            {
                return this.GetValue(ListeDeclarationDestinataireProperty);
            }
        }

        /// <summary>
        /// Accesseur de la propriété <see cref="P:DemandeGenerationEDIUIView.Millesime" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Millesime
        {
            get
            {
                return this.GetValue(MillesimeProperty);
            }
            set
            {
                this.SetValue(MillesimeProperty, value);
            }
        }

        /// <summary>
        /// Accesseur de la propriété <see cref="P:DemandeGenerationEDIUIView.PeriodeId" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PeriodeId
        {
            get
            {
                return this.GetValue(PeriodeIdProperty);
            }
            set
            {
                this.SetValue(PeriodeIdProperty, value);
            }
        }
        #endregion

    }
}
