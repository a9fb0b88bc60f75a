#pragma warning disable 618
#pragma warning disable 672
#pragma warning disable 1591
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage
{
    using System;
    using Lanlavik.Compta.ComptaGenerale;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class MvtLettrageAutoView : EntityViewBase<MvtLettrageAuto>
    {
        /// <summary>
        ///  Retourne la clef (<see cref="Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty{TModel,TView}"/>) permettant de savoir si une vue est une instance de MvtLettrageAutoView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<MvtLettrageAuto, MvtLettrageAutoView> MvtLettrageAutoViewInstance;
        
        /// <summary>
        ///  Retourne la clef (<see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TModel,TView,TValue}"/>) permettant d'accéder à la valeur de la propriété 'DateOrigine' sur la vue MvtLettrageAutoView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, System.Nullable<System.DateTime>> DateOrigineProperty;

        /// <summary>
        ///  Retourne la clef (<see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TModel,TView,TValue}"/>) permettant d'accéder à la valeur de la propriété 'Compte' sur la vue MvtLettrageAutoView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, string> CompteProperty;

        /// <summary>
        ///  Retourne la clef (<see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TModel,TView,TValue}"/>) permettant d'accéder à la valeur de la propriété 'CodeJournal' sur la vue MvtLettrageAutoView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, string> CodeJournalProperty;

        /// <summary>
        ///  Retourne la clef (<see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TModel,TView,TValue}"/>) permettant d'accéder à la valeur de la propriété 'NumeroPiece' sur la vue MvtLettrageAutoView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, string> NumeroPieceProperty;

        /// <summary>
        ///  Retourne la clef (<see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TModel,TView,TValue}"/>) permettant d'accéder à la valeur de la propriété 'Numero' sur la vue MvtLettrageAutoView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, string> NumeroProperty;

        /// <summary>
        ///  Retourne la clef (<see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TModel,TView,TValue}"/>) permettant d'accéder à la valeur de la propriété 'LibellePiece' sur la vue MvtLettrageAutoView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, string> LibellePieceProperty;

        /// <summary>
        ///  Retourne la clef (<see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TModel,TView,TValue}"/>) permettant d'accéder à la valeur de la propriété 'LibelleMouvement' sur la vue MvtLettrageAutoView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, string> LibelleMouvementProperty;

        /// <summary>
        ///  Retourne la clef (<see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TModel,TView,TValue}"/>) permettant d'accéder à la valeur de la propriété 'Debit' sur la vue MvtLettrageAutoView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, System.Nullable<decimal>> DebitProperty;

        /// <summary>
        ///  Retourne la clef (<see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TModel,TView,TValue}"/>) permettant d'accéder à la valeur de la propriété 'Credit' sur la vue MvtLettrageAutoView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, System.Nullable<decimal>> CreditProperty;

        /// <summary>
        ///  Retourne la clef (<see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TModel,TView,TValue}"/>) permettant d'accéder à la valeur de la propriété 'CodeLettrage' sur la vue MvtLettrageAutoView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, string> CodeLettrageProperty;

        /// <summary>
        ///  Retourne la clef (<see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TModel,TView,TValue}"/>) permettant d'accéder à la valeur de la propriété 'DateValeur' sur la vue MvtLettrageAutoView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, System.Nullable<System.DateTime>> DateValeurProperty;

        /// <summary>
        ///  Retourne la clef (<see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TModel,TView,TValue}"/>) permettant d'accéder à la valeur de la propriété 'Solde' sur la vue MvtLettrageAutoView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, System.Nullable<decimal>> SoldeProperty;

        /// <summary>
        ///  Retourne la clef (<see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TModel,TView,TValue}"/>) permettant d'accéder à la valeur de la propriété 'DatePiece' sur la vue MvtLettrageAutoView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, System.Nullable<System.DateTime>> DatePieceProperty;

        /// <summary>
        ///  Retourne la clef (<see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TModel,TView,TValue}"/>) permettant d'accéder à la valeur de la propriété 'DateModification' sur la vue MvtLettrageAutoView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, System.Nullable<System.DateTime>> DateModificationProperty;

        /// <summary>
        ///  Retourne la clef (<see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TModel,TView,TValue}"/>) permettant d'accéder à la valeur de la propriété 'Id' sur la vue MvtLettrageAutoView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, System.Guid> IdProperty;
        
        static MvtLettrageAutoView()
        {
            MvtLettrageAutoViewInstance = new EntityInstanceProperty<MvtLettrageAuto, MvtLettrageAutoView>();
            DateOrigineProperty = new EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, System.Nullable<System.DateTime>>("DateOrigine");
            CompteProperty = new EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, string>("Compte");
            CodeJournalProperty = new EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, string>("CodeJournal");
            NumeroPieceProperty = new EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, string>("NumeroPiece");
            NumeroProperty = new EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, string>("Numero");
            LibellePieceProperty = new EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, string>("LibellePiece");
            LibelleMouvementProperty = new EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, string>("LibelleMouvement");
            DebitProperty = new EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, System.Nullable<decimal>>("Debit");
            CreditProperty = new EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, System.Nullable<decimal>>("Credit");
            CodeLettrageProperty = new EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, string>("CodeLettrage");
            DateValeurProperty = new EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, System.Nullable<System.DateTime>>("DateValeur");
            SoldeProperty = new EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, System.Nullable<decimal>>("Solde");
            DatePieceProperty = new EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, System.Nullable<System.DateTime>>("DatePiece");
            DateModificationProperty = new EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, System.Nullable<System.DateTime>>("DateModification");
            IdProperty = new EntityValueProperty<MvtLettrageAuto, MvtLettrageAutoView, System.Guid>("Id");
            InitialiserRulesSaisie();
        }

        private static void InitialiserRulesSaisie()
        {
            CreditProperty.FixedDecimal = true;
            CreditProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;
            DebitProperty.FixedDecimal = true;
            DebitProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateOrigine
        {
            get
            {
                return this.GetValue(DateOrigineProperty);
            }
            set
            {
                this.SetValue(DateOrigineProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Compte
        {
            get
            {
                return this.GetValue(CompteProperty);
            }
            set
            {
                this.SetValue(CompteProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeJournal
        {
            get
            {
                return this.GetValue(CodeJournalProperty);
            }
            set
            {
                this.SetValue(CodeJournalProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroPiece
        {
            get
            {
                return this.GetValue(NumeroPieceProperty);
            }
            set
            {
                this.SetValue(NumeroPieceProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Numero
        {
            get
            {
                return this.GetValue(NumeroProperty);
            }
            set
            {
                this.SetValue(NumeroProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibellePiece
        {
            get
            {
                return this.GetValue(LibellePieceProperty);
            }
            set
            {
                this.SetValue(LibellePieceProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleMouvement
        {
            get
            {
                return this.GetValue(LibelleMouvementProperty);
            }
            set
            {
                this.SetValue(LibelleMouvementProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Debit
        {
            get
            {
                return this.GetValue(DebitProperty);
            }
            set
            {
                this.SetValue(DebitProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Credit
        {
            get
            {
                return this.GetValue(CreditProperty);
            }
            set
            {
                this.SetValue(CreditProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeLettrage
        {
            get
            {
                return this.GetValue(CodeLettrageProperty);
            }
            set
            {
                this.SetValue(CodeLettrageProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateValeur
        {
            get
            {
                return this.GetValue(DateValeurProperty);
            }
            set
            {
                this.SetValue(DateValeurProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Solde
        {
            get
            {
                return this.GetValue(SoldeProperty);
            }
            set
            {
                this.SetValue(SoldeProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DatePiece
        {
            get
            {
                return this.GetValue(DatePieceProperty);
            }
            set
            {
                this.SetValue(DatePieceProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateModification
        {
            get
            {
                return this.GetValue(DateModificationProperty);
            }
            set
            {
                this.SetValue(DateModificationProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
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
    }
}
#pragma warning restore 1591
#pragma warning restore 672
#pragma warning restore 618
