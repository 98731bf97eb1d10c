// Stands in for the host program that loads the plug-in, which can't be had here: it does the
// host's part and no more.
using System;
using System.IO;
using System.Windows.Forms;

namespace CalvaDex
{
    class Host : TWSInterface.IHost
    {
        public string ServerID()
        {
            return Environment.MachineName;
        }

        [STAThread]
        static void Main()
        {
            TWSInterface.IPlugin module = new IModule();
            module.Module_Host = new Host();
            module.Module_Path = Path.GetDirectoryName(typeof(IModule).Assembly.Location);
            module.Module_Idx = 0;
            module.Initialize();
            Form face = module.Module_Face(0);
            face.Text = module.Module_Name;
            Application.Run(face);
            module.CalvaDex_Closing();
        }
    }
}
