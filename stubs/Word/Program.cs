// Stand-in for Microsoft Word's start-up: loads the add-in as Word loads a COM add-in, then runs
// the main window.
using System;
using System.Reflection;

namespace WordHost
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application word = new Application();
            Connect(word);
            System.Windows.Forms.Application.Run(new MainWindow(word));
        }

        /// <summary>
        /// What Word does with a COM add-in at start-up: creates it, calls OnConnection with the
        /// application (ext_cm_Startup), then OnStartupComplete. The add-in's interop enum is
        /// reached through reflection, as COM passes it as a number.
        /// </summary>
        public static BrabeLix.Connect Connect(Application word)
        {
            BrabeLix.Connect connect = new BrabeLix.Connect();
            MethodInfo onConnection = typeof(BrabeLix.Connect).GetMethod("OnConnection");
            object[] args = { ComProxy.Wrap(word), Enum.ToObject(onConnection.GetParameters()[1].ParameterType, 1), connect, new object[0] };
            onConnection.Invoke(connect, args);
            Array custom = new object[0];
            connect.OnStartupComplete(ref custom);
            return connect;
        }
    }
}
