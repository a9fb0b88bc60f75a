namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views
{
    using System;
    using System.CodeDom.Compiler;
    using System.Windows.Media;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
    using Lanlavik.Data;
    using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;
    


    public class DeclarationTVAControleSoldeView : EntityViewBase<DeclarationTVAControleSolde>
    {
        public static readonly ViewValueProperty<DeclarationTVAControleSoldeView, Compte> CompteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView> DeclarationTVAControleSoldeViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Guid> CompteIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Nullable<decimal>> EcartProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Nullable<bool>> EstEcartSignificatifProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Nullable<decimal>> MontantNonPointeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Nullable<decimal>> MontantNonRegleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Nullable<decimal>> MontantTvaDeclareProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Nullable<decimal>> MontantTvaExcluProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Nullable<decimal>> SoldeApresODTvaProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Nullable<decimal>> SoldeAvantODTvaProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Nullable<decimal>> SoldeTheoriqueProperty;

        static DeclarationTVAControleSoldeView()
        {
            DeclarationTVAControleSoldeView.CompteProperty = new ViewBase<DeclarationTVAControleSolde>.ViewValueProperty<DeclarationTVAControleSoldeView, Compte>("Compte");
            DeclarationTVAControleSoldeView.DeclarationTVAControleSoldeViewInstance = new EntityInstanceProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView>();
            DeclarationTVAControleSoldeView.CompteIdProperty = new EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Guid>("CompteId");
            DeclarationTVAControleSoldeView.EcartProperty = new EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Nullable<decimal>>("Ecart");
            DeclarationTVAControleSoldeView.EstEcartSignificatifProperty = new EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Nullable<bool>>("EstEcartSignificatif");
            DeclarationTVAControleSoldeView.MontantNonPointeProperty = new EntityValueProperty<DeclarationTVAControleSolde , DeclarationTVAControleSoldeView, Nullable<decimal>>("MontantNonPointe");
            DeclarationTVAControleSoldeView.MontantNonRegleProperty = new EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Nullable<decimal>>("MontantNonRegle");
            DeclarationTVAControleSoldeView.MontantTvaDeclareProperty = new EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Nullable<decimal>>("MontantTvaDeclare");
            DeclarationTVAControleSoldeView.MontantTvaExcluProperty =  new EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Nullable<decimal>>("MontantTvaExclu");
            DeclarationTVAControleSoldeView.SoldeApresODTvaProperty = new EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Nullable<decimal>>("SoldeApresODTva");
            DeclarationTVAControleSoldeView.SoldeAvantODTvaProperty = new EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Nullable<decimal>>("SoldeAvantODTva");
            DeclarationTVAControleSoldeView.SoldeTheoriqueProperty = new EntityValueProperty<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView, Nullable<decimal>>("SoldeTheorique");
            Montant.ParametrerPropertyMontant<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView>(DeclarationTVAControleSoldeView.EcartProperty);
            Montant.ParametrerPropertyMontant<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView>(DeclarationTVAControleSoldeView.MontantNonPointeProperty);
            Montant.ParametrerPropertyMontant<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView>(DeclarationTVAControleSoldeView.MontantNonRegleProperty);
            Montant.ParametrerPropertyMontant<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView>(DeclarationTVAControleSoldeView.MontantTvaDeclareProperty);
            Montant.ParametrerPropertyMontant<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView>(DeclarationTVAControleSoldeView.SoldeApresODTvaProperty);
            Montant.ParametrerPropertyMontant<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView>(DeclarationTVAControleSoldeView.SoldeAvantODTvaProperty);
            Montant.ParametrerPropertyMontant<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView>(DeclarationTVAControleSoldeView.SoldeTheoriqueProperty);
            Montant.ParametrerPropertyMontant<DeclarationTVAControleSolde, DeclarationTVAControleSoldeView>(DeclarationTVAControleSoldeView.MontantTvaExcluProperty);
        }

        public Compte Compte
        {
            get
            {
                return base.GetValue<Compte>(DeclarationTVAControleSoldeView.CompteProperty);
            }
            set
            {
                base.SetValue(DeclarationTVAControleSoldeView.CompteProperty, value);
            }
        }

        [DependOn("EstEcartSignificatif")]
        public SolidColorBrush ApparenceEcartSignificatif
        {
            get
            {
                return CalculDeclarationTVAUIRules.ApparenceEcartSignificatif(EstEcartSignificatif.GetValueOrDefault());
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid CompteId
        {
            get
            {
                return this.GetValue<Guid>(CompteIdProperty);
            }
            set
            {
                this.SetValue<Guid>(CompteIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> Ecart
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(EcartProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(EcartProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstEcartSignificatif
        {
            get
            {
                return this.GetValue<Nullable<bool>>(EstEcartSignificatifProperty);
            }
            set
            {
                this.SetValue<Nullable<bool>>(EstEcartSignificatifProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantNonPointe
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantNonPointeProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(MontantNonPointeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantNonRegle
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantNonRegleProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(MontantNonRegleProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantTvaDeclare
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantTvaDeclareProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(MontantTvaDeclareProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantTvaExclu
        {
            get
            {
                return GetValue(MontantTvaExcluProperty);
            }
            set
            {
                SetValue(MontantTvaExcluProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> SoldeApresODTva
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(SoldeApresODTvaProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(SoldeApresODTvaProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> SoldeAvantODTva
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(SoldeAvantODTvaProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(SoldeAvantODTvaProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> SoldeTheorique
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(SoldeTheoriqueProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(SoldeTheoriqueProperty, value);
            }
        }
    }
}
