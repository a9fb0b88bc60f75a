using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Transformer.Paml;

namespace Lanlavik.Windows.Data.PropertyDescription
{
	using Internal;

	/// <summary>
	///   UpdatablePropertyDescriptor interface for manipulate updatable properties
	/// </summary>
	public interface IUpdatablePropertyDescriptor : IInputPropertyDescriptor
	{
		#region properties
		/// <summary>
		/// Enable notification on the provided property for the same value a a new value set.
		/// </summary>
		bool ChangeNotificationOnSameValueIsSupported { get; }

		#endregion

		#region methods

		/// <summary>
		///   Called when [changed].
		/// </summary>
		/// <param name="view">The current view that launches the update.</param>
		/// <param name="propertyChangeInformations">The property change informations.</param>
		void OnChanged(object view, PropertyChangeInfo propertyChangeInformations);

		#endregion
	}
}
