/*
 * Describes how one grouping level of an ExtendedDataGrid is shown. It holds a header section, a
 * footer section and an optional DataContextType from which each group gets a data context.
 * GetDataContextForGroup is the main path: it takes a context raised by an
 * ExtendedPropertyGroupDescription or builds one by reflection, wraps it as an IGroupEntityView,
 * and initializes that view with the owner grid's items source, the group and its criteria.
 * Reflection results derived from DataContextType are cached in private fields and cleared
 * whenever that property changes. DataGridOwner must be set before a group context is built,
 * because its ItemsSource is read there.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Lanlavik.Windows.Data;
using System.Collections;
using System;
using System.Windows.Media.Effects;
using System.Windows.Xps.Packaging;
using System.Windows.Xps.Serialization;
using System.Windows.Markup;
using Lanlavik.ComponentModel;
using System.Reflection;
using System.ComponentModel.Design.Serialization;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// RuntimeNameProperty maps x:Name onto Name, and ContentProperty sends child XAML elements
	/// into Informations.
	/// </summary>
	[RuntimeNameProperty( "Name" )]
	[ContentProperty( "Informations" )]
	public class ExtendedDataGridGroupDescription : DependencyObject
	{
		#region Private members

		/// <summary>
		/// Owner grid, also pushed down to the header and footer sections.
		/// </summary>
		private ExtendedDataGrid _dataGridOwner;
		/// <summary>
		/// Tri-state caches where null means not yet computed.
		/// </summary>
		private bool? _dataContextTypeIsGroupEntityView;
		private bool? _dataContextTypeIsEntityView;
		/// <summary>
		/// Type argument T found on GroupEntityViewBase&lt;T&gt; or EntityViewBase&lt;T&gt; in
		/// DataContextType's base chain.
		/// </summary>
		private Type _dataContextEntityType;

		/// <summary>
		/// The next three are lazily computed from DataContextType.
		/// </summary>
		private Type _intermediateViewGenericType;
		private PropertyInfo _intermediateViewGroupItemProperty;
		private ConstructorInfo _groupViewConstructor;
		#endregion

		#region Public properties

		public string Name { get { return ExtendedDataGridHelper.GetName( this ); } set { ExtendedDataGridHelper.SetName( this, value ); } }
		static readonly DependencyProperty GroupPropertyNameProperty = DependencyProperty.Register( "GroupPropertyName", typeof( string ), typeof( ExtendedDataGridGroupDescription ), new UIPropertyMetadata( null, new PropertyChangedCallback( GroupPropertyNamePropertyChanged ) ) );
		public string GroupPropertyName { get { return (string)GetValue( GroupPropertyNameProperty ); } set { SetValue( GroupPropertyNameProperty, value ); } }
		private static void GroupPropertyNamePropertyChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
		{
		}
		public static DependencyProperty GroupExpanderDescriptionProperty = DependencyProperty.Register( "GroupExpanderDescription", typeof( ExtendedDataGridGroupHeaderDescription ), typeof( ExtendedDataGridGroupDescription ), new UIPropertyMetadata( null, new PropertyChangedCallback( GroupExpanderDescriptionPropertyChanged ) ) );
		public ExtendedDataGridGroupHeaderDescription GroupExpanderDescription
		{
			get
			{
				var result = (ExtendedDataGridGroupHeaderDescription)GetValue( GroupExpanderDescriptionProperty );
				return result;
			}
			set
			{
				SetValue( GroupExpanderDescriptionProperty, value );
			}
		}
		private static void GroupExpanderDescriptionPropertyChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
		{
			var gd = (ExtendedDataGridGroupDescription)sender;
		}
		public static DependencyProperty GroupFooterDescriptionProperty = DependencyProperty.Register( "GroupFooterDescription", typeof( ExtendedDataGridGroupFooterDescription ), typeof( ExtendedDataGrid ), new UIPropertyMetadata( null, new PropertyChangedCallback( GroupFooterDescriptionPropertyChanged ) ) );
		public ExtendedDataGridGroupFooterDescription GroupFooterDescription
		{
			get
			{
				var result = (ExtendedDataGridGroupFooterDescription)GetValue( GroupFooterDescriptionProperty );
				return result;
			}
			set
			{
				SetValue( GroupFooterDescriptionProperty, value );
			}
		}
		/// <summary>
		/// Informations de l'en-tête du groupe déclarées directement dans la description (contenu XAML) : ce sont celles
		/// de la première ligne de <see cref="GroupExpanderDescription"/>, en-tête et ligne étant créés au besoin.
		/// </summary>
		public System.Collections.ObjectModel.ObservableCollection<ExtendedDataGridInformationComponent> Informations
		{
			get
			{
				if ( GroupExpanderDescription == null )
					GroupExpanderDescription = new ExtendedDataGridGroupHeaderDescription();
				if ( GroupExpanderDescription.SummaryLines.Count == 0 )
					GroupExpanderDescription.SummaryLines.Add( new ExtendedDataGridInformationRow() );
				return GroupExpanderDescription.SummaryLines[0].Informations;
			}
		}
		private static void GroupFooterDescriptionPropertyChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
		{
			var gd = (ExtendedDataGridGroupDescription)sender;
		}

		public static readonly DependencyProperty DataContextTypeProperty = DependencyProperty.Register( "DataContextType", typeof( Type ), typeof( ExtendedDataGridGroupDescription ), new FrameworkPropertyMetadata( null, new PropertyChangedCallback( DataContextTypePropertyChanged ) ) );
		public Type DataContextType
		{
			get { return (Type)GetValue( DataContextTypeProperty ); }
			set { SetValue( DataContextTypeProperty, value ); }
		}
		/// <summary>
		/// Resetting the caches makes the next read of each lazy property recompute it from the new
		/// type.
		/// </summary>
		private static void DataContextTypePropertyChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
		{
			var gd = (ExtendedDataGridGroupDescription)sender;

			// Every cached value derived from DataContextType is reset here.
			gd._groupViewConstructor = null;
			gd._intermediateViewGenericType = null;
			gd._intermediateViewGroupItemProperty = null;
			gd._dataContextTypeIsGroupEntityView = null;
			gd._dataContextTypeIsEntityView = null;
			gd._dataContextEntityType = null;
		}

		protected internal ExtendedDataGrid DataGridOwner
		{
			get { return _dataGridOwner; }
			internal set
			{
				// Only a changed grid is pushed down to the sections, so assigning the same grid
				// again does nothing.
				if( _dataGridOwner != value )
				{
					_dataGridOwner = value;

					if( GroupFooterDescription != null ) GroupFooterDescription.DataGridOwner = _dataGridOwner;
					if( GroupExpanderDescription != null ) GroupExpanderDescription.DataGridOwner = _dataGridOwner;
				}
			}
		}
		protected Type DataContextEntityType
		{
			get
			{
				if( _dataContextEntityType == null )
				{
					// Walks from DataContextType up toward object and stops at the first
					// GroupEntityViewBase<T> or EntityViewBase<T>. For example, MyView :
					// EntityViewBase<Customer> gives Customer. If nothing matches, the field stays
					// null and the walk runs again on the next read.
					for( Type thisType = this.DataContextType; thisType != typeof( object ); thisType = thisType.BaseType )
					{
						var currentType =
						    thisType.IsGenericType
						        ? thisType.GetGenericTypeDefinition()
						        : thisType;

						if( currentType == typeof( Lanlavik.Windows.Data.GroupEntityViewBase<> ) || currentType == typeof( Lanlavik.Windows.Data.EntityViewBase<> ) )
						{
							_dataContextEntityType = thisType.GetGenericArguments()[ 0 ];
							break;
						}
					}

				}
				return _dataContextEntityType;
			}
		}
		protected bool DataContextTypeIsGroupEntityView
		{
			get
			{
				if( !_dataContextTypeIsGroupEntityView.HasValue )
				{
					// True only when DataContextType derives from EntityViewBase<> and also
					// implements IGroupEntityView. Only a true result is cached; false is
					// recomputed on each read.
					if( this.DataContextType != null && DataContextTypeIsEntityView && IsGroupEntityView(this.DataContextType))
					{
						_dataContextTypeIsGroupEntityView = true;
						return true;
					}
					else
					{
						return false;
					}
				}
				else
					return _dataContextTypeIsGroupEntityView.Value;
			}
		}
		protected bool DataContextTypeIsEntityView
		{
			get
			{
				// Only a true result is cached here too.
				if( !_dataContextTypeIsEntityView.HasValue )
				{
					if( this.DataContextType != null && IsEntityView( this.DataContextType ) )
					{
						_dataContextTypeIsEntityView = true;
						return true;
					}
					else
					{
						return false;
					}
				}
				else
					return _dataContextTypeIsEntityView.Value;
			}
		}

		/// <summary>
		/// Closes RootGroupEntityViewBase&lt;&gt; over DataContextType. For example, MyView gives
		/// RootGroupEntityViewBase&lt;MyView&gt;.
		/// </summary>
		private Type IntermediateViewGenericType
		{
			get
			{
				if( _intermediateViewGenericType == null )
				{
					var rootGroupGEVBaseType = typeof( RootGroupEntityViewBase<> );

					_intermediateViewGenericType = rootGroupGEVBaseType.MakeGenericType( this.DataContextType );
				}
				return _intermediateViewGenericType;
			}
		}
		private PropertyInfo IntermediateViewGroupItemProperty
		{
			get
			{
				if( _intermediateViewGroupItemProperty == null )
				{
					var type = IntermediateViewGenericType;
					// Null when the closed type has no public GroupItem property.
					_intermediateViewGroupItemProperty = type.GetProperty( "GroupItem" );
				}
				return _intermediateViewGroupItemProperty;
			}
		}
		private ConstructorInfo GroupViewConstructor
		{
			get
			{
				if( _groupViewConstructor == null )
				{
					// Public parameterless constructor, or null if the type has none, in which
					// case CreateGroupViewInstance returns null.
					_groupViewConstructor = this.DataContextType.GetConstructor( Type.EmptyTypes );
				}
				return _groupViewConstructor;
			}
		}

		#endregion

		#region Constructors
		public ExtendedDataGridGroupDescription()
		{
			this._intermediateViewGenericType = null;
			this._intermediateViewGroupItemProperty = null;
		}
		#endregion

		#region Static and protected methods

		/// <summary>
		/// Uses the runtime type of the object.
		/// </summary>
		protected static bool IsGroupEntityView( object objectToAnalyze )
		{
			var type = objectToAnalyze.GetType();
			return IsGroupEntityView( type );
		}
		protected static bool IsGroupEntityView( Type type )
		{
			if( type != null )
			{
				// GetInterfaces also returns interfaces inherited from base types, so a derived
				// view still matches.
				var interfaces = type.GetInterfaces();
				foreach( var objInterface in interfaces )
				{
					if( objInterface.Equals( typeof( IGroupEntityView ) ) )
						return true;
				}
			}
			return false;
		}
		protected static bool IsEntityView( object objectToAnalyze )
		{
			var type = objectToAnalyze.GetType();
			return IsEntityView( type );
		}
		protected static bool IsEntityView( Type type )
		{
			if( type != null )
			{
				return IsSubclassOfRawGeneric( typeof( EntityViewBase<> ), type );
			}
			return false;
		}

		/// <summary>
		/// Compares each type in toCheck's base chain, reduced to its open generic definition, with
		/// generic. For MyView : EntityViewBase&lt;Customer&gt;, MyView does not match, then
		/// EntityViewBase&lt;Customer&gt; reduces to EntityViewBase&lt;&gt; and matches, giving
		/// true. Reaching object gives false.
		/// </summary>
		protected static bool IsSubclassOfRawGeneric( Type generic, Type toCheck )
		{
			while( toCheck != typeof( object ) )
			{
				var cur =
				    toCheck.IsGenericType
				        ? toCheck.GetGenericTypeDefinition()
				        : toCheck;
				if( generic == cur )
				{
					return true;
				}
				toCheck = toCheck.BaseType;
			}
			return false;
		}

		private IGroupEntityView CreateIntermediateGroupeView( object groupItem )
		{
			var intermediateViewType = this.IntermediateViewGenericType;

			if( intermediateViewType != null )
			{
				// The instance comes from the TypeDescriptorManager factory with groupItem as
				// argument. The as cast yields null if the result is not an IGroupEntityView.
				return TypeDescriptorManager.GetInstance(intermediateViewType).CreateInstance(groupItem) as IGroupEntityView;
			}
			return null;
		}

		private object CreateGroupViewInstance()
		{
			var constructor = this.GroupViewConstructor;
			if( constructor != null )
			{
				return constructor.Invoke( null );
			}
			return null;
		}

		#endregion

		/// <summary>
		/// Returns the per-group data context, or null when no view could be produced. entity is
		/// filled only when a context of the entity type was supplied, and it is then passed to
		/// Initialize.
		/// </summary>
		protected internal object GetDataContextForGroup( PropertyGroupDescription dataGroupDescription, IList<object> criterias, CollectionViewGroup items )
		{
			object entity = null;
			IGroupEntityView collection = null;

			if( this.DataContextType != null )
			{
				object dataContext = null;

				// Only an ExtendedPropertyGroupDescription can supply a context through its event.
				// A null event argument or null DataContext leaves dataContext null, so one is
				// built below.
				var extendedDataGroupDescription = dataGroupDescription as ExtendedPropertyGroupDescription;
				if( extendedDataGroupDescription != null )
				{
					InitializeDataContextForGroupEventArgs evt;
					extendedDataGroupDescription.RaiseInitializeDataContextForGroup( criterias, items, out evt );
					if( evt != null && evt.DataContext != null )
					{
						dataContext = evt.DataContext;
					}
				}

				if( DataContextTypeIsGroupEntityView )
				{
					if( dataContext == null )
					{
						collection = this.CreateGroupViewInstance() as IGroupEntityView;
					}
					else
					{
						// An exact DataContextType instance is used as the view itself. An
						// instance of the entity type T gets a new view and is passed on as
						// entity. Any other type leaves collection null, so nothing is initialized
						// and null is returned.
						if( this.DataContextType == dataContext.GetType() )
						{
							collection = dataContext as IGroupEntityView;
						}
						else if( this.DataContextEntityType == dataContext.GetType() )
						{
							collection = this.CreateGroupViewInstance() as IGroupEntityView;
							entity = dataContext;
						}
					}
				}
				else if( DataContextTypeIsEntityView && DataContextType != null )
				{
					// Plain entity views are not group views. Either the supplied context or a new
					// DataContextType instance becomes the group item, which is wrapped in a
					// RootGroupEntityViewBase<DataContextType>.
					object groupItem = null;

					if( dataContext != null )
					{
						groupItem = dataContext;
					}
					else
					{
						try
						{
							groupItem = Activator.CreateInstance( DataContextType );
							if( groupItem == null )
								throw new InvalidOperationException( "La vue à injecter doit être fournie" );

							Diagnostics.Trace.WriteLine( "ExtendedDataGridGroupDescription : La vue à injecter doit être fournie", Diagnostics.TraceLevel.Error );
						}
						catch( Exception )
						{
							// Any failure while creating the instance surfaces as this
							// InvalidOperationException, and the original exception is not kept as
							// its inner exception.
							throw new InvalidOperationException( "La vue à injecter doit être fournie" );
						}
					}

					collection = this.CreateIntermediateGroupeView( groupItem );
				}
			}
			else
			{
				// Without DataContextType, every group gets an EmptyGroupEntityViewBase.
				collection = new EmptyGroupEntityViewBase();
			}

			if( collection != null )
			{
				// When the parent group is grouped by a PropertyGroupDescription, its property
				// name locates the grid column whose value conversion is handed to the view.
				// Otherwise column stays null.
				var parentGroup = items.GetParent().GetGroupBy() as PropertyGroupDescription;
				IConvertedValueColumn column = null;

				if( parentGroup != null )
				{
					column = ExtendedDataGridUtils.FindColumnFromGroupPropertyName(this.DataGridOwner, parentGroup.PropertyName) as IConvertedValueColumn;
				}

				// ItemsSource is passed as IListViewInternal, which is null when the source is not
				// one.
				collection.Initialize( this.DataGridOwner.ItemsSource as IListViewInternal, items, criterias, entity, column );
			}

			return collection;
		}

	}
}
