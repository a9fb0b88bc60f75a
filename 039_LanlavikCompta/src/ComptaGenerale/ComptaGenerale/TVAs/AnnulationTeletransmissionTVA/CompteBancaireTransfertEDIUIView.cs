using System;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA
{
    public class CompteBancaireTransfertEDIUIView : EntityViewBase<CompteBancaireTransfertEDIUI>
    {
        /// <summary>
        /// The dependency property backing the <see cref="CompteBancaireTransfertEDIUIViewInstance"/> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView> CompteBancaireTransfertEDIUIViewInstance = new EntityInstanceProperty<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView>();
        
        #region CompteBancaireId
        /// <summary>
        /// The dependency property backing the <see cref="CompteBancaireId"/> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView, System.Guid?> CompteBancaireIdProperty = new EntityValueProperty<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView, System.Guid?>("CompteBancaireId");
        
        /// <summary>
        /// The CompteBancaireId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid? CompteBancaireId
        {
        	get
        	{
        		return base.GetValue(CompteBancaireIdProperty);
        	}
        	set
        	{
        		base.SetValue(CompteBancaireIdProperty, value);
        	}
        }
        #endregion
        
        #region Montant
        /// <summary>
        /// The dependency property backing the <see cref="Montant"/> property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView, System.Int32?> MontantProperty = new EntityValueProperty<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView, System.Int32?>("Montant");
        
        /// <summary>
        /// The Montant.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Int32? Montant
        {
        	get
        	{
        		return base.GetValue(MontantProperty);
        	}
        	set
        	{
        		base.SetValue(MontantProperty, value);
        	}
        }
        #endregion
        
        #region Pourcentage
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView, System.Decimal?> PourcentageProperty = new EntityValueProperty<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView, System.Decimal?>("Pourcentage");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Decimal? Pourcentage
        {
        	get
        	{
        		return GetValue(PourcentageProperty);
        	}
        	set
        	{
        		SetValue(PourcentageProperty, value);
        	}
        }
        #endregion
    }
}
