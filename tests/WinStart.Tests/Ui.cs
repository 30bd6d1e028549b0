using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using WinStartLibrary;
using Xunit;

[assembly: CollectionBehavior(CollectionBehavior.CollectionPerAssembly)]

namespace WinStart.Tests
{
    /// <summary>
    /// Test helpers: writes a database beside the test exe (where WinStart looks for it) and
    /// drives modal windows from a timer on the thread that shows them.
    /// </summary>
    static class Ui
    {
        public static string ExeDir
        {
            get { return Path.GetDirectoryName(Application.ExecutablePath); }
        }

        /// <summary>Writes db as the only *.wdb beside the exe; null leaves none.</summary>
        public static void WriteDatabase(wsDataBase db)
        {
            foreach (string f in Directory.GetFiles(ExeDir, "*.wdb"))
            {
                File.Delete(f);
            }
            if (db != null)
            {
                using (FileStream fs = File.Create(Path.Combine(ExeDir, "Test.wdb")))
                {
                    new BinaryFormatter().Serialize(fs, db);
                }
            }
        }

        /// <summary>
        /// Starts the main window as the program does, in English whatever language an earlier
        /// run or test saved: shown, so that its Load closes the splash screen and its thread.
        /// </summary>
        public static Form1 ShowMainWindow(string variant)
        {
            WriteDatabase(WdbMaker.Program.MakeDatabase(variant));
            Options.SetSetting(WinStartSetting.CultureCode, "en-GB");
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        public static FileManager LoadFileManager(wsDataBase db)
        {
            WriteDatabase(db);
            FileManager fm = new FileManager();
            Assert.True(fm.LoadDatabase());
            return fm;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            Control[] found = parent.Controls.Find(name, true);
            Assert.NotEmpty(found);
            return (T)found[0];
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                         .Invoke(target, args);
        }

        /// <summary>
        /// Runs show (which opens modal windows) while a timer answers them: each message box is
        /// closed and its text collected; the first open form of type T is handed to inDialog
        /// once it has been shown, then closed.
        /// </summary>
        public static List<string> Drive<T>(Action show, Action<T> inDialog) where T : Form
        {
            List<string> messages = new List<string>();
            bool handled = false;
            Exception failure = null;
            int ticks = 0;
            // Two timers, so that message boxes are answered while inDialog waits on one.
            Timer boxes = new Timer();
            boxes.Interval = 200;
            boxes.Tick += delegate
            {
                foreach (Form f in OpenForms())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                        f.Close();
                    }
                }
            };
            Timer dialogs = new Timer();
            dialogs.Interval = 300;
            dialogs.Tick += delegate
            {
                ticks++;
                foreach (Form f in OpenForms())
                {
                    T dialog = f as T;
                    if (dialog != null && dialog.Visible && !handled && ticks > 2)
                    {
                        handled = true;
                        try
                        {
                            if (inDialog != null)
                            {
                                inDialog(dialog);
                            }
                        }
                        catch (Exception ex)
                        {
                            failure = ex;
                        }
                        dialog.Close();
                    }
                    else if (ticks > 400)
                    {
                        f.Close();
                    }
                }
            };
            boxes.Start();
            dialogs.Start();
            try
            {
                show();
            }
            finally
            {
                boxes.Dispose();
                dialogs.Dispose();
            }
            if (failure != null)
            {
                throw failure;
            }
            Assert.True(handled || inDialog == null, typeof(T).Name + " did not open");
            return messages;
        }

        private static IEnumerable<Form> OpenForms()
        {
            List<Form> forms = new List<Form>();
            foreach (Form f in Application.OpenForms)
            {
                forms.Add(f);
            }
            return forms;
        }
    }
}
