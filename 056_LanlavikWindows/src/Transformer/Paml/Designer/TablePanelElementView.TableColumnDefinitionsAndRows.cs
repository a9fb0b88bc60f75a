/*
 * Supplies designer views for a table panel's column definitions and rows elements, which follow
 * the same pattern. Each takes the base list of included child types and appends its own model
 * type, column definition or row. Each names the matching view as the sole allowed child ancestor
 * type, and closed subclasses bind each view to its model type.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public class TablePanel_TableColumnDefinitionsElementView<TElement> : ElementBaseView<TElement> // pour chq type 1 VM de base commune + 1 VM enfant spécialisé.
        where TElement : Lanlavik.Transformer.Paml.Designer.Model.TablePanel_TableColumnDefinitionsElement
    {

        public override IList<Type> IncludedChildrenTypes
        {
            get
            {
                // Base entries are kept; the column definition model type is appended after them.
                var l = base.IncludedChildrenTypes;
                l.Add(typeof(Lanlavik.Transformer.Paml.Designer.Model.TableColumnDefinitionElement));
                return l;
            }
        }

        public override IEnumerable<Type> AllowedChildrenAncestorsTypes
        {
            get
            {
                var l = new List<Type>();
                // A fresh single-item list is returned on each get.
                l.Add(typeof(TableColumnDefinitionElementView));
                return l;
            }
        }

        

    }

    

    public class TablePanel_TableColumnDefinitionsElementView : TablePanel_TableColumnDefinitionsElementView<Lanlavik.Transformer.Paml.Designer.Model.TablePanel_TableColumnDefinitionsElement>
    {

    }

    public class TablePanel_TableRowsElementView<TElement> : ElementBaseView<TElement> // pour chq type 1 VM de base commune + 1 VM enfant spécialisé.
     where TElement : Lanlavik.Transformer.Paml.Designer.Model.TablePanel_TableRowsElement
    {

        public override IList<Type> IncludedChildrenTypes
        {
            get
            {
                // As for column definitions, the row model type is appended to the list the base
                // supplies.
                var l = base.IncludedChildrenTypes;
                l.Add(typeof(Lanlavik.Transformer.Paml.Designer.Model.TableRowElement));
                return l;
            }
        }

        public override IEnumerable<Type> AllowedChildrenAncestorsTypes
        {
            get
            {
                var l = new List<Type>();
                // Only the row view is listed, in a list built anew on each get.
                l.Add(typeof(TableRowElementView));
                return l;
            }
        }



    }

    public class TablePanel_TableRowsElementView : TablePanel_TableRowsElementView<Lanlavik.Transformer.Paml.Designer.Model.TablePanel_TableRowsElement>
    {

    }
}
