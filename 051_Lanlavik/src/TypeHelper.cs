using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security;
using System.Text;

namespace Lanlavik
{
    /// <summary>
    /// Helper de <see cref="Type"/>.
    /// </summary>
    public static class TypeHelper
    {
        /// <summary>
        /// Représentation du type <see cref="Guid"/>.
        /// </summary>
        private static readonly Type _typeGuid = typeof(Guid);

        /// <summary>
        /// Représentation du type <see cref="String"/>.
        /// </summary>
        private static readonly Type _typeString = typeof(string);

        /// <summary>
        /// Représentation du type <see cref="SecureString"/>.
        /// </summary>
        private static readonly Type _typeSecureString = typeof(SecureString);

        /// <summary>
        /// Représentation du type <see cref="Decimal"/>.
        /// </summary>
        private static readonly Type _typeDecimal = typeof(decimal);

        /// <summary>
        /// Représentation du type <see cref="DateTime"/>.
        /// </summary>
        private static readonly Type _typeDateTime = typeof(DateTime);

        /// <summary>
        /// Représentation du type generic <see cref="Nullable{T}"/>.
        /// </summary>
        private static readonly Type _typeNullable = typeof(Nullable<>);

        /// <summary>
        /// Représentation du type generic <see cref="IList{T}"/>.
        /// </summary>
        private static readonly Type _typeIListGeneric = typeof(IList<>);

        /// <summary>
        /// Instances en cours de parcours sur le chemin courant de l’affichage.
        /// </summary>
        [ThreadStatic]
        private static List<object> _visiting;

        #region TransformerModel

        /// <summary>
        /// Extrait le nom <i>simple</i> du type en paramêtre.
        /// </summary>
        /// <param name="type"> Type. </param>
        /// <returns> Le nom simple du type. </returns>
        public static string GetSimpleName( Type type )
        {
            // Non-generic types keep their CLR name as Name gives it, e.g. an array comes back as
            // "Int32[]".
            if( !type.IsGenericType )
            {
                return type.Name;
            }

            // A generic Name carries a backtick and the argument count, e.g. "Dictionary`2".
            // Everything from the backtick on is dropped and the arguments are rebuilt
            // recursively, so Dictionary<string, List<int>> gives
            // "Dictionary<String,List<Int32>>", with no space after the comma.
            StringBuilder sb = new StringBuilder( type.Name.Substring( 0, type.Name.IndexOf( '`' ) ) + "<" );

            // An open generic definition also lands here and its parameters print by name, so
            // List<> gives "List<T>".
            for( int i = 0; i < type.GetGenericArguments().Length; i++ )
            {
                if( i > 0 )
                {
                    sb.Append( ',' );
                }
                sb.Append( GetSimpleName( type.GetGenericArguments()[i] ) );
            }

            sb.Append( '>' );

            return sb.ToString();
        }

        /// <summary>
        /// Détermine si le type en paramêtre est un type primitif ( au sens .NET ), une énumération ou les types de base du FW ( Guid, DateTime, ... ).
        /// </summary>
        /// <param name="type"> Type. </param>
        /// <returns>
        /// <c>True</c> s’il est de type primitif sinon <c>False</c>
        /// </returns>
        public static bool IsPrimitive( Type type )
        {
            // Any Nullable<T> counts whatever T is, so int? and a nullable user struct are both
            // reported as primitive, while the plain user struct is not.
            return type.IsPrimitive || type.IsEnum || ( type == _typeDecimal ) ||
                   ( type == _typeString ) || ( type == _typeSecureString ) ||
                   ( type == _typeGuid ) || ( type == _typeDateTime ) ||
                   ( type.IsGenericType && ( type.GetGenericTypeDefinition() == _typeNullable ) );
        }

        /// <summary>
        /// Détermine si le type en paramêtre est une vraie classe, c’est-à-dire :
        /// <ul> 
        /// <li>Est une classe au sens .NET.</li>
        /// <li>Est différent de types de base du FW ( Guid, DateTime, String, SecureString, decimal, Decimal ).</li>
        /// <li>Est différent de type générique ( Nullable ).</li> 
        /// </ul> 
        /// </summary> 
        /// <param name="type"> Type. </param> 
        /// <returns>
        /// <c>True</c> s’il est une vraie classe sinon <c>False</c>
        /// </returns> 
        public static bool IsRealClass( Type type )
        {
            // Value types never pass because IsClass is false for them. Arrays, delegates and
            // object itself do pass.
            return type.IsClass &&
                ( type != _typeString ) && ( type != _typeSecureString ) &&
                ( type != _typeGuid ) && ( type != _typeDateTime ) && ( type != _typeDecimal ) &&
                ( type != _typeNullable );
        }

        /// <summary>
        /// Détermine si le type en paramêtre est un type générique de liste.
        /// </summary>
        /// <param name="type"> Type. </param>
        /// <returns>
        /// <c>True</c> s’il est un type générique de liste sinon <c>False</c>
        /// </returns>
        public static bool IsListGeneric( Type type )
        {
            // The lookup is by the interface name "IList`1", so any type implementing IList<T>
            // matches, arrays such as int[] included.
            if( !type.IsPrimitive )
            {
                if( type.GetInterface( _typeIListGeneric.Name ) != null )
                {
                    return true;
                }

                // GetInterface does not return the type itself, so IList<Order> reaches this
                // branch. Only the first type argument is tried.
                if( type.IsGenericType )
                {
                    Type genericType = type.GetGenericArguments()[ 0 ];
                    Type listGenericTypeToAssign = _typeIListGeneric.MakeGenericType( genericType );

                    if( listGenericTypeToAssign.IsAssignableFrom( type ) )
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Obtient le type des items d’une liste générique.
        /// </summary>
        /// <param name="type"> Type de la liste. </param>
        /// <returns>
        /// Le type des items s’il est obtenu sinon <c>null</c>.
        /// </returns>
        public static Type GetListGenericTypeItemsType( Type type )
        {
            Requires.NotNull( type, "type" );

            if( IsListGeneric( type ) )
            {
                // Arrays pass IsListGeneric but have no generic type arguments, so int[] yields
                // null. So does a class deriving from List<Order> with no type parameters of its
                // own.
                Type[] genericArgs = type.GenericTypeArguments;

                if( genericArgs?.Length == 1 )
                {
                    return genericArgs[ 0 ];
                }
            }

            return null;
        }

        /// <summary>
        /// Determines if the type reprensents a string or a value
        /// </summary>
        /// <param name="type">The type to look</param>
        internal static bool IsValueOrString( Type type ) => type == typeof( string ) || type.IsValueType;

        /// <summary>
        /// Determines if the type is the given ancestor
        /// </summary>
        /// <param name="type">The type to look</param>
        /// <param name="ancestor">The base class to look for</param>
        /// <returns>True if the type is an ancestor of the given base class</returns>
        internal static bool IsAncestorBaseClass( Type type, Type ancestor, out int inheritedLevel )
        {
            // Counts the BaseType steps taken: 0 when type is ancestor itself, 1 for a direct
            // subclass. On a false return it holds the depth walked to object.
            inheritedLevel = 0;

            if( !type.IsClass )
            {
                return false;
            }

            while( type != typeof( object ) ) // remonte à la racine de l’arbre et compare sur chacun des niveaux
            {
                // Matching is by full name, so an ancestor of object is never found and a closed
                // generic does not match its open definition.
                if( string.Equals( type.FullName, ancestor.FullName, StringComparison.Ordinal ) )
                {
                    return true;
                }

                inheritedLevel++;
                type = type.BaseType;
            }

            return false;
        }
        /// <summary>
        /// Types de la liste qui dérivent du type de base (ou l'implémentent), le type de base compris.
        /// </summary>
        /// <param name="baseType"> Type de base. </param>
        /// <param name="types"> Types candidats. </param>
        /// <returns> Les types dérivés, dans l'ordre de la liste. </returns>
        public static IEnumerable<Type> GetDerivedTypes( Type baseType, IEnumerable<Type> types )
        {
            if( baseType == null )
            {
                throw new ArgumentNullException( "baseType" );
            }
            List<Type> result = new List<Type>();
            foreach( Type type in types )
            {
                if( type != null && baseType.IsAssignableFrom( type ) )
                {
                    result.Add( type );
                }
            }
            return result;
        }

        /// <summary>
        /// Noms du type et de ses types de base, du type lui-même jusqu'à <see cref="Object"/>.
        /// </summary>
        /// <param name="type"> Type. </param>
        /// <returns> Les noms des types. </returns>
        public static IList<string> GetAncestorsBaseNames( Type type )
        {
            List<string> result = new List<string>();
            for( Type current = type; current != null; current = current.BaseType )
            {
                result.Add( current.Name );
            }
            return result;
        }

        #endregion TransformerModel


        #region DisplayHelpers

        /// <summary>
        /// Récupérer les propriétés d’une instance dans une chaine de caractère.
        /// </summary>
        /// <param name="instance">Instance pour laquelle on souhaite récupérer les information de ses propriétés qui seront inscrites dans la chaine.</param>
        /// <returns>Information sur une instance d’objet.</returns>
        public static string GetPropertiesToString( object instance )
        {
            // Only the root rejects null. Nested null values are printed as "null" instead.
            if( instance == null )
            {
                throw new ArgumentNullException( nameof( instance ) );
            }

            _visiting = new List<object>();

            return GetPropertiesToString( instance, 0 );
        }

        /// <summary>
        /// Récupérer les propriétés d’une collection dans une chaine de caractère.
        /// </summary>
        /// <param name="collection">Collection pour laquelle on souhaite récupérer les information de ses propriétés qui seront inscrites dans la chaine.</param>
        /// <param name="type">Type de la liste.</param>
        /// <param name="propertyName">Nom de la propriété en cours de traitement pour la collection.</param>
        /// <param name="level">Indentation appliqué à la chaine de caractère.</param>
        /// <returns>Information sur une collection.</returns>
        private static string GetPropertiesToString( ICollection collection, Type type, string propertyName, int level )
        {
            StringBuilder sb = new StringBuilder();
            string indentation = string.Empty;

            // Three spaces per level, so level 2 gives six spaces.
            for( int cptIndent = 0; cptIndent < level; ++cptIndent )
            {
                indentation += "   ";
            }

            string typeName = type.Name;

            if( type.IsGenericType ) // dans le cas d’un generic
            {
                // Only the first type argument is appended to the CLR name, so List<Order> prints
                // as "List`1<Order>".
                typeName += "<" + type.GetGenericArguments()[ 0 ].Name + ">";
            }

            if( collection != null )
            {
                if( string.IsNullOrEmpty( propertyName ) )
                {
                    sb.AppendMessage( string.Format( "{0}[{1}] [count : {2}]", indentation, typeName, collection.Count ) );
                }
                else
                {
                    sb.AppendMessage( string.Format( "{0}> {1} [{2}] [count : {3}]", indentation, propertyName, typeName, collection.Count ) );
                }

                int index = 0;

                foreach( object item in collection )
                {
                    if( item == null )
                    {
                        sb.AppendMessage( string.Format( "{0}> Item[{1}] = null", indentation + "   ", index ) );
                        ++index;
                        continue;
                    }

                    // Items sit two levels below the header: the Item line one step in, its
                    // properties one more. At level 0 that puts the header at column 0, ">
                    // Item[0]" at 3 spaces and the item's properties at 6.
                    sb.AppendMessage( string.Format( "{0}> Item[{1}] [{2}]", indentation + "   ", index, item.GetType().Name ) );
                    string result = GetPropertiesToString( item, level + 2 );
                    sb.AppendMessage( result );
                    ++index;
                }
            }
            else
            {
                // A null collection still writes a line, so the property stays visible in the
                // dump.
                if( string.IsNullOrEmpty( propertyName ) )
                {
                    sb.AppendMessage( indentation + "[" + typeName + "]" );
                }
                else
                {
                    sb.AppendMessage( indentation + "> " + propertyName + " = null [" + typeName + "]" );
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Récupérer les propriétés d’une instance dans une chaine de caractère.
        /// </summary>
        /// <param name="instance">Instance pour laquelle on souhaite récupérer les information de ses propriétés qui seront inscrites dans la chaine.</param>
        /// <param name="level">Indentation appliqué à la chaine de caractère.</param> 
        /// <returns>Information sur une instance d’objet.</returns>
        private static string GetPropertiesToString( object instance, int level )
        {
            string indentation = string.Empty;

            // Three spaces per level, matching the collection overload.
            for( int cptIndent = 0; cptIndent < level; ++cptIndent )
            {
                indentation += "   ";
            }

            StringBuilder sb = new StringBuilder();

            // Only the root writes a type header. Nested objects get theirs from the caller's ">
            // Name [Type]" or "> Item[n]" line.
            if( level == 0 )
            {
                Type typeOfInstance = instance.GetType();

                if( IsListGeneric( typeOfInstance ) )
                {
                    // A root list is dumped as its items only, not as its own properties such as
                    // Count.
                    return GetPropertiesToString( ( ICollection )instance, typeOfInstance, string.Empty, level );
                }
                else
                {
                    sb.AppendMessage( indentation + "[" + typeOfInstance.Name + "]" );
                }
            }

            if( IsBeingVisited( instance ) )
            {
                sb.AppendMessage( indentation + "> [référence circulaire]" );
                return sb.ToString();
            }

            _visiting.Add( instance );

            // TypeDescriptor is used rather than plain reflection, so custom type descriptors and
            // providers decide which properties appear.
            PropertyDescriptorCollection descriptors = TypeDescriptor.GetProperties( instance );

            foreach( PropertyDescriptor property in descriptors )
            {
                object propertyValue = property.GetValue( instance );

                // This tests the declared property type, not the runtime value, so a list held in
                // an object-typed property is walked as a plain class.
                if( IsListGeneric( property.PropertyType ) )
                {
                    string result = GetPropertiesToString( propertyValue as ICollection, property.PropertyType, property.Name, level );
                    sb.AppendMessage( result );
                }
                else if( ( propertyValue != null ) && IsRealClass( property.PropertyType ) )
                {
                    sb.AppendMessage( indentation + "> " + property.Name + " [" + property.PropertyType.Name + "]" );
                    string result = GetPropertiesToString( propertyValue, level + 1 );
                    sb.AppendMessage( result );
                }
                else
                {
                    // Primitives, strings, structs and nulls are written inline, formatted with
                    // the current culture, e.g. "> Age = 42 [Int32]".
                    if( propertyValue == null )
                    {
                        propertyValue = "null";
                    }

                    sb.AppendMessage( string.Format( "{0}> {1} = {2} [{3}]", indentation, property.Name, propertyValue, property.PropertyType.Name ) );
                }
            }

            _visiting.RemoveAt( _visiting.Count - 1 );

            return sb.ToString();
        }

        /// <summary>
        /// Détermine si l’instance est déjà sur le chemin de parcours courant.
        /// </summary>
        private static bool IsBeingVisited( object instance )
        {
            foreach( object visited in _visiting )
            {
                if( ReferenceEquals( visited, instance ) )
                {
                    return true;
                }
            }

            return false;
        }
        #endregion DisplayHelpers
    }
}
