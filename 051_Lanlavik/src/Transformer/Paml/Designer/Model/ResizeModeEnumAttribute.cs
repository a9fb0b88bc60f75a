/*
 * String attribute listing NoResize, CanMinimize, CanResize and CanResizeWithGrip in
 * AutorizedValues; the named overload chains here.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	public class ResizeModeEnumAttribute : StringAttribute
	{
		public ResizeModeEnumAttribute()
		{
			AutorizedValues.Add("NoResize");
			AutorizedValues.Add("CanMinimize");
			AutorizedValues.Add("CanResize");
			AutorizedValues.Add("CanResizeWithGrip");
		}
		public ResizeModeEnumAttribute(string name)
			: this()
		{
			this.Name = name;
		}
	}
}
