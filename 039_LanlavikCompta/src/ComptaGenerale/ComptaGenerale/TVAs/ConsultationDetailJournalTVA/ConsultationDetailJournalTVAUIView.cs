using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Data;
using Lanlavik.Data.Totalization;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVA
{
    public class ConsultationDetailJournalTVAUIView : EntityViewBase<ConsultationDetailJournalTVAUI>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ConsultationDetailJournalTVAUI, ConsultationDetailJournalTVAUIView> ConsultationDetailJournalTVAUIViewInstance;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ConsultationDetailJournalTVAUI, ConsultationDetailJournalTVAUIView, MouvementDetailJournalTVA, MouvementDetailJournalTVAView> ListeMouvementDetailJournalTVAProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ConsultationDetailJournalTVAUI, ConsultationDetailJournalTVAUIView, RecapConsultationDetailJournalTVAUI, RecapConsultationDetailJournalTVAUIView> ListeRecapProperty;

		static ConsultationDetailJournalTVAUIView()
		{
			ConsultationDetailJournalTVAUIViewInstance = new EntityInstanceProperty<ConsultationDetailJournalTVAUI, ConsultationDetailJournalTVAUIView>();
			ListeMouvementDetailJournalTVAProperty = new EntityListProperty<ConsultationDetailJournalTVAUI, ConsultationDetailJournalTVAUIView, MouvementDetailJournalTVA, MouvementDetailJournalTVAView>("ListeMouvementDetailJournalTVA");
			ListeRecapProperty = new EntityListProperty<ConsultationDetailJournalTVAUI, ConsultationDetailJournalTVAUIView, RecapConsultationDetailJournalTVAUI, RecapConsultationDetailJournalTVAUIView>("ListeRecap");
		}

        /// <summary>TypeCodeTVA que l'on souhaite vérifier</summary>
        public TypeCodeTVA? TypeCodeTva { get; set; }

        /// <summary>Libellé indiquant le nombre de mouvements sélectionnés parmi les mouvements filtrés</summary>
        [DependOn("ListeMouvementDetailJournalTVA.FilteredCount")]
        [DependOn("ListeMouvementDetailJournalTVA[AnyItems].IsSelected")]
        public string LibelleSelection
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.ConsultationDetailJournalTVAForm.Selection", ListeMouvementDetailJournalTVA.Count(i=>i.IsSelected),ListeMouvementDetailJournalTVA.FilteredCount);
            }
        }

        /// <summary>Taux équivalent à la combinaison de la somme du total de la base HT avec le solde de la TVA selon le type de code TVA souhaité</summary>
        [DependOn("ListeMouvementDetailJournalTVA.DataTotal.MontantHT")]
        [DependOn("ListeMouvementDetailJournalTVA.DataTotal.MontantTVADebit")]
        [DependOn("ListeMouvementDetailJournalTVA.DataTotal.MontantTVACredit")]
        public decimal? TotalTauxCalcule
        {
            get
            {
                decimal? totalHT = ListeMouvementDetailJournalTVA.DataTotal.GetTotal(MouvementDetailJournalTVAView.MontantHTProperty.Name);
                return CalculTVARules.CalculerTaux(CalculTVARules.CalculerSoldeSelonTypeCodeTva(ListeMouvementDetailJournalTVA.DataTotal.GetTotal(MouvementDetailJournalTVAView.MontantTVADebitProperty.Name),
                                                                                                ListeMouvementDetailJournalTVA.DataTotal.GetTotal(MouvementDetailJournalTVAView.MontantTVACreditProperty.Name),
                                                                                                TypeCodeTva),
                                                   totalHT);
            }
        }

        /// <summary>Création du DataTotal pour sommer les valeurs monétaires du détail du journal</summary>
        public void InitialiserDataTotalDetail()
        {
            var mouvementsTVA = ListeMouvementDetailJournalTVA;
            if (!mouvementsTVA.DataTotal.IsInitialized)
            {
                mouvementsTVA.DataTotal.AddSum(MouvementDetailJournalTVAView.MontantTVACreditProperty.Name);
                mouvementsTVA.DataTotal.AddSum(MouvementDetailJournalTVAView.MontantTVADebitProperty.Name);
                mouvementsTVA.DataTotal.AddSum(MouvementDetailJournalTVAView.MontantHTProperty.Name);
                mouvementsTVA.DataTotal.AddSum(MouvementDetailJournalTVAView.MontantTVACalculeProperty.Name);
                mouvementsTVA.DataTotal.AddSum(MouvementDetailJournalTVAView.EcartTVACalculeProperty.Name);
                mouvementsTVA.InitTotals();
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<MouvementDetailJournalTVAView> ListeMouvementDetailJournalTVA
		{
			get
			{
				return this.GetValue<ListView<MouvementDetailJournalTVAView>>(ListeMouvementDetailJournalTVAProperty);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<RecapConsultationDetailJournalTVAUIView> ListeRecap
		{
			get
			{
				return this.GetValue<ListView<RecapConsultationDetailJournalTVAUIView>>(ListeRecapProperty);
			}
		}
    }
}
