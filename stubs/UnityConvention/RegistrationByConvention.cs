// Stand-in for Unity 4's registration by convention (AllClasses, WithName, RegisterTypes), which Unity 5
// does not have: written from its callers in this code, on top of Unity 5.11.10.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Unity.Injection;
using Unity.Lifetime;

namespace Unity
{
    public static class AllClasses
    {
        /// <summary>
        /// The public classes of the given assemblies that the container can build (not abstract, not open
        /// generic).
        /// </summary>
        public static IEnumerable<Type> FromAssemblies(params Assembly[] assemblies)
        {
            return assemblies.SelectMany(assembly => assembly.GetExportedTypes())
                .Where(type => type.IsClass && !type.IsAbstract && !type.ContainsGenericParameters);
        }
    }

    public static class WithName
    {
        /// <summary>
        /// Registers a type under its own name without namespace, e.g. "AudioInputView".
        /// </summary>
        public static string TypeName(Type type)
        {
            return type.Name;
        }
    }

    public static class UnityContainerRegistrationByConventionExtensions
    {
        /// <summary>
        /// Maps each of <paramref name="getFromTypes"/>(type) to type under <paramref name="getName"/>(type).
        /// Unless <paramref name="overwriteExistingMappings"/> is set, a mapping that is already registered
        /// under the same name is kept.
        /// </summary>
        public static IUnityContainer RegisterTypes(this IUnityContainer container, IEnumerable<Type> types,
            Func<Type, IEnumerable<Type>> getFromTypes, Func<Type, string> getName,
            Func<Type, ITypeLifetimeManager> getLifetimeManager = null,
            Func<Type, IEnumerable<InjectionMember>> getInjectionMembers = null,
            bool overwriteExistingMappings = false)
        {
            foreach (var type in types)
            {
                var name = getName(type);
                foreach (var from in getFromTypes(type))
                {
                    if (!overwriteExistingMappings && container.IsRegistered(from, name))
                    {
                        continue;
                    }
                    container.RegisterType(from, type, name, getLifetimeManager?.Invoke(type),
                        getInjectionMembers?.Invoke(type)?.ToArray() ?? new InjectionMember[0]);
                }
            }
            return container;
        }
    }
}
