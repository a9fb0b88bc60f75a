using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.ConsultationFichier
{
    public class FichierUIView : EntityViewBase<FichierUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityInstanceProperty<FichierUI, FichierUIView> FichierUIViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityReferenceProperty<FichierUI, FichierUIView, Fichier, FichierView> FichierProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FichierUI, FichierUIView, string> NomDernierRecuperateurProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FichierUI, FichierUIView, int?> DomaineDernierRecuperateurProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FichierUI, FichierUIView, DateTime?> DateDerniereRecuperationProperty;

        static FichierUIView()
        {
            FichierUIViewInstance = new EntityInstanceProperty<FichierUI, FichierUIView>();
            FichierProperty = new EntityReferenceProperty<FichierUI, FichierUIView, Fichier, FichierView>("Fichier");
            NomDernierRecuperateurProperty = new EntityValueProperty<FichierUI, FichierUIView, string>("NomDernierRecuperateur");
            DomaineDernierRecuperateurProperty = new EntityValueProperty<FichierUI, FichierUIView, int?>("DomaineDernierRecuperateur");
            DateDerniereRecuperationProperty = new EntityValueProperty<FichierUI, FichierUIView, DateTime?>("DateDerniereRecuperation");
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FichierView Fichier
        {
            get
            {
                return this.GetValue<FichierView>(FichierProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomDernierRecuperateur
        {
            get
            {
                return this.GetValue<string>(NomDernierRecuperateurProperty);
            }
            set
            {
                this.SetValue<string>(NomDernierRecuperateurProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineDernierRecuperateur
        {
            get
            {
                return this.GetValue<int?>(DomaineDernierRecuperateurProperty);
            }
            set
            {
                this.SetValue<int?>(DomaineDernierRecuperateurProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateDerniereRecuperation
        {
            get
            {
                return this.GetValue<DateTime?>(DateDerniereRecuperationProperty);
            }
            set
            {
                this.SetValue<DateTime?>(DateDerniereRecuperationProperty, value);
            }
        }
    }
}
