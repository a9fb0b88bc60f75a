/*
 * Shows the advanced filter dialog over a module obtained from the object provider and writes the
 * result back into the caller's lists. ShowDialog snapshots the filters, lets the module edit its
 * own copy, then on OK replaces the caller's filters with the module's entities, and on any other
 * result restores the snapshot. When a choice of other fields is given, fields that the module's
 * field provider holds but the caller's list lacks are cloned into the caller's allowed fields.
 */
using Lanlavik.Windows.Controls.AdvancedFilter;
using System.Linq;
using System.Collections.Generic;
using Data = Lanlavik.Data;
using System.Windows;
using System.Reflection;
using System.Windows.Markup;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Data.AdvancedFilter;

namespace Lanlavik.Windows.Data.AdvancedFilter
{
    /// <summary>
    /// Interaction logic for AdvancedFilterForm.xaml
    /// </summary>
    public partial class AdvancedFilterForm : Lanlavik.Progiciel.Windows.UIForm
    {
        #region Initialisation

        private void InitializeModule(Lanlavik.ComponentModel.IObjectProvider provider)
        {
            Module = provider.InstanceFor(AdvancedFilterModule.Description);
        }

        #region Module

        public new AdvancedFilterModule Module
        {
            get { return (AdvancedFilterModule)base.InternalModule; }
            set { base.InternalModule = value; }
        }

        #endregion

        #endregion

        #region Constructeur / Destructeur

        public AdvancedFilterForm(Lanlavik.ComponentModel.IObjectProvider provider)
            : base()
        {
            InitializeComponent();

            InitializeModule(provider);
        }

        #endregion

        #region Methodes

        public DialogResult ShowDialog(IList<FilterElement> filters, IList<FilterField> allowedFields, bool isOtherFielsVisible = true, OtherFieldsChoice otherFieldsChoice = null)
        {
            //Copie du filtre
            List<FilterElement> temp = new List<FilterElement>();
            // The snapshot is taken before Initialize, which adds a default blank group to an
            // empty list, so a cancel restores the list exactly as it was passed.
            Lanlavik.Data.CloneableManager.DeepCopy(filters, temp);
            Module.Initialize(filters, allowedFields, isOtherFielsVisible, otherFieldsChoice);
            DialogResult result = base.ShowDialog();

            // The list is cleared in every case, so an OK that leaves only the blank seeded filter
            // returns an empty list.
            filters.Clear();

            if (result == DialogResult.OK)
            {
                if (Module.FiltreVide() == false)
                {
                    foreach (var filter in Module.CurrentItems)
                    {
                        filters.Add(filter.Entity);
                    }
                }
            }
            else
            {
                foreach (FilterElement filter in temp)
                {
                    filters.Add(filter);
                }
            }

            // Fields are matched by Id, so a field already in allowedFields is never added twice,
            // and each new one is added as a deep copy.
            if (otherFieldsChoice != null)
            {
                List<FilterField> allowedFieldsRecherche = allowedFields.ToList<FilterField>();
                foreach (var filterField in Module.InstanceFor(FilterFieldBusinessDataProvider.DefaultDescription).GetAllowedFields)
                {
                    if (allowedFieldsRecherche.Exists(x => x.Id.Equals(filterField.Id)) == false)
                    {
                        FilterField clonedFilterField = new FilterField();
                        Lanlavik.Data.CloneableManager.DeepCopy(filterField,clonedFilterField);
                        allowedFields.Add(clonedFilterField);
                    }
                }
            }

            return result;
        }

        #endregion

        #region Proprietees

        public override bool IsScrollableDefault
        {
            get
            {
                return false;
            }
        }

        #endregion
    }
}
