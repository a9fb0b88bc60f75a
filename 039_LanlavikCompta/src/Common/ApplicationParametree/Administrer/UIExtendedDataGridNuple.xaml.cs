using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using Microsoft.Windows.Controls;
using Binding = System.Windows.Data.Binding;
using CheckBox = System.Windows.Controls.CheckBox;
using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;
using XamlReader = System.Windows.Markup.XamlReader;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Interaction logic for UIExtendedDataGridNuple.xaml
    /// </summary>
    public partial class UIExtendedDataGridNuple
    {
        /// <summary>
        /// ExtendedDataGrid journal
        /// </summary>
        public UIExtendedDataGridNuple()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gère le dynamisme du DATATGRIID
        /// </summary>
        public event EventHandler<DataGridInitializedEventArgs> DataGridInitialized;


        /// <summary>
        /// Initialiser le datagrid
        /// </summary>
        /// <param name="dataGrid"></param>
        public void OnDataGridInitialized(ExtendedDataGrid dataGrid)
        {
            if (DataGridInitialized != null)
            {
                DataGridInitialized(this, new DataGridInitializedEventArgs(dataGrid));
            }
        }

        /// <summary>
        /// Donnees de definition du datagrid
        /// </summary>
        public static readonly DependencyProperty InfosDataGridProperty = DependencyProperty.Register("InfosDataGrid", typeof(UIInstanceNupleDonneeDefinitionView), typeof(UIExtendedDataGridNuple), new UIPropertyMetadata(OnInfosDataGridChanged));

        /// <summary>
        /// Donnees de definition du datagrid
        /// </summary>
        public UIInstanceNupleDonneeDefinitionView InfosDataGrid
        {
            get { return (UIInstanceNupleDonneeDefinitionView)GetValue(InfosDataGridProperty); }
            set { SetValue(InfosDataGridProperty, value); }
        }

        /// <summary>
        /// Items source
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(UIExtendedDataGridNuple), new UIPropertyMetadata(OnItemsSourceChanged));

        /// <summary>
        /// Items source
        /// </summary>
        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Raises the <see cref="E:ItemsSourceChanged"/> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnItemsSourceChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var uIExtendedDataGridJournal = sender as UIExtendedDataGridNuple;
            // A null ItemsSource is ignored, so the grid keeps its previous source.
            if (uIExtendedDataGridJournal != null && uIExtendedDataGridJournal.ItemsSource != null)
            {
                // Content holds an ExtendedDataGrid only once OnInfosDataGridChanged has run.
                // InfosDataGrid must therefore be set before ItemsSource.
                var dataGrid = (ExtendedDataGrid)uIExtendedDataGridJournal.Content;
                ((System.Windows.Controls.ItemsControl)dataGrid).ItemsSource = uIExtendedDataGridJournal.ItemsSource;
            }
        }

        public void SetFocusOnFirstCellEditableFromColumn()
        {
            var extendedDataGrid = (ExtendedDataGrid)Content;
            // The cast to DataGrid gives access to Columns. With no columns, nothing receives
            // focus.
            var firstColumn = ((DataGrid)extendedDataGrid).Columns.FirstOrDefault();
            if (firstColumn != null)
            {
                extendedDataGrid.SetFocusOnFirstCellEditableFromColumn(firstColumn);
            }
        }


        /// <summary>
        /// Raises the <see cref="E:InfosDataGridChanged"/> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        ///
        private static void OnInfosDataGridChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var extendedOperationDataGrid = sender as UIExtendedDataGridNuple;

            // Nothing is built while the definition or its column list is null, so Content is left
            // unchanged.
            if (extendedOperationDataGrid != null && extendedOperationDataGrid.InfosDataGrid != null && extendedOperationDataGrid.InfosDataGrid.ListeColonne != null)
            {
                // Création du template à partir des informations
                XDocument template = CreateExtendedDataGridDynamiqueNuple(extendedOperationDataGrid.InfosDataGrid);

                // The whole grid is rebuilt from the generated XAML each time the definition
                // changes. Any grid previously held in Content is replaced.
                extendedOperationDataGrid.Content = XamlReader.Parse(template.ToString());
                var bind = new Binding("IsVisible") { Source = extendedOperationDataGrid };
                ((ExtendedDataGrid)extendedOperationDataGrid.Content).SetBinding(NameProperty, bind);

                // Subscribers are notified only after Content holds the new grid, so they can work
                // on its columns.
                extendedOperationDataGrid.OnDataGridInitialized((ExtendedDataGrid)extendedOperationDataGrid.Content);
            }
        }

        /// <summary>
        /// Peupler les colonnes du datagrid.
        /// </summary>
        /// <param name="infoDataGrid">les données de définition du data grid a peupler.</param>
        /// <returns>document XML(template)</returns>
        private static XDocument CreateExtendedDataGridDynamiqueNuple(UIInstanceNupleDonneeDefinitionView infoDataGrid)
        {
            int index = 0;

            // Le document XML généré
            var document = new XDocument();
            XNamespace ns = "http://schemas.lanlavik.fr/tools/xaml/UI";
            XNamespace axmlns = "http://www.w3.org/2000/xmlns/";
            XNamespace obUi = "clr-namespace:Lanlavik.Compta.Common.ApplicationParametree.Administrer;assembly=Lanlavik";
            XNamespace ax = "http://schemas.microsoft.com/winfx/2006/xaml";
            // Element ExtendedDataGrid
            var extendedDataGridElement = new XElement(ns + "ExtendedDataGrid", new XAttribute(axmlns + "i", ns.NamespaceName), new XAttribute("xmlns", "http://schemas.microsoft.com/winfx/2006/xaml/presentation"), new XAttribute(axmlns + "x", ax.NamespaceName), new XAttribute(axmlns + "local", obUi.NamespaceName), new XAttribute("CanUserAddRows", false), new XAttribute("CanUserSortColumns", infoDataGrid.DroitTrierColonne), new XAttribute("CanUserReorderColumns", false));
            document.Add(extendedDataGridElement);

            // Element containName des columns (type DataGridColumn)
            var columnsElement = new XElement(extendedDataGridElement.Name + ".Columns");
            extendedDataGridElement.Add(columnsElement);

            // Element containName des colonnes divisées en groupe (type DataGridColumnGroup)
            XElement columnsGroupsElement;
            string columnNames;
            XElement columnGroup;
            XAttribute nameAttribute;

            // Columns are emitted in OrdreColonne order, and index counts positions in this
            // ordered sequence, so xColN, ListeColonne[N] and the typed list slot [N] all refer to
            // the same definition.
            foreach (var donneeDefinition in ((EditableAdapterBase<UIInstanceNupleDonneeDefinition>)infoDataGrid).Entity.ListeColonne.OrderBy(d => d.OrdreColonne))
            {
                if (string.IsNullOrEmpty(donneeDefinition.Libelle))
                {
                    donneeDefinition.Libelle = "";
                }
                // Définition du nom de le colonne, invariant culture
                var columnName = string.Concat(CultureInfo.InvariantCulture, "xCol", index);

                // The braces are passed as format arguments so they need no escaping. For index 2
                // this gives "{i:DataLink CurrentItem.ListeColonne[2]}", which is stored as the
                // column's Identifiant.
                var bindingPath = string.Format(CultureInfo.InvariantCulture, "{0}i:DataLink CurrentItem.ListeColonne[{1}]{2}", '{', index, '}');

                // Entete de la colonne
                var columnHeader = string.Format(CultureInfo.InvariantCulture, "{0}\n{1}", donneeDefinition.CodeMetier, donneeDefinition.Libelle);
                XElement column;



                // Each data type maps to one column class and one typed list: ListeString,
                // ListeBool, ListeDate or ListeNum. The binding path must match the list that
                // holds that type.
                switch (donneeDefinition.TypeDonneeDefinition)
                {
                    case EnumTypeDonnee.Aucun:
                        break;
                    case EnumTypeDonnee.String:
                        column = AjouterColonne("ExtendedDataGridTextColumn", columnName, bindingPath, columnHeader, string.Concat(System.Globalization.CultureInfo.InvariantCulture, "ListeString[", index, "].Chaine"));
                        // This is added after AjouterColonne returns. A second attribute with the
                        // same name on one element makes LINQ to XML throw.
                        column.Add(new XAttribute("TextType", "String"));
                        column.Add(new XAttribute("MaxLength", string.Format(CultureInfo.InvariantCulture, donneeDefinition.Format)));
                        columnsElement.Add(column);
                        break;
                    case EnumTypeDonnee.Bool:
                        columnsElement.Add(AjouterColonne("ExtendedDataGridCheckBoxColumn", columnName, bindingPath, columnHeader, string.Concat(System.Globalization.CultureInfo.InvariantCulture, "ListeBool[", index, "].Booleen")));
                        break;
                    case EnumTypeDonnee.DateTime:
                    // Date and DateHeure share the same date picker column and the same ListeDate
                    // slot.
                    case EnumTypeDonnee.Date:
                        columnsElement.Add(AjouterColonne("ExtendedDataGridDatePickerColumn", columnName, bindingPath, columnHeader, string.Concat(System.Globalization.CultureInfo.InvariantCulture, "ListeDate[", index, "].Date")));
                        break;
                    case EnumTypeDonnee.Monetaire:
                    case EnumTypeDonnee.Decimal:
                    case EnumTypeDonnee.Entier:
                        column = AjouterColonne("ExtendedDataGridTextColumn", columnName, bindingPath, columnHeader, string.Concat(System.Globalization.CultureInfo.InvariantCulture, "ListeNum[", index, "].Numeric"), AjouterListeAttributChiffre(donneeDefinition));
                        columnsElement.Add(column);
                        break;
                    case EnumTypeDonnee.TextEnrichi:
                        // Free text uses the same ListeString slot as plain text but is shown in a
                        // comment column in read-only display mode.
                        column = AjouterColonne("ExtendedDataGridCommentColumn", columnName, bindingPath, columnHeader, string.Concat(System.Globalization.CultureInfo.InvariantCulture, "ListeString[", index, "].Chaine"), AjouterListeAttributCommentaire());
                        columnsElement.Add(column);
                        break;
                    default:
                        break;
                }

                // The index advances for every definition, including Rien and unknown types that
                // add no column. This keeps the column names and list positions aligned with the
                // definition order.
                index++;
            }

            // Element containName des colonnes divisées en groupe (type DataGridColumnGroup)
            columnsGroupsElement = new XElement(extendedDataGridElement.Name + ".ColumnGroups");
            extendedDataGridElement.Add(columnsGroupsElement);

            columnNames = string.Empty;
            // The group lists one name per definition, counting from 0. For 3 definitions the loop
            // builds "xCol0,xCol1,xCol2," before the trailing comma is removed.
            for (var colonneIndex = 0; colonneIndex < ((EditableAdapterBase<UIInstanceNupleDonneeDefinition>)infoDataGrid).Entity.ListeColonne.Count; colonneIndex++)
            {
                columnNames = string.Concat(System.Globalization.CultureInfo.InvariantCulture, columnNames, "xCol", colonneIndex, ",");
            }

            // At least one definition is required. With none, LastIndexOf returns -1 and Remove
            // throws.
            columnNames = columnNames.Remove(columnNames.LastIndexOf(",", StringComparison.OrdinalIgnoreCase));

            // Every column sits under a single shared "Valeurs" header.
            columnGroup = new XElement(ns + "ExtendedDataGridColumnGroup");
            nameAttribute = new XAttribute("Header", "Valeurs");
            columnGroup.Add(nameAttribute);

            var columnNamesAttribute = new XAttribute("ColumnNames", columnNames);
            columnGroup.Add(columnNamesAttribute);
            columnsGroupsElement.Add(columnGroup);
            return document;
        }

        /// <summary>
        /// Pour le formatage de données.
        /// </summary>
        /// <param name="donneeDefinition">Description de la donnée</param>
        /// <returns>La liste des attributs</returns>
        private static IEnumerable<XAttribute> AjouterListeAttributChiffre(DonneeDefinitionDansNuple donneeDefinition)
        {
            string formatSaisie = string.Empty;

            // Only the three numeric types set a format. Any other type leaves formatSaisie empty.
            if (donneeDefinition.TypeDonneeDefinition == EnumTypeDonnee.Decimal)
            {
                // The Numeric type always uses the fixed "9.2" monetary format and ignores the
                // definition's own Format.
                formatSaisie = FormattageDonneeRules.ConvertirFormatMonetaire("9.2");
            }
            else if (donneeDefinition.TypeDonneeDefinition == EnumTypeDonnee.Decimal)
            {
                int nbreChiffreApresLaVirgule = 0;
                int nbreChiffreAvantLaVirgule = 0;
                // The digit counts are filled by reference but are not used here. Only the
                // returned format string is kept.
                formatSaisie = FormattageDonneeRules.ConvertirFormatTextDecimal(donneeDefinition.Format, ref nbreChiffreApresLaVirgule, ref nbreChiffreAvantLaVirgule);
            }
            else if (donneeDefinition.TypeDonneeDefinition == EnumTypeDonnee.Entier)
            {
                // Format must parse as an integer under the invariant culture. Otherwise
                // Convert.ToInt32 throws and the grid is not built.
                formatSaisie = FormattageDonneeRules.ConvertirFormatTextEntier(Convert.ToInt32(donneeDefinition.Format, CultureInfo.InvariantCulture));
            }

            // Every numeric type is entered as a Double with fixed integer and decimal parts. Only
            // FormatText differs between the types.
            return new List<XAttribute>
                       {
                           new XAttribute("TextType", "Double"),
                           new XAttribute("FormatText", formatSaisie),
                           new XAttribute("FixedInteger", "true"),
                           new XAttribute("FixedDecimal", "true")
                       };
        }

        /// <summary>
        /// Pour la création de la liste des attributs
        /// </summary>
        /// <returns>La liste des attributs</returns>
        private static IEnumerable<XAttribute> AjouterListeAttributCommentaire()
        {
            return new List<XAttribute>
                       {
                           new XAttribute("DisplayMode", string.Format(CultureInfo.InvariantCulture, "{0}", CommentBoxDisplayMode.ReadOnlyDisplay))
                       };
        }

        /// <summary>
        /// Pour la création des colonnes
        /// </summary>
        /// <param name="nomTypeColonne">Le nom du type de colonne</param>
        /// <param name="nomColonne">Le nom de la colonne</param>
        /// <param name="identifiantColonne">L'identifiant de la colonne</param>
        /// <param name="entete">L'en tête de la colonne</param>
        /// <param name="definitionBinding">La définition du binding</param>
        /// <param name="largeur">La largeur de la colonne</param>
        /// <returns>Une colonne</returns>
        private static XElement AjouterColonne(string nomTypeColonne, string nomColonne, string identifiantColonne, string entete, string definitionBinding, int? largeur = null)
        {
            // The cast to IEnumerable<XAttribute> selects the overload with the attribute list
            // instead of the one taking a namespace.
            return AjouterColonne(nomTypeColonne, nomColonne, identifiantColonne, entete, definitionBinding, (IEnumerable<XAttribute>)null, largeur);
        }

        /// <summary>
        /// Pour l'ajout d'une colonne
        /// </summary>
        /// <param name="nomTypeColonne">Le nom du type de colonne</param>
        /// <param name="nomColonne">Le nom de la colonne</param>
        /// <param name="identifiantColonne">L'identifiant de la colonne</param>
        /// <param name="entete">L'en tête</param>
        /// <param name="definitionBinding">La liaison de la colonne</param>
        /// <param name="listeAttribut">Liste des attributs</param>
        /// <param name="largeur">La largeur de la colonne</param>
        /// <returns>Une colonne</returns>
        private static XElement AjouterColonne(string nomTypeColonne, string nomColonne, string identifiantColonne, string entete, string definitionBinding, IEnumerable<XAttribute> listeAttribut, int? largeur = null)
        {
            // Définition du namespace des contrôles
            XNamespace ns = "http://schemas.lanlavik.fr/tools/xaml/UI";
            // Columns made through this overload always use the same control namespace as the root
            // ExtendedDataGrid.
            return AjouterColonne(nomTypeColonne, nomColonne, identifiantColonne, entete, definitionBinding, ns, listeAttribut, largeur);
        }

        /// <summary>
        /// Pour l'ajout d'une colonne
        /// </summary>
        /// <param name="nomTypeColonne">Le nom du type de colonne</param>
        /// <param name="nomColonne">Le nom de la colonne</param>
        /// <param name="identifiantColonne">L'identifiant de la colonne</param>
        /// <param name="entete">L'en tête</param>
        /// <param name="definitionBinding">La liaison de la colonne</param>
        /// <param name="espaceDeNom">Le nom de l'espace de nom</param>
        /// <param name="listeAttribut">Liste des attributs</param>
        /// <param name="largeur">La largeur de la colonne</param>
        /// <returns>Une colonne</returns>
        private static XElement AjouterColonne(string nomTypeColonne, string nomColonne, string identifiantColonne, string entete, string definitionBinding, XNamespace espaceDeNom, IEnumerable<XAttribute> listeAttribut, int? largeur = null)
        {
            // Définition du namespace UIExtendedDataGridNuple
            XNamespace obUi = "clr-namespace:Lanlavik.Compta.Common.ApplicationParametree.Administrer;assembly=Lanlavik";

            // Définition du namespace de base
            XNamespace ax = "http://schemas.microsoft.com/winfx/2006/xaml";

            var columnElement = new XElement(espaceDeNom + nomTypeColonne);
            // x:Name gives the name that the ColumnGroups entry refers to, such as xCol0.
            var nameAttribute = new XAttribute(ax + "Name", nomColonne);
            columnElement.Add(nameAttribute);
            var headerAttribute = new XAttribute("Header", entete);
            columnElement.Add(headerAttribute);

            var headerTextWrappingAttribute = new XAttribute("HeaderTextWrapping", "Wrap");
            columnElement.Add(headerTextWrappingAttribute);

            // The attached property is written with the obUi namespace. It resolves at parse time
            // only because the root element declares that namespace under the "local" prefix.
            var uiExtendedDataGridNuple = new XAttribute(obUi + "UIExtendedDataGridNuple.Identifiant", identifiantColonne);
            columnElement.Add(uiExtendedDataGridNuple);

            // This wraps the path in a DataLink markup extension. For "ListeNum[2].Numeric" the
            // result is "{i:DataLink ListeNum[2].Numeric}".
            var bindingColonne = new XAttribute("Binding", string.Concat("{", string.Format(CultureInfo.InvariantCulture, "i:DataLink {0}", definitionBinding), "}"));
            columnElement.Add(bindingColonne);

            // Définit la largeur de la colonne
            if (largeur.HasValue)
            {
                // Width is written only when a value is supplied. No caller here passes one, so
                // the columns keep their default width.
                var attributeLargeur = new XAttribute("Width", largeur.Value);
                columnElement.Add(attributeLargeur);
            }

            // On ajoute les attributs
            if (listeAttribut != null)
            {
                // The extra attributes are appended after Name, Header, HeaderTextWrapping,
                // Identifiant and Binding. They must not repeat any of those names, because
                // XElement.Add throws on a duplicate attribute.
                foreach (XAttribute attribut in listeAttribut)
                {
                    columnElement.Add(attribut);
                }
            }

            return columnElement;
        }

        /// <summary>
        /// Get value
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns>valeur</returns>
        public static object GetIdentifiant(DependencyObject obj)
        {
            // This reads the value that the generated XAML sets through the attribute
            // "local:UIExtendedDataGridNuple.Identifiant".
            return obj.GetValue(IdentifiantProperty);
        }

        /// <summary>
        /// Set value
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="value">The value.</param>
        public static void SetIdentifiant(DependencyObject obj, object value)
        {
            obj.SetValue(IdentifiantProperty, value);
        }

        /// <summary>
        /// Valeur identifiant des colonnes
        /// </summary>
        public static readonly DependencyProperty IdentifiantProperty = DependencyProperty.RegisterAttached("Identifiant", typeof(object), typeof(UIExtendedDataGridNuple), new PropertyMetadata(null));
    }
}
