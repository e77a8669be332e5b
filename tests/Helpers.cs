using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

// The program keeps its state in static fields (Global) and runs forms: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CALROZA.Tests
{
    /// <summary>
    /// Answers the modal windows that an action opens, each with the next answer in turn (Cancel
    /// once none is left), and gives back what each one showed: a message box's text, else the
    /// window's title.
    /// </summary>
    internal static class Modal
    {
        public static readonly Action<Form> OK = f => f.DialogResult = DialogResult.OK;
        public static readonly Action<Form> Yes = f => f.DialogResult = DialogResult.Yes;
        public static readonly Action<Form> No = f => f.DialogResult = DialogResult.No;

        /// <summary>Types a path into a file dialog and presses its Save or Open button.</summary>
        public static Action<Form> File(string path)
        {
            return f =>
            {
                f.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
        }

        /// <summary>Presses the button with this text (searched through nested controls).</summary>
        public static void Press(Control parent, string text)
        {
            All<Button>(parent).First(b => b.Text == text).PerformClick();
        }

        public static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t) yield return t;
                foreach (T inner in All<T>(c)) yield return inner;
            }
        }

        public static List<string> Run(Action action, params Action<Form>[] answers)
        {
            List<string> shown = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            int next = 0;
            Exception failure = null;
            Timer timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!f.Modal || !f.Visible || !seen.Add(f)) continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    shown.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    Action<Form> answer = next < answers.Length ? answers[next++] : f2 => f2.DialogResult = DialogResult.Cancel;
                    // Run from the window's own queue, so that a window the answer opens is answered too.
                    f.BeginInvoke((Action)(() =>
                    {
                        try { answer(f); }
                        catch (Exception ex)
                        {
                            failure = failure ?? ex;
                            f.DialogResult = DialogResult.Cancel;
                        }
                    }));
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
            return shown;
        }
    }

    /// <summary>Reaches the forms' private handlers and controls, as a user's click would.</summary>
    internal static class Priv
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethods(All).First(m => m.Name == method && m.GetParameters().Length == args.Length);
            try { return info.Invoke(target, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, All).GetValue(target);
        }
    }

    /// <summary>A fresh start: empty globals, and a new library folder made from the scripts.</summary>
    internal static class Fresh
    {
        public static string Dir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "calroza-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static void State()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
            Global.g_ArComponent.Clear();
            Global.g_ArFiducial.Clear();
            Global.g_PartData.Clear();
            Global.g_PCBXSize = Global.g_PCBYSize = 0;
            Global.g_PCBThickness = 1.6f;
            Global.g_JobOriginX = Global.g_JobOriginY = 0;
            Global.g_Ratio = 0;
            Global.xMin = Global.yMin = 1e18f;
            Global.xMax = Global.yMax = -1e18f;
            Environment.SetEnvironmentVariable("CALROZA_COMPONENT_DIR", Dir());
        }

        public static Bitmap Paint(Control view, string handler, object form)
        {
            Bitmap bmp = new Bitmap(view.ClientSize.Width, view.ClientSize.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
                Priv.Call(form, handler, view, new PaintEventArgs(g, view.ClientRectangle));
            }
            return bmp;
        }
    }
}
