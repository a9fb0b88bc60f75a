using System;
using System.IO;
using System.Reflection;

namespace Lanlavik.Reflection.Specific
{
    /// <summary>
    /// Accès à la longueur d'un <see cref="MemoryStream"/> qui ne lève pas d'exception quand le
    /// flux est fermé : la longueur d'un flux fermé vaut zéro.
    /// </summary>
    /// <typeparam name="TOwner">Type du flux.</typeparam>
    /// <typeparam name="TValue">Type de la longueur.</typeparam>
    public class MemoryStreamLengthFastPropertyAccessor<TOwner, TValue> : IFastPropertyAccessor
        where TOwner : MemoryStream
    {
        private readonly PropertyInfo _propertyInfo;

        public MemoryStreamLengthFastPropertyAccessor(PropertyInfo propertyInfo)
        {
            if (propertyInfo == null) throw new ArgumentNullException("propertyInfo");
            _propertyInfo = propertyInfo;
        }

        public PropertyInfo PropertyInfo
        {
            get { return _propertyInfo; }
        }

        public string AssociatedFieldName
        {
            get { return null; }
        }

        public object GetValue(object source)
        {
            TOwner stream = (TOwner)source;
            long length = stream.CanSeek ? stream.Length : 0L;
            return (TValue)Convert.ChangeType(length, typeof(TValue));
        }

        public void SetValue(object destination, object value)
        {
            ((TOwner)destination).SetLength(Convert.ToInt64(value));
        }
    }
}
