/*
 * Helpers that let the tests act on the editor window as a user would. The window's controls and
 * handlers are reached by name through reflection. Each test works on its own temporary copy of
 * the sample file. After each action the helpers pump the message loop with Application.DoEvents,
 * so the window's handlers have run before the test checks anything.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace WMAMagicTests
{
    /// <summary>
    /// Drives the editor window as a user would: its controls and handlers are private, so they
    /// are reached by name.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Both private and public instance members are searched, since the window's controls and
        /// handlers are private.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static string copySample()
        {
            // A fresh GUID name gives each test its own copy, so writes don't reach
            // data/sample.wma or another test's file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".wma");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sample.wma"), path);
            return path;
        }

        public static WMASyncLyric.WMASyncLyric start()
        {
            WMASyncLyric.WMASyncLyric form = new WMASyncLyric.WMASyncLyric();
            form.Show();
            // Lets the messages queued while showing the window run before the test goes on.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Starts the window and drops a media file on it.
        /// </summary>
        public static WMASyncLyric.WMASyncLyric open(string path)
        {
            WMASyncLyric.WMASyncLyric form = start();
            drop(form, path);
            return form;
        }

        public static void drop(Form form, string path)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, new string[] { path });
            // Calls the drop handler directly with a FileDrop payload holding one path, with both
            // the allowed and the current effect set to Move.
            call(form, "WMASyncLyric_DragDrop", form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
        }

        public static T get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Any).GetValue(form);
        }

        public static object call(object form, string name, params object[] args)
        {
            try
            {
                return form.GetType().GetMethod(name, Any).Invoke(form, args);
            }
            catch (TargetInvocationException e)
            {
                // Passes on the handler's own exception, not the reflection wrapper, so an
                // assertion or error inside the window reads as itself.
                throw e.InnerException;
            }
        }

        public static void click(object form, string name)
        {
            // Any field that is not a Button is cast to ToolStripMenuItem. PerformClick runs the
            // Click handlers synchronously.
            object control = form.GetType().GetField(name, Any).GetValue(form);
            if (control is Button)
            {
                ((Button)control).PerformClick();
            }
            else
            {
                ((ToolStripMenuItem)control).PerformClick();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Runs act and answers every modal box it opens with result.
        /// </summary>
        /// <returns> how many boxes were answered </returns>
        public static int answer(Form main, DialogResult result, Action act)
        {
            // The Windows Forms timer ticks on this thread, so it only fires while act, or a modal
            // form that act opened, is pumping messages. Each tick answers at most one modal form
            // other than main by setting its DialogResult, which ends that form's ShowDialog with
            // result. For example, two boxes in a row are answered on two different ticks, and 2
            // is returned.
            int count = 0;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f != main && f.Modal)
                    {
                        f.DialogResult = result;
                        count++;
                        break;
                    }
                }
            };
            timer.Start();
            try
            {
                act();
                // Handles the messages left after act returns, so late boxes are still counted
                // before the timer stops.
                Application.DoEvents();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return count;
        }
    }
}
