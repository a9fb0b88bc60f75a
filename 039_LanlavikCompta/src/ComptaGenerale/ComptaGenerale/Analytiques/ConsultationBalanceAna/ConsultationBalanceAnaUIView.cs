namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAna
{
	using Lanlavik.Windows.Data;
    using System.CodeDom.Compiler;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
	
	
	public class ConsultationBalanceAnaUIView : EntityViewBase<ConsultationBalanceAnaUI>
	{
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ConsultationBalanceAnaUI, ConsultationBalanceAnaUIView> ConsultationBalanceAnaUIViewInstance = new EntityInstanceProperty<ConsultationBalanceAnaUI, ConsultationBalanceAnaUIView>();
		
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ConsultationBalanceAnaUI, ConsultationBalanceAnaUIView, LigneBalanceAnaUI, LigneBalanceAnaUIView> ListeLigneBalanceAnaProperty = new EntityListProperty<ConsultationBalanceAnaUI, ConsultationBalanceAnaUIView, LigneBalanceAnaUI, LigneBalanceAnaUIView>("ListeLigneBalanceAna");


        /// <summary>
        /// Liste des lignes de la balance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<LigneBalanceAnaUIView> ListeLigneBalanceAna
        {
            get
            {
                return GetValue(ListeLigneBalanceAnaProperty);
            }
        }
	}
}
