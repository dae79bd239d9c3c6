// The host program's part and no more: it makes the CIO of one module and opens the VW plug-in.
// Usage: Host <host> <port> [--offline] [--remote] [--slot N] [--debug] [--language NAME]
using System;

namespace LANNOTRA
{
    public class Host
    {
        [STAThread]
        public static void Main( string[] args ){
            CIO io = new CIO( args[0], int.Parse( args[1] ) );
            for( int i = 2; i < args.Length; i++ ){
                switch( args[i] ){
                    case "--offline": io.isOffline = true; break;
                    case "--remote": io.isRemote = true; break;
                    case "--slot": io.slotLocate = int.Parse( args[++i] ); break;
                    case "--debug": io.ifDebug = 1; break;
                    case "--language": Utility.UseLanguage = args[++i]; break;
                }
            }
            EventCenter.ExceptionEvent += ( source, message ) => Console.WriteLine( source + ": " + message );
            new VW().Execute( io, io.isOffline );
        }
    }
}
