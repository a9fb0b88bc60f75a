using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace Lanlavik.Resources
{
    /// <summary>
    /// Accès aux ressources des assemblages enregistrés. Un identifiant de ressource est un chemin
    /// pointé (« ComptaGenerale.Periodes.Exercices.Libelle ») : le début désigne la table de
    /// ressources sous l'espace de noms de l'assemblage, la fin la clé dans cette table. Une
    /// ressource introuvable rend son identifiant.
    /// </summary>
    public class ResourceHelper
    {
        internal readonly List<ResourcesAssemblyHandler> _resourcesAssemblyHandlers = new List<ResourcesAssemblyHandler>();

        private readonly Dictionary<string, string> _aliases = new Dictionary<string, string>(StringComparer.Ordinal);

        /// <summary>
        /// Levé quand un alias de ressources change : les textes affichés doivent être relus.
        /// </summary>
        public event EventHandler AliasChangedEvent;

        /// <summary>
        /// Enregistre l'assemblage de ressources <paramref name="dllPath"/> (relatif au répertoire
        /// de l'application), dont les tables sont sous l'espace de noms <paramref name="dllNameSpace"/>.
        /// </summary>
        public void RegisterAssembly(string dllPath, string dllNameSpace)
        {
            lock (_resourcesAssemblyHandlers)
            {
                foreach (ResourcesAssemblyHandler handler in _resourcesAssemblyHandlers)
                {
                    if (String.Equals(handler._dllPath, dllPath, StringComparison.OrdinalIgnoreCase)
                        && String.Equals(handler._dllNameSpace, dllNameSpace, StringComparison.Ordinal))
                    {
                        return;
                    }
                }
                _resourcesAssemblyHandlers.Add(new ResourcesAssemblyHandler(dllPath, dllNameSpace));
            }
        }

        /// <summary>
        /// Fait de <paramref name="alias"/> un préfixe d'identifiant remplacé par <paramref name="target"/>.
        /// </summary>
        public void SetResourcesAlias(string alias, string target)
        {
            if (String.IsNullOrEmpty(alias)) throw new ArgumentNullException("alias");

            lock (_aliases)
            {
                if (target == null) _aliases.Remove(alias);
                else _aliases[alias] = target;
            }
            EventHandler handler = AliasChangedEvent;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Identifiant dont le premier segment, s'il est un alias, est remplacé par sa cible.
        /// </summary>
        public string ConvertIdWithResourcesAlias(string id)
        {
            if (String.IsNullOrEmpty(id)) return id;

            int dot = id.IndexOf('.');
            string head = dot < 0 ? id : id.Substring(0, dot);
            string target;
            lock (_aliases)
            {
                if (!_aliases.TryGetValue(head, out target)) return id;
            }
            return dot < 0 ? target : target + id.Substring(dot);
        }

        /// <summary>
        /// Texte de la ressource <paramref name="id"/> dans la langue de l'interface.
        /// </summary>
        public virtual string GetString(string id)
        {
            return GetStringByLanguage(id, CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Texte de la ressource <paramref name="id"/>, mis en forme avec <paramref name="args"/>.
        /// </summary>
        public string GetString(string id, params object[] args)
        {
            return Format(GetString(id), args);
        }

        /// <summary>
        /// Texte de la ressource <paramref name="id"/> dans la langue de l'interface.
        /// </summary>
        public string GetStringByLanguage(string id)
        {
            return GetStringByLanguage(id, CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Texte de la ressource <paramref name="id"/> dans la langue <paramref name="culture"/>.
        /// </summary>
        public string GetStringByLanguage(string id, CultureInfo culture)
        {
            return FindString(id, culture) ?? id;
        }

        /// <summary>
        /// Texte de la ressource <paramref name="id"/> dans la langue <paramref name="culture"/>,
        /// mis en forme avec <paramref name="args"/>.
        /// </summary>
        public string GetStringByLanguage(string id, CultureInfo culture, params object[] args)
        {
            return Format(GetStringByLanguage(id, culture), args);
        }

        /// <summary>
        /// Texte des ressources <paramref name="ids"/> mises bout à bout dans la langue
        /// <paramref name="culture"/>, mis en forme avec <paramref name="args"/>.
        /// </summary>
        public string GetStringByLanguage(CultureInfo culture, string[] ids, params object[] args)
        {
            var texte = new System.Text.StringBuilder();
            foreach (string id in ids ?? new string[0])
            {
                texte.Append(GetStringByLanguage(id, culture));
            }
            return Format(texte.ToString(), args);
        }

        /// <summary>
        /// Indique si la ressource <paramref name="id"/> existe.
        /// </summary>
        public bool HasString(string id)
        {
            return FindString(id, CultureInfo.CurrentUICulture) != null;
        }

        /// <summary>
        /// Icône de la ressource <paramref name="id"/>, null si elle n'existe pas.
        /// </summary>
        public Icon GetIcon(string id)
        {
            object value = FindObject(ConvertIdWithResourcesAlias(id), CultureInfo.CurrentUICulture);
            Icon icon = value as Icon;
            if (icon != null) return icon;

            byte[] bytes = value as byte[];
            if (bytes != null) return new Icon(new MemoryStream(bytes));

            Stream stream = value as Stream;
            return stream != null ? new Icon(stream) : null;
        }

        private string FindString(string id, CultureInfo culture)
        {
            return FindObject(ConvertIdWithResourcesAlias(id), culture) as string;
        }

        private object FindObject(string id, CultureInfo culture)
        {
            if (String.IsNullOrEmpty(id)) return null;

            ResourcesAssemblyHandler[] handlers;
            lock (_resourcesAssemblyHandlers)
            {
                handlers = _resourcesAssemblyHandlers.ToArray();
            }

            // Du dernier assemblage enregistré au premier, et de la table la plus précise à la plus large.
            for (int h = handlers.Length - 1; h >= 0; h--)
            {
                ResourcesAssemblyHandler handler = handlers[h];
                for (int dot = id.LastIndexOf('.'); dot > 0; dot = id.LastIndexOf('.', dot - 1))
                {
                    string baseName = handler._dllNameSpace + "." + id.Substring(0, dot);
                    if (!handler.Contains(baseName)) continue;

                    object value = handler._loader[baseName].GetObject(id.Substring(dot + 1), culture);
                    if (value != null) return value;
                }
                if (handler.Contains(handler._dllNameSpace))
                {
                    object value = handler._loader[handler._dllNameSpace].GetObject(id, culture);
                    if (value != null) return value;
                }
            }
            return null;
        }

        private static string Format(string text, object[] args)
        {
            if (args == null || args.Length == 0 || text == null) return text;
            try
            {
                return String.Format(CultureInfo.CurrentCulture, text, args);
            }
            catch (FormatException)
            {
                return text;
            }
        }
    }
}
