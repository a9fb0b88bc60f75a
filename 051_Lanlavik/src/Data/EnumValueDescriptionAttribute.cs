using System;
using Lanlavik.Resources;

namespace Lanlavik.Data
{
    /// <summary>
    /// Décrit une valeur d'énumération : la clé de sa ressource (complétée par le préfixe de
    /// <see cref="EnumDescriptionAttribute"/>), la valeur qui la représente en base, et des paramètres.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class EnumValueDescriptionAttribute : Attribute
    {
        /// <summary>
        /// Clé de ressource qui désigne le nom de la valeur d'énumération elle-même.
        /// </summary>
        public const string NomMethodeRessource = "{NomMethodeRessource}";

        private readonly string _resourceId;
        private readonly object _dataValue;

        public EnumValueDescriptionAttribute(string resourceId)
        {
            _resourceId = resourceId;
            VisibleInLookup = true;
        }

        public EnumValueDescriptionAttribute(string resourceId, long dataValue)
            : this(resourceId)
        {
            _dataValue = dataValue;
        }

        public EnumValueDescriptionAttribute(string resourceId, string dataValue)
            : this(resourceId)
        {
            _dataValue = dataValue;
        }

        public EnumValueDescriptionAttribute(string resourceId, ResourcesSource resourcesSource, long dataValue)
            : this(resourceId, dataValue)
        {
            ResourcesSource = resourcesSource;
        }

        public EnumValueDescriptionAttribute(string resourceId, ResourcesSource resourcesSource, string dataValue)
            : this(resourceId, dataValue)
        {
            ResourcesSource = resourcesSource;
        }

        /// <summary>
        /// Clé de la ressource, sans le préfixe de l'énumération.
        /// </summary>
        public string ResourceId
        {
            get { return _resourceId; }
        }

        /// <summary>
        /// Valeur en base (nombre ou texte), null quand c'est la valeur numérique de l'énumération.
        /// </summary>
        public object DataValue
        {
            get { return _dataValue; }
        }

        /// <summary>
        /// Ressources qui portent le libellé ; celles de l'application par défaut.
        /// </summary>
        public ResourcesSource ResourcesSource { get; private set; } = ResourcesSource.Application;

        /// <summary>
        /// Indique si la valeur est proposée dans les listes de choix.
        /// </summary>
        public bool VisibleInLookup { get; set; }

        public object Param0 { get; set; }

        public object Param1 { get; set; }
    }
}
