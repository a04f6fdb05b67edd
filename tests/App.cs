using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace homecust.Tests
{
    /// <summary>
    /// Drives one homecust form as a user would: controls are found by name, and each message box
    /// or picker dialog is answered in turn from a queue while its modal loop runs.
    /// </summary>
    public sealed class App : IDisposable
    {
        public global::homecust.homecust Form;
        /// <summary>Captions of the message boxes shown, in order.</summary>
        public readonly List<string> Shown = new List<string>();
        private readonly Queue<object> answers = new Queue<object>();
        private readonly Timer timer = new Timer();

        private App(object[] answers)
        {
            Answer(answers);
            timer.Interval = 50;
            timer.Tick += Tick;
            timer.Start();
        }

        /// <summary>
        /// Starts the program; each answer is a button text for the next message box, or an
        /// action for the next picker dialog.
        /// </summary>
        public static App Start(params object[] answers)
        {
            Device.ForgetRegistry();
            App app = new App(answers);
            app.Form = new global::homecust.homecust();
            app.Form.Show();
            Application.DoEvents();
            return app;
        }

        public void Answer(params object[] more)
        {
            foreach (object answer in more)
                answers.Enqueue(answer);
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (dialog.GetType().Name == "MessageBoxForm")
                {
                    Shown.Add(dialog.Text);
                    string answer = answers.Count > 0 && answers.Peek() is string ? (string)answers.Dequeue() : null;
                    Button button = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer)
                        ?? dialog.Controls.OfType<Button>().First();
                    if (answer == null)
                        Shown.Add("unanswered");
                    button.PerformClick();
                    return;
                }
                if (dialog.Modal && dialog != Form && answers.Count > 0 && answers.Peek() is Action<Form>)
                {
                    ((Action<Form>)answers.Dequeue())(dialog);
                    return;
                }
            }
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks a button, first bringing up its tab as a user would.</summary>
        public void Click(string button)
        {
            Button b = Get<Button>(button);
            Control page = b;
            while (!(page is TabPage))
                page = page.Parent;
            Get<TabControl>("tabApr").SelectedTab = (TabPage)page;
            b.PerformClick();
        }

        /// <summary>Clicks a picture box, which has no PerformClick.</summary>
        public void ClickPicture(string name)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<PictureBox>(name), new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// An answer for a picker dialog: picks the entry that ends with item and presses OK, or
        /// presses Cancel when item is null.
        /// </summary>
        public static Action<Form> Pick(string item)
        {
            return dialog =>
            {
                ListBox list = dialog.Controls.OfType<ListBox>().Single();
                Button[] buttons = dialog.Controls.OfType<Button>().ToArray();
                if (item == null)
                {
                    buttons.Single(b => b.Text == "Cancel").PerformClick();
                    return;
                }
                list.SelectedItem = list.Items.Cast<string>().Single(i => i.EndsWith(item));
                buttons.Single(b => b.Text == "OK").PerformClick();
            };
        }

        public void Menu(string item)
        {
            ((MenuItem)Field(item)).PerformClick();
        }

        public object Field(string name)
        {
            return typeof(global::homecust.homecust).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        /// <summary>A setting as the form holds it for Save (New).</summary>
        public object Setting(string name)
        {
            object vars = Field("New");
            return vars.GetType().GetField(name).GetValue(vars);
        }

        public static string[] Items(ListControl list)
        {
            IEnumerable<object> items = list is ComboBox ? ((ComboBox)list).Items.Cast<object>() : ((ListBox)list).Items.Cast<object>();
            return items.Select(i => i.ToString()).ToArray();
        }

        public void Dispose()
        {
            timer.Dispose();
            if (!Form.IsDisposed)
                Form.Dispose();
            // Save and Cancel All end with Application.Exit, whose quit message would otherwise
            // end the next modal loop on this thread at once.
            Application.DoEvents();
        }
    }
}
