/*
 * Provides list-module shortcuts: the first fixes the view type to EntityViewBase<TEntity>, the
 * second fixes the manager to UIListModuleManager, and both pass module options on to their base.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

using ListView = System.Windows.Controls.ListView;

namespace Lanlavik.Windows.Data
{
	public abstract class UIListModule<TEntity> : UIListModule<TEntity, EntityViewBase<TEntity>>
		where TEntity : class
	{
		public UIListModule() { }
		public UIListModule(params UIModuleOption[] moduleOptions) : base(moduleOptions) { }
	}
	public abstract class UIListModule<TEntity, TEntityView> : UIListModule<TEntity, TEntityView, UIListModuleManager>
		where TEntity : class
		where TEntityView : ViewBase<TEntity>
	{
		public UIListModule() { }
		public UIListModule(params UIModuleOption[] moduleOptions) : base(moduleOptions) { }
	}
}
