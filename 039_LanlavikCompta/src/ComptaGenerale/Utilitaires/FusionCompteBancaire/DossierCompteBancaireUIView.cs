using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
    public class DossierCompteBancaireUIView : EntityViewBase<DossierCompteBancaireUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView> DossierCompteBancaireUIViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, Guid> DossierIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, Guid> EntrepriseIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string> CodeDossierProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string> LibelleDossierProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string> DescriptionDossierProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, TypeComptaClient> TypeComptaClientIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, Guid> CompteBancaireIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string> CodeBanqueProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string> CodeGuichetProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string> NumeroCompteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string> CleRibProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string> DomiciliationCompteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string> IbanProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string> TitulaireProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string> EtatProperty;

        static DossierCompteBancaireUIView()
        {
            DossierCompteBancaireUIViewInstance = new EntityInstanceProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView>();
            DossierIdProperty = new EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, Guid>("DossierId");
            EntrepriseIdProperty = new EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, Guid>("EntrepriseId");
            CodeDossierProperty = new EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string>("CodeDossier");
            LibelleDossierProperty = new EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string>("LibelleDossier");
            DescriptionDossierProperty = new EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string>("DescriptionDossier");
            TypeComptaClientIdProperty = new EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, TypeComptaClient>("TypeComptaClientId");
            CompteBancaireIdProperty = new EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, Guid>("CompteBancaireId");
            CodeBanqueProperty = new EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string>("CodeBanque");
            CodeGuichetProperty = new EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string>("CodeGuichet");
            NumeroCompteProperty = new EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string>("NumeroCompte");
            CleRibProperty = new EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string>("CleRib");
            DomiciliationCompteProperty = new EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string>("DomiciliationCompte");
            IbanProperty = new EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string>("Iban");
            TitulaireProperty = new EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string>("Titulaire");
            EtatProperty = new EntityValueProperty<DossierCompteBancaireUI, DossierCompteBancaireUIView, string>("Etat");
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get { return GetValue(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid EntrepriseId
        {
            get { return GetValue(EntrepriseIdProperty); }
            set { SetValue(EntrepriseIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeDossier
        {
            get { return GetValue(CodeDossierProperty); }
            set { SetValue(CodeDossierProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleDossier
        {
            get { return GetValue(LibelleDossierProperty); }
            set { SetValue(LibelleDossierProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DescriptionDossier
        {
            get { return GetValue(DescriptionDossierProperty); }
            set { SetValue(DescriptionDossierProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeComptaClient TypeComptaClientId
        {
            get { return GetValue(TypeComptaClientIdProperty); }
            set { SetValue(TypeComptaClientIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid CompteBancaireId
        {
            get { return GetValue(CompteBancaireIdProperty); }
            set { SetValue(CompteBancaireIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeBanque
        {
            get { return GetValue(CodeBanqueProperty); }
            set { SetValue(CodeBanqueProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeGuichet
        {
            get { return GetValue(CodeGuichetProperty); }
            set { SetValue(CodeGuichetProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroCompte
        {
            get { return GetValue(NumeroCompteProperty); }
            set { SetValue(NumeroCompteProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CleRib
        {
            get { return GetValue(CleRibProperty); }
            set { SetValue(CleRibProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DomiciliationCompte
        {
            get { return GetValue(DomiciliationCompteProperty); }
            set { SetValue(DomiciliationCompteProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Iban
        {
            get { return GetValue(IbanProperty); }
            set { SetValue(IbanProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Titulaire
        {
            get { return GetValue(TitulaireProperty); }
            set { SetValue(TitulaireProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Etat
        {
            get { return GetValue(EtatProperty); }
            set { SetValue(EtatProperty, value); }
        }
    }
}
