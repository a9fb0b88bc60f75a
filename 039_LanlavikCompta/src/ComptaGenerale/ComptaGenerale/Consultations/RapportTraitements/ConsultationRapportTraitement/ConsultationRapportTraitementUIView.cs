using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Rights;
using Lanlavik.Windows.Input;
using System;
using System.CodeDom.Compiler;

#nullable disable
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement
{
    /// <summary>L'objet view représente le contrôle utilisateur à transmettre au contrôle parent</summary>
    public class ConsultationRapportTraitementUIView : EntityViewBase<ConsultationRapportTraitementUI>
    {
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ConsultationRapportTraitementUI>.ViewValueProperty<ConsultationRapportTraitementUIView, Lanlavik.Rights.RightType> DroitMultiDossierProperty = new Lanlavik.Windows.Data.Internal.ViewBase<ConsultationRapportTraitementUI>.ViewValueProperty<ConsultationRapportTraitementUIView, Lanlavik.Rights.RightType>("DroitMultiDossier");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView> ConsultationRapportTraitementUIViewInstance = new EntityInstanceProperty<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView, TreatmentReport, TreatmentReportView> RapportTraitementProperty = new EntityReferenceProperty<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView, TreatmentReport, TreatmentReportView>("RapportTraitement");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView, string> CodeDossierProperty = new EntityValueProperty<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView, string>("CodeDossier");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView, string> LibelleDossierProperty = new EntityValueProperty<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView, string>("LibelleDossier");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView, Guid> CollaborateurResponsableProperty = new EntityValueProperty<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView, Guid>("CollaborateurResponsable");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView, string> SiteProperty = new EntityValueProperty<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView, string>("Site");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView, string> GroupeProperty = new EntityValueProperty<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView, string>("Groupe");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView, string> SecteurProperty = new EntityValueProperty<ConsultationRapportTraitementUI, ConsultationRapportTraitementUIView, string>("Secteur");

        /// <summary>
        /// Indique si la consultation s'est faite à partir de la consultation multi-dossiers
        /// </summary>
        public bool EstConsultationMultiDossier { get; set; }

        /// <summary>
        /// Indique la visibilité des champs dédié à la consultation multi-dossier
        /// </summary>
        public System.Windows.Visibility EstVisibleModeMultiDossier
        {
            get
            {
                if (EstConsultationMultiDossier)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// Droits associé à la consultation Multi dossier.
        /// </summary>
        [DependOn(nameof(EstConsultationMultiDossier))]
        public Lanlavik.Rights.RightType DroitMultiDossier
        {
            get
            {
                if (EstConsultationMultiDossier)
                {
                    return RightType.Update;
                }
                return RightType.None;
            }
            set => SetValue<Lanlavik.Rights.RightType>(DroitMultiDossierProperty, value);
        }

        /// <summary>
        /// Indique si le template est verouillé en  modification
        /// </summary>
        [DependOn("RapportTraitement.TreatmentType.Id")]
        public bool EstVerouilleEnSelection => !Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules.ConsultationRapportTraitementUIRules.EstSupprimable(Entity);

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TreatmentReportView RapportTraitement
        {
            get
            {
                return GetValue<TreatmentReportView>(RapportTraitementProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeDossier
        {
            get
            {
                return GetValue<string>((IInputPropertyDescriptor<string>)CodeDossierProperty);
            }

            set
            {
                SetValue<string>((IInputPropertyDescriptor<string>) CodeDossierProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleDossier
        {
            get
            {
                return GetValue<string>((IInputPropertyDescriptor<string>)LibelleDossierProperty);
            }

            set
            {
                SetValue<string>((IInputPropertyDescriptor<string>) LibelleDossierProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid CollaborateurResponsable
        {
            get
            {
                return GetValue<Guid>((IInputPropertyDescriptor<Guid>)CollaborateurResponsableProperty);
            }

            set
            {
                SetValue<Guid>((IInputPropertyDescriptor<Guid>) CollaborateurResponsableProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Site
        {
            get
            {
                return GetValue<string>((IInputPropertyDescriptor<string>)SiteProperty);
            }

            set
            {
                SetValue<string>((IInputPropertyDescriptor<string>) SiteProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Groupe
        {
            get
            {
                return GetValue<string>((IInputPropertyDescriptor<string>)GroupeProperty);
            }

            set
            {
                SetValue<string>((IInputPropertyDescriptor<string>) GroupeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Secteur
        {
            get
            {
                return GetValue<string>((IInputPropertyDescriptor<string>)SecteurProperty);
            }

            set
            {
                SetValue<string>((IInputPropertyDescriptor<string>) SecteurProperty, value);
            }
        }
    }
}
