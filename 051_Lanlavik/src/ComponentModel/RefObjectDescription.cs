/*
 * An application-scoped description of TAncestorObject that creates nothing itself: TranslateFor
 * points its translation slot to a concrete description, and ObjectContext.Translate follows that
 * slot before any table. Its owner type is null and its name is empty.
 */
#region Usings

using System;

#endregion

namespace Lanlavik.ComponentModel
{
    public class RefObjectDescription<TAncestorObject> : IObjectDescription<TAncestorObject>
        where TAncestorObject : class
    {
		private IObjectDescription _translateDescription;

		Type IObjectDescription.DescriptedType
		{
			get
			{
			    return typeof(TAncestorObject);
			}
		}

		public ObjectScope Scope
		{
			get { return ObjectScope.Application; }
		}

    	IObjectDescription IObjectDescription.TranlateDescription
    	{
    		get { return _translateDescription; }
    		set { _translateDescription = value; }
    	}

    	public void TranslateFor(IObjectDescription bindedDescription)
		{
			// Accepts only descriptions of TAncestorObject or a type derived from it.
			if (!typeof(TAncestorObject).IsAssignableFrom(bindedDescription.DescriptedType))
				throw new ArgumentException("Translation impossible entre ces deux descriptions d'objet!");
			_translateDescription = bindedDescription;
		}

		public Type OwnerType
		{
			get { return null; }
		}

		public string Name
		{
			get { return String.Empty; }
		}
    }
}
