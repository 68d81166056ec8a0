/*
 * Maps types to and from the names written into the cache XML, so DataContractSerializer can
 * round-trip objects whose types come from the Access interop assembly. The constructor loads
 * every assembly reachable from the given one and finds the loaded Access interop assembly,
 * failing with an environment error when it is absent. TryResolveType writes plain type names with
 * the array and generic markers rewritten, and ResolveName reverses that and caches each result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using System.Xml;
using CompareTool.Classes;
using CompareTool.Exceptions;
using Microsoft.Vbe.Interop;
using static CompareTool.Exceptions.EnvironmentException;

namespace CompareTool.Cache
{
    [KnownType(typeof(Dictionary<string, string>))]
    public class XmlDataResolver : DataContractResolver
    {
        /// <summary>
        /// The loaded Microsoft.Office.Interop.Access assembly; the constructor throws rather than
        /// leave it null.
        /// </summary>
        readonly Assembly accessAssembly;
        readonly ILogger log;
        /// <summary>
        /// Resolved types keyed by namespace plus name; XmlManager creates a resolver for each load
        /// or save, so this cache lasts for a single serializer.
        /// </summary>
        readonly Dictionary<string, Type> TypeCache = new Dictionary<string, Type>();

        public XmlDataResolver(Assembly assembly)
        {
            log = DiManager.GetRequiredService<ILogger>();

            HashSet<string> assemblies = new HashSet<string>();
            Queue<Assembly> queue = new Queue<Assembly>();
            queue.Enqueue(assembly);
            // Breadth-first walk over references, so assemblies referenced only indirectly are
            // also loaded into the AppDomain, where the search below looks for the Access
            // assembly.
            while (queue.Any())
            {
                Assembly asm = queue.Dequeue();
                assemblies.Add(asm.FullName);

                foreach (AssemblyName reference in asm.GetReferencedAssemblies())
                {
                    if (!assemblies.Contains(reference.FullName))
                    {
                        try
                        {
                            queue.Enqueue(Assembly.Load(reference));
                        }
                        catch (FileNotFoundException)
                            when (reference.Name.StartsWith("Microsoft.Office.Interop.Access"))
                        {
                            // A missing Access interop assembly is reported as NotInstallVba; any
                            // other load failure is logged at Debug level and that branch of the
                            // walk is skipped.
                            throw new EnvironmentException(OfficeType.NotInstallVba);
                        }
                        catch (Exception e)
                        {
                            log.WriteLog(e, "CompareTool.Model.DataResolver.DataResolver() reference=" + reference?.Name, Logger.LogType.Debug);
                        }
                    }
                }
            }

            // Searches all loaded assemblies, so an Access assembly loaded earlier elsewhere is
            // found even if the walk did not reach it.
            accessAssembly = AppDomain.CurrentDomain.GetAssemblies()
                .FirstOrDefault(a => a.GetName().Name == "Microsoft.Office.Interop.Access");

            if (accessAssembly == null)
            {
                throw new EnvironmentException(OfficeType.NotInstallVba);
            }
        }

        public override Type ResolveName(string typeName, string typeNamespace, Type declaredType, DataContractResolver knownTypeResolver)
        {
            // Example: namespace System and name String__ give the key System.String__.
            string typeFullName = typeNamespace + "." + typeName;
            if (TypeCache.TryGetValue(typeFullName, out Type ret))
            {
                return ret;
            }
            // 配列で復元できない問題
            Type retType;
            if (typeNamespace.Equals("Microsoft.Office.Interop.Access"))
            {
                // Stored even when null, so a missing type in this namespace is looked up once and
                // afterwards falls through to knownTypeResolver.
                retType = accessAssembly.GetType(typeFullName);
                TypeCache[typeFullName] = retType;
            }
            else
            {
                // An unqualified name is found only in the calling assembly and the core library,
                // and other types go through the steps below.
                retType = Type.GetType(typeFullName);
                if (retType == null)
                {
                    if (typeName.Contains("__"))
                    {
                        // Reverses the array encoding of TryResolveType, so String__ in System
                        // becomes System.String[].
                        retType = Type.GetType(typeNamespace + "." + typeName.Replace("__", "[]"));
                    }
                    else
                    {
                        if (accessAssembly != null)
                        {
                            retType = accessAssembly.GetType(typeFullName);
                        }
                    }
                }
                if (retType != null)
                {
                    TypeCache[typeFullName] = retType;
                }
            }

            // Mono writes primitive values under XML Schema names (xs:short), which only the
            // serializer's own resolver knows.
            return retType ?? knownTypeResolver.ResolveName(typeName, typeNamespace, declaredType, null);
        }

        /// <summary>
        /// シリアライズ時に型情報を強引にアセンブリに含まれる型情報に置き換えます
        /// </summary>
        /// <param name="type"></param>
        /// <param name="declaredType"></param>
        /// <param name="knownTypeResolver"></param>
        /// <param name="typeName"></param>
        /// <param name="typeNamespace"></param>
        /// <returns></returns>
        public override bool TryResolveType(Type type, Type declaredType, DataContractResolver knownTypeResolver, out XmlDictionaryString typeName, out XmlDictionaryString typeNamespace)
        {
            // Example: Dictionary`2 becomes Dictionary_2 and Int32[] becomes Int32__;
            // SecurityElement.Escape replaces characters such as < and & with XML entities.
            string replacedType = type.Name.Replace('`', '_');
            replacedType = SecurityElement.Escape(replacedType);
            if (type.IsArray)
            {
                replacedType = replacedType.Replace("[]", "__");
            }
            typeName = new XmlDictionaryString(XmlDictionary.Empty, replacedType, 0);
            typeNamespace = new XmlDictionaryString(XmlDictionary.Empty, type.Namespace, 0);
            // Always claims the type, so knownTypeResolver is never consulted when writing.
            return true;
        }
    }
}
