// Stand-in for the host program's iniComment library: a comment for the remote unit, sent with
// REMOTE <text> through the CIO.
using System;
using System.Windows.Forms;

namespace LANNOTRA
{
    /// <summary>
    /// Comment of a remote unit's configuration
    /// </summary>
    public class iniComment : UserControl
    {
        //name of this assembly
        public string assemName = typeof( iniComment ).Assembly.GetName().Name;
        //version of this assembly
        public string assemVer = typeof( iniComment ).Assembly.GetName().Version.ToString();

        private CIO gIO;
        private TextBox txtComment = new TextBox();

        public iniComment( CIO io ){
            gIO = io;
            txtComment.Name = "txtComment";
            txtComment.Dock = DockStyle.Fill;
            Controls.Add( txtComment );
        }

        /// <summary>
        /// Send the comment to the remote unit; 0 or the error
        /// </summary>
        public short ToRemote(){
            string rec = string.Empty;
            return gIO.SendCmd( "REMOTE " + txtComment.Text, ref rec );
        }
    }
}
