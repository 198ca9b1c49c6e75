using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Runtime.Serialization;

namespace DORLELIO.ProjectorManagerCommon
{
    /// <summary>
    /// Binder for reading the saved lists of the shared data folder: BinaryFormatter may create only
    /// the program's own types, the framework types that these lists hold and enumerations;
    /// any other type makes Deserialize throw a SerializationException.
    /// </summary>
    public sealed class SavedDataBinder : SerializationBinder
    {
        /// <summary>Name start of the program's own assemblies.</summary>
        private const string OWN_ASSEMBLY_PREFIX = "DORLELIO.";

        /// <summary>Framework types the saved lists hold.</summary>
        private static readonly List<Type> m_AllowedTypes = new List<Type>
        {
            typeof(string), typeof(object), typeof(List<>), typeof(Size), typeof(IPAddress),
        };

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName, true);
            if (!IsAllowed(type))
            {
                throw new SerializationException("Type not allowed in a saved list: " + typeName);
            }
            return type;
        }

        private static bool IsAllowed(Type type)
        {
            if (type.IsArray)
            {
                return IsAllowed(type.GetElementType());
            }
            if (type.IsGenericType && !type.IsGenericTypeDefinition)
            {
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!IsAllowed(argument))
                    {
                        return false;
                    }
                }
                return IsAllowed(type.GetGenericTypeDefinition());
            }
            return type.IsPrimitive || type.IsEnum || m_AllowedTypes.Contains(type)
                || type.Assembly.GetName().Name.StartsWith(OWN_ASSEMBLY_PREFIX, StringComparison.Ordinal);
        }
    }
}
