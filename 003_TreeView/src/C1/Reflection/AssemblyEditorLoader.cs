using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace C1.Reflection
{
    /// <summary>
    /// Base of the classes that drive an optional assembly's objects through reflection.
    /// </summary>
    internal abstract class ReflectiveProxyBase
    {
    }

    /// <summary>
    /// Raised when an optional assembly cannot be loaded.
    /// </summary>
    public sealed class AssemblyLoadingException : Exception
    {
        public AssemblyLoadingException(string assembly, Exception inner)
            : base("Cannot load assembly " + assembly + ".", inner)
        {
            Assembly = assembly;
        }

        public string Assembly { get; }
    }

    /// <summary>
    /// Loads an optional assembly by name and creates its types by full name. When the assembly is
    /// missing the loader stays disabled and creates nothing, and asking for its types throws
    /// AssemblyLoadingException.
    /// </summary>
    internal class AssemblyEditorLoader
    {
        private readonly string _name;
        private readonly Assembly _assembly;
        private readonly Exception _error;
        private readonly IDictionary<string, Type> _types = new Dictionary<string, Type>();

        /// <summary>
        /// Loads the assembly of that name with the version suffix of the calling assembly's name,
        /// so "X" called from "C1.Win.TreeView.4.8" loads "X.4.8".
        /// </summary>
        public AssemblyEditorLoader(string assemblyName, Assembly callingAssembly)
            : this(assemblyName + Regex.Matches(callingAssembly.GetName().Name, "\\.[0-9][0-9\\.]*").Cast<Match>().Select(m => m.Value.TrimEnd('.')).LastOrDefault())
        {
        }

        public AssemblyEditorLoader(string assemblyName)
        {
            _name = assemblyName;
            try
            {
                Assembly assembly = System.Reflection.Assembly.Load(assemblyName);
                _types = assembly.GetExportedTypes().ToDictionary(t => t.FullName);
                _assembly = assembly;
            }
            catch (Exception e) when (!(e is OutOfMemoryException))
            {
                _error = e;
            }
        }

        public bool Enabled
        {
            get { return _assembly != null; }
        }

        public IDictionary<string, Type> Types
        {
            get { return _assembly != null ? _types : throw new AssemblyLoadingException(_name, _error); }
        }

        /// <summary>
        /// Null when the type is unknown or its constructor fails.
        /// </summary>
        public object CreateInstance(string typeFullName, object[] args)
        {
            try
            {
                return _types.TryGetValue(typeFullName, out Type type) ? Activator.CreateInstance(type, args) : null;
            }
            catch (Exception e) when (e is MissingMethodException || e is TargetInvocationException || e is MemberAccessException)
            {
                return null;
            }
        }
    }
}
