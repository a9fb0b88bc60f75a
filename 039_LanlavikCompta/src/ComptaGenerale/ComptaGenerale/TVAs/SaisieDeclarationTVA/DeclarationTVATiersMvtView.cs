namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;

    /// <summary>
    /// Vue de l'entité DeclarationTVATiersMvt.
    /// </summary>
    public class DeclarationTVATiersMvtView : EntityViewBase<DeclarationTVATiersMvt>
    {
        /// <summary>
        /// Description de la propriété <see cref="P:DeclarationTVATiersMvtViewInstance">DeclarationTVATiersMvtViewInstance</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityInstanceProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView> DeclarationTVATiersMvtViewInstance = new EntityInstanceProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView>();

        /// <summary>
        /// Description de la propriété <see cref="P:CodeJournal">CodeJournal</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.String> CodeJournalProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.String>("CodeJournal");

        /// <summary>
        /// Description de la propriété <see cref="P:CodeLettrage">CodeLettrage</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.String> CodeLettrageProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.String>("CodeLettrage");

        /// <summary>
        /// Description de la propriété <see cref="P:CompteId">CompteId</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Guid> CompteIdProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Guid>("CompteId");

        /// <summary>
        /// Description de la propriété <see cref="P:DateFacture">DateFacture</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<System.DateTime>> DateFactureProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<System.DateTime>>("DateFacture");

        /// <summary>
        /// Description de la propriété <see cref="P:DatePiece">DatePiece</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<System.DateTime>> DatePieceProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<System.DateTime>>("DatePiece");

        /// <summary>
        /// Description de la propriété <see cref="P:DateValeurLettrage">DateValeurLettrage</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<System.DateTime>> DateValeurLettrageProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<System.DateTime>>("DateValeurLettrage");

        /// <summary>
        /// Description de la propriété <see cref="P:DeclTVAId">DeclTVAId</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Guid> DeclTVAIdProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Guid>("DeclTVAId");

        /// <summary>
        /// Description de la propriété <see cref="P:DossierId">DossierId</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Guid> DossierIdProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Guid>("DossierId");

        /// <summary>
        /// Description de la propriété <see cref="P:Id">Id</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Guid> IdProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.Guid>("Id");

        /// <summary>
        /// Description de la propriété <see cref="P:LibelleMouvement">LibelleMouvement</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.String> LibelleMouvementProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.String>("LibelleMouvement");

        /// <summary>
        /// Description de la propriété <see cref="P:ModeTraitementEncais">ModeTraitementEncais</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<ModeTraitementEncais>> ModeTraitementEncaisProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<ModeTraitementEncais>>("ModeTraitementEncais");

        /// <summary>
        /// Description de la propriété <see cref="P:MontantAutreCredit">MontantAutreCredit</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<System.Decimal>> MontantAutreCreditProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<System.Decimal>>("MontantAutreCredit");

        /// <summary>
        /// Description de la propriété <see cref="P:MontantAutreDebit">MontantAutreDebit</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<System.Decimal>> MontantAutreDebitProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<System.Decimal>>("MontantAutreDebit");

        /// <summary>
        /// Description de la propriété <see cref="P:MontantTTCCredit">MontantTTCCredit</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<System.Decimal>> MontantTTCCreditProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<System.Decimal>>("MontantTTCCredit");

        /// <summary>
        /// Description de la propriété <see cref="P:MontantTTCDebit">MontantTTCDebit</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<System.Decimal>> MontantTTCDebitProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<System.Decimal>>("MontantTTCDebit");

        /// <summary>
        /// Description de la propriété <see cref="P:MouvementId">MouvementId</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<System.Guid>> MouvementIdProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<System.Guid>>("MouvementId");

        /// <summary>
        /// Description de la propriété <see cref="P:NumeroPiece">NumeroPiece</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.String> NumeroPieceProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, System.String>("NumeroPiece");

        /// <summary>
        /// Description de la propriété <see cref="P:EstIgnore">EstIgnore</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<System.Boolean>> EstIgnoreProperty = new EntityValueProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, Nullable<System.Boolean>>("EstIgnore");

        /// <summary>
        /// Description de la propriété <see cref="P:ListeTVATiersDetail">ListeTVATiersDetail</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public static readonly EntityListProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, DeclarationTVATiersDetail, DeclarationTVATiersDetailView> ListeTVATiersDetailProperty = new EntityListProperty<DeclarationTVATiersMvt, DeclarationTVATiersMvtView, DeclarationTVATiersDetail, DeclarationTVATiersDetailView>("ListeTVATiersDetail");
        /// <summary>
        /// Obtient ou définit <see cref="P:DeclarationTVATiersMvtView.CodeJournal">CodeJournal</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public System.String CodeJournal
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.CodeJournalProperty);
            }
            set
            {
                this.SetValue(DeclarationTVATiersMvtView.CodeJournalProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit <see cref="P:DeclarationTVATiersMvtView.CodeLettrage">CodeLettrage</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public System.String CodeLettrage
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.CodeLettrageProperty);
            }
            set
            {
                this.SetValue(DeclarationTVATiersMvtView.CodeLettrageProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit <see cref="P:DeclarationTVATiersMvtView.CompteId">CompteId</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public System.Guid CompteId
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.CompteIdProperty);
            }
            set
            {
                this.SetValue(DeclarationTVATiersMvtView.CompteIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit <see cref="P:DeclarationTVATiersMvtView.DateFacture">DateFacture</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public Nullable<System.DateTime> DateFacture
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.DateFactureProperty);
            }
            set
            {
                this.SetValue(DeclarationTVATiersMvtView.DateFactureProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit <see cref="P:DeclarationTVATiersMvtView.DatePiece">DatePiece</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public Nullable<System.DateTime> DatePiece
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.DatePieceProperty);
            }
            set
            {
                this.SetValue(DeclarationTVATiersMvtView.DatePieceProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit <see cref="P:DeclarationTVATiersMvtView.DateValeurLettrage">DateValeurLettrage</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public Nullable<System.DateTime> DateValeurLettrage
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.DateValeurLettrageProperty);
            }
            set
            {
                this.SetValue(DeclarationTVATiersMvtView.DateValeurLettrageProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit <see cref="P:DeclarationTVATiersMvtView.DeclTVAId">DeclTVAId</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public System.Guid DeclTVAId
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.DeclTVAIdProperty);
            }
            set
            {
                this.SetValue(DeclarationTVATiersMvtView.DeclTVAIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit <see cref="P:DeclarationTVATiersMvtView.DossierId">DossierId</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public System.Guid DossierId
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.DossierIdProperty);
            }
            set
            {
                this.SetValue(DeclarationTVATiersMvtView.DossierIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit <see cref="P:DeclarationTVATiersMvtView.Id">Id</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public System.Guid Id
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.IdProperty);
            }
            set
            {
                this.SetValue(DeclarationTVATiersMvtView.IdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit <see cref="P:DeclarationTVATiersMvtView.LibelleMouvement">LibelleMouvement</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public System.String LibelleMouvement
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.LibelleMouvementProperty);
            }
            set
            {
                this.SetValue(DeclarationTVATiersMvtView.LibelleMouvementProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit <see cref="P:DeclarationTVATiersMvtView.ModeTraitementEncais">ModeTraitementEncais</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public Nullable<ModeTraitementEncais> ModeTraitementEncais
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.ModeTraitementEncaisProperty);
            }
            set
            {
                this.SetValue(DeclarationTVATiersMvtView.ModeTraitementEncaisProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit <see cref="P:DeclarationTVATiersMvtView.MontantAutreCredit">MontantAutreCredit</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public Nullable<System.Decimal> MontantAutreCredit
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.MontantAutreCreditProperty);
            }
            set
            {
                this.SetValue(DeclarationTVATiersMvtView.MontantAutreCreditProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit <see cref="P:DeclarationTVATiersMvtView.MontantAutreDebit">MontantAutreDebit</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public Nullable<System.Decimal> MontantAutreDebit
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.MontantAutreDebitProperty);
            }
            set
            {
                this.SetValue(DeclarationTVATiersMvtView.MontantAutreDebitProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit <see cref="P:DeclarationTVATiersMvtView.MontantTTCCredit">MontantTTCCredit</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public Nullable<System.Decimal> MontantTTCCredit
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.MontantTTCCreditProperty);
            }
            set
            {
                this.SetValue(DeclarationTVATiersMvtView.MontantTTCCreditProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit <see cref="P:DeclarationTVATiersMvtView.MontantTTCDebit">MontantTTCDebit</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public Nullable<System.Decimal> MontantTTCDebit
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.MontantTTCDebitProperty);
            }
            set
            {
                this.SetValue(DeclarationTVATiersMvtView.MontantTTCDebitProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit <see cref="P:DeclarationTVATiersMvtView.MouvementId">MouvementId</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public Nullable<System.Guid> MouvementId
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.MouvementIdProperty);
            }
            set
            {
                this.SetValue(DeclarationTVATiersMvtView.MouvementIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit <see cref="P:DeclarationTVATiersMvtView.NumeroPiece">NumeroPiece</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public System.String NumeroPiece
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.NumeroPieceProperty);
            }
            set
            {
                this.SetValue(DeclarationTVATiersMvtView.NumeroPieceProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit <see cref="P:DeclarationTVATiersMvtView.EstIgnore">EstIgnore</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public Nullable<System.Boolean> EstIgnore
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.EstIgnoreProperty);
            }
            set
            {
                this.SetValue(DeclarationTVATiersMvtView.EstIgnoreProperty, value);
            }
        }

        /// <summary>
        /// Accesseur à la propriété <see cref="P:DeclarationTVATiersMvtView.ListeTVATiersDetail">ListeTVATiersDetail</see>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]//GeneratedCode
        public ListView<DeclarationTVATiersDetailView> ListeTVATiersDetail
        {
            get
            {
                return this.GetValue(DeclarationTVATiersMvtView.ListeTVATiersDetailProperty);
            }
        }
    }
}
