/*
 * Maps a serialized type name to a type by testing it against an ordered list of regex patterns;
 * the first matching pattern's type wins, and no match gives null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using Lanlavik;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public sealed class RegexBinder : SerializationBinder
    {
        private readonly List<Tuple<string, Type>> _listeCorrespondance;

        public RegexBinder(List<Tuple<string, Type>> listeCorrespondance)
        {
            _listeCorrespondance = listeCorrespondance;
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = null;

            foreach (var correspondance in _listeCorrespondance)
            {
                // Passing a match timeout makes a pattern that runs too long throw
                // RegexMatchTimeoutException instead of blocking.
                if (Regex.IsMatch(typeName, correspondance.Item1, RegexOptions.None, Constants.RegexDefaultMatchTimeout))
                {
                    type = correspondance.Item2;
                    break;
                }
            }

            return type;
        }
    }
}
