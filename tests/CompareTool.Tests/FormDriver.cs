using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using CompareTool.Diff;
using Xunit;

namespace CompareTool.Tests
{
    /// <summary>The window tests run one at a time, apart from the others (they share the display and the user settings).</summary>
    [CollectionDefinition("Forms", DisableParallelization = true)]
    public class FormsCollection
    {
    }

    /// <summary>
    /// Drives the program's windows as a user would: through their controls, found by name.
    /// </summary>
    internal static class FormDriver
    {
        /// <summary>The two samples, analysed and compared as the compare step does it.</summary>
        private static readonly Lazy<DiffAccessFile> Diff = new Lazy<DiffAccessFile>(() => Task.Run(async () =>
        {
            var diff = new DiffAccessFile(await AccessSamples.AnalyzeAsync(1), await AccessSamples.AnalyzeAsync(2));
            diff.Compare();
            return diff;
        }).Result);

        /// <summary>The result window of the two samples, shown (its Shown event fills both tabs).</summary>
        public static ResultForm ShowResult()
        {
            var form = new ResultForm();
            form.SetResult(Diff.Value);
            return Show(form);
        }

        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(this Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>A key press on a control (its protected OnKeyDown, where the control handles keys).</summary>
        public static void Press(this Control control, Keys keys) =>
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new KeyEventArgs(keys) });

        /// <summary>Moves a grid's cursor with the arrow keys to the first row whose column "Name" holds name.</summary>
        public static int SelectRow(this C1.Win.C1FlexGrid.C1FlexGrid grid, string name)
        {
            grid.Press(Keys.Home);
            for (var i = 0; i < grid.Rows.Count && !Equals(grid[grid.Selection.TopRow, "Name"], name); i++)
            {
                grid.Press(Keys.Down);
            }

            Assert.Equal(name, grid[grid.Selection.TopRow, "Name"]);
            return grid.Selection.TopRow;
        }

        /// <summary>Calls a private event handler of a form, for a control that offers no other way in.</summary>
        public static void Raise(this Form form, string handler, object sender, EventArgs e) =>
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new[] { sender, e });

        /// <summary>
        /// Runs open, which shows modal windows; each window that appears is given to onShown (which may close it
        /// itself) and then closed. Gives back what onShown gave for each window, in order.
        /// </summary>
        public static List<T> WhenModal<T>(Action open, Func<Form, T> onShown)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            var seen = new List<T>();
            Exception error = null;
            using var timer = new Timer { Interval = 100 };
            var appeared = new List<Form>();
            timer.Tick += (s, e) =>
            {
                // A window is taken on the tick after the one that saw it appear, once its Shown event has run.
                foreach (var modal in appeared)
                {
                    try
                    {
                        seen.Add(onShown(modal));
                    }
                    catch (Exception ex)
                    {
                        error ??= ex;
                    }

                    if (modal.Visible)
                    {
                        modal.Close();
                    }
                }
                appeared = Application.OpenForms.Cast<Form>().Except(before).Where(f => f.Visible).ToList();
                before.AddRange(appeared);
            };
            timer.Start();
            open();
            return error == null ? seen : throw new InvalidOperationException("onShown failed", error);
        }

        /// <summary>Caption and text of a message box (Mono's message box is a form that keeps its text in msgbox_text).</summary>
        public static string MessageOf(Form box) => box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box);
    }
}
