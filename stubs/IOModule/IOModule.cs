// Stand-in for the host program's IOModule library: the plug-in interface and the hardware access
// object, which talks the module's line protocol over TCP (to the VWBoard stand-in).
using System;
using System.IO;
using System.Text;
using System.Net.Sockets;

namespace LANNOTRA
{
    /// <summary>
    /// Assembly information of this library
    /// </summary>
    public class IOModule
    {
        public static string assemName = typeof( IOModule ).Assembly.GetName().Name;
        public static string assemVer = typeof( IOModule ).Assembly.GetName().Version.ToString();
    }

    /// <summary>
    /// The plug-in of one module type, called by the host
    /// </summary>
    public interface IPlugin
    {
        void Execute( CIO io, bool ifOffline );
    }

    /// <summary>
    /// What the host knows of a module
    /// </summary>
    public class CModule
    {
        public string ID = string.Empty;
        public string Firmware = string.Empty;
        public short aiCh = 0;
        public short diCh = 0;
        public short doCh = 0;
        public bool ru87K = false;
        public bool autoConfig = false;
    }

    /// <summary>
    /// Hardware access object of one module
    /// </summary>
    public class CIO
    {
        public CModule module = new CModule();
        public bool isRemote = false;
        /// <summary>
        /// slot of the module, -1 when it is not in a slot
        /// </summary>
        public int slotLocate = -1;
        public bool isOffline = false;
        public byte ifDebug = 0;

        private NetworkStream stream;

        /// <summary>
        /// Connect to the module at host:port and fill module from its INFO
        /// </summary>
        public CIO( string host, int port ){
            TcpClient client = new TcpClient( host, port );
            client.ReceiveTimeout = 2000;
            stream = client.GetStream();
            string rec = string.Empty;
            SendCmd( "INFO", ref rec );
            string[] info = rec.Split( ' ' );
            module.ID = info[1];
            module.Firmware = info[2];
            module.aiCh = short.Parse( info[3] );
            module.diCh = short.Parse( info[4] );
            module.doCh = short.Parse( info[5] );
        }

        /// <summary>
        /// Send one command line and read the reply line; 0 when the module answers OK,
        /// 1 when it refuses, -1 when it does not answer
        /// </summary>
        public short SendCmd( string cmd, ref string rec ){
            try{
                byte[] data = Encoding.ASCII.GetBytes( cmd + "\r" );
                stream.Write( data, 0, data.Length );
                StringBuilder line = new StringBuilder();
                int b;
                while( ( b = stream.ReadByte() ) != '\r' ){
                    if( b < 0 ) throw new IOException( "Connection lost" );
                    line.Append( (char)b );
                }
                rec = line.ToString();
            }
            catch( IOException e ){
                EventCenter.RaiseConfig( 3, cmd, e.Message );
                return -1;
            }
            EventCenter.RaiseConfig( 0, cmd, rec );
            return (short)( rec.StartsWith( "OK" ) ? 0 : 1 );
        }
    }
}
