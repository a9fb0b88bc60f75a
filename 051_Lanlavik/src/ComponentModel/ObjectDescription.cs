/*
 * A scope-bound object description whose instances are made with TObject's parameterless
 * constructor, which the type constraint guarantees.
 */
#region Usings

using Lanlavik.ComponentModel.Internal;

#endregion

namespace Lanlavik.ComponentModel
{
	/// <summary>
	/// Représente une description d'objet
	/// </summary>
	public sealed class ObjectDescription<TObject> : ObjectDescriptionBase<TObject> where TObject : class, new()
	{
        public ObjectDescription(ObjectScope scope)
            : base(scope)
		{
		}

        protected override TObject CreateInstance()
        {
            return new TObject();
        }
	}
}
