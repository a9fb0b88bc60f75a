using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.MAJEtalonGroupe
{
    public class LienDossierEtalonUIView : Lanlavik.Windows.Data.EntityViewBase<LienDossierEtalonUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<LienDossierEtalonUI, LienDossierEtalonUIView> LienDossierEtalonUIViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<int>> DomaineDossierEtalonIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<Guid>> DossierEtalonIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>> EstValideProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<int>> NoOrdreProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>> PossedeRoleAnalytiqueProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>> PossedeRoleComptesProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>> PossedeRoleEmpruntsContratsProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>> PossedeRoleImmosProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>> PossedeRoleJournauxProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>> PossedeRoleLibellesProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>> PossedeRoleModelesEcrituresProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>> PossedeRoleParamGenProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>> PossedeRoleStocksProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>> PossedeRoleTVAProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, string> DossierEtalonCodeProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>> PossedeRoleCaisseProperty;

        static LienDossierEtalonUIView()
        {
            LienDossierEtalonUIViewInstance = new EntityInstanceProperty<LienDossierEtalonUI, LienDossierEtalonUIView>();
            DomaineDossierEtalonIdProperty = new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<int>>("DomaineDossierEtalonId");
            DossierEtalonIdProperty = new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<Guid>>("DossierEtalonId");
            EstValideProperty = new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>>("EstValide");
            NoOrdreProperty = new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<int>>("NoOrdre");
            PossedeRoleAnalytiqueProperty = new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>>("PossedeRoleAnalytique");
            PossedeRoleComptesProperty = new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>>("PossedeRoleComptes");
            PossedeRoleEmpruntsContratsProperty = new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>>("PossedeRoleEmpruntsContrats");
            PossedeRoleImmosProperty = new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>>("PossedeRoleImmos");
            PossedeRoleJournauxProperty = new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>>("PossedeRoleJournaux");
            PossedeRoleLibellesProperty = new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>>("PossedeRoleLibelles");
            PossedeRoleModelesEcrituresProperty = new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>>("PossedeRoleModelesEcritures");
            PossedeRoleParamGenProperty = new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>>("PossedeRoleParamGen");
            PossedeRoleStocksProperty = new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>>("PossedeRoleStocks");
            PossedeRoleTVAProperty = new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>>("PossedeRoleTVA");
            DossierEtalonCodeProperty = new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, string>("DossierEtalonCode");
            PossedeRoleCaisseProperty = new EntityValueProperty<LienDossierEtalonUI, LienDossierEtalonUIView, Nullable<bool>>("PossedeRoleCaisse");
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> DomaineDossierEtalonId
        {
            get
            {
                return GetValue<Nullable<int>>(DomaineDossierEtalonIdProperty);
            }
            set
            {
                SetValue<Nullable<int>>(DomaineDossierEtalonIdProperty, value);
            }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Guid> DossierEtalonId
        {
            get
            {
                return GetValue<Nullable<Guid>>(DossierEtalonIdProperty);
            }
            set
            {
                SetValue<Nullable<Guid>>(DossierEtalonIdProperty, value);
            }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstValide
        {
            get
            {
                return GetValue<Nullable<bool>>(EstValideProperty);
            }
            set
            {
                SetValue<Nullable<bool>>(EstValideProperty, value);
            }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> NoOrdre
        {
            get
            {
                return GetValue<Nullable<int>>(NoOrdreProperty);
            }
            set
            {
                SetValue<Nullable<int>>(NoOrdreProperty, value);
            }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> PossedeRoleAnalytique
        {
            get
            {
                return GetValue<Nullable<bool>>(PossedeRoleAnalytiqueProperty);
            }
            set
            {
                SetValue<Nullable<bool>>(PossedeRoleAnalytiqueProperty, value);
            }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> PossedeRoleComptes
        {
            get
            {
                return GetValue<Nullable<bool>>(PossedeRoleComptesProperty);
            }
            set
            {
                SetValue<Nullable<bool>>(PossedeRoleComptesProperty, value);
            }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> PossedeRoleEmpruntsContrats
        {
            get
            {
                return GetValue<Nullable<bool>>(PossedeRoleEmpruntsContratsProperty);
            }
            set
            {
                SetValue<Nullable<bool>>(PossedeRoleEmpruntsContratsProperty, value);
            }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> PossedeRoleImmos
        {
            get
            {
                return GetValue<Nullable<bool>>(PossedeRoleImmosProperty);
            }
            set
            {
                SetValue<Nullable<bool>>(PossedeRoleImmosProperty, value);
            }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> PossedeRoleJournaux
        {
            get
            {
                return GetValue<Nullable<bool>>(PossedeRoleJournauxProperty);
            }
            set
            {
                SetValue<Nullable<bool>>(PossedeRoleJournauxProperty, value);
            }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> PossedeRoleLibelles
        {
            get
            {
                return GetValue<Nullable<bool>>(PossedeRoleLibellesProperty);
            }
            set
            {
                SetValue<Nullable<bool>>(PossedeRoleLibellesProperty, value);
            }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> PossedeRoleModelesEcritures
        {
            get
            {
                return GetValue<Nullable<bool>>(PossedeRoleModelesEcrituresProperty);
            }
            set
            {
                SetValue<Nullable<bool>>(PossedeRoleModelesEcrituresProperty, value);
            }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> PossedeRoleParamGen
        {
            get
            {
                return GetValue<Nullable<bool>>(PossedeRoleParamGenProperty);
            }
            set
            {
                SetValue<Nullable<bool>>(PossedeRoleParamGenProperty, value);
            }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> PossedeRoleStocks
        {
            get
            {
                return GetValue<Nullable<bool>>(PossedeRoleStocksProperty);
            }
            set
            {
                SetValue<Nullable<bool>>(PossedeRoleStocksProperty, value);
            }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> PossedeRoleTVA
        {
            get
            {
                return GetValue<Nullable<bool>>(PossedeRoleTVAProperty);
            }
            set
            {
                SetValue<Nullable<bool>>(PossedeRoleTVAProperty, value);
            }
        }


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DossierEtalonCode
        {
            get
            {
                return GetValue<string>(DossierEtalonCodeProperty);
            }
            set
            {
                SetValue<string>(DossierEtalonCodeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> PossedeRoleCaisse
        {
            get
            {
                return GetValue<Nullable<bool>>(PossedeRoleCaisseProperty);
            }
            set
            {
                SetValue<Nullable<bool>>(PossedeRoleCaisseProperty, value);
            }
        }

        public LienDossierEtalonUIView()
        {
        }

    }
}
