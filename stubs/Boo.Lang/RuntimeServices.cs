// Working replacement of the Boo runtime's late-bound services that the compiled UnityScript
// calls: member access by name, slices, operators, equality and truth, by reflection on the
// runtime types. Written from its callers; only the members they use. See README.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace Boo.Lang
{
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        static MemberInfo Member(object target, string name)
        {
            if (target == null) throw new NullReferenceException("'" + name + "' of null");
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                MemberInfo found = (MemberInfo)t.GetProperty(name, Members) ?? t.GetField(name, Members);
                if (found != null) return found;
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        public static object GetProperty(object target, string name)
        {
            var member = Member(target, name);
            return member is PropertyInfo p ? p.GetValue(target) : ((FieldInfo)member).GetValue(target);
        }

        /// <summary>Sets a field or property, converting the value to its type; on a boxed struct the box itself changes.</summary>
        public static object SetProperty(object target, string name, object value)
        {
            var member = Member(target, name);
            if (member is PropertyInfo p) p.SetValue(target, Coerce(value, p.PropertyType));
            else ((FieldInfo)member).SetValue(target, Coerce(value, ((FieldInfo)member).FieldType));
            return value;
        }

        public static object GetSlice(object target, string name, object[] args) => GetItem(GetProperty(target, name), args[0]);

        public static object SetSlice(object target, string name, object[] args)
        {
            SetItem(GetProperty(target, name), args[0], args[1]);
            return args[1];
        }

        internal static object GetItem(object collection, object index)
        {
            if (collection is IList list) return list[Convert.ToInt32(index)];
            return collection.GetType().GetProperty("Item").GetValue(collection, new[] { index });
        }

        /// <summary>Writes one element of a list, array or indexed object.</summary>
        public static void SetItem(object collection, object index, object value)
        {
            if (collection is IList list) list[Convert.ToInt32(index)] = value;
            else collection.GetType().GetProperty("Item").SetValue(collection, value, new[] { index });
        }

        static bool IsNumber(object o) => o is int || o is float || o is double || o is long || o is short || o is byte || o is uint || o is ulong || o is sbyte || o is ushort || o is decimal;

        static Type Wider(object a, object b)
        {
            if (a is decimal || b is decimal) return typeof(decimal);
            if (a is double || b is double) return typeof(double);
            if (a is float || b is float) return typeof(float);
            if (a is long || b is long || a is ulong || b is ulong || a is uint || b is uint) return typeof(long);
            return typeof(int);
        }

        public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
        {
            if (operatorName == "op_Addition" && (lhs is string || rhs is string))
                return Convert.ToString(lhs, System.Globalization.CultureInfo.InvariantCulture) + Convert.ToString(rhs, System.Globalization.CultureInfo.InvariantCulture);
            if (IsNumber(lhs) && IsNumber(rhs))
            {
                var type = Wider(lhs, rhs);
                dynamic a = Convert.ChangeType(lhs, type), b = Convert.ChangeType(rhs, type);
                switch (operatorName)
                {
                    case "op_Addition": return a + b;
                    case "op_Subtraction": return a - b;
                    case "op_Multiply": return a * b;
                    case "op_Division": return a / b;
                    case "op_Modulus": return a % b;
                    case "op_GreaterThan": return a > b;
                    case "op_GreaterThanOrEqual": return a >= b;
                    case "op_LessThan": return a < b;
                    case "op_LessThanOrEqual": return a <= b;
                }
            }
            return InvokeOperator(operatorName, lhs, rhs);
        }

        public static object InvokeUnaryOperator(string operatorName, object operand)
        {
            if (operatorName == "op_UnaryNegation" && IsNumber(operand))
                return -(dynamic)operand;
            return InvokeOperator(operatorName, operand);
        }

        static object InvokeOperator(string name, params object[] args)
        {
            var method = args.Where(a => a != null).Select(a => a.GetType()).Distinct()
                .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy))
                .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length
                    && m.GetParameters().Zip(args, (p, a) => a == null ? !p.ParameterType.IsValueType : p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
            if (method == null) throw new InvalidOperationException(name + " is not defined for " + string.Join(", ", args.Select(a => a?.GetType().Name ?? "null")));
            return method.Invoke(null, args);
        }

        /// <summary>Numbers compare by value across numeric types; a bool never equals a number.</summary>
        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (ReferenceEquals(lhs, rhs)) return true;
            if (IsNumber(lhs) && IsNumber(rhs)) return (bool)InvokeBinaryOperator("op_GreaterThanOrEqual", lhs, rhs) && (bool)InvokeBinaryOperator("op_LessThanOrEqual", lhs, rhs);
            var other = lhs ?? rhs;
            var equality = other.GetType().GetMethod("op_Equality", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy, null, new[] { other.GetType(), other.GetType() }, null);
            if (equality != null && (lhs == null || rhs == null || equality.GetParameters()[0].ParameterType.IsInstanceOfType(lhs == other ? rhs : lhs)))
                return (bool)equality.Invoke(null, new[] { lhs, rhs });
            return lhs != null && lhs.Equals(rhs);
        }

        /// <summary>null is false; a bool is itself; a number is true unless zero; an object with an
        /// implicit conversion to bool answers through it; anything else is true.</summary>
        public static bool ToBool(object value)
        {
            if (value == null) return false;
            if (value is bool b) return b;
            if (IsNumber(value)) return !EqualityOperator(value, 0);
            var toBool = value.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)
                .FirstOrDefault(m => m.Name == "op_Implicit" && m.ReturnType == typeof(bool));
            return toBool == null || (bool)toBool.Invoke(null, new[] { value });
        }

        public static float UnboxSingle(object value) => Convert.ToSingle(value);

        /// <summary>Converts a value to a type: as it is where it fits, numbers by value, else through a conversion operator.</summary>
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            if (IsNumber(value) && (toType.IsPrimitive || toType == typeof(decimal))) return Convert.ChangeType(value, toType);
            var conversion = new[] { toType, value.GetType() }.SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy))
                .FirstOrDefault(m => (m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == toType && m.GetParameters()[0].ParameterType.IsInstanceOfType(value));
            if (conversion == null) throw new InvalidCastException(value.GetType().Name + " to " + toType.Name);
            return conversion.Invoke(null, new[] { value });
        }

        public static string op_Addition(string lhs, string rhs) => lhs + rhs;
        public static string op_Addition(string lhs, object rhs) => (string)InvokeBinaryOperator("op_Addition", lhs, rhs);
        public static string op_Addition(object lhs, string rhs) => (string)InvokeBinaryOperator("op_Addition", lhs, rhs);
    }
}
