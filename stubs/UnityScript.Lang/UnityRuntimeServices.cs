// Working replacement of the UnityScript runtime that the compiled scripts call: late-bound
// invocation by name, write-back of changed value-type copies, and the growable Array. Written
// from its callers, by reflection; only the members they use. See README.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        public static object GetProperty(object target, string name) => RuntimeServices.GetProperty(target, name);

        /// <summary>Calls the overload of the named method that the arguments fit, converting them.</summary>
        public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
        {
            foreach (var method in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(m => m.Name == name && m.GetParameters().Length == args.Length)
                .OrderByDescending(m => m.GetParameters().Zip(args, (p, a) => a != null && p.ParameterType == a.GetType()).Count(exact => exact)))
            {
                try
                {
                    var converted = method.GetParameters().Zip(args, (p, a) => RuntimeServices.Coerce(a, p.ParameterType)).ToArray();
                    return method.Invoke(target, converted);
                }
                catch (InvalidCastException) { }
                catch (FormatException) { }
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        /// <summary>Writes the changed copies back in order, while what is written is a value type.</summary>
        public static void PropagateValueTypeChanges(ValueTypeChange[] changes)
        {
            foreach (var change in changes)
            {
                if (!(change.Value is ValueType)) return;
                change.Propagate();
            }
        }

        public abstract class ValueTypeChange
        {
            public object Target, Value;
            protected ValueTypeChange(object target, object value) { Target = target; Value = value; }
            public abstract void Propagate();
        }

        public class MemberValueTypeChange : ValueTypeChange
        {
            public string Member;
            public MemberValueTypeChange(object target, string member, object value) : base(target, value) { Member = member; }
            public override void Propagate() => RuntimeServices.SetProperty(Target, Member, Value);
        }

        public class SliceValueTypeChange : ValueTypeChange
        {
            public object Index;
            public SliceValueTypeChange(object target, object index, object value) : base(target, value) { Index = index; }
            public override void Propagate() => RuntimeServices.SetItem(Target, Index, Value);
        }
    }

    /// <summary>The script language's list: writing past its end grows it.</summary>
    public class Array : ArrayList
    {
        public Array() { }
        public Array(params object[] items) : base(items) { }

        public override object this[int index]
        {
            get => base[index];
            set
            {
                while (Count <= index) Add(null);
                base[index] = value;
            }
        }
    }
}
