// Stand-in for ESBasic's logger, which no registry serves.
namespace ESBasic.Loggers
{
    using System;
    using System.IO;

    public enum ErrorLevel
    {
        High
    }

    public class FileAgileLogger
    {
        private string filePath;

        public FileAgileLogger(string filePath)
        {
            this.filePath = filePath;
        }

        public void Log(Exception exp, string location, ErrorLevel level)
        {
            File.AppendAllText(this.filePath, string.Format("{0} {1} {2} {3}: {4}{5}", DateTime.Now, level, location, exp.GetType().Name, exp.Message, Environment.NewLine));
        }
    }
}
