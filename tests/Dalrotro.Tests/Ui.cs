using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Dalrotro.Tests
{
    /// <summary>
    /// Drives the program's forms from a test: their private controls and handlers, message
    /// pumping, and the modal windows they open.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> _uiThreadWork = StartUiThread();

        /// <summary>
        /// Runs a test that opens windows on the one thread that all such tests share, and waits
        /// for it. Mono's WindowsFormsSynchronizationContext posts every await's continuation to
        /// the thread that first used Windows Forms, and xunit may run a test on another thread,
        /// whose pumping would never run them.
        /// </summary>
        public static void Run(Action test)
        {
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                _uiThreadWork.Add(() =>
                {
                    try
                    {
                        test();
                    }
                    catch (Exception e)
                    {
                        error = ExceptionDispatchInfo.Capture(e);
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
            }
            error?.Throw();
        }

        /// <summary>
        /// Starts the shared thread, which runs the tests given to it one at a time.
        /// </summary>
        private static BlockingCollection<Action> StartUiThread()
        {
            var work = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                foreach (var test in work.GetConsumingEnumerable())
                {
                    test();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>
        /// Pumps the thread's messages until condition holds; false when it has not within the time.
        /// </summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Acts on the next form whose type name is formTypeName once it is shown; call it before
        /// the action that shows the form modally. The action must close the form.
        /// </summary>
        public static void WhenShown(string formTypeName, Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formTypeName && f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    act(form);
                }
            };
            timer.Start();
        }
    }
}
