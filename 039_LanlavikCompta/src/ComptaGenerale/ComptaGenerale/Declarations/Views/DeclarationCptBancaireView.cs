using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Views
{
    // View sur la classe DeclarationCptBancaire

    public class DeclarationCptBancaireView : EntityViewBase<DeclarationCptBancaire>
    {
        /// <summary>Propriété de la vue pointant sur l'instance actuelle de la vue entité.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclarationCptBancaire, DeclarationCptBancaireView> DeclarationCptBancaireViewInstance = new EntityInstanceProperty<DeclarationCptBancaire, DeclarationCptBancaireView>();

        /// <summary>Propriété de la vue pointant sur la propriété simple 'CompteBancaireId' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationCptBancaire, DeclarationCptBancaireView, System.Guid> CompteBancaireIdProperty = new EntityValueProperty<DeclarationCptBancaire, DeclarationCptBancaireView, System.Guid>("CompteBancaireId");

        /// <summary>Propriété de la vue pointant sur la propriété simple 'Prc' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationCptBancaire, DeclarationCptBancaireView, System.Nullable<decimal>> PrcProperty = new EntityValueProperty<DeclarationCptBancaire, DeclarationCptBancaireView, System.Nullable<decimal>>("Prc");

        /// <summary>Identifiant du compte bancaire</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CompteBancaireId
        {
            get { return GetValue(CompteBancaireIdProperty); }
            set { SetValue(CompteBancaireIdProperty, value); }
        }

        /// <summary>Prc</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Prc
        {
            get { return GetValue(PrcProperty); }
            set { SetValue(PrcProperty, value); }
        }
    }
}
