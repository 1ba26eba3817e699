using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LANNOLOR.Chart.Tests
{
    /// <summary>
    /// A form holding two synchronised charts with series plotted, as a program joins them; every
    /// form left open is closed after each test.
    /// </summary>
    public abstract class UiTestBase : IDisposable
    {
        protected readonly Form Form = new Form { Width = 800, Height = 700 };
        protected readonly ChartControl Upper = new ChartControl { Dock = DockStyle.Top, Height = 330, DoesSynchronizeNeighbor = true };
        protected readonly ChartControl Lower = new ChartControl { Dock = DockStyle.Fill, DoesSynchronizeNeighbor = true };

        protected UiTestBase()
        {
            Form.Controls.Add(Lower);
            Form.Controls.Add(Upper);
            Upper.PlotSeries(Data("Flow", 0, 10, 20), new SeriesStyle { Name = "Flow" });
            Upper.PlotSeries(Data("Level", 1, 10, 20, 5), new SeriesStyle { Name = "Level" });
            Lower.PlotSeries(Data("Pressure", 0, 0, 30), new SeriesStyle { Name = "Pressure" });
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// A series of count points from x = start on, with y = scale * x + index.
        /// </summary>
        protected static SeriesData Data(string name, int index, double start, int count, double scale = 10)
        {
            var x = Enumerable.Range(0, count).Select(i => start + i).ToArray();
            return new SeriesData { Name = name, Index = index, XValues = x, YValues = x.Select(v => scale * v + index).ToArray(), NullValue = -1 };
        }

        protected static ToolStripItem MenuItem(ChartControl chart, string text)
        {
            return chart.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        /// <summary>
        /// Opens the context menu as a right click does (which sets the items' states) and closes it.
        /// </summary>
        protected static void OpenMenu(ChartControl chart)
        {
            chart.ContextMenuStrip.Show(chart, 10, 10);
            Application.DoEvents();
            chart.ContextMenuStrip.Close();
        }

        protected static void Click(ChartControl chart, string text)
        {
            MenuItem(chart, text).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Calls a protected or private method, as the control's own event dispatch does.
        /// </summary>
        protected static object Invoke(object target, Type type, string method, params object[] args)
        {
            return type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);
        }

        /// <summary>
        /// Answers the next modal dialog that opens: the action runs on it once it is shown.
        /// </summary>
        protected static void WhenDialogOpens(Func<Form, bool> isTheDialog, Action<Form> answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && isTheDialog(f));
                if (dialog == null)
                    return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next message box with the button of the given text.
        /// </summary>
        protected static void AnswerMessageBox(string button)
        {
            WhenDialogOpens(f => f.GetType().Name == "MessageBoxForm", dialog => All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick());
        }

        /// <summary>
        /// Answers the next file dialog (Mono's own form) with the given file name.
        /// </summary>
        protected static void AnswerFileDialog(string fileName)
        {
            WhenDialogOpens(f => f.GetType().Name == "DialogForm", dialog =>
            {
                All(dialog).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                All(dialog).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
        }

        private static IEnumerable<Control> All(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        protected static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public void Dispose()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Application.DoEvents();
        }
    }
}
