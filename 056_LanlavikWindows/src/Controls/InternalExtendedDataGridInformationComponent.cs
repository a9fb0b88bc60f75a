using System;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// This class represents internal informations for a summary row
	/// </summary>
	internal sealed class InternalExtendedDataGridInformationComponent : ExtendedDataGridInformationComponent
	{
		/// <summary>
		/// Stores the current parent component
		/// </summary>
		private readonly ExtendedDataGridInformationComponent _parentComponent;


		/// <summary>
		/// Initializes a new instance of the <see cref="InternalExtendedDataGridInformationComponent"/> class
		/// </summary>
		/// <param name="parentComponent">The parent component</param>
		/// <param name="dataContext">The datacontext</param>
		internal InternalExtendedDataGridInformationComponent(ExtendedDataGridInformationComponent parentComponent, object dataContext)
		{
			if (parentComponent == null)
				throw new ArgumentNullException("parentComponent");

			_parentComponent = parentComponent;
			DataContext = dataContext;

			// The total link is set up before the properties are copied from the parent.
			if (parentComponent.TextDataTotalLink != null)
			{
				InitDataTotalLink(TextProperty, parentComponent.TextDataTotalLink);
			}

			// Local values are mirrored from the parent, and the parent's template is reused so
			// the copy renders in the same way.
			SyncProperties();
		}


		/// <summary>
		/// Gets the parent component
		/// </summary>
		public ExtendedDataGridInformationComponent ParentComponent
		{
			get { return _parentComponent; }
		}


		/// <summary>
		/// Synchronize component properties
		/// </summary>
		private void SyncProperties()
		{
			ExtendedDataGridUtils.SyncDependencyObjectProperty(ParentComponent, this, TextAlignmentProperty);
			ExtendedDataGridUtils.SyncDependencyObjectProperty(ParentComponent, this, TextProperty);
			ExtendedDataGridUtils.SyncDependencyObjectProperty(ParentComponent, this, Lanlavik.Windows.Rights.FunctionManager.OverrideVisibilityProperty);
			ExtendedDataGridUtils.SyncDependencyObjectProperty(ParentComponent, this, BackgroundProperty);
			ExtendedDataGridUtils.SyncDependencyObjectProperty(ParentComponent, this, ForegroundProperty);
			ExtendedDataGridUtils.SyncDependencyObjectProperty(ParentComponent, this, FormatTextProperty);
			Template = ParentComponent.Template;
		}
	}
}
