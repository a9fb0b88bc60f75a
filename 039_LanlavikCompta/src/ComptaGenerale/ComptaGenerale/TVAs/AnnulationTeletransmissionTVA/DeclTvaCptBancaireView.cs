namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA
{
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    
    public class DeclTvaCptBancaireView : EntityViewBase<DeclTvaCptBancaire>
    {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView> DeclTvaCptBancaireViewInstance;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, System.Guid> CompteBancaireIdProperty;
        
        /// <summary>
        /// Compte bancaire pour la déclaration qui est associé au fichier
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CompteBancaireId
        {
            get
            {
                return base.GetValue(DeclTvaCptBancaireView.CompteBancaireIdProperty);
            }
            set
            {
                base.SetValue(DeclTvaCptBancaireView.CompteBancaireIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, System.Nullable<decimal>> PrcProperty;
        
        /// <summary>
        /// Pourcentage pris sur le montant payé
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Prc
        {
            get
            {
                return base.GetValue(DeclTvaCptBancaireView.PrcProperty);
            }
            set
            {
                base.SetValue(DeclTvaCptBancaireView.PrcProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        static DeclTvaCptBancaireView()
        {
            DeclTvaCptBancaireView.DeclTvaCptBancaireViewInstance = new EntityInstanceProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView>();
            DeclTvaCptBancaireView.CompteBancaireIdProperty = new EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, System.Guid>("CompteBancaireId");
            DeclTvaCptBancaireView.PrcProperty = new EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, System.Nullable<decimal>>("Prc");
        }
    }
}
