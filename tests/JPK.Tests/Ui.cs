using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LORMERIA.Tests
{
    /// <summary>
    /// Drives the program's forms as a user does: private controls and handlers reached by name,
    /// modal windows answered from a timer while they are open.
    /// </summary>
    static class Ui
    {
        public static string Dir = Path.GetDirectoryName(typeof(JPK_main).Assembly.Location);

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        public static void Set(object o, string name, object value)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) { f.SetValue(o, value); return; }
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(name);
        }

        /// <summary>Clicks a handler of the form, e.g. Click(f, "bt_save_Click").</summary>
        public static void Click(object o, string handler)
        {
            Call(o, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Runs act; each modal window that opens meanwhile (a message box, a dialog) goes to
        /// answer, or is closed when answer is null or returns false. Gives the titles seen.
        /// </summary>
        public static string[] Modal(Action act, Func<Form, bool> answer = null)
        {
            var seen = new System.Collections.Generic.List<string>();
            var known = Application.OpenForms.Cast<Form>().ToList();
            Timer tm = new Timer { Interval = 200 };
            tm.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (known.Contains(f) || !f.Visible) continue;
                    known.Add(f);
                    seen.Add(f.Text + ": " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                    if (answer == null || !answer(f)) f.Close();
                }
            };
            tm.Start();
            try { act(); }
            finally { tm.Stop(); tm.Dispose(); }
            return seen.ToArray();
        }

        /// <summary>Writes JPK.config beside the program with the given keys over the demo company.</summary>
        public static void Config(params string[] keyValues)
        {
            // the date patterns JPK_main sets for the program's thread
            var ci = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            ci.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            ci.DateTimeFormat.LongDatePattern = "yyyy-MM-dd HH:mm:ss";
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            var kv = new System.Collections.Generic.Dictionary<string, string>
            {
                { "jpk_adr1", "demo" }, { "jpk_adr2", "demo" }, { "jpk_adr3", "demo" }, { "jpk_nip", "1111111111" },
                { "jpk_krs", "0000111111" }, { "jpk_urzad", "1471" }, { "jpk_folder_out", OutDir() }, { "jpk_xls", "NIE" },
                { "jpk_podmiot", "P" }, { "jpk_email", "biuro@demo.pl" },
            };
            for (int i = 0; i < keyValues.Length; i += 2) kv[keyValues[i]] = keyValues[i + 1];
            File.WriteAllText(Path.Combine(Dir, "JPK.config"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration><appSettings>\n"
                + string.Concat(kv.Select(p => "  <add key=\"" + p.Key + "\" value=\"" + System.Security.SecurityElement.Escape(p.Value) + "\" />\n"))
                + "</appSettings></configuration>\n");
        }

        public static string OutDir()
        {
            return Path.Combine(Dir, "out");
        }

        public static void CleanOut()
        {
            if (Directory.Exists(OutDir())) Directory.Delete(OutDir(), true);
            Directory.CreateDirectory(OutDir());
        }
    }
}
