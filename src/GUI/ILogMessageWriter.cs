/*
 * Log sink that writes a message with or without a line break.
 */
#region

using System.Windows.Forms;

#endregion

namespace IxroVik.GUI
{
    public interface ILogMessageWriter
    {
        void WriteLine(string message);
        void Write(string message);
    }
}
