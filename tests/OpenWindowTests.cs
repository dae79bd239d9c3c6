/*
 * Sets frequency and trigger on the board through SendCmd, then opens the window and checks that
 * it reads them back into its combo boxes. It also checks the default timeout and type code, a
 * single ConfigCtrl on the Configuration tab, no Event tab, and five About lines at version
 * 1.0.0.0. Clicking Exit must close the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LANNOTRA.Tests
{
    public class OpenWindowTests
    {
        [Fact]
        public void ExecuteOpensTheModuleWindowWithWhatTheBoardHolds(){
            using( Board board = new Board() ){
                CIO io = board.Connect();
                string rec = string.Empty;
                // These commands go out before the Window exists, so the selections checked below
                // can only come from reading the board while the form loads.
                io.SendCmd( "FREQ 3", ref rec );
                io.SendCmd( "TRIGGER 7", ref rec );
                using( Window w = new Window( io, false ) ){
                    Assert.Equal( "VW8 Firmware[0102]", w.On( () => w.form.Text ) );
                    Assert.Equal( 3, w.On( () => w.Get<ComboBox>( "cboVWFreq" ).SelectedIndex ) );
                    Assert.Equal( 7, w.On( () => w.Get<ComboBox>( "cboVWTrigger" ).SelectedIndex ) );
                    Assert.Equal( "3000", w.Text( "txtTimeout" ) );
                    Assert.Equal( "0F", w.Text( "txtTypeCode" ) );
                    Assert.IsType<ConfigCtrl>( w.On( () => w.Get<TabPage>( "tbConfiguration" ).Controls.OfType<ConfigCtrl>().Single() ) );
                    Assert.Null( w.Get<TabPage>( "tbEvent" ) );
                    string[] about = w.On( () => w.Get<ListBox>( "lstAbout" ).Items.Cast<string>().ToArray() );
                    Assert.Equal( new string[]{ "VW", "IOModule", "Utility", "Protocol", "ConfigCtrl" },
                        about.Select( line => line.Substring( 0, line.IndexOf( ".dll Version :" ) ) ) );
                    Assert.All( about, line => Assert.EndsWith( ":1.0.0.0", line ) );

                    w.Click( "tbConfiguration", "btnExit" );
                    Assert.True( w.Closed() );
                }
            }
        }
    }
}
