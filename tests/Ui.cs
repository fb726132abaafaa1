/*
 * Runs each test body on a new STA thread, as WinForms requires, after deleting the Sessions
 * folder; it then disposes every open form and rethrows any failure on the test's own thread.
 * Until pumps window messages while polling, and Complete and Open wait through it. OnForm acts
 * from a WinForms timer, so its exceptions are kept in a static field that Run checks afterwards.
 * Parallel runs are disabled because that field, the Sessions folder and Application.OpenForms are
 * shared.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    /// <summary>Runs a test on a UI thread of its own, as the program runs its windows, and reaches their controls.</summary>
    static class Ui
    {
        /// <summary>
        /// Set by an OnForm handler that threw, since that happens in a timer tick and not inside
        /// the body.
        /// </summary>
        static Exception failure;

        public static string Page(string name) => new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pages", name)).AbsoluteUri;

        public static void Run(Action body)
        {
            var sessions = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sessions");
            if (Directory.Exists(sessions)) Directory.Delete(sessions, true);
            Exception error = null;
            var thread = new Thread(() =>
            {
                failure = null;
                try { body(); }
                catch (Exception ex) { error = ex; }
                // A handler failure is reported in preference to whatever the body threw.
                error = failure ?? error;
                foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Rethrows with the original stack trace kept.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Processes the window messages until the condition holds; fails after the timeout.</summary>
        public static void Until(Func<bool> condition, int timeoutMs = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                // The condition is tested first, so one that already holds returns without
                // waiting.
                if (DateTime.Now > end) throw new TimeoutException("The condition did not come true in time.");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Complete<T>(System.Threading.Tasks.Task<T> task)
        {
            // Only reads Result once the task is done; waiting on Result alone would not pump
            // messages.
            Until(() => task.IsCompleted);
            return task.Result;
        }

        public static FrmVeltaRel Open()
        {
            var form = new FrmVeltaRel();
            form.Show();
            Until(() => form.Driver != null);
            return form;
        }

        /// <summary>Once a visible form that matches opens (a modal dialog too), acts on it.</summary>
        public static void OnForm(Func<Form, bool> match, Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                // Disposed before acting so the tick cannot fire again inside a modal loop that
                // the action opens.
                timer.Dispose();
                try { act(form); }
                catch (Exception ex) { failure = ex; form.Close(); }
            };
            timer.Start();
        }

        public static T Get<T>(object owner, string name)
        {
            // Walks the base types because DeclaredOnly finds only the fields declared on each
            // type itself.
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }
}
