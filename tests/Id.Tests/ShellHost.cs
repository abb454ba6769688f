using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Id.Core.LicenseCrypt;
using Id.TRIZ.Shell;

namespace Id.Tests
{
    /// <summary>
    /// The main window as the program builds it, behind the licence check: a manager that is already there makes
    /// InitLicense build nothing. Start shows the window and answers the start screen with a new project of the
    /// first project type. Field, Call reach frmMain's private members; Send hands a control a window message, Press a key.
    /// </summary>
    internal static class ShellHost
    {
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// The program runs from its own folder, this one, where the build puts it with its Shell and help folders:
        /// Mono takes Application.StartupPath from the host's command line, which now names the program here.
        /// </summary>
        [ModuleInitializer]
        internal static void RunFromTheProgramsFolder()
        {
            mono_runtime_set_main_args(1, new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Id.TRIZ.Shell.exe") });
        }

        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>The main window for these arguments, behind the licence check, not yet shown.</summary>
        public static frmMain BehindTheLicence(params string[] args)
        {
            frmMain form = new frmMain(args);
            typeof(frmMain).GetField("lic1", Any).SetValue(form, new LicenseCryptManager("", ""));
            return form;
        }

        public static frmMain Start()
        {
            frmMain form = BehindTheLicence();
            DialogAnswer.Run(() => form.Show(), "Start", "Create");
            return form;
        }

        public static T Field<T>(frmMain form, string name)
        {
            return (T)typeof(frmMain).GetField(name, Any).GetValue(form);
        }

        public static object Call(frmMain form, string method, params object[] args)
        {
            foreach (MethodInfo m in typeof(frmMain).GetMethods(Any))
            {
                if (m.Name == method && m.GetParameters().Length == args.Length)
                {
                    return m.Invoke(form, args);
                }
            }
            throw new MissingMethodException(method);
        }

        /// <summary>Hands a window message to the control's window procedure, as the message loop does.</summary>
        public static void Send(System.Windows.Forms.Control control, int message, IntPtr wParam)
        {
            typeof(System.Windows.Forms.Control).GetMethod("WndProc", Any).Invoke(control, new object[] { System.Windows.Forms.Message.Create(control.Handle, message, wParam, IntPtr.Zero) });
        }

        /// <summary>
        /// A key pressed in the control, handed on as the message loop does: command keys, then the key message.
        /// Mono reads Shift from its keyboard state, which is held down for the press.
        /// </summary>
        public static void Press(System.Windows.Forms.Control control, System.Windows.Forms.Keys key, bool shift = false)
        {
            const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            Assembly forms = typeof(System.Windows.Forms.Control).Assembly;
            byte[] state = (byte[])forms.GetType("System.Windows.Forms.X11Keyboard").GetField("key_state_table", hidden)
                .GetValue(forms.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", hidden).GetValue(null));
            state[(int)System.Windows.Forms.Keys.ShiftKey] = (byte)(shift ? 0x80 : 0);
            try
            {
                System.Windows.Forms.Message m = System.Windows.Forms.Message.Create(control.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);
                if (!control.PreProcessMessage(ref m))
                {
                    Send(control, m.Msg, m.WParam);
                }
            }
            finally
            {
                state[(int)System.Windows.Forms.Keys.ShiftKey] = 0;
            }
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>Marks ShellHost's module initializer (.NET Framework 4.8 lacks the attribute).</summary>
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
