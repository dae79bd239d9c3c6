using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LANNOTRA.Tests
{
    public class EventLogTests
    {
        private static Window DebugWindow( Board board ){
            CIO io = board.Connect();
            io.ifDebug = 1;
            return new Window( io, false );
        }

        private static string[] List( Window w ){
            return w.On( () => w.Get<ListBox>( "lstEvent" ).Items.Cast<string>().ToArray() );
        }

        [Fact]
        public void EventLogShowsTheTrafficSavesAndClearsIt(){
            string log = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "log_report", "VW8.log" );
            if( File.Exists( log ) ) File.Delete( log );
            using( Board board = new Board() )
            using( Window w = DebugWindow( board ) ){
                w.Click( "tbConfiguration", "btnSetting" );
                // With ckLogOption unchecked the exchanges reach only the status bar, which keeps
                // the last one.
                Assert.Empty( List( w ) );
                Assert.Equal( "CONFIG 0F 00 40==>OK", w.Text( "statusBar" ) );

                w.Do( () => w.Get<CheckBox>( "ckLogOption" ).Checked = true );
                w.Click( "tbConfiguration", "btnSetting" );
                string[] list = { "FREQ 0==>OK", "TRIGGER 0==>OK", "FREQ==>OK 0", "TRIGGER==>OK 0", "CONFIG 0F 00 40==>OK" };
                Assert.Equal( list, List( w ) );

                w.Click( "tbEvent", "btnSaveEvent" );
                string[] saved = File.ReadAllLines( log );
                // Each saved line is a 23-character time stamp in the form yyyy-MM-dd
                // HH:mm:ss.fff, a space and the entry, so the entry starts at index 24.
                Assert.Equal( list, saved.Select( line => line.Substring( 24 ) ) );
                Assert.All( saved, line => DateTime.Parse( line.Substring( 0, 23 ) ) );

                w.Click( "tbEvent", "btnClear" );
                Assert.Empty( List( w ) );

                // a board that stops answering: each lost exchange is a box and a list line, and
                // the configuration that was not written closes the form
                board.Dispose();
                // With the board gone each exchange fails as grade 3; three boxes are expected
                // before the form closes.
                w.Click( "tbConfiguration", "btnSetting" );
                Assert.NotEmpty( w.Box() );
                Assert.StartsWith( "FREQ 0==>", List( w ).First() );
                w.Box();
                w.Box();
                Assert.True( w.Closed() );
            }
        }

        [Fact]
        public void EventsActByGrade(){
            using( Board board = new Board() )
            using( Window w = DebugWindow( board ) ){
                w.Do( () => EventCenter.RaiseConfig( 0, "T0", "M0" ) );
                Assert.Equal( "T0==>M0", w.Text( "statusBar" ) );
                w.Do( () => w.Get<CheckBox>( "ckLogOption" ).Checked = true );
                w.Do( () => EventCenter.RaiseConfig( 4, "T4", "M4" ) );
                Assert.Equal( "T4==>M4", w.Text( "statusBar" ) );
                // Grades 0 and 4 are expected to set only the status bar, even with logging on.
                Assert.Empty( List( w ) );

                Assert.Equal( "T1", w.Box( () => EventCenter.RaiseConfig( 1, "T1", "M1" ) ) );
                Assert.Equal( "M3", w.Box( () => EventCenter.RaiseConfig( 3, "T3", "M3" ) ) );
                Assert.Equal( "T5", w.Box( () => EventCenter.RaiseConfig( 5, "T5", "M5" ) ) );
                Assert.Equal( new string[]{ "T1==>M1", "T3==>M3", "T5==>M5" }, List( w ) );

                Assert.Equal( "exception", w.Box( () => EventCenter.Raise( "source", "exception" ) ) );

                Assert.Equal( "M2", w.Box( () => EventCenter.RaiseConfig( 2, "T2", "M2" ) ) );
                Assert.True( w.Closed() );
            }
        }
    }
}
