/*
 * Covers the settings button's write. A bad Timeout is refused before anything is sent. A valid
 * one sends FREQ and TRIGGER, reads both back, then sends CONFIG with the type code, and a channel
 * read afterwards must finish within a set time. A board that answers CONFIG with ERR closes the
 * form.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace LANNOTRA.Tests
{
    public class WriteConfigurationTests
    {
        [Fact]
        public void SetModuleConfigurationsWritesFrequencyTriggerAndConfigThenReadsAtTheNewTimeout(){
            using( Board board = new Board() )
            using( Window w = new Window( board.Connect(), false ) ){
                // All four fields are set in one Do call, before any click.
                w.Do( () => {
                    w.Get<TextBox>( "txtTimeout" ).Text = "0";
                    w.Get<ComboBox>( "cboVWFreq" ).SelectedIndex = 2;
                    w.Get<ComboBox>( "cboVWTrigger" ).SelectedIndex = 9;
                    w.Get<TextBox>( "txtTypeCode" ).Text = "1A";
                } );
                // a Timeout that is no whole number from 1 to 32767 is refused, and nothing is written
                w.Click( "tbConfiguration", "btnSetting" );
                Assert.Equal( "Warnning", w.Box() );
                // With no "FREQ 2" line at all, the write stopped before its first command.
                Assert.DoesNotContain( "FREQ 2 => OK", board.Lines() );
                w.Do( () => w.Get<TextBox>( "txtTimeout" ).Text = "200" );
                w.Click( "tbConfiguration", "btnSetting" );
                board.Heard( "CONFIG 1A 00 40 => OK" );
                // The order is fixed: both writes, then the two read-backs, then CONFIG. SkipWhile
                // drops the lines the form sent while loading.
                Assert.Equal( new string[]{ "FREQ 2 => OK", "TRIGGER 9 => OK", "FREQ => OK 2", "TRIGGER => OK 9", "CONFIG 1A 00 40 => OK" },
                    board.Lines().SkipWhile( line => line != "FREQ 2 => OK" ) );
                Assert.Equal( 2, w.On( () => w.Get<ComboBox>( "cboVWFreq" ).SelectedIndex ) );
                Assert.Equal( 9, w.On( () => w.Get<ComboBox>( "cboVWTrigger" ).SelectedIndex ) );

                Stopwatch watch = Stopwatch.StartNew();
                w.Do( () => w.Get<ComboBox>( "cboVWAddress" ).SelectedIndex = 0 );
                w.Click( "tbVW", "btnReadVW1" );
                Wait.Until( () => w.Text( "txtRegister1" ) != "" );
                // The read must finish between 1 and 3 seconds after the address is chosen.
                Assert.InRange( watch.ElapsedMilliseconds, 1000, 3000 );
            }
        }

        [Fact]
        public void ABoardThatRefusesTheConfigClosesTheForm(){
            using( Board board = new Board() )
            using( Window w = new Window( board.Connect(), false ) ){
                // "ZZ" is passed to the board unchecked, and the board's ERR reply is what closes
                // the form.
                w.Do( () => w.Get<TextBox>( "txtTypeCode" ).Text = "ZZ" );
                w.Click( "tbConfiguration", "btnSetting" );
                board.Heard( "CONFIG ZZ 00 40 => ERR not a hex byte" );
                Assert.True( w.Closed() );
            }
        }
    }
}
