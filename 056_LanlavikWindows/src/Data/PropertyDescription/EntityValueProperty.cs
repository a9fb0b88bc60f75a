/*
 * Defines a value property whose getter and setter go through the view's entity by descriptor
 * name.
 */
using System.Linq.Expressions;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik;

namespace Lanlavik.Windows.Data.PropertyDescription
{
	public class EntityValueProperty<TEntity, TEntityView, TPropertyValue> : ValuePropertyDescriptor<TEntity, TEntityView, TPropertyValue>
		where TEntity : class
		where TEntityView : ViewBase<TEntity>
	{
		public EntityValueProperty(string name)
			: base(name)
		{
		}

		protected override TPropertyValue GetValue(TEntityView view)
		{
			// The read looks up the entity value by this descriptor's Name.
			return view.ReadInEntity<TPropertyValue>(this.Name);
		}

		protected override void SetValue(TEntityView view, TPropertyValue value)
		{
			// The write passes the descriptor itself rather than its name.
			view.WriteInEntity<TPropertyValue>(this, value);
		}
	}
}
