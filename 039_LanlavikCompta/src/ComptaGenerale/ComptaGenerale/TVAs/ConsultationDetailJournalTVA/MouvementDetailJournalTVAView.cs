#pragma warning disable 1591
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVA
{
    using System;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System.Windows.Media;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
    using ComptaGenerale.Rapprochements.Pointages;
    using ComptaGenerale.Rapprochements;
    using ComptaGenerale.TVAs;
    using Compta;
    using Compta.Common;
    using System.Collections.Generic;
    
    public class MouvementDetailJournalTVAView : Lanlavik.Windows.Data.EntityViewBase<MouvementDetailJournalTVA>
    {
        // *static public* ViewValuePropertyDescription
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<MouvementDetailJournalTVA>.ViewValueProperty<MouvementDetailJournalTVAView, string> CodeJournalProperty = new Lanlavik.Windows.Data.Internal.ViewBase<MouvementDetailJournalTVA>.ViewValueProperty<MouvementDetailJournalTVAView, string>("CodeJournal");
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<MouvementDetailJournalTVA>.ViewValueProperty<MouvementDetailJournalTVAView, System.Nullable<bool>> EstEcartSignificatifProperty = new Lanlavik.Windows.Data.Internal.ViewBase<MouvementDetailJournalTVA>.ViewValueProperty<MouvementDetailJournalTVAView, System.Nullable<bool>>("EstEcartSignificatif");
        // Instance Property
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView> MouvementDetailJournalTVAViewInstance = new EntityInstanceProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Guid> CompteIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Guid>("CompteId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<System.DateTime>> DateRapprochementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<System.DateTime>>("DateRapprochement");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<System.DateTime>> DtPieceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<System.DateTime>>("DtPiece");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<decimal>> EcartTVACalculeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<decimal>>("EcartTVACalcule");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Guid> EcritureIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Guid>("EcritureId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Guid> JnlExoIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Guid>("JnlExoId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, string> LibelleEcritureProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, string>("LibelleEcriture");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, string> LibelleMouvementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, string>("LibelleMouvement");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<decimal>> MontantHTProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<decimal>>("MontantHT");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<decimal>> MontantTVACalculeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<decimal>>("MontantTVACalcule");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<decimal>> MontantTVACreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<decimal>>("MontantTVACredit");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<decimal>> MontantTVADebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<decimal>>("MontantTVADebit");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Guid> MouvementIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Guid>("MouvementId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, string> NoFactureProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, string>("NoFacture");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<decimal>> TauxProrataTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<decimal>>("TauxProrataTVA");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<decimal>> TauxTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<decimal>>("TauxTVA");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<decimal>> TauxTVACalculeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<decimal>>("TauxTVACalcule");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Guid> ExerciceIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Guid>("ExerciceId");
        static MouvementDetailJournalTVAView()
        {
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.MouvementDetailJournalTVA, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVA.MouvementDetailJournalTVAView>(MontantHTProperty);
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.MouvementDetailJournalTVA, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVA.MouvementDetailJournalTVAView>(MontantTVACreditProperty);
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.MouvementDetailJournalTVA, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVA.MouvementDetailJournalTVAView>(MontantTVADebitProperty);
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.MouvementDetailJournalTVA, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVA.MouvementDetailJournalTVAView>(MontantTVACalculeProperty);
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.MouvementDetailJournalTVA, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVA.MouvementDetailJournalTVAView>(EcartTVACalculeProperty);
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Numerique.ParametrerPropertyTauxPositif<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.MouvementDetailJournalTVA, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVA.MouvementDetailJournalTVAView>(TauxTVAProperty, 2);
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Numerique.ParametrerPropertyTauxPositif<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.MouvementDetailJournalTVA, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVA.MouvementDetailJournalTVAView>(TauxTVACalculeProperty, 2);
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Numerique.ParametrerPropertyTauxPositif<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.MouvementDetailJournalTVA, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVA.MouvementDetailJournalTVAView>(TauxProrataTVAProperty, 2);
        }
        public MouvementDetailJournalTVAView()
        {
            DateRapprochementProperty.Changing += DateRapprochementProperty_Changing;
        }
        // * -- BusinessProperty -- *
        #region CodeJournal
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
        #endregion // BusinessProperty
        // * -- BusinessProperty -- *
        #region EstEcartSignificatif
        public Nullable<bool> EstEcartSignificatif
        {
            get
            {
                return this.GetValue(EstEcartSignificatifProperty);
            }
            set
            {
                this.SetValue(EstEcartSignificatifProperty, value);
            }
        }
        #endregion // BusinessProperty
        // * -- BusinessProperty -- *
        #region ApparenceEcartSignificatif
        [DependOn(nameof(MouvementDetailJournalTVAView.EstEcartSignificatif))]
        public SolidColorBrush ApparenceEcartSignificatif
        {
            get
            {
                return CalculDeclarationTVAUIRules.ApparenceEcartSignificatif(EstEcartSignificatif.GetValueOrDefault());
            }
        }
        #endregion // BusinessProperty
        /// <summary>
        /// Vérifie que la date de rapprochement proposée est postérieure à la date de référence TVA du dossier.
        /// </summary>
        private void DateRapprochementProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MouvementDetailJournalTVA, MouvementDetailJournalTVAView, System.Nullable<System.DateTime>> e)
        {
            if (e.ProposedValue.HasValue)
            {

                var dateRefTVA = this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateReferenceTVA;

                if (DateHelper.IsLessThanOrEqualTo(e.ProposedValue.Value, dateRefTVA))
                {
                    e.BusinessResult.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Erreurs.ErreurDateInferieureADateRefTVA", dateRefTVA.ToShortDateString());
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CompteId
        {
            get
            {
                return this.GetValue(CompteIdProperty);
            }
            set
            {
                this.SetValue(CompteIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateRapprochement
        {
            get
            {
                return this.GetValue(DateRapprochementProperty);
            }
            set
            {
                this.SetValue(DateRapprochementProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtPiece
        {
            get
            {
                return this.GetValue(DtPieceProperty);
            }
            set
            {
                this.SetValue(DtPieceProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> EcartTVACalcule
        {
            get
            {
                return this.GetValue(EcartTVACalculeProperty);
            }
            set
            {
                this.SetValue(EcartTVACalculeProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid EcritureId
        {
            get
            {
                return this.GetValue(EcritureIdProperty);
            }
            set
            {
                this.SetValue(EcritureIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid JnlExoId
        {
            get
            {
                return this.GetValue(JnlExoIdProperty);
            }
            set
            {
                this.SetValue(JnlExoIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleEcriture
        {
            get
            {
                return this.GetValue(LibelleEcritureProperty);
            }
            set
            {
                this.SetValue(LibelleEcritureProperty, value);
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
        public System.Nullable<decimal> MontantHT
        {
            get
            {
                return this.GetValue(MontantHTProperty);
            }
            set
            {
                this.SetValue(MontantHTProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVACalcule
        {
            get
            {
                return this.GetValue(MontantTVACalculeProperty);
            }
            set
            {
                this.SetValue(MontantTVACalculeProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVACredit
        {
            get
            {
                return this.GetValue(MontantTVACreditProperty);
            }
            set
            {
                this.SetValue(MontantTVACreditProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVADebit
        {
            get
            {
                return this.GetValue(MontantTVADebitProperty);
            }
            set
            {
                this.SetValue(MontantTVADebitProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid MouvementId
        {
            get
            {
                return this.GetValue(MouvementIdProperty);
            }
            set
            {
                this.SetValue(MouvementIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NoFacture
        {
            get
            {
                return this.GetValue(NoFactureProperty);
            }
            set
            {
                this.SetValue(NoFactureProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> TauxProrataTVA
        {
            get
            {
                return this.GetValue(TauxProrataTVAProperty);
            }
            set
            {
                this.SetValue(TauxProrataTVAProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> TauxTVA
        {
            get
            {
                return this.GetValue(TauxTVAProperty);
            }
            set
            {
                this.SetValue(TauxTVAProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> TauxTVACalcule
        {
            get
            {
                return this.GetValue(TauxTVACalculeProperty);
            }
            set
            {
                this.SetValue(TauxTVACalculeProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceId
        {
            get
            {
                return this.GetValue(ExerciceIdProperty);
            }
            set
            {
                this.SetValue(ExerciceIdProperty, value);
            }
        }
    }
}
