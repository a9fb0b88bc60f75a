using System.Linq;
using System.Windows;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// This class represents internal informations for a summary row
	/// </summary>
	internal sealed class InternalExtendedDataGridInformationRow : ExtendedDataGridInformationRow
	{
		private ExtendedDataGridInformationRow _parentSummaryLine;


		/// <summary>
		/// Initializes a new instance of the <see cref="InternalExtendedDataGridInformationRow"/> class
		/// </summary>
		/// <param name="parentSummaryLine">The parent summary line</param>
		/// <param name="dataContext">The datacontext</param>
		internal InternalExtendedDataGridInformationRow(ExtendedDataGridInformationRow parentSummaryLine, object dataContext)
		{
			// The parent must be assigned before CloneComponents, which reads
			// ParentSummaryLine.Informations.
			_parentSummaryLine = parentSummaryLine;
			DataContext = dataContext;
			CloneComponents();
			SyncProperties();
		}


		/// <summary>
		/// Clone all components from parent summary line
		/// </summary>
		private void CloneComponents()
		{
			foreach (ExtendedDataGridInformationComponent component in ParentSummaryLine.Informations)
			{
				// Each parent component is copied for this row's data context, so the same summary
				// definition can show values for a different context.
				var clonedComponent = new InternalExtendedDataGridInformationComponent(component, DataContext);
				Informations.Add(clonedComponent);
			}
		}


		/// <summary>
		/// Gets the parent summary line
		/// </summary>
		public ExtendedDataGridInformationRow ParentSummaryLine
		{
			get
			{
				return _parentSummaryLine;
			}
			set
			{
				_parentSummaryLine = value;
			}
		}


		/// <summary>
		/// Gets or sets the internal grid
		/// </summary>
		protected internal override ExtendedDataGridChildPart InternalGrid
		{
			get
			{
				return base.InternalGrid;
			}
			set
			{
				base.InternalGrid = value;
				// A -1 left margin shifts the inner grid one pixel to the left.
				value.Margin = new Thickness(-1, 0, 0, 0);
			}
		}


		/// <summary>
		/// Gets the summary line DataGrid internal style
		/// </summary>
		protected override Style StyleDataGrid
		{
			get 
			{ 
				return (Style)Application.Current.Resources["SummaryLineExtendedDataGridWithGroup"];
			}
		}


		/// <summary>
		/// Gets the associate reference informations component to the specified visual component
		/// </summary>
		/// <param name="visualComponent">the visual component</param>
		/// <returns>The refernce component</returns>
		protected override ExtendedDataGridInformationComponent GetReferenceComponent(ExtendedDataGridInformationComponent visualComponent)
		{
			if (visualComponent != null)
			{
				// Every component in this row is an InternalExtendedDataGridInformationComponent,
				// so the cast relies on that and returns the parent it was copied from.
				return (visualComponent as InternalExtendedDataGridInformationComponent).ParentComponent;
			}

			return null;
		}


		/// <summary>
		/// Gets the information component associated with the specified DataGridColumn
		/// </summary>
		/// <param name="name">The child ExtendedDataGridColumn's name</param>
		/// <returns>The ExtendedDataGridInformationComponent object</returns>
		protected override ExtendedDataGridInformationComponent GetCellSummaryInformationByColumnName(string name)
		{
			// Cells are matched by their parent's ColumnName, because only the parent components
			// carry the column association.
			return Informations.Where(i => (((i as InternalExtendedDataGridInformationComponent).ParentComponent is ExtendedDataGridInformationCell) &&
											((((i as InternalExtendedDataGridInformationComponent).ParentComponent as ExtendedDataGridInformationCell).ColumnName == name))
									  )).FirstOrDefault();
		}


		/// <summary>
		/// Synchronize properties
		/// </summary>
		private void SyncProperties()
		{
			ExtendedDataGridUtils.SyncDependencyObjectProperty(ParentSummaryLine, this, BackgroundProperty);
			ExtendedDataGridUtils.SyncDependencyObjectProperty(ParentSummaryLine, this, Lanlavik.Windows.Rights.FunctionManager.OverrideVisibilityProperty);
		}
	}
}
