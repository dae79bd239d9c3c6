/*
 * Covers the per-channel read buttons on the VW tab. Clicking btnReadVWn reads four values for the
 * chosen address and channel n into that row's text boxes. While a read runs, the other buttons
 * are disabled. Further cases cover the warning when no address is chosen, zeros when the board
 * refuses a reading, and the form's public Set, Get and ReadBoard_Ch methods called directly. Each
 * UI test first writes a Timeout of 200 through ShortTimeout.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LANNOTRA.Tests
{
    public class ReadChannelTests
    {
        /// <summary>
        /// Enabled state of btnReadVW0 to btnReadVW7; the array index equals the channel number.
        /// </summary>
        private static bool[] Buttons( Window w ){
            return w.On( () => Enumerable.Range( 0, 8 ).Select( i => w.Get<Button>( "btnReadVW" + i ).Enabled ).ToArray() );
        }

        /// <summary>
        /// Writes the timeout the way a user would: edit the text box, then press btnSetting on the
        /// Configuration tab.
        /// </summary>
        private static void ShortTimeout( Window w ){
            w.Do( () => w.Get<TextBox>( "txtTimeout" ).Text = "200" );
            w.Click( "tbConfiguration", "btnSetting" );
        }

        [Fact]
        public void ReadChShowsTheFourReadingsOfTheBoardAndChannelInItsRow(){
            using( Board board = new Board() )
            using( Window w = new Window( board.Connect(), false ) ){
                ShortTimeout( w );
                w.Do( () => w.Get<ComboBox>( "cboVWAddress" ).SelectedIndex = 3 );
                w.Click( "tbVW", "btnReadVW7" );
                // While channel 7 is being read, only its own button stays enabled.
                Assert.Equal( new bool[]{ false, false, false, false, false, false, false, true }, Buttons( w ) );

                // The test waits for the register box to fill, then checks the other three boxes,
                // so it relies on all four being filled by then.
                Wait.Until( () => w.Text( "txtRegister7" ) != "" );
                // Readings show four integer digits and three decimals, so 21.64 becomes
                // "0021.640".
                Assert.Equal( "1450.125", w.Text( "txtFreq7" ) );
                Assert.Equal( "0021.640", w.Text( "txtRTD7" ) );
                Assert.Equal( "0021.800", w.Text( "txtThermistor7" ) );
                Assert.Equal( "3350.000", w.Text( "txtRegister7" ) );
                // Other rows stay untouched.
                Assert.Equal( "", w.Text( "txtFreq6" ) );
                Assert.All( Buttons( w ), Assert.True );
            }
        }

        [Fact]
        public void ReadChWarnsWithoutAnAddressAndShowsZeroForAReadingTheBoardLacks(){
            using( Board board = new Board() )
            using( Window w = new Window( board.Connect(), false ) ){
                ShortTimeout( w );
                w.Click( "tbVW", "btnReadVW0" );
                // With no address selected, a "Warnning" box appears and no READ command reaches
                // the board.
                Assert.Equal( "Warnning", w.Box() );
                Assert.DoesNotContain( board.Lines(), line => line.StartsWith( "READ" ) );

                w.Do( () => w.Get<ComboBox>( "cboVWAddress" ).SelectedIndex = 0 );
                w.Click( "tbVW", "btnReadVW0" );
                Wait.Until( () => w.Text( "txtRegister0" ) != "" );
                // Even with the board answering ERR, every box in the row is filled with 0000.000
                // rather than left empty.
                board.Heard( "READ OHM 0 1 => ERR no such reading" );
                Assert.Equal( new string[]{ "0000.000", "0000.000", "0000.000", "0000.000" },
                    new string[]{ "txtFreq0", "txtRTD0", "txtThermistor0", "txtRegister0" }.Select( w.Text ) );
            }
        }

        [Fact]
        public void ThePublicTestCallsReachTheBoard(){
            using( Board board = new Board() )
            using( Window w = new Window( board.Connect(), false ) ){
                // The public setters return 0 on success, and each getter fills its ref argument
                // with the value just set.
                Assert.Equal( 0, w.On( () => w.form.SetTriggerTime( 12 ) ) );
                Assert.Equal( 12, w.On( () => { short t = 0; w.form.GetTriggerTime( ref t ); return t; } ) );
                Assert.Equal( 0, w.On( () => w.form.SetFreqIndex( 4 ) ) );
                Assert.Equal( 4, w.On( () => { short f = 0; w.form.GetFreqIndex( ref f ); return f; } ) );
                // An index of 5 is refused with a nonzero return.
                Assert.NotEqual( 0, w.On( () => w.form.SetFreqIndex( 5 ) ) );

                // Each ReadBoard_Ch call fills the ref float for board 0, channel 2. On channel 1
                // the call returns nonzero.
                Assert.Equal( 1876.02f, w.On( () => { float v = 0; w.form.ReadBoard_Ch_Freq( 0, 2, ref v ); return v; } ) );
                Assert.Equal( 23.498f, w.On( () => { float v = 0; w.form.ReadBoard_Ch_RTD( 0, 2, ref v ); return v; } ) );
                Assert.Equal( 23.701f, w.On( () => { float v = 0; w.form.ReadBoard_Ch_Thermistor( 0, 2, ref v ); return v; } ) );
                Assert.Equal( 2998.1f, w.On( () => { float v = 0; w.form.ReadBoard_Ch_Registor( 0, 2, ref v ); return v; } ) );
                Assert.NotEqual( 0, w.On( () => { float v = 0; return w.form.ReadBoard_Ch_Freq( 0, 1, ref v ); } ) );
            }
        }
    }
}
