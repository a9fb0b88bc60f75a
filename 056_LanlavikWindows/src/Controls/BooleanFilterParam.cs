/*
 * Supplies the checklist rows for a boolean column instead of taking them from data: an optional
 * null row when IsThreeState is set, then true and false. Each row is created once on first use,
 * starts selected, holds its value both as OriginalValue and in OriginalValues, and gets its label
 * from FrameworkResources.
 */
using System.Collections.Generic;

namespace Lanlavik.Windows.Controls
{
    public class BooleanFilterParam : ListFilterParam
    {
        /// <summary>
        /// Cached rows; because SetDataList re-adds the same instances each time, a row's
        /// IsSelected survives repeated calls.
        /// </summary>
        private FilterParamElement _nullValueElement = null;
        private FilterParamElement _trueValueElement = null;
        private FilterParamElement _falseValueElement = null;

        /// <summary>
        /// Booléen triple état ou simple état
        /// </summary>
        public bool IsThreeState { get; set; } = false;

        /// <summary>
        /// Crée la liste de données à afficher
        /// </summary>
        /// <param name="dataList"> non utilisé </param>
        public override void SetDataList(IList<FilterParamElement> dataList)
        {
            // The dataList argument is ignored; the list is rebuilt from the cached rows on every
            // call, so a change of IsThreeState takes effect at the next call.
            DataList.Clear();

            if (IsThreeState)
            {
                DataList.Add(NullValueElement);
            }
            DataList.Add(TrueValueElement);
            DataList.Add(FalseValueElement);
        }

        private FilterParamElement NullValueElement
        {
            get
            {
                if (_nullValueElement == null)
                {
                    _nullValueElement = new FilterParamElement
                    {
                        IsSelected = true,
                        OriginalValue = null,
                        VisualValue = Lanlavik.FrameworkResources.Instance.GetString("ExtendedDataGridColumns.NullCheckBoxValueLabel"),
                    };
                    // OriginalValues is what the base predicate tests, so this null entry lets the
                    // row match null values and empty lists.
                    _nullValueElement.OriginalValues.Add(null);
                }
                return _nullValueElement;
            }
        }

        private FilterParamElement TrueValueElement
        {
            get
            {
                if (_trueValueElement == null)
                {
                    _trueValueElement = new FilterParamElement
                    {
                        IsSelected = true,
                        OriginalValue = true,
                        VisualValue = Lanlavik.FrameworkResources.Instance.GetString("ExtendedDataGridColumns.TrueValueLabel"),
                    };
                    _trueValueElement.OriginalValues.Add(true);
                }
                return _trueValueElement;
            }
        }

        private FilterParamElement FalseValueElement
        {
            get
            {
                if (_falseValueElement == null)
                {
                    _falseValueElement = new FilterParamElement
                    {
                        IsSelected = true,
                        OriginalValue = false,
                        VisualValue = Lanlavik.FrameworkResources.Instance.GetString("ExtendedDataGridColumns.FalseValueLabel"),
                    };
                    _falseValueElement.OriginalValues.Add(false);
                }
                return _falseValueElement;
            }
        }

    }
}
