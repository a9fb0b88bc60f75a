namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Représente un élément DoubleInputSetting.
	/// </summary>
	public class DoubleInputSettingElement : TextBaseInputSettingType, IInputSettingElement
	{
		#region Constructors

		/// <summary>
		/// Adds nothing beyond its base type.
		/// </summary>
		public DoubleInputSettingElement()
		{
		}

		#endregion
	}
}
