/*
 * Abstract base whose constructor adds string Id and Description attributes, so each derived
 * parameter type starts with both.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public abstract class ParamBaseType : ElementBase
    {
        #region CTOR

        public ParamBaseType()
        {
            Attributes.Add(new StringAttribute("Id") { ParentElementName = "ParamBase"});
            Attributes.Add(new StringAttribute("Description") { ParentElementName = "ParamBase" });
        }
        #endregion
    }
}
