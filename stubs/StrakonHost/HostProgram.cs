// Stand-in for the CAD host program (the native main window is not part of this tree). It does the host's part and
// no more: it installs the host services through the hosted code's own Exports.SetupDummyServices(), calls
// Exports.Initialize() as the host does at start, then calls the entry points named on its command line
// (Namespace.Exports.Method arg ...), or listed one call a line in a file given as the only argument, and prints the
// return value, every ref/out value and every data-object argument after each call (data objects as JSON; an
// argument that starts with { or [ is read as JSON). A callback that the hosted code registered with the host editor
// (Namespace.Type.Method arg ..., e.g. Fensarex.Editor.Dialogs.ShowPropertyDefinitionDialog) is called as the host
// calls it, on the instance registered in that type's slot; a host object with a raw pointer (a property pool) is
// given as its pointer's number. It runs in the host folder, as the host program runs in its own. After its calls
// it keeps the message loop running while a window that they left open (a modeless dialog) is still shown, and ends
// when the last one closes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace StrakonHost
{
    public static class HostProgram
    {
        private const string DialogsExports = "Fensarex.StrakonDialogs.Exports";

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: StrakonHost Namespace.Exports.Method arg ... [Namespace.Exports.Method arg ...]");
                Console.Error.WriteLine("       StrakonHost Namespace.Type.Callback arg ...   (a callback registered in Type)");
                Console.Error.WriteLine("       StrakonHost calls.txt   (one call a line)");
                return 1;
            }
            List<List<string>> calls = args.Length == 1 && File.Exists(args[0])
                ? File.ReadAllLines(args[0]).Select(Tokenize).Where(t => t.Count > 0 && !t[0].StartsWith("#")).ToList()
                : SplitCalls(args);

            Type dialogs = FindType(DialogsExports);
            if (dialogs == null)
                Console.Error.WriteLine("host: " + DialogsExports + " not found, the host services stay empty");
            else
            {
                Invoke(dialogs, "SetupDummyServices", new List<string>(), false);
                Invoke(dialogs, "Initialize", new List<string>(), false);
                Type config = FindType("Fensarex.StrakonUtil.Config");
                Environment.CurrentDirectory = (string)config.GetProperty("StrakonDirectory").GetValue(null);
            }

            int failed = 0;
            foreach (List<string> call in calls)
            {
                string name = call[0];
                int dot = name.LastIndexOf('.');
                Type type = dot > 0 ? FindType(name.Substring(0, dot)) : null;
                if (type == null)
                {
                    Console.WriteLine(name + ": no such type");
                    failed++;
                    continue;
                }
                object target = Registered(type, name.Substring(dot + 1));
                if (!Invoke(target?.GetType() ?? type, name.Substring(dot + 1), call.Skip(1).ToList(), true, target))
                    failed++;
            }
            while (Application.OpenForms.Cast<Form>().Any(f => f.Visible))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return failed;
        }

        private static List<List<string>> SplitCalls(string[] args)
        {
            var calls = new List<List<string>>();
            foreach (string arg in args)
            {
                if (calls.Count == 0 || Regex.IsMatch(arg, @"^\w+(\.\w+)+$") && FindType(arg.Substring(0, arg.LastIndexOf('.'))) != null)
                    calls.Add(new List<string>());
                calls[calls.Count - 1].Add(arg);
            }
            return calls;
        }

        private static List<string> Tokenize(string line)
        {
            var tokens = new List<string>();
            var current = new StringBuilder();
            bool quoted = false, any = false;
            foreach (char c in line)
            {
                if (c == '"') { quoted = !quoted; any = true; }
                else if (char.IsWhiteSpace(c) && !quoted)
                {
                    if (any) tokens.Add(current.ToString());
                    current.Clear();
                    any = false;
                }
                else { current.Append(c); any = true; }
            }
            if (any) tokens.Add(current.ToString());
            return tokens;
        }

        private static Type FindType(string fullName)
        {
            string folder = Path.GetDirectoryName(typeof(HostProgram).Assembly.Location);
            foreach (string file in Directory.GetFiles(folder, "*.dll"))
            {
                Assembly assembly;
                try { assembly = Assembly.LoadFrom(file); }
                catch (BadImageFormatException) { continue; }
                Type type = assembly.GetType(fullName, false);
                if (type != null) return type;
            }
            return null;
        }

        // The instance the hosted code registered in the type's slot (a static field of it) when the type itself has no
        // static method of the name: the host calls its editor's callbacks on that instance.
        private static object Registered(Type type, string methodName)
        {
            if (type.GetMethods(BindingFlags.Public | BindingFlags.Static).Any(m => m.Name == methodName))
                return null;
            return type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Select(f => f.GetValue(null))
                .FirstOrDefault(v => v != null && v.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).Any(m => m.Name == methodName));
        }

        private static bool Invoke(Type type, string methodName, List<string> args, bool print, object target = null)
        {
            BindingFlags kind = target == null ? BindingFlags.Static : BindingFlags.Instance;
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | kind).Where(m => m.Name == methodName))
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (parameters.Count(p => !p.IsOut) != args.Count)
                    continue;
                object[] values;
                try { values = ConvertArguments(parameters, args); }
                catch (FormatException) { continue; }
                object result;
                try { result = method.Invoke(target, values); }
                catch (TargetInvocationException e)
                {
                    Console.WriteLine(methodName + " threw " + e.InnerException);
                    return false;
                }
                if (print)
                {
                    Console.WriteLine(methodName + " returned " + (method.ReturnType == typeof(void) ? "(void)" : Show(result)));
                    for (int i = 0; i < parameters.Length; i++)
                        if (parameters[i].ParameterType.IsByRef || IsDataObject(parameters[i].ParameterType))
                            Console.WriteLine("  " + parameters[i].Name + " = " + Show(values[i]));
                }
                return true;
            }
            Console.WriteLine(type.FullName + "." + methodName + ": no overload takes " + args.Count + " argument(s) as given");
            return false;
        }

        private static object[] ConvertArguments(ParameterInfo[] parameters, List<string> args)
        {
            var values = new object[parameters.Length];
            int next = 0;
            for (int i = 0; i < parameters.Length; i++)
            {
                Type type = parameters[i].ParameterType;
                if (type.IsByRef) type = type.GetElementType();
                values[i] = parameters[i].IsOut ? Default(type) : ConvertArgument(args[next++], type);
            }
            return values;
        }

        private static object Default(Type type)
        {
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        private static object ConvertArgument(string text, Type type)
        {
            if (type == typeof(string)) return text;
            if (type == typeof(bool)) return bool.Parse(text);
            if (type == typeof(IntPtr)) return new IntPtr(long.Parse(text));
            if (type.IsEnum)
                return long.TryParse(text, out long number) ? Enum.ToObject(type, number) : Enum.Parse(type, text, true);
            if (type.IsArray)
            {
                string[] items = text.Length == 0 ? new string[0] : text.Split('|');
                Array array = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++)
                    array.SetValue(ConvertArgument(items[i], type.GetElementType()), i);
                return array;
            }
            if (type.IsPrimitive || type == typeof(decimal))
                return Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
            MethodInfo fromPointer = type.GetMethod("FromRawPointer", new[] { typeof(IntPtr) });
            if (fromPointer != null && long.TryParse(text, out long pointer))
                return fromPointer.Invoke(null, new object[] { new IntPtr(pointer) });
            if (!text.StartsWith("{") && !text.StartsWith("["))
            {
                if (type.GetConstructor(Type.EmptyTypes) != null)
                    return Activator.CreateInstance(type);
                text = "{}";
            }
            return JsonConvert.DeserializeObject(text, type, DataJson.Settings);
        }

        private static bool IsDataObject(Type type)
        {
            return !type.IsByRef && !type.IsPrimitive && !type.IsEnum && !type.IsArray && type != typeof(string)
                && type != typeof(decimal) && type != typeof(IntPtr);
        }

        private static string Show(object value)
        {
            if (value == null) return "null";
            if (value is string) return "\"" + value + "\"";
            if (value is Array array) return "[" + string.Join("|", array.Cast<object>().Select(Show)) + "]";
            if (IsDataObject(value.GetType())) return JsonConvert.SerializeObject(value, DataJson.Settings);
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
