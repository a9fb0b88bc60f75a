using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Editions.GenerationDocument
{
    /// <seealso cref="ParametresExportationEdition"/>
    /// <summary>
    /// Représente une vue de l'entité <see cref="!:ParametresExportationEdition" />.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Définition des propriétés de l'entité <see cref="!:ParametresExportationEdition" /> :
    /// - EstFichierExcelModifiable [type=bool]
    /// - EstFormatRTFAutorise [type=bool]
    /// - EstFormatXMLAutorise [type=bool]
    /// - EstParamArchivagePDFValide [type=bool]
    /// - EstParamPublicationPDFValide [type=bool]
    /// - NomFichierAutreEmplacement [type=String] 
    /// - NomFichierExcel [type=String] 
    /// - ReprendreExcelGED [type=bool] 
    /// - Stockage [type=StockageEdition] 
    /// - TypeExportation [type=TypeExportationEdition]
    /// - EstDestinataireParDefautVide [type=bool] 
    /// </para>
    /// 
    /// </remarks>
    public class ParametresExportationEditionView : EntityViewBase<ParametresExportationEdition>
    {
        #region Descripteurs de propriétés

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParametresExportationEdition, ParametresExportationEditionView> ParametresExportationEditionViewInstance =
            new EntityInstanceProperty<ParametresExportationEdition, ParametresExportationEditionView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?> EstFichierExcelModifiableProperty =
            new EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?>("EstFichierExcelModifiable");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?> EstFormatRTFAutoriseProperty =
            new EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?>("EstFormatRTFAutorise");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?> EstFormatXMLAutoriseProperty =
            new EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?>("EstFormatXMLAutorise");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?> EstParamArchivagePDFValideProperty =
            new EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?>("EstParamArchivagePDFValide");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?> EstParamPublicationPDFValideProperty =
            new EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?>("EstParamPublicationPDFValide");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, string> NomFichierAutreEmplacementProperty =
            new EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, string>("NomFichierAutreEmplacement");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, string> NomFichierExcelProperty =
            new EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, string>("NomFichierExcel");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?> ReprendreExcelGEDProperty =
            new EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?>("ReprendreExcelGED");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, StockageEdition> StockageProperty =
            new EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, StockageEdition>("Stockage");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, TypeExportationEdition> TypeExportationProperty =
            new EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, TypeExportationEdition>("TypeExportation");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?> EstDestinataireParDefautVideProperty =
            new EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?>("EstDestinataireParDefautVide");

        #endregion

        #region Propriétés de l'entité

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstFichierExcelModifiable
        {
            get { return GetValue<bool?>(EstFichierExcelModifiableProperty); }
            set { SetValue<bool?>(EstFichierExcelModifiableProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstFormatRTFAutorise
        {
            get { return GetValue<bool?>(EstFormatRTFAutoriseProperty); }
            set { SetValue<bool?>(EstFormatRTFAutoriseProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstFormatXMLAutorise
        {
            get { return GetValue<bool?>(EstFormatXMLAutoriseProperty); }
            set { SetValue<bool?>(EstFormatXMLAutoriseProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstParamArchivagePDFValide
        {
            get { return GetValue<bool?>(EstParamArchivagePDFValideProperty); }
            set { SetValue<bool?>(EstParamArchivagePDFValideProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstParamPublicationPDFValide
        {
            get { return GetValue<bool?>(EstParamPublicationPDFValideProperty); }
            set { SetValue<bool?>(EstParamPublicationPDFValideProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomFichierAutreEmplacement
        {
            get { return GetValue<string>(NomFichierAutreEmplacementProperty); }
            set { SetValue<string>(NomFichierAutreEmplacementProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomFichierExcel
        {
            get { return GetValue<string>(NomFichierExcelProperty); }
            set { SetValue<string>(NomFichierExcelProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? ReprendreExcelGED
        {
            get { return GetValue<bool?>(ReprendreExcelGEDProperty); }
            set { SetValue<bool?>(ReprendreExcelGEDProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public StockageEdition Stockage
        {
            get { return GetValue<StockageEdition>(StockageProperty); }
            set { SetValue<StockageEdition>(StockageProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeExportationEdition TypeExportation
        {
            get { return GetValue<TypeExportationEdition>(TypeExportationProperty); }
            set { SetValue<TypeExportationEdition>(TypeExportationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstDestinataireParDefautVide
        {
            get { return GetValue<bool?>(EstDestinataireParDefautVideProperty); }
            set { SetValue<bool?>(EstDestinataireParDefautVideProperty, value); }
        }

        #endregion
    }
}
