using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Lanlavik.Diagnostics
{
    /// <summary>
    /// Écrit des lignes de trace détaillées (<see cref="TraceParameter"/>) au niveau Verbose, préfixées
    /// du nom de la source et indentées par blocs, et décrit les objets tracés au moyen des
    /// descripteurs enregistrés par type.
    /// </summary>
    public class TraceHelper
    {
        private static readonly Dictionary<Type, Func<object, TraceHelper, string>> _descriptors = new Dictionary<Type, Func<object, TraceHelper, string>>();

        private readonly string _sourceName;
        private int _indentation;

        /// <summary>
        /// Initialise une trace de la source <paramref name="sourceName"/>.
        /// </summary>
        public TraceHelper(string sourceName)
        {
            _sourceName = sourceName;
        }

        /// <summary>
        /// Indique si les objets sans descripteur sont décrits par leur contenu plutôt que par leur type.
        /// </summary>
        public bool ShowParametersContents { get; set; }

        /// <summary>
        /// Enregistre la description des objets du type <paramref name="type"/> (et de ses dérivés).
        /// </summary>
        public static void RegisterDescriptor(Type type, Func<object, TraceHelper, string> descriptor)
        {
            lock (_descriptors)
            {
                _descriptors[type] = descriptor;
            }
        }

        /// <summary>
        /// Écrit la ligne décrite par <paramref name="parameter"/>. Une ligne de début de bloc
        /// indente les suivantes ; une ligne de fin revient au niveau du début.
        /// </summary>
        public void AppendLine(TraceParameter parameter)
        {
            if (parameter.Mode == TraceAppendLineMode.End && _indentation > 0)
            {
                _indentation--;
            }

            StringBuilder line = new StringBuilder();
            line.Append('[').Append(_sourceName).Append("] ");
            line.Append(new string(' ', _indentation * 2));
            line.Append(ToDescription(parameter.Sender));
            if (!String.IsNullOrEmpty(parameter.SenderDescriptionSup))
            {
                line.Append(" (").Append(parameter.SenderDescriptionSup).Append(')');
            }
            if (!String.IsNullOrEmpty(parameter.CallName))
            {
                line.Append(' ').Append(parameter.CallType).Append(' ').Append(parameter.CallName);
            }
            if (!String.IsNullOrEmpty(parameter.Target))
            {
                line.Append(" -> ").Append(parameter.Target);
            }
            if (!String.IsNullOrEmpty(parameter.Argument))
            {
                line.Append(" (").Append(parameter.Argument).Append(')');
            }
            if (!String.IsNullOrEmpty(parameter.Handled))
            {
                line.Append(" Handled=").Append(parameter.Handled);
            }
            if (!String.IsNullOrEmpty(parameter.Comments))
            {
                line.Append(" : ").Append(parameter.Comments);
            }
            Trace.WriteLine(line.ToString(), TraceLevel.Verbose);

            if (parameter.Mode == TraceAppendLineMode.Begin)
            {
                _indentation++;
            }
        }

        /// <summary>
        /// Description d'un objet : celle de son descripteur, sa valeur pour un texte ou une valeur
        /// simple, sinon son contenu (<see cref="ShowParametersContents"/>) ou le nom de son type.
        /// </summary>
        public string ToDescription(object anObject)
        {
            if (anObject == null)
            {
                return "null";
            }
            Func<object, TraceHelper, string> descriptor = FindDescriptor(anObject.GetType());
            if (descriptor != null)
            {
                return descriptor(anObject, this);
            }
            Type type = anObject.GetType();
            if (anObject is string || type.IsPrimitive || type.IsEnum || anObject is decimal || anObject is DateTime || anObject is Guid || ShowParametersContents)
            {
                return ToDescriptionWithContents(anObject);
            }
            return ToShortTypeName(type);
        }

        /// <summary>
        /// Description d'un objet par son contenu.
        /// </summary>
        public string ToDescriptionWithContents(object anObject)
        {
            return anObject == null ? "null" : Convert.ToString(anObject, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Nom court d'un type, ses arguments génériques compris (« List&lt;Delegate&gt; »).
        /// </summary>
        public string ToShortTypeName(Type type)
        {
            if (type == null)
            {
                return "null";
            }
            if (!type.IsGenericType)
            {
                return type.Name;
            }
            string name = type.Name;
            int tick = name.IndexOf('`');
            if (tick >= 0)
            {
                name = name.Substring(0, tick);
            }
            return name + "<" + String.Join(", ", type.GetGenericArguments().Select(ToShortTypeName)) + ">";
        }

        private static Func<object, TraceHelper, string> FindDescriptor(Type type)
        {
            lock (_descriptors)
            {
                for (Type current = type; current != null; current = current.BaseType)
                {
                    Func<object, TraceHelper, string> descriptor;
                    if (_descriptors.TryGetValue(current, out descriptor))
                    {
                        return descriptor;
                    }
                }
                foreach (Type contract in type.GetInterfaces())
                {
                    Func<object, TraceHelper, string> descriptor;
                    if (_descriptors.TryGetValue(contract, out descriptor))
                    {
                        return descriptor;
                    }
                }
            }
            return null;
        }
    }
}
