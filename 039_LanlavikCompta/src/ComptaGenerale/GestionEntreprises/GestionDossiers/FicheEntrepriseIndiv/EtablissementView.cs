using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
    public class EtablissementView : EntityViewBase<Lanlavik.CFGIP.General.Tiers.Etablissement>
    {
        private const string Generator = "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator";
        private const string GeneratorVersion = "12.33.0.0";

        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityInstanceProperty<Etablissement, EtablissementView> EtablissementViewInstance;

        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<Etablissement, EtablissementView, Guid> IdProperty;

        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<Etablissement, EtablissementView, Guid> EntrepriseTiersIdProperty;

        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<Etablissement, EtablissementView, string> NicProperty;

        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<Etablissement, EtablissementView, string> CodeProperty;

        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityReferenceProperty<Etablissement, EtablissementView, Coordonnees, CoordonneesView> CoordonneesProperty;

        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<Etablissement, EtablissementView, DateTime?> DateCreationProperty;

        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<Etablissement, EtablissementView, DateTime?> DateCessationProperty;

        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityReferenceProperty<Etablissement, EtablissementView, EtablissementDescription, EtablissementDescriptionView> DescriptionProperty;

        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityListProperty<Etablissement, EtablissementView, CompteBancaire, CompteBancaireView> ComptesBancairesProperty;

        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<Etablissement, EtablissementView, bool?> PrincipalProperty;

        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<Etablissement, EtablissementView, bool?> EstSiegeSocialProperty;

        static EtablissementView()
        {
            EtablissementViewInstance = new EntityInstanceProperty<Etablissement, EtablissementView>();
            IdProperty = new EntityValueProperty<Etablissement, EtablissementView, Guid>("Id");
            EntrepriseTiersIdProperty = new EntityValueProperty<Etablissement, EtablissementView, Guid>("EntrepriseTiersId");
            NicProperty = new EntityValueProperty<Etablissement, EtablissementView, string>("Nic");
            CodeProperty = new EntityValueProperty<Etablissement, EtablissementView, string>("Code");
            CoordonneesProperty = new EntityReferenceProperty<Etablissement, EtablissementView, Coordonnees, CoordonneesView>("Coordonnees");
            DateCreationProperty = new EntityValueProperty<Etablissement, EtablissementView, DateTime?>("DateCreation");
            DateCessationProperty = new EntityValueProperty<Etablissement, EtablissementView, DateTime?>("DateCessation");
            DescriptionProperty = new EntityReferenceProperty<Etablissement, EtablissementView, EtablissementDescription, EtablissementDescriptionView>("Description");
            ComptesBancairesProperty = new EntityListProperty<Etablissement, EtablissementView, CompteBancaire, CompteBancaireView>("ComptesBancaires");
            PrincipalProperty = new EntityValueProperty<Etablissement, EtablissementView, bool?>("Principal");
            EstSiegeSocialProperty = new EntityValueProperty<Etablissement, EtablissementView, bool?>("EstSiegeSocial");
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public Guid EntrepriseTiersId
        {
            get { return GetValue<Guid>(EntrepriseTiersIdProperty); }
            set { SetValue<Guid>(EntrepriseTiersIdProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public string Nic
        {
            get { return GetValue<string>(NicProperty); }
            set { SetValue<string>(NicProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public string Code
        {
            get { return GetValue<string>(CodeProperty); }
            set { SetValue<string>(CodeProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public CoordonneesView Coordonnees
        {
            get { return GetValue<CoordonneesView>(CoordonneesProperty); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public DateTime? DateCreation
        {
            get { return GetValue<DateTime?>(DateCreationProperty); }
            set { SetValue<DateTime?>(DateCreationProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public DateTime? DateCessation
        {
            get { return GetValue<DateTime?>(DateCessationProperty); }
            set { SetValue<DateTime?>(DateCessationProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public EtablissementDescriptionView Description
        {
            get { return GetValue<EtablissementDescriptionView>(DescriptionProperty); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public ListView<CompteBancaireView> ComptesBancaires
        {
            get { return GetValue<ListView<CompteBancaireView>>(ComptesBancairesProperty); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public bool? Principal
        {
            get { return GetValue<bool?>(PrincipalProperty); }
            set { SetValue<bool?>(PrincipalProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public bool? EstSiegeSocial
        {
            get { return GetValue<bool?>(EstSiegeSocialProperty); }
            set { SetValue<bool?>(EstSiegeSocialProperty, value); }
        }
    }
}
