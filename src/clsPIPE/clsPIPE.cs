using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading.Tasks;

namespace clsPIPE
{
    /// <summary>
    /// Client side of the named pipes: one tab-separated line out, one reply line back.
    /// </summary>
    public class Main
    {
        public const string CloseCommand = "[ClosePipeServer]";

        /// <summary>
        /// Sends szMessage as one line and reads the reply line into szReply and its tab-separated
        /// fields into lstReply. False when nobody answers within dwTimeout milliseconds.
        /// </summary>
        public bool SendMessageToPipe(string szPipeName, int dwTimeout, string szMessage, ref string szReply, ref List<string> lstReply)
        {
            lstReply.Clear();
            try
            {
                using (var client = new NamedPipeClientStream(".", szPipeName, PipeDirection.InOut))
                {
                    client.Connect(dwTimeout);
                    var writer = new StreamWriter(client, new UTF8Encoding(false));
                    writer.Write(szMessage.Replace("\r", " ").Replace("\n", " ") + "\n");
                    writer.Flush();
                    var reader = new StreamReader(client, Encoding.UTF8);
                    Task<string> read = reader.ReadLineAsync();
                    if (!read.Wait(dwTimeout) || read.Result == null)
                    {
                        return false;
                    }
                    szReply = read.Result;
                    lstReply.AddRange(szReply.Split('\t'));
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Asks this program's own pipe server to stop listening.
        /// </summary>
        public void CloseLocalPipeServer(string szPipeName)
        {
            string szReply = "";
            List<string> lstReply = new List<string>();
            SendMessageToPipe(szPipeName, 1000, CloseCommand, ref szReply, ref lstReply);
        }
    }
}
