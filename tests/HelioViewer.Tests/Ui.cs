using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace HelioViewer.Tests
{
    /// <summary>
    /// Runs the tests' form work on one thread with a message loop, as Program does, and reaches
    /// Form1's private handlers and controls by reflection.
    /// </summary>
    static class Ui
    {
        static Control invoker;

        static Ui()
        {
            // The thread must not touch this class's statics while the class is being initialised.
            var ready = new ManualResetEvent(false);
            Control control = null;
            var thread = new Thread(() =>
            {
                control = new Control();
                IntPtr handle = control.Handle;
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            invoker = control;
        }

        public static void Run(Action action)
        {
            Exception error = null;
            invoker.Invoke((MethodInvoker)(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
            }));
            if (error != null) throw new Exception("on the form thread: " + error, error);
        }

        /// <summary>Starts Form1 as Program does, with the given folder as current directory.</summary>
        public static Form1 Start(string folder)
        {
            Directory.SetCurrentDirectory(folder);
            var form = new Form1();
            form.Show();
            return form;
        }

        /// <summary>Closes every open form, Form1 last, so that it saves its settings.</summary>
        public static void Stop()
        {
            var forms = new System.Collections.Generic.List<Form>();
            foreach (Form f in Application.OpenForms) forms.Add(f);
            forms.Sort((a, b) => (a is Form1 ? 1 : 0) - (b is Form1 ? 1 : 0));
            foreach (Form f in forms) f.Close();
        }

        /// <summary>
        /// Runs the action with Shift held: Control.ModifierKeys reads Mono's X11 key table, so
        /// the key is set down there.
        /// </summary>
        public static void Shift(Action action)
        {
            object keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11")
                .GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            byte[] keys = Get<byte[]>(keyboard, "key_state_table");
            keys[(int)Keys.ShiftKey] = 0x80;
            try { action(); }
            finally { keys[(int)Keys.ShiftKey] = 0; }
        }

        /// <summary>
        /// Saves a bright disk of radius 150 on a 400 x 400 dark sky, with the given marks, as
        /// JPEG or PNG by the name's extension.
        /// </summary>
        public static string SolarImage(string folder, string name, Action<System.Drawing.Graphics> marks)
        {
            using (var image = new System.Drawing.Bitmap(400, 400))
            using (var g = System.Drawing.Graphics.FromImage(image))
            {
                g.Clear(System.Drawing.Color.Black);
                g.FillEllipse(System.Drawing.Brushes.Khaki, 50, 50, 300, 300);
                marks(g);
                image.Save(folder + name, name.EndsWith(".jpg") ? System.Drawing.Imaging.ImageFormat.Jpeg : System.Drawing.Imaging.ImageFormat.Png);
            }
            return folder + name;
        }

        /// <summary>The drawn disk as PNG bytes, to compare two drawings.</summary>
        public static byte[] Drawn(Form1 form)
        {
            var stream = new MemoryStream();
            Get<PictureBox>(form, "pictureBox1").Image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            return stream.ToArray();
        }

        /// <summary>Line n (from 1) of the settings file that Form1 wrote on close.</summary>
        public static string Setting(string folder, int n)
        {
            return File.ReadAllLines(folder + "helioviewersettings_v2_3.txt")[n - 1];
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "hv-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder + Path.DirectorySeparatorChar;
        }

        public static object Call(Form1 form, string handler, EventArgs e = null)
        {
            return Invoke(form, handler, form, e ?? EventArgs.Empty);
        }

        /// <summary>Calls one of Form1's private methods.</summary>
        public static object Invoke(Form1 form, string method, params object[] args)
        {
            try { return typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(owner, value);
        }

        /// <summary>The text of the last message box that Answer closed.</summary>
        public static string Message;

        /// <summary>
        /// Answers the next dialog or message box that opens on the form thread: types the name,
        /// if one is given, into the file dialog's name box and presses its Open, Save or OK
        /// button, or the named one. Call it on the form thread just before the handler that
        /// opens the dialog.
        /// </summary>
        public static void Answer(string fileName = null, string button = null)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    if (dialog is Form1 || dialog is IntroForm || dialog is AboutForm || !dialog.Visible) continue;
                    timer.Stop();
                    if (dialog.GetType().Name == "MessageBoxForm") Message = Get<string>(dialog, "msgbox_text");
                    Button ok = null;
                    foreach (Control c in Controls(dialog))
                    {
                        if (fileName != null && c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = fileName;
                        if (c is Button && (c.Text == button || button == null && (c.Text == "OK" || c.Text == "&Open" || c.Text == "&Save" || c.Text == "Open" || c.Text == "Save"))) ok = (Button)c;
                    }
                    ok.PerformClick();
                    return;
                }
            };
            timer.Start();
        }

        static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in Controls(c)) yield return child;
            }
        }
    }
}
