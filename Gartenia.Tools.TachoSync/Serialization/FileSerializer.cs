/*
 * Writes an object graph to a file with BinaryFormatter and reads it back through a binder that
 * admits only a fixed set of types. If a deserialization constructor fails with a cast error,
 * reading deletes the file and returns the default value. Other errors, including a type the
 * binder refuses, reach the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Gartenia.Tools.TachoSync.Serialization
{
    internal static class FileSerializer
    {
        internal static void Serialize(string filename, object objectToSerialize)
        {
            if (objectToSerialize == null)
            {
                throw new ArgumentNullException($"{nameof(objectToSerialize)} cannot be null");
            }

            // FileMode.Create replaces any existing content of the file.
            using (var stream = File.Open(filename, FileMode.Create))
            {
                var binaryFormatter = new BinaryFormatter();
                binaryFormatter.Serialize(stream, objectToSerialize);
            }
        }

        internal static T Deserialize<T>(string filename)
        {
            try
            {
                using (var stream = File.Open(filename, FileMode.Open))
                {
                    var binaryFormatter = new BinaryFormatter { Binder = new RestrictedBinder() };
                    return (T)binaryFormatter.Deserialize(stream);
                }
            }
            catch (TargetInvocationException e) when (e.InnerException is InvalidCastException)
            {
                File.Delete(filename);
                return default(T);
            }
        }

        sealed class RestrictedBinder : SerializationBinder
        {
            static readonly Type[] AllowedGenericDefinitions =
            {
                typeof(List<>), typeof(Dictionary<,>), typeof(KeyValuePair<,>), typeof(Tuple<,>), typeof(Nullable<>)
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Throws when the type cannot be resolved, so an unknown type also stops
                // deserialization.
                var type = Type.GetType($"{typeName}, {assemblyName}", true);
                if (!IsAllowed(type))
                {
                    throw new SerializationException($"Type {typeName} is not allowed.");
                }
                return type;
            }

            /// <summary>
            /// Checks recursively. List&lt;TachoSyncAccountSettings&gt; passes because List&lt;&gt;
            /// is listed and its argument lives in this assembly. A generic type outside the list
            /// fails even if all its arguments pass.
            /// </summary>
            static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }

                if (type.IsGenericType)
                {
                    var definition = type.GetGenericTypeDefinition();
                    // Dictionary<,> writes its equality comparer along with its entries, so the
                    // core library's GenericEqualityComparer`1 is accepted as well.
                    var definitionAllowed = AllowedGenericDefinitions.Contains(definition)
                        || (definition.Assembly == typeof(object).Assembly
                            && definition.FullName == "System.Collections.Generic.GenericEqualityComparer`1");
                    return definitionAllowed && type.GetGenericArguments().All(IsAllowed);
                }

                return type.Assembly == typeof(FileSerializer).Assembly
                    || type.IsPrimitive
                    || type == typeof(string)
                    || type == typeof(decimal)
                    || type == typeof(TimeSpan)
                    || type == typeof(DateTime);
            }
        }
    }
}
