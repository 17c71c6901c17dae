using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VALCam.Tests
{
    /// <summary>
    /// Drives the programs' forms as a user does, and reads the camera stand-in back through the
    /// camera's own codes.
    /// </summary>
    static class Ui
    {
        public const string FaceFile = "c:\\ProgramData\\Test_Face.jpg";

        static readonly FieldInfo MessageText = typeof(Form).Assembly
            .GetType("System.Windows.Forms.MessageBox+MessageBoxForm")
            .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        // Windows Forms hands an exception thrown in an event handler here instead of to the caller.
        static Exception thrown;

        static Ui()
        {
            Application.ThreadException += (s, e) => thrown = thrown ?? e.Exception;
        }

        /// <summary>
        /// Runs the action, closing each message box it opens; returns their texts. An exception
        /// thrown inside the forms' event handlers fails the test.
        /// </summary>
        public static List<string> Answering(Action action)
        {
            var texts = new List<string>();
            thrown = null;
            var timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == MessageText.DeclaringType).ToList())
                {
                    texts.Add((string)MessageText.GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
                Pump(50);
            }
            finally
            {
                timer.Dispose();
            }
            if (thrown != null)
                throw new InvalidOperationException("The form threw", thrown);
            return texts;
        }

        public static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            } while (DateTime.Now < end);
        }

        public static int Camera(int msg, int p1 = 0, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            return VALCam_SDK_2005_Sample_1.Form1.VALCam_Control(msg, p1, p2, p3, p4);
        }

        /// <summary>Sets or clears the stand-in's "no camera plugged in" setting.</summary>
        public static void NoCamera(bool on)
        {
            Environment.SetEnvironmentVariable("VALCAM_NO_CAMERA", on ? "1" : null);
        }

        /// <summary>Ends a test: the camera plugged in again and every window closed.</summary>
        public static void CloseAll()
        {
            NoCamera(false);
            foreach (var open in Application.OpenForms.Cast<Form>().ToList())
                open.Close();
            Pump(20);
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Calls a protected or private method, such as a control's OnMouseDown.</summary>
        public static void Call(object owner, string method, params object[] args)
        {
            var type = owner.GetType();
            MethodInfo info = null;
            for (; info == null; type = type.BaseType)
                info = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            info.Invoke(owner, args);
        }

        public static void Press(Control button, Action whileDown = null)
        {
            var args = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            Call(button, "OnMouseDown", args);
            Pump(20);
            whileDown?.Invoke();
            Call(button, "OnMouseUp", args);
        }

        /// <summary>Moves a scroll bar as a user drags it: the value, then its Scroll event.</summary>
        public static void Scroll(ScrollBar bar, int value)
        {
            bar.Value = value;
            Call(bar, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, value));
        }
    }
}
