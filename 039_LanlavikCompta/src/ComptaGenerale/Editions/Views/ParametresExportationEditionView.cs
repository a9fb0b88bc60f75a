/*
 * Binding view over ParametresExportationEdition that exposes the export settings and turns them
 * into RightType values telling the screen which controls are editable, read-only or hidden. Each
 * setting is read and written through a static EntityValueProperty descriptor. The right-type
 * getters are recomputed on every read from TypeExportation, the nullable permission flags and,
 * for several of them, ApplicationHelper.EstTortaliaLive(). The Excel export type drives most
 * rules: it unlocks the Excel file field and locks the RTF, XML and non-Excel format fields. It is
 * also the only case that ValidateInternal can reject.
 */
#region Using directives

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Rights;

#endregion
namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
    /// <summary>
    /// Vue de l'entité <see cref="ParametresExportationEdition"/>
    /// </summary>
    public class ParametresExportationEditionView : EntityViewBase<ParametresExportationEdition>
    {
        #region Propriétés  de DataBinding

        #region Vues des propriétés d'entrée

        /// <summary>
        /// This instance descriptor is typed to this view, and the new modifier hides any inherited
        /// member with the same name.
        /// </summary>
        public new static readonly EntityInstanceProperty<ParametresExportationEdition, ParametresExportationEditionView> ParametresExportationEditionViewInstance = new ();
        /// <summary>
        /// These flags are bool?, and the getters below treat null differently: RTF and XML treat
        /// null as allowed, while the Excel modify button and the PDF storage panels need an
        /// explicit true.
        /// </summary>
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?> EstFichierExcelModifiableProperty = new (nameof(EstFichierExcelModifiable));
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?> EstFormatRTFAutoriseProperty = new (nameof(EstFormatRTFAutorise));
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?> EstFormatXMLAutoriseProperty = new (nameof(EstFormatXMLAutorise));
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?> EstParamArchivagePDFValideProperty = new (nameof(EstParamArchivagePDFValide));
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?> EstParamPublicationPDFValideProperty = new (nameof(EstParamPublicationPDFValide));
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, string> NomFichierAutreEmplacementProperty = new (nameof(NomFichierAutreEmplacement));
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, string> NomFichierExcelProperty = new (nameof(NomFichierExcel));
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?> ReprendreExcelGEDProperty = new (nameof(ReprendreExcelGED));
        /// <summary>
        /// TypeExportation is the input that nearly every right-type getter below tests, while
        /// Stockage itself enters none of those rules.
        /// </summary>
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, StockageEdition> StockageProperty = new (nameof(Stockage));
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, TypeExportationEdition> TypeExportationProperty = new (nameof(TypeExportation));
        /// <summary>
        /// EstDestinataireParDefautVide takes part in no rule in this view and is only read and
        /// written through its descriptor.
        /// </summary>
        public static readonly EntityValueProperty<ParametresExportationEdition, ParametresExportationEditionView, bool?> EstDestinataireParDefautVideProperty = new (nameof(EstDestinataireParDefautVide));

        #endregion

        #region Propriétés d'entrée

        public bool? EstFichierExcelModifiable
        {
            get => GetValue(EstFichierExcelModifiableProperty);
            set => SetValue(EstFichierExcelModifiableProperty, value);
        }

        public bool? EstFormatRTFAutorise
        {
            get => GetValue(EstFormatRTFAutoriseProperty);
            set => SetValue(EstFormatRTFAutoriseProperty, value);
        }

        public bool? EstFormatXMLAutorise
        {
            get => GetValue(EstFormatXMLAutoriseProperty);
            set => SetValue(EstFormatXMLAutoriseProperty, value);
        }

        public bool? EstParamArchivagePDFValide
        {
            get => GetValue(EstParamArchivagePDFValideProperty);
            set => SetValue(EstParamArchivagePDFValideProperty, value);
        }

        public bool? EstParamPublicationPDFValide
        {
            get => GetValue(EstParamPublicationPDFValideProperty);
            set => SetValue(EstParamPublicationPDFValideProperty, value);
        }

        public string NomFichierAutreEmplacement
        {
            get => GetValue(NomFichierAutreEmplacementProperty);
            set => SetValue(NomFichierAutreEmplacementProperty, value);
        }

        public string NomFichierExcel
        {
            get => GetValue(NomFichierExcelProperty);
            set => SetValue(NomFichierExcelProperty, value);
        }

        public bool? ReprendreExcelGED
        {
            get => GetValue(ReprendreExcelGEDProperty);
            set => SetValue(ReprendreExcelGEDProperty, value);
        }

        public StockageEdition Stockage
        {
            get => GetValue(StockageProperty);
            set => SetValue(StockageProperty, value);
        }

        public TypeExportationEdition TypeExportation
        {
            get => GetValue(TypeExportationProperty);
            set => SetValue(TypeExportationProperty, value);
        }

        public bool? EstDestinataireParDefautVide
        {
            get => GetValue(EstDestinataireParDefautVideProperty);
            set => SetValue(EstDestinataireParDefautVideProperty, value);
        }

        #endregion

        #region Vues des droits d'accès UI - IsReadOnly ou non

        /// <summary>
        ///     Controle du droit d'accès en saisie du Format
        /// </summary>
        public Lanlavik.Rights.RightType FormatRightType
        {
            // The format control is hidden only when TypeExportation is PDF and is editable for
            // every other export type; for example, Excel gives Update.
            get
            {
                return TypeExportation != TypeExportationEdition.PDF ? Lanlavik.Rights.RightType.Update : Lanlavik.Rights.RightType.Hidden;
            }
        }

        /// <summary>
        ///     Controle du droit d'accès en saisie du fichier Excel
        /// </summary>
        [DependOn(nameof(TypeExportation))]
        public Lanlavik.Rights.RightType ExcelRightType
        {
            get
            {
                // This mirrors FormatHorsExcelRightType: the Excel file field is editable only for
                // an Excel export and is read-only, not hidden, otherwise.
                return TypeExportation != TypeExportationEdition.Excel ? Lanlavik.Rights.RightType.ReadOnly : Lanlavik.Rights.RightType.Update;
            }
        }

        /// <summary>
        ///     Controle du droit d'accès en saisie du bouton 'Modifier' Excel
        /// </summary>
        [DependOn(nameof(TypeExportation))]
        [DependOn(nameof(NomFichierExcel))]
        public Lanlavik.Rights.RightType ModifierFichierExcelRightType
        {
            get
            {
                // All conditions must hold: an Excel export, a non-empty NomFichierExcel, and a
                // flag that is both set and true. For example, Excel with "Etat.xlsx" but a null
                // flag falls through to ReadOnly.
                if (TypeExportation == TypeExportationEdition.Excel
                    && !string.IsNullOrEmpty(NomFichierExcel)
                    && this.EstFichierExcelModifiable.HasValue
                    && this.EstFichierExcelModifiable.Value)
                {
                    return Lanlavik.Rights.RightType.Update;
                }

                // Every other combination leaves the button read-only, including a non-Excel
                // export that still has a file name set.
                return Lanlavik.Rights.RightType.ReadOnly;
            }
        }

        /// <summary>
        ///     Controle du droit d'accès en saisie du RTF
        /// </summary>
        public Lanlavik.Rights.RightType RTFRightType
        {
            get
            {
                // The value starts at Update and only narrows: Hidden under EstTortaliaLive,
                // otherwise ReadOnly in the cases tested below.
                Lanlavik.Rights.RightType lRightType = Lanlavik.Rights.RightType.Update;

                // Under EstTortaliaLive the RTF choice is refused entirely, whatever the export
                // type or the RTF flag.
                var lEstTortaliaLive = ApplicationHelper.EstTortaliaLive();

                if (lEstTortaliaLive)
                {
                    lRightType = Lanlavik.Rights.RightType.Hidden;
                }
                else
                {
                    // Worked cases: a PDF export with EstFormatRTFAutorise null keeps Update, the
                    // same export with false gives ReadOnly, and any Excel export gives ReadOnly
                    // whatever the flag.
                    if ((TypeExportation == TypeExportationEdition.Excel) || (EstFormatRTFAutorise.HasValue && !EstFormatRTFAutorise.Value))
                    {
                        lRightType = Lanlavik.Rights.RightType.ReadOnly;
                    }
                }

                return lRightType;
            }
        }

        /// <summary>
        ///     Controle du droit d'accès en saisie du XML
        /// </summary>
        public Lanlavik.Rights.RightType XMLRightType
        {
            // Example: a PDF export with EstFormatXMLAutorise false gives ReadOnly, and the same
            // export with the flag true or null gives Update.
            get
            {
                // As for RTF, a null EstFormatXMLAutorise does not block XML; only an explicit
                // false or an Excel export does. There is no EstTortaliaLive check here.
                return (TypeExportation == TypeExportationEdition.Excel || (EstFormatXMLAutorise.HasValue && !EstFormatXMLAutorise.Value)) ? Lanlavik.Rights.RightType.ReadOnly : Lanlavik.Rights.RightType.Update;
            }
        }

        /// <summary>
        ///     Controle du droit d'accès en saisie des champs de format hors excel
        /// </summary>
        public Lanlavik.Rights.RightType FormatHorsExcelRightType
        {
            get
            {
                // This depends only on TypeExportation and never hides the fields: an Excel export
                // makes them read-only and every other type makes them editable.
                return TypeExportation == TypeExportationEdition.Excel ? Lanlavik.Rights.RightType.ReadOnly : Lanlavik.Rights.RightType.Update;
            }
        }

        /// <summary>
        ///     Controle du droit d'accès en saisie du panel de stockage du PDF pour les archives
        /// </summary>
        [DependOn(nameof(TypeExportation))]
        [DependOn(nameof(EstParamArchivagePDFValide))]
        public Lanlavik.Rights.RightType RepertoireArchivageRightType
        {
            get
            {
                // The EstTortaliaLive check runs first, so the archiving panel is refused there
                // even for a PDF export with valid parameters.
                if (ApplicationHelper.EstTortaliaLive())
                {
                    return Lanlavik.Rights.RightType.Hidden;
                }

                // Unlike the RTF and XML flags, a null EstParamArchivagePDFValide counts as not
                // valid here, so a PDF export with an unset flag leaves the panel read-only.
                if (TypeExportation == TypeExportationEdition.PDF
                    && EstParamArchivagePDFValide.HasValue
                    && EstParamArchivagePDFValide.Value)
                {
                    return Lanlavik.Rights.RightType.Update;
                }

                // This is reached for non-PDF exports, and for PDF exports whose flag is false or
                // unset.
                return Lanlavik.Rights.RightType.ReadOnly;
            }
        }

        /// <summary>
        ///     Controle du droit d'accès en saisie du panel de stockage du PDF pour les publications
        /// </summary>
        [DependOn(nameof(TypeExportation))]
        [DependOn(nameof(EstParamPublicationPDFValide))]
        public Lanlavik.Rights.RightType RepertoirePublicationRightType
        {
            get
            {
                if (ApplicationHelper.EstTortaliaLive())
                {
                    return Lanlavik.Rights.RightType.Hidden;
                }

                // Same rule as archiving: PDF export and EstParamPublicationPDFValide explicitly
                // true; under EstTortaliaLive the panel is refused.
                if (TypeExportation == TypeExportationEdition.PDF
                    && this.EstParamPublicationPDFValide.HasValue
                    && this.EstParamPublicationPDFValide.Value)
                {
                    return Lanlavik.Rights.RightType.Update;
                }

                // Outside the valid PDF case the panel stays visible but read-only; only
                // EstTortaliaLive hides it.
                return Lanlavik.Rights.RightType.ReadOnly;
            }
        }

        /// <summary>
        /// This is editable only for a PDF export and read-only for any other type, such as Excel.
        /// StockageGedRightType reuses this value, so changing this rule changes both.
        /// </summary>
        [DependOn(nameof(TypeExportation))]
        public Lanlavik.Rights.RightType StockageHorsAutreEmplacementRightType
        {
            get
            {
                return TypeExportation != TypeExportationEdition.PDF
                    ? Lanlavik.Rights.RightType.ReadOnly : Lanlavik.Rights.RightType.Update;
            }
        }

        [DependOn(nameof(TypeExportation))]
        public Lanlavik.Rights.RightType StockageGedRightType
        {
            get
            {
                // Document storage follows the rule for the other storage options, except under
                // EstTortaliaLive, where it is refused.
                return ApplicationHelper.EstTortaliaLive()
                    ? RightType.Hidden
                    : StockageHorsAutreEmplacementRightType;
            }
        }

        #endregion

        #endregion

        #region Méthodes

        #region Validation des données de l'entité

        /// <summary>
        /// Méthode de validation interne
        /// </summary>
        /// <param name="cultureInfo">CultureInfo</param>
        /// <returns>Vrai si l'entité est valide, faux sinon</returns>
        protected override bool ValidateInternal(System.Globalization.CultureInfo cultureInfo)
        {
            // Only an Excel export can fail. IsNullOrWhiteSpace treats a name made of spaces, such
            // as "   ", as missing, the same as null or empty. PDF and other types pass whatever
            // their storage or flag values are.
            if (TypeExportation == TypeExportationEdition.Excel && string.IsNullOrWhiteSpace(NomFichierExcel))
            {
                // The warning pairs the AucuneFormeSelectionnee kind with the
                // AucunFichierExcelSelectionne code, and the method then reports the entity
                // invalid by returning false.
                this.CheckBusinessWarning(BusinessErrorKindsCompta.Editions.AucuneFormeSelectionnee,
                    EditionsErrorsCodes.AucunFichierExcelSelectionne);
                return false;
            }
            return true;
        }

        #endregion

        #endregion
    }
}
