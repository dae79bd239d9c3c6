// Stand-in for the device: the VW module and its sensor boards. It answers the module's line
// protocol on 127.0.0.1 with the readings of a file and prints each exchange.
// Usage: VWBoard <port> <readings file>; the file has lines "board channel freq rtd thermistor ohm".
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Collections;
using System.Globalization;
using System.Net.Sockets;

namespace LANNOTRA
{
    /// <summary>
    /// The VW module with its sensor boards
    /// </summary>
    public class VWBoard
    {
        private static readonly string[] kinds = { "FREQ", "RTD", "THERM", "OHM" };
        /// <summary>
        /// "board channel" to the line of the readings file
        /// </summary>
        private static Hashtable readings = new Hashtable();
        private static int triggerTime = 0;
        private static int freqIndex = 0;
        private static byte typeCode = 0x0F;
        private static byte dataFormat = 0x00;

        public static void Main( string[] args ){
            foreach( string line in File.ReadAllLines( args[1] ) ){
                string[] reading = line.Split( (char[])null, StringSplitOptions.RemoveEmptyEntries );
                if( reading.Length == 6 ) readings[reading[0] + " " + reading[1]] = reading;
            }
            TcpListener listener = new TcpListener( IPAddress.Loopback, int.Parse( args[0] ) );
            listener.Start();
            Console.WriteLine( "VWBoard listening on " + listener.LocalEndpoint );
            while( true ){
                TcpClient client = listener.AcceptTcpClient();
                new Thread( () => Serve( client ) ).Start();
            }
        }

        /// <summary>
        /// Answer one client's request lines until it goes
        /// </summary>
        private static void Serve( TcpClient client ){
            NetworkStream stream = client.GetStream();
            StringBuilder request = new StringBuilder();
            int b;
            while( ( b = stream.ReadByte() ) >= 0 ){
                if( b != '\r' ){
                    request.Append( (char)b );
                    continue;
                }
                string reply;
                lock( readings ) reply = Answer( request.ToString() );
                Console.WriteLine( request + " => " + reply );
                byte[] data = Encoding.ASCII.GetBytes( reply + "\r" );
                stream.Write( data, 0, data.Length );
                request.Length = 0;
            }
            client.Close();
        }

        private static string Answer( string request ){
            string[] words = request.Split( ' ' );
            switch( words[0] ){
                case "INFO":
                    return "OK VW8 0102 8 0 0";
                case "TRIGGER":
                    return Setting( words, ref triggerTime, 15 );
                case "FREQ":
                    return Setting( words, ref freqIndex, 4 );
                case "READ":
                    string[] reading = words.Length == 4 ? (string[])readings[words[2] + " " + words[3]] : null;
                    int kind = Array.IndexOf( kinds, words[1] );
                    if( reading == null || kind < 0 ) return "ERR no such reading";
                    return "OK " + reading[2 + kind];
                case "CONFIG":
                    if( words.Length == 1 ) return "OK " + typeCode.ToString( "X2" ) + " " + dataFormat.ToString( "X2" );
                    byte tt, ff, flag;
                    if( words.Length != 4 || !HexByte( words[1], out tt ) || !HexByte( words[2], out ff ) || !HexByte( words[3], out flag ) ){
                        return "ERR not a hex byte";
                    }
                    typeCode = tt;
                    dataFormat = ff;
                    return "OK";
                case "REMOTE":
                    return "OK";
            }
            return "ERR unknown command";
        }

        /// <summary>
        /// Read a setting, or write it when it is within 0 to max
        /// </summary>
        private static string Setting( string[] words, ref int value, int max ){
            if( words.Length == 1 ) return "OK " + value;
            int n;
            if( !int.TryParse( words[1], out n ) || n < 0 || n > max ) return "ERR out of range";
            value = n;
            return "OK";
        }

        private static bool HexByte( string text, out byte value ){
            return byte.TryParse( text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value );
        }
    }
}
