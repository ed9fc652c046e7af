using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using FolderProtect;

namespace clsPipeServer
{
    /// <summary>
    /// The main window's own pipe server on g_PipeNameOfMainApp: answers one line per client,
    /// closes the window when the uninstaller asks and stops on clsPIPE's close command.
    /// </summary>
    public class main
    {
        public const string CloseByUninstallCommand = "[CloseByUninstall]";

        private readonly IMyWebCamCloseInterface closeInterface;
        private clsLog.main refLog = new clsLog.main();

        public main(IMyWebCamCloseInterface closeInterface)
        {
            this.closeInterface = closeInterface;
        }

        public void PipeServerStart()
        {
            new Thread(Listen) { IsBackground = true, Name = "PipeServer" }.Start();
        }

        private void Listen()
        {
            while (true)
            {
                try
                {
                    using (var server = new NamedPipeServerStream(clsGlobal.clsGlobal.g_PipeNameOfMainApp, PipeDirection.InOut, 1))
                    {
                        server.WaitForConnection();
                        string command = new StreamReader(server, Encoding.UTF8).ReadLine() ?? "";
                        var writer = new StreamWriter(server, new UTF8Encoding(false));
                        writer.Write("true\n");
                        writer.Flush();
                        refLog.WriteLogFile("Main pipe command: " + command, clsLog.main.LogType.Information);
                        if (command == clsPIPE.Main.CloseCommand)
                        {
                            return;
                        }
                        if (command == CloseByUninstallCommand)
                        {
                            closeInterface.CloseByUninstall();
                        }
                    }
                }
                catch (Exception e)
                {
                    refLog.WriteLogFile("Main pipe server error: " + e.Message, clsLog.main.LogType.Error);
                    Thread.Sleep(500);
                }
            }
        }
    }
}
