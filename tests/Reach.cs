using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one display and one settings file, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dorvaren.HexMandala.Tests
{
    /// <summary>
    /// Reaches the designer's private controls and handlers the way the form's own events do.
    /// </summary>
    static class Reach
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Flags).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, Flags).Invoke(owner, args);
        }

        public static T Shown<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Runs the action, answering every message box it shows the way a user clicking would.
        /// </summary>
        public static void Answering(DialogResult answer, Action action)
        {
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    for (var n = Application.OpenForms.Count - 1; n >= 0; n--)
                        if (Application.OpenForms[n].GetType().Name.Contains("MessageBox"))
                            Application.OpenForms[n].DialogResult = answer;
                };
                timer.Start();
                action();
            }
        }
    }
}
