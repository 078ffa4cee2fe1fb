/*
 * Converts objects to and from XML strings with XmlSerializer, caching one serializer per root
 * type. Every serializer gets the same extra types, found by reflection when the class first
 * loads, so object-typed members holding any of those classes are written with xsi:type and read
 * back. Serialize and DeSerialize share that cache under one lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace FennoNex.Common.Util
{
    /// <summary>
    /// XML序列化工具。object 类型的成员按 xsi:type 写出，已知类型为本程序集 FennoNex.Material 下的全部公开类。
    /// </summary>
    public static class XMLSerializer
    {
        private const string DefaultNamespace = "http://tempuri.org/";

        private static readonly Dictionary<Type, XmlSerializer> serializers = new Dictionary<Type, XmlSerializer>();

        /// <summary>
        /// Qualifying types are public, concrete, non-generic classes with a parameterless
        /// constructor, in namespaces starting with FennoNex.Material. An object member holding any
        /// other class has no entry in this list.
        /// </summary>
        private static readonly Type[] knownTypes = typeof(XMLSerializer).Assembly.GetTypes()
            .Where(t => t.IsPublic && t.IsClass && !t.IsAbstract && !t.IsGenericType
                && t.Namespace != null && t.Namespace.StartsWith("FennoNex.Material")
                && t.GetConstructor(Type.EmptyTypes) != null)
            .ToArray();

        /// <summary>
        /// 按对象自身类型序列化
        /// </summary>
        public static string Serialize(object obj)
        {
            return Serialize(obj, obj.GetType());
        }

        /// <summary>
        /// 按指定类型序列化
        /// </summary>
        public static string Serialize(object obj, Type type)
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("q1", "http://www.w3.org/2001/XMLSchema-instance");
            ns.Add("q2", "http://www.w3.org/2001/XMLSchema");
            // The empty prefix makes tempuri.org the default namespace, matching the namespace
            // given to every serializer.
            ns.Add("", DefaultNamespace);
            using (StringWriter writer = new StringWriter())
            {
                GetSerializer(type).Serialize(writer, obj, ns);
                return writer.ToString();
            }
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        public static object DeSerialize(string xml, Type type)
        {
            using (StringReader reader = new StringReader(xml))
            {
                return GetSerializer(type).Deserialize(reader);
            }
        }

        private static XmlSerializer GetSerializer(Type type)
        {
            // The lock makes check-then-add atomic, so concurrent callers build each type's
            // serializer once.
            lock (serializers)
            {
                XmlSerializer serializer;
                if (!serializers.TryGetValue(type, out serializer))
                {
                    serializer = new XmlSerializer(type, null, knownTypes, null, DefaultNamespace);
                    serializers.Add(type, serializer);
                }
                return serializer;
            }
        }
    }
}
