/*
 * Resolves serialized type names to types in the assembly that declares T, but only for names
 * containing T's namespace; others yield null. A direct lookup by full name is tried first. If it
 * fails, a map from simple name to type is built once and then reused. The map covers the
 * assembly's non-nested types whose namespace contains T's namespace. It is searched with the text
 * after the name's last dot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public sealed class GenericBinder<T> : SerializationBinder
    {
        private readonly Assembly _assembly;
        private readonly string _partieNameSpace;
        private Dictionary<string, Type> _listeType;

        public GenericBinder()
        {
            var type = typeof(T);
            _partieNameSpace = type.Namespace;
            _assembly = Assembly.GetAssembly(type);
        }
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = null;

            if (typeName.Contains(_partieNameSpace))
            {
                type = _assembly.GetType(typeName);

                if (type == null)
                {
                    if (_listeType == null)
                    {
                        _listeType = new Dictionary<string, Type>();
                        foreach (var t in _assembly.GetTypes().Where(t => !t.IsNested && !string.IsNullOrWhiteSpace(t.Namespace) && t.Namespace.Contains(_partieNameSpace)))
                        {
                            // Add throws if two matching types in different namespaces share a
                            // simple name.
                            _listeType.Add(t.Name, t);
                        }
                    }

                    _listeType.TryGetValue(typeName.Split('.').LastOrDefault(), out type);
                }
            }

            return type;
        }
    }
}
