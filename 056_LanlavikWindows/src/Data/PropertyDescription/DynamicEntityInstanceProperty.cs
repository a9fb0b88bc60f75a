/*
 * Closes the generic entity-instance descriptor over DynamicEntity and DynamicView; only this
 * assembly can construct it.
 */
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data.PropertyDescription
{
	public sealed class DynamicEntityInstanceProperty : EntityInstanceProperty<Lanlavik.Data.DynamicEntity, DynamicView>
	{
		internal DynamicEntityInstanceProperty()
		{
		}
	}
}
