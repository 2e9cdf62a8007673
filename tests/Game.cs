using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Pritevio.Tests
{
    // Shows Form1 as the program does and reaches its private fields and designer-wired handlers.
    sealed class Game : IDisposable
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        public readonly Form1 Form = new Form1();
        public readonly List<string> Dismissed = new List<string>();

        public Game()
        {
            Dismissing(Form.Show);
        }

        // Runs an action while a timer closes every form but Form1, as a player's OK would.
        void Dismissing(Action action)
        {
            var closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                foreach (var open in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList())
                {
                    Dismissed.Add(open.GetType().Name + ": " + open.Text);
                    open.Close();
                }
            };
            closer.Start();
            try { action(); }
            finally { closer.Dispose(); }
        }

        public void Call(string handler, EventArgs args = null)
        {
            var method = typeof(Form1).GetMethod(handler, Private);
            Dismissing(() => method.Invoke(Form, new object[] { Form, args ?? EventArgs.Empty }));
        }

        // A key held for one tick of Keytimer, which reads the key flags.
        public void Press(Keys key)
        {
            Call("Form1_KeyDown", new KeyEventArgs(key));
            Call("Keytimer_Tick");
            Call("Form1_KeyUp", new KeyEventArgs(key));
        }

        public void Click(int x, int y) { Call("pictureBox1_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }

        public T Get<T>(string field) { return (T)typeof(Form1).GetField(field, Private).GetValue(Form); }

        public void Set(string field, object value) { typeof(Form1).GetField(field, Private).SetValue(Form, value); }

        public bool On(string timer) { return Get<Timer>(timer).Enabled; }

        public void Turn(string timer, bool on) { Get<Timer>(timer).Enabled = on; }

        public string Text(string control) { return Form.Controls[control].Text; }

        public void Dispose() { Form.Dispose(); }
    }
}
