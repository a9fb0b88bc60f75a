using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.ConsultationFichier
{
    public class FiltreFichierUIView : EntityViewBase<FiltreFichierUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityInstanceProperty<FiltreFichierUI, FiltreFichierUIView> FiltreFichierUIViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FiltreFichierUI, FiltreFichierUIView, DateTime?> DateDebutProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FiltreFichierUI, FiltreFichierUIView, DateTime?> DateFinProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FiltreFichierUI, FiltreFichierUIView, bool?> EstActifProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FiltreFichierUI, FiltreFichierUIView, bool?> EstRecupereProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FiltreFichierUI, FiltreFichierUIView, bool?> EstObsoleteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FiltreFichierUI, FiltreFichierUIView, bool?> EstSupprimeProperty;

        static FiltreFichierUIView()
        {
            FiltreFichierUIViewInstance = new EntityInstanceProperty<FiltreFichierUI, FiltreFichierUIView>();
            DateDebutProperty = new EntityValueProperty<FiltreFichierUI, FiltreFichierUIView, DateTime?>("DateDebut");
            DateFinProperty = new EntityValueProperty<FiltreFichierUI, FiltreFichierUIView, DateTime?>("DateFin");
            EstActifProperty = new EntityValueProperty<FiltreFichierUI, FiltreFichierUIView, bool?>("EstActif");
            EstRecupereProperty = new EntityValueProperty<FiltreFichierUI, FiltreFichierUIView, bool?>("EstRecupere");
            EstObsoleteProperty = new EntityValueProperty<FiltreFichierUI, FiltreFichierUIView, bool?>("EstObsolete");
            EstSupprimeProperty = new EntityValueProperty<FiltreFichierUI, FiltreFichierUIView, bool?>("EstSupprime");
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateDebut
        {
            get
            {
                return this.GetValue<DateTime?>(DateDebutProperty);
            }
            set
            {
                this.SetValue<DateTime?>(DateDebutProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateFin
        {
            get
            {
                return this.GetValue<DateTime?>(DateFinProperty);
            }
            set
            {
                this.SetValue<DateTime?>(DateFinProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstActif
        {
            get
            {
                return this.GetValue<bool?>(EstActifProperty);
            }
            set
            {
                this.SetValue<bool?>(EstActifProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstRecupere
        {
            get
            {
                return this.GetValue<bool?>(EstRecupereProperty);
            }
            set
            {
                this.SetValue<bool?>(EstRecupereProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstObsolete
        {
            get
            {
                return this.GetValue<bool?>(EstObsoleteProperty);
            }
            set
            {
                this.SetValue<bool?>(EstObsoleteProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstSupprime
        {
            get
            {
                return this.GetValue<bool?>(EstSupprimeProperty);
            }
            set
            {
                this.SetValue<bool?>(EstSupprimeProperty, value);
            }
        }
    }
}
