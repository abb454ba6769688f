using System;
using System.Reflection;
using Id.Core.LicenseCrypt;
using Id.TRIZ.Shell;

namespace Id.Tests
{
    /// <summary>
    /// The main window as the program builds it, behind the licence check: a manager that is already there makes
    /// InitLicense build nothing. Start shows the window and answers the start screen with a new project of the
    /// first project type. Field, Call reach frmMain's private members.
    /// </summary>
    internal static class ShellHost
    {
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static frmMain Start()
        {
            frmMain form = new frmMain(new string[0]);
            typeof(frmMain).GetField("lic1", Any).SetValue(form, new LicenseCryptManager("", ""));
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
    }
}
