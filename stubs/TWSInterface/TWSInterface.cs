// Stand-in for TWSInterface, the host program's plug-in interface assembly, which can't be had here:
// only the members that CalvaDex.IModule implements and calls.
namespace TWSInterface
{
    public interface IHost
    {
        string ServerID();
    }

    public interface IPlugin
    {
        IHost Module_Host { get; set; }
        string Module_Name { get; }
        int Module_Version();
        string Module_Path { get; set; }
        int Module_Idx { get; set; }
        int Module_NewFaceIdx { get; set; }
        System.Windows.Forms.Form Module_Face(int idx_Face);
        bool ShowInModulesList { get; }
        void Initialize();
        void CalvaDex_Closing();
        void Module_DataReceived(string var_ModName, byte[] pkt);
        void Plugin_DataReceived(int PID, byte[] pkt);
    }
}
