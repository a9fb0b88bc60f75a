namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Représente un élément DateInputSetting.
	/// </summary>
	public class DateInputSettingElement : InputSettingBaseType, IInputSettingElement
	{
		#region Constructors

		/// <summary>
		/// Adds nothing beyond its base type.
		/// </summary>
		public DateInputSettingElement()
		{
		}

		#endregion
	}
}
