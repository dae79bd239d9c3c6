// Stand-in for the host program's Utility library: the helpers, the event center, the documents
// and the message strings that the VW plug-in calls, and no more.
using System;
using System.IO;
using System.Collections;
using System.Globalization;

namespace LANNOTRA
{
    /// <summary>
    /// Helpers of the host program
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// name of this assembly
        /// </summary>
        public static string assemName = typeof( Utility ).Assembly.GetName().Name;

        /// <summary>
        /// version of this assembly
        /// </summary>
        public static string assemVer = typeof( Utility ).Assembly.GetName().Version.ToString();

        /// <summary>
        /// language the texts are shown in; the host sets it
        /// </summary>
        public static string UseLanguage = "English";

        /// <summary>
        /// Firmware text of a module, 4 hex digits, to int; 0 when it is not hex
        /// </summary>
        public static int ToFirmware( string firmware ){
            int value;
            int.TryParse( firmware, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value );
            return value;
        }

        /// <summary>
        /// value with decDigits decimals, its integer part padded with zeros to intDigits
        /// </summary>
        public static string Float2Str( float value, int intDigits, int decDigits ){
            string format = new string( '0', intDigits ) + "." + new string( '0', decDigits );
            return value.ToString( format, CultureInfo.InvariantCulture );
        }
    }

    /// <summary>
    /// Events between the host, its libraries and the plug-ins
    /// </summary>
    public class EventCenter
    {
        public delegate void ConfigEventHandler( int grade, string title, string message );
        public delegate void ExceptionHandler( string source, string message );
        public delegate void ProtocolChangedHandler( int protocol );

        /// <summary>
        /// module traffic and configuration events, by grade
        /// </summary>
        public static event ConfigEventHandler doConfigEvent;

        /// <summary>
        /// exceptions raised by any part
        /// </summary>
        public static event ExceptionHandler ExceptionEvent;

        /// <summary>
        /// the host changed the module's protocol
        /// </summary>
        public static event ProtocolChangedHandler ProtocolChangedEvent;

        /// <summary>
        /// the window that serves each module ID, for the host
        /// </summary>
        public static Hashtable windows = new Hashtable();

        /// <summary>
        /// Fire ExceptionEvent
        /// </summary>
        public static void Raise( string source, string message ){
            if( ExceptionEvent != null ) ExceptionEvent( source, message );
        }

        /// <summary>
        /// Fire doConfigEvent
        /// </summary>
        public static void RaiseConfig( int grade, string title, string message ){
            if( doConfigEvent != null ) doConfigEvent( grade, title, message );
        }

        /// <summary>
        /// Tell the host which window serves module id
        /// </summary>
        public static void ActivatedEvent( string id, IntPtr hwnd ){
            windows[id] = hwnd;
        }
    }

    /// <summary>
    /// Files beside the program: the event log and the language texts
    /// </summary>
    public class Document
    {
        /// <summary>
        /// Append a time-stamped line to log_report/id.log
        /// </summary>
        public static void TLog( string id, string line ){
            string dir = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "log_report" );
            Directory.CreateDirectory( dir );
            File.AppendAllText( Path.Combine( dir, id + ".log" ), DateTime.Now.ToString( "yyyy-MM-dd HH:mm:ss.fff " ) + line + Environment.NewLine );
        }

        /// <summary>
        /// Write name=text lines to language/id_language.txt; an existing file stays unless overwrite
        /// </summary>
        public static void SaveUILanguage( string id, string language, ArrayList names, ArrayList texts, bool overwrite ){
            string path = LanguageFile( id, language );
            if( File.Exists( path ) && !overwrite ) return;
            Directory.CreateDirectory( Path.GetDirectoryName( path ) );
            string[] lines = new string[names.Count];
            for( int i = 0; i < names.Count; i++ ) lines[i] = names[i] + "=" + texts[i];
            File.WriteAllLines( path, lines );
        }

        /// <summary>
        /// Read the names and texts of language/id_language.txt; false when there is none
        /// </summary>
        public static bool LoadLanguage( string id, string language, ref ArrayList names, ref ArrayList texts ){
            string path = LanguageFile( id, language );
            if( !File.Exists( path ) ) return false;
            foreach( string line in File.ReadAllLines( path ) ){
                int eq = line.IndexOf( '=' );
                if( eq < 0 ) continue;
                names.Add( line.Substring( 0, eq ) );
                texts.Add( line.Substring( eq + 1 ) );
            }
            return true;
        }

        private static string LanguageFile( string id, string language ){
            return Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "language", id + "_" + language + ".txt" );
        }
    }

    /// <summary>
    /// Message strings of the host
    /// </summary>
    public class Var
    {
        public static string communicationConfigInfo = "Check the communication settings of the module.";
        public static string communicationConfigError = "The module did not answer.";
        public static string possibleInitConfigInfo = "The module may need its initial configuration.";
    }
}
