using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The program keeps its memory image, language and settings in statics, as one process does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace A588.Tests
{
    /// <summary>
    /// Drives the program's forms as a user does: clicks reach the handlers the forms registered,
    /// and modal dialogs are answered while they are up.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        // A failed assertion inside a dialog then ends the test, where a user would see an error box.
        static Ui()
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        }

        internal static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, All).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        internal static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>The text of a key in the language now shown.</summary>
        internal static string Text(string key)
        {
            return Common.dictLang[key];
        }

        internal static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, All).GetValue(target);
        }

        /// <summary>A fresh start of the program: the main window shown, with res/default.data loaded.</summary>
        internal static FrmMain Start()
        {
            Config.lang = "";
            FrmMain main = new FrmMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        internal static DataGridView Grid(FrmMain main)
        {
            return Get<DataGridView>(main.frmChannel, "gridData");
        }

        internal static string Cell(FrmMain main, int col, int row)
        {
            return Grid(main)[col, row].FormattedValue.ToString();
        }

        /// <summary>Clicks a text cell, types and leaves it.</summary>
        internal static void Type(FrmMain main, int col, int row, string text)
        {
            Grid(main).CurrentCell = Grid(main)[col, row];
            Call(main.frmChannel, "EditGrid");
            Get<TextBox>(main.frmChannel, "txtInput").Text = text;
            Call(main.frmChannel, "TxtInput_Leave", null, EventArgs.Empty);
        }

        /// <summary>Clicks a drop-down cell, picks an item and leaves it.</summary>
        internal static void Choose(FrmMain main, int col, int row, string item)
        {
            Grid(main).CurrentCell = Grid(main)[col, row];
            Call(main.frmChannel, "EditGrid");
            Get<ComboBox>(main.frmChannel, "cboInput").SelectedItem = item;
            Call(main.frmChannel, "CboInput_Leave", null, EventArgs.Empty);
        }

        /// <summary>
        /// Runs open, which shows modal dialogs, and hands the topmost one to each step in turn until
        /// the step says it has answered it.
        /// </summary>
        internal static void Answer(Action open, params Func<Form, bool>[] steps)
        {
            int step = 0;
            DateTime end = DateTime.Now.AddSeconds(20);
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (top != null && step < steps.Length && steps[step](top)) step++;
                    else if (top != null && DateTime.Now > end) top.Close();     // a step that never came
                };
                timer.Start();
                open();
            }
            Assert.Equal(steps.Length, step);
        }

        /// <summary>
        /// A step for a dialog of type T, answered by act once ready says so. The act runs after the
        /// step is counted, so that a dialog it opens goes to the next step.
        /// </summary>
        internal static Func<Form, bool> On<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
        {
            return form =>
            {
                if (!(form is T dialog) || (ready != null && !ready(dialog))) return false;
                dialog.BeginInvoke(new Action(() => act(dialog)));
                return true;
            };
        }

        /// <summary>A step that types a path into a file dialog and clicks its Save or Open button.</summary>
        internal static Func<Form, bool> FileDialog(string path)
        {
            return On<Form>(form =>
            {
                Control[] all = Controls(form).ToArray();
                all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                all.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            }, form => form.GetType().Name == "DialogForm");
        }

        static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        /// <summary>A step that closes a message box and keeps its text.</summary>
        internal static Func<Form, bool> MessageBox(Action<string> text)
        {
            return form =>
            {
                if (form.GetType().Name != "MessageBoxForm") return false;
                text(Get<string>(form, "msgbox_text"));
                form.Close();
                return true;
            };
        }
    }
}
