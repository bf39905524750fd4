using System;
using System.IO;
using System.Windows.Forms;

namespace grapher
{
    static class Program
    {
        /// <summary>
        /// Opens the graph window on the graph files named on the command line.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // GraphInfo.RedrawAndSave writes into output/ under the working directory.
            Directory.CreateDirectory("output");

            var graphForm = new GraphForm();
            graphForm.LoadGraphs(args);
            Application.Run(graphForm);
        }
    }
}
