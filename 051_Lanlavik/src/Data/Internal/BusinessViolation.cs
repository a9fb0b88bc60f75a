using System;
using System.Globalization;
using System.Linq;
using Lanlavik.Resources;

namespace Lanlavik.Data.Internal
{
    /// <summary>
    /// Violation d'une règle métier : son code d'erreur, son niveau, les clés de ressource de son
    /// message et leurs arguments, l'entité et la propriété qu'elle concerne.
    /// </summary>
    [Serializable]
    public class BusinessViolation : IBusinessViolation
    {
        private readonly int _errorKind;
        private readonly string[] _idResource;
        private readonly BusinessViolationLevel _level;
        private readonly ResourceTypes _resourceType;
        private readonly object[] _arguments;
        private EntityKey _entityRefKey;
        private string _propertyName;
        private ShowTypes _showType;
        private string _message;

        public BusinessViolation(int errorKind, string idResource, EntityKey entityRefKey, string propertyName, BusinessViolationLevel level, ResourceTypes resourceType, params object[] arguments)
            : this(errorKind, idResource == null ? new string[0] : new[] { idResource }, entityRefKey, propertyName, level, resourceType, arguments)
        {
        }

        public BusinessViolation(int errorKind, string[] idResource, EntityKey entityRefKey, string propertyName, BusinessViolationLevel level, ResourceTypes resourceType, params object[] arguments)
        {
            _errorKind = errorKind;
            _idResource = idResource ?? new string[0];
            _entityRefKey = entityRefKey;
            _propertyName = propertyName;
            _level = level;
            _resourceType = resourceType;
            _arguments = arguments ?? new object[0];
        }

        /// <summary>
        /// Code de l'erreur (voir BusinessErrorKinds).
        /// </summary>
        public int ErrorKind
        {
            get { return _errorKind; }
        }

        /// <summary>
        /// Clés des ressources qui composent le message.
        /// </summary>
        public string[] IdResource
        {
            get { return _idResource; }
        }

        public BusinessViolationLevel Level
        {
            get { return _level; }
        }

        public ResourceTypes ResourceType
        {
            get { return _resourceType; }
        }

        /// <summary>
        /// Arguments insérés dans le message.
        /// </summary>
        public object[] Arguments
        {
            get { return _arguments; }
        }

        /// <summary>
        /// Clé de l'entité concernée, null pour une violation générale.
        /// </summary>
        public EntityKey EntityRefKey
        {
            get { return _entityRefKey; }
            internal set { _entityRefKey = value; }
        }

        /// <summary>
        /// Nom de la propriété concernée, null pour une violation qui ne porte pas sur une propriété.
        /// </summary>
        public string PropertyName
        {
            get { return _propertyName; }
            internal set { _propertyName = value; }
        }

        /// <summary>
        /// Manière dont la violation est rendue à l'écran.
        /// </summary>
        public ShowTypes ShowType
        {
            get { return _showType; }
        }

        /// <summary>
        /// Message de la violation : les ressources de ses clés, dans la langue courante, complétées
        /// par ses arguments. Il peut être remplacé.
        /// </summary>
        public string Message
        {
            get
            {
                if (_message == null)
                {
                    _message = FormatMessage();
                }
                return _message;
            }
            set { _message = value; }
        }

        void IBusinessViolation.SetUIViolationRender(ShowTypes showType)
        {
            _showType = showType;
        }

        private string FormatMessage()
        {
            return string.Join(Environment.NewLine, _idResource.Where(id => id != null).Select(FormatResource));
        }

        private string FormatResource(string idResource)
        {
            string text = GetResourceString(idResource);
            if (_arguments.Length == 0)
            {
                return text;
            }

            try
            {
                return string.Format(CultureInfo.CurrentUICulture, text, _arguments);
            }
            catch (FormatException)
            {
                // Un texte qui n'attend pas ces arguments est rendu tel quel.
                return text;
            }
        }

        private string GetResourceString(string idResource)
        {
            // Une clé absente des ressources est rendue telle quelle, ce qui permet aussi de passer un
            // message déjà rédigé.
            ResourceHelper resources = _resourceType == ResourceTypes.Framework ? FrameworkResources.Instance : ApplicationResources.Instance;
            return resources.GetString(idResource);
        }

        public override string ToString()
        {
            return Message;
        }
    }
}
