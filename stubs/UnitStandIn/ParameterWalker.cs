// Part of the unit stand-in (see UnitServer.cs): builds a valid parameter block through FenveLia.Processor.Torriza's setters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FenveLia.Processor.Core;
using FenveLia.Processor.Torriza;

namespace UnitStandIn
{
    /// <summary>
    /// Walks every settable property reachable from Parameter (FenveLia.Processor.Torriza): the unit stand-in's start block,
    /// and the tests' walk of the setters.
    /// </summary>
    public static class ParameterWalker
    {
        /// <summary>
        /// Sets each settable property to the first value its setter accepts, each write run through
        /// set(path, write); returns the paths whose setter accepted none.
        /// </summary>
        public static List<string> SetEvery(Parameter p, Action<string, Action> set)
        {
            var failed = new List<string>();
            var seen = new HashSet<object>(ReferenceEqualityComparer.Instance);
            void Walk(object o, string path)
            {
                if (o == null || !seen.Add(o))
                {
                    return;
                }
                if (o is StringArray names)
                {
                    for (var i = 0; i < names.Count && !names.IsReadOnly; i++)
                    {
                        set($"{path}[{i}]", () => names[i] = "A");
                    }
                    return;
                }
                foreach (var prop in o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (prop.GetIndexParameters().Length > 0)
                    {
                        continue;
                    }
                    var name = path + "." + prop.Name;
                    if (prop.SetMethod?.IsPublic == true)
                    {
                        var value = Values(prop.PropertyType).FirstOrDefault(v => TrySet(() => set(name, () => prop.SetValue(o, v))));
                        if (value == null)
                        {
                            failed.Add(name);
                        }
                        continue;
                    }
                    var child = prop.GetValue(o);
                    if (child is StringArray || child?.GetType().Namespace == typeof(Parameter).Namespace && !(child is IEnumerable))
                    {
                        Walk(child, name);
                    }
                    else if (child is IEnumerable items && !(child is string))
                    {
                        var i = 0;
                        foreach (var item in items)
                        {
                            if (item?.GetType().Namespace == typeof(Parameter).Namespace)
                            {
                                Walk(item, $"{name}[{i}]");
                            }
                            i++;
                        }
                    }
                }
            }
            Walk(p, "Parameter");
            return failed;
        }

        /// <summary>
        /// A block as a unit holds it: every setting a value its setter accepts. (An all-zero block
        /// leaves enums without a zero member undefined, and the models refuse to write them back.)
        /// </summary>
        public static short[] ValidBlock()
        {
            using (var remote = new RemoteControlTcp())
            using (var unit = new UnitControl(remote))
            {
                var p = unit.Parameter;
                unit.SuspendSendParameter();
                for (var i = 0; i < p.Count; i++)
                {
                    p[i] = 0;
                }
                SetEvery(p, (path, write) => write());
                return Enumerable.Range(0, p.Count).Select(i => p[i]).ToArray();
            }
        }

        private static bool TrySet(Action set)
        {
            try
            {
                set();
                return true;
            }
            catch (TargetInvocationException)
            {
                return false;
            }
        }

        /// <summary>Candidate values for a setter, tried in order until one is accepted.</summary>
        private static IEnumerable<object> Values(Type type)
        {
            if (type.IsEnum)
            {
                return Enum.GetValues(type).Cast<object>().Take(1);
            }
            if (type == typeof(bool))
            {
                return new object[] { false };
            }
            if (type == typeof(string))
            {
                return new object[] { "A" };
            }
            if (type == typeof(uint))
            {
                return new object[] { 1u };
            }
            return new[] { 0, 1, 5, 10, 80, 100, 500, 1000 }.Select(v => Convert.ChangeType(v, type));
        }
    }
}
