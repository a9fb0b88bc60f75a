using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionJournalTVA
{

    /// <summary>
    /// Classe DeclTvaCptBancaireView.
    /// </summary>
    public class DeclTvaCptBancaireView : EntityViewBase<DeclTvaCptBancaire>
    {

        #region EntityValueProperty de la classe DeclTvaCptBancaireView
        /// <summary>
        /// EntityInstanceProperty DeclTvaCptBancaire.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView> DeclTvaCptBancaireViewInstance = new EntityInstanceProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView>();

        /// <summary>
        /// EntityValueProperty CompteBancaireId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, Guid> CompteBancaireIdProperty = new EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, Guid>("CompteBancaireId");

        /// <summary>
        /// Accesseur de la propriété CompteBancaireId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid CompteBancaireId
        {
            get
            {
                return GetValue(CompteBancaireIdProperty);
            }
            set
            {
                SetValue(CompteBancaireIdProperty, value);
            }
        }

        /// <summary>
        /// EntityValueProperty Prc.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, decimal?> PrcProperty = new EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, decimal?>("Prc");

        /// <summary>
        /// Accesseur de la propriété Prc.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? Prc
        {
            get
            {
                return GetValue(PrcProperty);
            }
            set
            {
                SetValue(PrcProperty, value);
            }
        }
        #endregion

    }

}
