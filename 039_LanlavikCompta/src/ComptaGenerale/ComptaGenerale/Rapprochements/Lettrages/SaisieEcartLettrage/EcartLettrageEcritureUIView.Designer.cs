namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieEcartLettrage
{
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Lookups;

    #region [Entity view]

	/// <summary>
	/// ViewModel de l'entit&eacute; "EcartLettrageEcritureUI".
	/// </summary>
    public partial class EcartLettrageEcritureUIView
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView> EcartLettrageEcritureUIViewInstance = new EntityInstanceProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeJnl
        {
            get
            {
                return base.GetValue(CodeJnlProperty);
            }
            set
            {
                base.SetValue(CodeJnlProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, string> CodeJnlProperty = new EntityValueProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, string>("CodeJnl");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDernierePiece
        {
            get
            {
                return base.GetValue(DateDernierePieceProperty);
            }
            set
            {
                base.SetValue(DateDernierePieceProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, System.Nullable<System.DateTime>> DateDernierePieceProperty = new EntityValueProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, System.Nullable<System.DateTime>>("DateDernierePiece");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DeviseId
        {
            get
            {
                return base.GetValue(DeviseIdProperty);
            }
            set
            {
                base.SetValue(DeviseIdProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, string> DeviseIdProperty = new EntityValueProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, string>("DeviseId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return base.GetValue(IdProperty);
            }
            set
            {
                base.SetValue(IdProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, System.Guid> IdProperty = new EntityValueProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, System.Guid>("Id");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid JournalId
        {
            get
            {
                return base.GetValue(JournalIdProperty);
            }
            set
            {
                base.SetValue(JournalIdProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, System.Guid> JournalIdProperty = new EntityValueProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, System.Guid>("JournalId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibellePiece
        {
            get
            {
                return base.GetValue(LibellePieceProperty);
            }
            set
            {
                base.SetValue(LibellePieceProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, string> LibellePieceProperty = new EntityValueProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, string>("LibellePiece");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroPiece
        {
            get
            {
                return base.GetValue(NumeroPieceProperty);
            }
            set
            {
                base.SetValue(NumeroPieceProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, string> NumeroPieceProperty = new EntityValueProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, string>("NumeroPiece");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture ProvenanceEcriture
        {
            get
            {
                return base.GetValue(ProvenanceEcritureProperty);
            }
            set
            {
                base.SetValue(ProvenanceEcritureProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture> ProvenanceEcritureProperty = new EntityValueProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture>("ProvenanceEcriture");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> TauxChange
        {
            get
            {
                return base.GetValue(TauxChangeProperty);
            }
            set
            {
                base.SetValue(TauxChangeProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, System.Nullable<decimal>> TauxChangeProperty = new EntityValueProperty<EcartLettrageEcritureUI, EcartLettrageEcritureUIView, System.Nullable<decimal>>("TauxChange");
    }

    #endregion
}
