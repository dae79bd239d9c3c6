// Stand-in for the host program's Protocol library: the VW module's commands, sent through the CIO.
using System;
using System.Globalization;

namespace LANNOTRA
{
    /// <summary>
    /// Assembly information of this library
    /// </summary>
    public class Protocol
    {
        public static string assemName = typeof( Protocol ).Assembly.GetName().Name;
        public static string assemVer = typeof( Protocol ).Assembly.GetName().Version.ToString();
    }

    /// <summary>
    /// One exchange with the module: the command sent and the reply received
    /// </summary>
    public struct CmdDebug
    {
        public string name;
        public string cmd;
        public string rec;

        public CmdDebug( string name ){
            this.name = name;
            cmd = string.Empty;
            rec = string.Empty;
        }
    }

    /// <summary>
    /// Commands of the VW module; each returns 0 on success, nonzero when the module refuses
    /// or does not answer
    /// </summary>
    public class VWProtocol
    {
        public static short SetVW_TriggerTime( CIO io, ref CmdDebug cmd, short triggerTime ){
            return Send( io, ref cmd, "TRIGGER " + triggerTime );
        }

        public static short GetVW_TriggerTime( CIO io, ref CmdDebug cmd, ref short triggerTime ){
            return Get( io, ref cmd, "TRIGGER", ref triggerTime );
        }

        public static short SetVW_FreqIndex( CIO io, ref CmdDebug cmd, short freqIndex ){
            return Send( io, ref cmd, "FREQ " + freqIndex );
        }

        public static short GetVW_FreqIndex( CIO io, ref CmdDebug cmd, ref short freqIndex ){
            return Get( io, ref cmd, "FREQ", ref freqIndex );
        }

        public static short GetVW_Board_Ch_Freq( CIO io, ref CmdDebug cmd, short bIndex, short cIndex, ref float freq ){
            return Read( io, ref cmd, "FREQ", bIndex, cIndex, ref freq );
        }

        public static short GetVW_Board_Ch_RTD( CIO io, ref CmdDebug cmd, short bIndex, short cIndex, ref float rtd ){
            return Read( io, ref cmd, "RTD", bIndex, cIndex, ref rtd );
        }

        public static short GetVW_Board_Ch_Thermistor( CIO io, ref CmdDebug cmd, short bIndex, short cIndex, ref float therm ){
            return Read( io, ref cmd, "THERM", bIndex, cIndex, ref therm );
        }

        public static short GetVW_Board_Ch_Registor( CIO io, ref CmdDebug cmd, short bIndex, short cIndex, ref float ohm ){
            return Read( io, ref cmd, "OHM", bIndex, cIndex, ref ohm );
        }

        /// <summary>
        /// Read one setting of the module; value is left as it is unless the module answers
        /// </summary>
        private static short Get( CIO io, ref CmdDebug cmd, string setting, ref short value ){
            short err = Send( io, ref cmd, setting );
            if( err == 0 ) value = short.Parse( cmd.rec.Substring( 3 ) );
            return err;
        }

        /// <summary>
        /// READ one value of a board and channel; value is left as it is unless the module answers
        /// </summary>
        private static short Read( CIO io, ref CmdDebug cmd, string kind, short bIndex, short cIndex, ref float value ){
            short err = Send( io, ref cmd, "READ " + kind + " " + bIndex + " " + cIndex );
            if( err == 0 ) value = float.Parse( cmd.rec.Substring( 3 ), CultureInfo.InvariantCulture );
            return err;
        }

        private static short Send( CIO io, ref CmdDebug cmd, string line ){
            cmd.cmd = line;
            return io.SendCmd( line, ref cmd.rec );
        }
    }
}
