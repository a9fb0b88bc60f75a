using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>Vue de LibelleReleveBancaire</summary>
    public class LibelleReleveBancaireView : EntityViewBase<LibelleReleveBancaire>
    {
        /// <summary>Libelle</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle { 
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }
        /// <summary>Ordre</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Ordre { 
            get { return GetValue(OrdreProperty); }
            set { SetValue(OrdreProperty, value); }
        }
        /// <summary>QualifiantLibelleReleveCode</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string QualifiantLibelleReleveCode { 
            get { return GetValue(QualifiantLibelleReleveCodeProperty); }
            set { SetValue(QualifiantLibelleReleveCodeProperty, value); }
        }
        /// <summary>OperationReleveBancaireId</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid OperationReleveBancaireId { 
            get { return GetValue(OperationReleveBancaireIdProperty); }
            set { SetValue(OperationReleveBancaireIdProperty, value); }
        }
        /// <summary>DossierId</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId { 
            get { return GetValue(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }
        /// <summary>Propriété LibelleReleveBancaireViewInstance</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<LibelleReleveBancaire, LibelleReleveBancaireView> LibelleReleveBancaireViewInstance;
        /// <summary>Propriété Libelle</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleReleveBancaire, LibelleReleveBancaireView, string> LibelleProperty;
        /// <summary>Propriété Ordre</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleReleveBancaire, LibelleReleveBancaireView, System.Nullable<int>> OrdreProperty;
        /// <summary>Propriété QualifiantLibelleReleveCode</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleReleveBancaire, LibelleReleveBancaireView, string> QualifiantLibelleReleveCodeProperty;
        /// <summary>Propriété OperationReleveBancaireId</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleReleveBancaire, LibelleReleveBancaireView, System.Guid> OperationReleveBancaireIdProperty;
        /// <summary>Propriété DossierId</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LibelleReleveBancaire, LibelleReleveBancaireView, System.Guid> DossierIdProperty;
        /// <summary>Constructeur statique de LibelleReleveBancaireView</summary>
        static LibelleReleveBancaireView()
        {
            LibelleReleveBancaireViewInstance = new EntityInstanceProperty<LibelleReleveBancaire, LibelleReleveBancaireView>();
            LibelleProperty = new EntityValueProperty<LibelleReleveBancaire, LibelleReleveBancaireView, string>("Libelle");
            OrdreProperty = new EntityValueProperty<LibelleReleveBancaire, LibelleReleveBancaireView, System.Nullable<int>>("Ordre");
            QualifiantLibelleReleveCodeProperty = new EntityValueProperty<LibelleReleveBancaire, LibelleReleveBancaireView, string>("QualifiantLibelleReleveCode");
            OperationReleveBancaireIdProperty = new EntityValueProperty<LibelleReleveBancaire, LibelleReleveBancaireView, System.Guid>("OperationReleveBancaireId");
            DossierIdProperty = new EntityValueProperty<LibelleReleveBancaire, LibelleReleveBancaireView, System.Guid>("DossierId");
        }
    }
}
