/*
 * String attribute listing Down, Right, Left and Up in AutorizedValues; the named constructor
 * chains to this setup.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class ExpandDirectionEnumAttribute : StringAttribute
	{
		public ExpandDirectionEnumAttribute()
		{
			AutorizedValues.Add("Down");
			AutorizedValues.Add("Right");
			AutorizedValues.Add("Left");
			AutorizedValues.Add("Up");
		}

		public ExpandDirectionEnumAttribute(string name)
			: this()
		{
			this.Name = name;
		}
	}
}
