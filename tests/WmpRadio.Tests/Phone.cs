using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WmpRadio.Tests
{
    /// <summary>
    /// What the tests share: the program's folder (the build output beside WmpRadio.exe), a new
    /// temporary working folder laid out like it for each test, stubs/server.py as the proxy, and
    /// the way to raise the forms' own handlers.
    /// </summary>
    static class Phone
    {
        public static readonly string ProgramFolder = Path.GetDirectoryName(typeof(lista).Assembly.Location);
        public static readonly string Www;
        static readonly Process server;
        static readonly List<string> requests = new List<string>();
        static string workingFolder;

        static Phone()
        {
            string root = ProgramFolder;
            while (!File.Exists(Path.Combine(root, "stubs", "server.py")))
                root = Path.GetDirectoryName(root);
            Www = Path.Combine(root, "stubs", "www");
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "server.py") + "\" 0")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            server.ErrorDataReceived += (s, e) => { lock (requests) requests.Add(e.Data); };
            server.BeginErrorReadLine();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", int.Parse(server.StandardOutput.ReadLine()));
            // xunit runs the tests in an AppDomain of their own, which is unloaded at the end.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => server.Kill();
            // The tests run no message loop, so one runs only in a message box, a dialog or a
            // menu: that waits for a person, so the test fails at once instead.
            Application.Idle += (s, e) => throw new InvalidOperationException("A modal window waits for a person.");
        }

        /// <summary>A point inside an area of the favourites screen below its list: the upper row
        /// holds minus, play and plus (quarters 1, 2-3 and 4), the lower row menu and exit (its
        /// halves).</summary>
        public static Point Area(lista form, float across, bool lowerRow)
        {
            var list = Field<ListView>(form, "listView1");
            int top = list.Location.Y + list.Size.Height;
            int row = (form.ClientSize.Height - top) / 2;
            return new Point((int)(form.ClientSize.Width * across), top + row / 2 + (lowerRow ? row : 0));
        }

        /// <summary>The names the favourites screen lists, in its order.</summary>
        public static string[] Names(lista form)
        {
            return Field<ListView>(form, "listView1").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
        }

        /// <summary>A new working folder holding the phone's Windows folder, in place of the
        /// last one, with nothing left in the program's folder from an earlier test.</summary>
        public static void NewWorkingFolder()
        {
            if (workingFolder != null)
                Directory.Delete(workingFolder, true);
            string dir = workingFolder = Path.Combine(Path.GetTempPath(), "wmpradio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Windows"));
            foreach (string file in Directory.GetFiles(Path.Combine(ProgramFolder, "Windows")))
                File.Copy(file, Path.Combine(dir, "Windows", Path.GetFileName(file)));
            Directory.SetCurrentDirectory(dir);
            lock (requests) requests.Clear();
            Directory.CreateDirectory(Path.Combine(ProgramFolder, "resou"));
            foreach (string file in new[] { "rec.jpg", "radioopen.xml" }.Select(f => Path.Combine(ProgramFolder, f))
                .Concat(Directory.GetFiles(Path.Combine(ProgramFolder, "resou"))))
                File.Delete(file);
        }

        /// <summary>The favourites screen after its Load, with the start timer stopped.</summary>
        public static lista OpenLista()
        {
            var form = new lista();
            form.Show();
            lista.atimers.Enabled = false;
            return form;
        }

        /// <summary>Another screen, shown after the favourites screen's Load has set what the
        /// program's screens share.</summary>
        public static T Open<T>() where T : Form, new()
        {
            using (OpenLista()) { }
            var form = new T();
            form.Show();
            return form;
        }

        /// <summary>Writes Windows/owr.xml: the default file with these slots filled.</summary>
        public static void Favourites(params (int slot, string name, string country, string format)[] slots)
        {
            var data = new DataSet();
            data.ReadXml(Path.Combine(ProgramFolder, "owr.xml"));
            foreach (var s in slots)
            {
                data.Tables["con1"].Rows[0][s.slot] = s.name;
                data.Tables["gat"].Rows[0][s.slot] = s.country;
                data.Tables["kodek"].Rows[0][s.slot] = s.format;
            }
            data.WriteXml("Windows/owr.xml");
        }

        /// <summary>The slots of one table of Windows/owr.xml.</summary>
        public static string[] Slots(string table)
        {
            var data = new DataSet();
            data.ReadXml("Windows/owr.xml");
            return data.Tables[table].Rows[0].ItemArray.Select(v => v.ToString()).ToArray();
        }

        /// <summary>The lines the phone's programs wrote to device.log, once there are
        /// <paramref name="lines"/> of them or a while has passed.</summary>
        public static string[] DeviceLog(int lines)
        {
            for (int wait = 0; wait < (lines == 0 ? 10 : 50); wait++)
            {
                if (lines > 0 && File.Exists("device.log") && File.ReadAllLines("device.log").Length >= lines) break;
                Thread.Sleep(100);
            }
            return File.Exists("device.log") ? File.ReadAllLines("device.log") : new string[0];
        }

        /// <summary>The requests the directory server logged in this working folder whose URL
        /// holds <paramref name="part"/> in any case, once there are <paramref name="count"/> of
        /// them or a while has passed.</summary>
        public static string[] Asked(string part, int count)
        {
            string[] found = new string[0];
            for (int wait = 0; wait < 50 && found.Length < count; wait++)
            {
                if (wait > 0) Thread.Sleep(100);
                lock (requests)
                    found = requests.Where(r => r != null && r.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0).ToArray();
            }
            return found;
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Calls one of the form's own private handlers, or other methods, with these
        /// arguments; an exception it throws comes out as itself.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            var flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            var type = target as Type ?? target.GetType();
            try
            {
                return type.GetMethod(method, flags).Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static void Raise(Form form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        public static void Press(Form form, Point at)
        {
            Call(form, form.Name + "_MouseDown", form, new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
        }

        public static void Release(Form form, Point at)
        {
            Call(form, form.Name + "_MouseUp", form, new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
        }

        public static void Tap(Form form, Point at)
        {
            Press(form, at);
            Release(form, at);
        }

        /// <summary>The form's background as its OnPaintBackground draws it.</summary>
        public static Bitmap Paint(Form form)
        {
            var bitmap = new Bitmap(form.ClientSize.Width, form.ClientSize.Height);
            using (var graphics = Graphics.FromImage(bitmap))
                Call(form, "OnPaintBackground", new PaintEventArgs(graphics, form.ClientRectangle));
            return bitmap;
        }
    }
}
