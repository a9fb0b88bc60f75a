/*
 * Provides designer views for a data grid's columns element, its column groups element and a
 * column group element, each as a generic class constrained to its model type plus a closed
 * subclass. The columns view adds the input column model to the base list of included child types
 * and lists only the input column view as an allowed child ancestor. The column groups view lists
 * only the column group view, and a column group view permits deletion.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public class DataGrid_ColumnsElementView<TElement> : ElementBaseView<TElement> // pour chq type 1 VM de base commune + 1 VM enfant spécialisé.
        where TElement : Lanlavik.Transformer.Paml.Designer.Model.DataGrid_ColumnsElement
    {

        public override IList<Type> IncludedChildrenTypes
        {
            get
            {
                // The base list is kept and extended rather than replaced, with the input column
                // model type appended after whatever the base already includes.
                var l = base.IncludedChildrenTypes;
                l.Add(typeof(Lanlavik.Transformer.Paml.Designer.Model.InputColumnElement));
                return l;
            }
        }

        public override IEnumerable<Type> AllowedChildrenAncestorsTypes
        {
            get
            {
                // A fresh single-item list is returned on each get.
                var l = new List<Type>();
                l.Add(typeof(InputColumnElementView));
                return l;
            }
        }



    }

    public class DataGrid_ColumnsElementView : DataGrid_ColumnsElementView<Lanlavik.Transformer.Paml.Designer.Model.DataGrid_ColumnsElement>
    {

    }

    public class ColumnGroupElementView<TElement> : ElementBaseView<TElement>
    where TElement : Lanlavik.Transformer.Paml.Designer.Model.ColumnGroupElement
    {
        /// <summary>
        /// Returns true unconditionally for column groups.
        /// </summary>
        public override bool IsDeleteAllowed => true;
    }

    public class ColumnGroupElementView : ColumnGroupElementView<Lanlavik.Transformer.Paml.Designer.Model.ColumnGroupElement>
    {
    }

    public class DataGrid_ColumnGroupsElementView<TElement> : ElementBaseView<TElement> // pour chq type 1 VM de base commune + 1 VM enfant spécialisé.
        where TElement : Lanlavik.Transformer.Paml.Designer.Model.DataGrid_ColumnGroupsElement
    {

        public override IEnumerable<Type> AllowedChildrenAncestorsTypes
        {
            get
            {
                // Only the column group view is listed, in a list built anew on each get.
                var l = new List<Type>();
                l.Add(typeof(ColumnGroupElementView));
                return l;
            }
        }

    }

    public class DataGrid_ColumnGroupsElementView : DataGrid_ColumnGroupsElementView<Lanlavik.Transformer.Paml.Designer.Model.DataGrid_ColumnGroupsElement>
    {
    }
}
