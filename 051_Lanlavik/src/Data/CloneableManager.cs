/*
 * Makes deep copies of objects by choosing a strategy from each value's runtime type. Immutable
 * values (primitives, enums, strings, decimals, dates, Guids, time spans, Type objects) are
 * returned as is. Serializable types and data-contract types go through a serialize and
 * deserialize round trip, and arrays are copied element by element. Any other object gets an
 * uninitialized instance that CopyFields fills, calling DeepCopyObject again for each field value.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Lanlavik.Data
{
    /// <summary>
    /// Copies profondes d'entités : par sérialisation quand le type s'y prête, sinon champ par champ.
    /// </summary>
    public static class CloneableManager
    {
        /// <summary>
        /// Copie profonde de l'objet donné (aussi en méthode d'extension : <c>objet.DeepCopy()</c>).
        /// </summary>
        public static T DeepCopy<T>(this T source)
        {
            // The value is handled as an object here, so the copy strategy follows its runtime
            // type, not the static type T.
            object copy = DeepCopyObject(source);
            return (T)copy;
        }

        /// <summary>
        /// Copie profonde de l'objet source dans l'objet cible : une liste reçoit des copies des
        /// éléments de la source, un autre objet des copies des valeurs de ses champs.
        /// </summary>
        public static void DeepCopy<T>(T source, T target)
        {
            if (source == null || target == null)
            {
                throw new ArgumentNullException(source == null ? "source" : "target");
            }

            // When both are lists, the target's existing items are dropped and it receives a copy
            // of each source item in order; a source of two items leaves the target with exactly
            // those two copies.
            IList sourceList = source as IList;
            IList targetList = target as IList;
            if (sourceList != null && targetList != null)
            {
                targetList.Clear();
                foreach (object item in sourceList)
                {
                    targetList.Add(DeepCopyObject(item));
                }
                return;
            }

            // Fields are copied onto the existing target, so it keeps its identity, and its fields
            // from types outside the source's hierarchy stay unchanged.
            CopyFields(source, target);
        }

        private static object DeepCopyObject(object source)
        {
            if (source == null)
            {
                return null;
            }

            Type type = source.GetType();
            if (type.IsPrimitive || type.IsEnum || source is string || source is decimal || source is DateTime || source is Guid || source is TimeSpan || source is Type)
            {
                return source;
            }

            if (type.IsSerializable)
            {
                // The Clone streaming context tells types with custom serialization that the
                // object is being copied.
                BinaryFormatter formatter = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Clone));
                using (MemoryStream stream = new MemoryStream())
                {
                    formatter.Serialize(stream, source);
                    stream.Position = 0;
                    return formatter.Deserialize(stream);
                }
            }

            if (Attribute.IsDefined(type, typeof(DataContractAttribute)) || Attribute.IsDefined(type, typeof(CollectionDataContractAttribute)))
            {
                DataContractSerializer serializer = new DataContractSerializer(type, null, int.MaxValue, false, true, null);
                using (MemoryStream stream = new MemoryStream())
                {
                    serializer.WriteObject(stream, source);
                    stream.Position = 0;
                    return serializer.ReadObject(stream);
                }
            }

            // GetUninitializedObject runs no constructor, so only the field values copied below
            // define the new object's state.
            object target = type.IsArray
                ? Array.CreateInstance(type.GetElementType(), ((Array)source).Length)
                : FormatterServices.GetUninitializedObject(type);
            if (type.IsArray)
            {
                Array sourceArray = (Array)source;
                Array targetArray = (Array)target;
                for (int i = 0; i < sourceArray.Length; i++)
                {
                    targetArray.SetValue(DeepCopyObject(sourceArray.GetValue(i)), i);
                }
                return target;
            }

            CopyFields(source, target);
            return target;
        }

        private static void CopyFields(object source, object target)
        {
            // Walks from the source's runtime type up to, but not including, object, because
            // DeclaredOnly returns only the fields declared on each level, private ones included.
            for (Type type = source.GetType(); type != null && type != typeof(object); type = type.BaseType)
            {
                // A level the target does not derive from is skipped, so a derived source copied
                // into a base-typed target only copies the base fields they share.
                if (!type.IsInstanceOfType(target))
                {
                    continue;
                }

                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Les abonnés aux événements de la source ne passent pas à la copie.
                    if (typeof(Delegate).IsAssignableFrom(field.FieldType))
                    {
                        continue;
                    }
                    field.SetValue(target, DeepCopyObject(field.GetValue(source)));
                }
            }
        }
    }
}
