namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Représente un élément BoolInputSetting.
	/// </summary>
	public class BoolInputSettingElement : BoolInputSettingType, IInputSettingElement
	{
		/// <summary>
		/// Adds no attributes of its own beyond those of its base types.
		/// </summary>
		public BoolInputSettingElement()
		{

		}
	}
}
