/*
 * Exposes a trading form to a TWSInterface host as a plugin. The host sets Module_Host,
 * Module_Path and Module_Idx, then must call Initialize, which reads from the host and builds the
 * ProgramTrading form with a back-reference to this object. Module_Face returns that same form for
 * any index, and null until Initialize has run.
 */
using System;
using TWSInterface;
using System.Windows.Forms;


namespace CalvaDex
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets the host reach the instance through a proxy across an
    /// AppDomain boundary.
    /// </summary>
    public class IModule : MarshalByRefObject, TWSInterface.IPlugin
    {
        public TWSInterface.IHost myHost;
        public string myPath;
        public System.Int16 MyIdx;
        private ProgramTrading myStrInterface;

        public IModule()
        {
            myPath = "";
            MyIdx = -1;
        }
        #region "TWS Methods"
        public IHost Module_Host
        {
            get
            {
                return myHost;

            }
            set
            {
                myHost = value;
            }
        }

        public string Module_Name
        {
            get { return "Call_Executor"; }
        }

        public int Module_Version()
        {
            //**** Incerease this version for EVERY change in one of the standart interface functions *****
            return 14;
        }


        public string Module_Path
        {
            get
            {
                return myPath;
            }
            set
            {
                myPath = value;
            }
        }


        public int Module_Idx
        {
            get { return MyIdx; }
            // Convert.ToInt16 throws OverflowException for values outside -32768..32767, such as
            // 40000.
            set { MyIdx = System.Convert.ToInt16(value); }

        }

        public int Module_NewFaceIdx
        {
            get { return 0; }
            set { }
        }

        public System.Windows.Forms.Form Module_Face(int idx_Face)
        {
            return myStrInterface;
        }

        public bool ShowInModulesList
        {
            get { return false; }
        }


        #endregion

        public void Initialize()
        {
            // Throws NullReferenceException if Module_Host was not set first.
            string serverID = myHost.ServerID().Replace("\0", "");
            
            myStrInterface = new ProgramTrading();
            myStrInterface.MyParent = this;
            
        }

        public void CalvaDex_Closing()
        {
           


        }

        public void Module_DataReceived(System.String var_ModName, Byte[] pkt)
        {
            

        }

        public void Plugin_DataReceived(int PID, Byte[] pkt)
        {


        }

    }
}
