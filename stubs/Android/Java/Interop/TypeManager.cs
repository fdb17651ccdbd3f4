// Stand-in for Mono.Android's Java.Interop.TypeManager: the map from Java class names to managed
// types. As Android's runtime does, it runs each loaded assembly's
// Java.Interop.__TypeRegistrations.RegisterPackages, and asks the package's lookups for a class.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Java.Interop
{
    public static class TypeManager
    {
        static readonly object gate = new object();
        static readonly HashSet<Assembly> registered = new HashSet<Assembly>();
        static readonly Dictionary<string, List<Converter<string, Type>>> packages = new Dictionary<string, List<Converter<string, Type>>>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (gate)
                for (int i = 0; i < packages.Length; i++)
                {
                    if (!TypeManager.packages.TryGetValue(packages[i], out var list))
                        TypeManager.packages.Add(packages[i], list = new List<Converter<string, Type>>());
                    list.Add(lookups[i]);
                }
        }

        // Entries are "java/class:Managed.Type", a nested type written Outer/Inner.
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            // The entries are scanned in order here, so they need not be sorted. The real
            // Mono.Android lookup binary-searches the array, which relies on the entries being
            // sorted.
            foreach (var mapping in mappings)
                if (mapping.Length > javaType.Length && mapping[javaType.Length] == ':' && mapping.StartsWith(javaType, StringComparison.Ordinal))
                    return mapping.Substring(javaType.Length + 1).Replace('/', '+');
            return null;
        }

        internal static Type GetJavaToManagedType(string javaClass)
        {
            List<Converter<string, Type>> lookups;
            lock (gate)
            {
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                    if (registered.Add(assembly))
                        assembly.GetType("Java.Interop.__TypeRegistrations")
                            ?.GetMethod("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                            ?.Invoke(null, null);
                int slash = javaClass.LastIndexOf('/');
                if (slash < 0 || !packages.TryGetValue(javaClass.Substring(0, slash), out lookups))
                    return null;
                lookups = new List<Converter<string, Type>>(lookups);
            }
            foreach (var lookup in lookups)
                if (lookup(javaClass) is Type type)
                    return type;
            return null;
        }
    }
}
