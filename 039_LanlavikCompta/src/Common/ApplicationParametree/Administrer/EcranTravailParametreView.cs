using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;


namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Vue principale d'une entité EcranTravailParametre.
    /// </summary>
    public class EcranTravailParametreView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre>
    {
        /// <summary>
        /// Instance de la vue.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView> EcranTravailParametreViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView>();

        #region Input properties
        /// <summary>
        /// Propriété plate "Id".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView, System.Guid>("Id");


        /// <summary>
        /// Propriété jointe "RegleVisa".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView, Lanlavik.Compta.Common.ApplicationParametree.Commun.RegleVisa, Lanlavik.Compta.Common.ApplicationParametree.Commun.RegleVisaView> RegleVisaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView, Lanlavik.Compta.Common.ApplicationParametree.Commun.RegleVisa, Lanlavik.Compta.Common.ApplicationParametree.Commun.RegleVisaView>("RegleVisa");


        /// <summary>
        /// Propriété jointe "ReglePertinence".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView, Lanlavik.Compta.Common.ApplicationParametree.Commun.Regle, Lanlavik.Compta.Common.ApplicationParametree.Commun.RegleView> ReglePertinenceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView, Lanlavik.Compta.Common.ApplicationParametree.Commun.Regle, Lanlavik.Compta.Common.ApplicationParametree.Commun.RegleView>("ReglePertinence");


        /// <summary>
        /// Propriété plate "Titre".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView, string> TitreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView, string>("Titre");


        /// <summary>
        /// Propriété jointe "CritereSelectionInstance".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView, Lanlavik.Compta.Common.ApplicationParametree.Commun.Regle, Lanlavik.Compta.Common.ApplicationParametree.Commun.RegleView> CritereSelectionInstanceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView, Lanlavik.Compta.Common.ApplicationParametree.Commun.Regle, Lanlavik.Compta.Common.ApplicationParametree.Commun.RegleView>("CritereSelectionInstance");


        /// <summary>
        /// Propriété plate "ClasseMetierMaitreId".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView, System.Guid> ClasseMetierMaitreIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView, System.Guid>("ClasseMetierMaitreId");


        /// <summary>
        /// Propriété plate "NombrePeriodesAnterieuresPresentees".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView, System.Nullable<int>> NombrePeriodesAnterieuresPresenteesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView, System.Nullable<int>>("NombrePeriodesAnterieuresPresentees");


        /// <summary>
        /// Propriété plate "DescriptionXML".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView, string> DescriptionXMLProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView, string>("DescriptionXML");


        /// <summary>
        /// Propriété plate "TypeModule".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeModuleEcranTravail> TypeModuleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametre, Lanlavik.Compta.Common.ApplicationParametree.Administrer.EcranTravailParametreView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeModuleEcranTravail>("TypeModule");

        #endregion

        #region Input properties


        /// <summary>
        /// Propriété plate "Id".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue(IdProperty);
            }
            set
            {
                this.SetValue(IdProperty, value);
            }
        }


        /// <summary>
        /// Propriété jointe "RegleVisa".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public RegleVisaView RegleVisa
        {
            get
            {
                return this.GetValue(RegleVisaProperty);
            }
        }


        /// <summary>
        /// Propriété jointe "ReglePertinence".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public RegleView ReglePertinence
        {
            get
            {
                return this.GetValue(ReglePertinenceProperty);
            }
        }


        /// <summary>
        /// Propriété plate "Titre".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Titre
        {
            get
            {
                return this.GetValue(TitreProperty);
            }
            set
            {
                this.SetValue(TitreProperty, value);
            }
        }


        /// <summary>
        /// Propriété jointe "CritereSelectionInstance".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public RegleView CritereSelectionInstance
        {
            get
            {
                return this.GetValue(CritereSelectionInstanceProperty);
            }
        }


        /// <summary>
        /// Propriété plate "ClasseMetierMaitreId".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ClasseMetierMaitreId
        {
            get
            {
                return this.GetValue(ClasseMetierMaitreIdProperty);
            }
            set
            {
                this.SetValue(ClasseMetierMaitreIdProperty, value);
            }
        }


        /// <summary>
        /// Propriété plate "NombrePeriodesAnterieuresPresentees".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> NombrePeriodesAnterieuresPresentees
        {
            get
            {
                return this.GetValue(NombrePeriodesAnterieuresPresenteesProperty);
            }
            set
            {
                this.SetValue(NombrePeriodesAnterieuresPresenteesProperty, value);
            }
        }


        /// <summary>
        /// Propriété plate "DescriptionXML".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DescriptionXML
        {
            get
            {
                return this.GetValue(DescriptionXMLProperty);
            }
            set
            {
                this.SetValue(DescriptionXMLProperty, value);
            }
        }


        /// <summary>
        /// Propriété plate "TypeModule".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeModuleEcranTravail TypeModule
        {
            get
            {
                return this.GetValue(TypeModuleProperty);
            }
            set
            {
                this.SetValue(TypeModuleProperty, value);
            }
        }
        #endregion
    }
}
