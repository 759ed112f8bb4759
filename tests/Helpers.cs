using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// One database and one display: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PuntoVenta.Tests
{
    static class Helpers
    {
        /// <summary>
        /// Empties the test database (puntoventa_test, named in this project's App.config) and
        /// adds the default family (id 0) and the given ones.
        /// </summary>
        public static void ResetDatabase(params string[] namesFamilies)
        {
            CDatabase.ExecuteNonQuery("TRUNCATE families, config, sales_headers, sales_items, sales_payments RESTART IDENTITY", null);
            CDatabase.ExecuteNonQuery("INSERT INTO families (id, nameFamily) VALUES (0, 'General')", null);
            foreach (var name in namesFamilies)
            {
                CDatabase.ExecuteNonQuery("INSERT INTO families (nameFamily) VALUES (@name)", new Dictionary<string, object> {{"@name", name}});
            }
        }

        public static List<string> NamesInDatabase() =>
            CDatabase.ExecuteQuery("SELECT nameFamily FROM families ORDER BY id", null).Select(row => (string) row[0]).ToList();

        public static T Field<T>(object form, string name) =>
            (T) form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Runs action and hands each modal form that it opens to answer, from a WinForms timer's
        /// tick inside that form's message loop. Returns the forms answered.
        /// </summary>
        public static List<Form> Answering(Action action, Action<Form> answer)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            var answered = new List<Form>();
            using (var timer = new Timer {Interval = 50})
            {
                timer.Tick += (sender, e) =>
                {
                    var modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => !before.Contains(f) && !answered.Contains(f) && f.Visible);
                    if (modal == null) return;
                    answered.Add(modal);
                    timer.Stop();
                    answer(modal);
                    timer.Start();
                };
                timer.Start();
                action();
            }
            return answered;
        }

        /// <summary>
        /// The text of a message box; under Mono, MessageBox is a Form that keeps it in a field.
        /// </summary>
        public static string MessageText(Form box) => Field<string>(box, "msgbox_text");
    }
}
