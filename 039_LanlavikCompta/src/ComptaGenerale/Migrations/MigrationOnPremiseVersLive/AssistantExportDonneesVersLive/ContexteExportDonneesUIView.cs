using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.AssistantExportDonneesVersLive
{
    /// <summary>
    /// Vue pour les entités de type {@entity ComptaGenerale.common.ContexteExportDonneesUI}. 
    /// <para>(généré par CodeDomGenerator le 2 nov. 2020 14:44:06)</para> 
    /// </summary> 
    public class ContexteExportDonneesUIView : EntityViewBase<ContexteExportDonneesUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ContexteExportDonneesUI, ContexteExportDonneesUIView> ContexteExportDonneesUIViewInstance =
            new EntityInstanceProperty<ContexteExportDonneesUI, ContexteExportDonneesUIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ContexteExportDonneesUI, ContexteExportDonneesUIView, DossierAMigrerInfo, DossierAMigrerInfoView> DossierAMigrerInfoProperty =
            new EntityReferenceProperty<ContexteExportDonneesUI, ContexteExportDonneesUIView, DossierAMigrerInfo, DossierAMigrerInfoView>("DossierAMigrerInfo");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ContexteExportDonneesUI, ContexteExportDonneesUIView, IntroductionExportDonnees, IntroductionExportDonneesView> IntroductionExportDonneesProperty =
            new EntityReferenceProperty<ContexteExportDonneesUI, ContexteExportDonneesUIView, IntroductionExportDonnees, IntroductionExportDonneesView>("IntroductionExportDonnees");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ContexteExportDonneesUI, ContexteExportDonneesUIView, PrerequisExportDonnees, PrerequisExportDonneesView> PrerequisExportDonneesProperty =
            new EntityReferenceProperty<ContexteExportDonneesUI, ContexteExportDonneesUIView, PrerequisExportDonnees, PrerequisExportDonneesView>("PrerequisExportDonnees");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DossierAMigrerInfoView DossierAMigrerInfo
        {
            get { return GetValue<DossierAMigrerInfoView>(DossierAMigrerInfoProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IntroductionExportDonneesView IntroductionExportDonnees
        {
            get { return GetValue<IntroductionExportDonneesView>(IntroductionExportDonneesProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public PrerequisExportDonneesView PrerequisExportDonnees
        {
            get { return GetValue<PrerequisExportDonneesView>(PrerequisExportDonneesProperty); }
        }
    }

}
