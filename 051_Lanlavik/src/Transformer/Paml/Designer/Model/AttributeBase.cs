using System;
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Classe de base décrivant un attribut.
	/// </summary>
	/// <remarks>
	/// 	<para>Cette classe est utilisée par les éléments de type <see cref="ElementBase"/>
	/// pour décrire les attributs d'un élément.</para>
	/// 	<para>Elle est polymorphe afin d'être dérivée pour les différents types d'attributs Pamela.</para>
	/// </remarks>
	public abstract class AttributeBase
	{


		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="AttributeBase"/>.
		/// </summary>
		public AttributeBase()
		{
			// A new attribute counts as default until it is filled from PAML or edited, so it is
			// not written out.
			IsDefaultValue = true;
			// "?" marks an attribute whose parent element has not been named yet.
			if (ParentElementName == null) ParentElementName = "?";
		}

		/// <summary>
		/// Obtient ou set le nom de l'élélement parent qui expose cet attribut.
		/// </summary>
		/// <remarks>Utilisée uniquement dans les classes dérivées de <see cref="AttributeBase"/> (<see cref="ElementAttribute"/> pour l'instant).</remarks>
		/// <example><code><![CDATA[
		/// <Project Title="Project">  // <--- ici, l'élément parent de l'attribut "Title" est "Project" (ParentElementName vaut "Project")
		/// ]]></code></example>
		public string ParentElementName
		{
			get;
			internal set;
		}

		/// <summary>
		/// Obtient le nom de l'attribut.
		/// </summary>
		public string Name { get; protected set; }

		/// <summary>
		/// Obtient ou initialise le nom de la catégorie associée à l'attribut.
		/// </summary>
		public string Category { get; set; }

		/// <summary>
		/// Obtient s'il est possible de modifier un attribut depuis le treeview.
		/// </summary>
		/// <remarks>Utilisée pré-dominament pour l'attribut "Name". Si l'attribut est en <c>IsReadOnly</c> alors les informations sur l'attribut seront uniquement lisibles.</remarks>
		public bool IsAttributeReadOnly { get; set; }

		/// <summary>
		/// Indique si l'attribut est simplement une valeur par défaut. C'est-à-dire
		/// qu'il n'a pas été modifié depuis le template. il serait possible de supprimer la valeur par défaut mais cet attribut le permet aussi.
		/// </summary>
		public bool IsDefaultValue { get; set; }

		/// <summary>
		/// Indique si la valeur est liée (en binding) à une ressource.
		/// </summary>
		public bool IsBinded { get; set; }

		/// <summary>
		/// Obtient ou sets l'identifiant de la ressource dans le cas où <see cref="IsBinded"/> est <code>True</code>.
		/// </summary>
		public string ValueId { get; set; }


		/// <summary>
		/// Gives the text written to PAML for non-bound, non-default values. It must round-trip
		/// through SetValueFromString.
		/// </summary>
		public abstract string GetStringFromValue();

		/// <summary>
		/// Méthode virtuelle permettant de changer la valeur de <see cref="AttributeBase"/> à partir d'une string. A utiliser uniquement à l'initialisation.
		/// </summary>
		/// <param name="value">La nouvelle valeur de l'attribut passé en string.</param>
		public virtual void SetValueFromString(string value)
		{
			// Subclasses that are read from PAML must override this, or FillAttributes throws on
			// matching attributes.
			throw new NotImplementedException("L'attribut dérivé doit implémenter cette méthode.");
		}
	}
}
