/*
 * Builds the module window over a simulated board for several kinds of module (remote, offline,
 * slotted, ru87K, auto-configured) and checks how each kind changes the title, where the
 * iniComment control sits, the About list and what is sent to the board. Every case takes a fresh
 * connection from the one Board and sets flags on the CIO before its Window is created. Each
 * Window is disposed before the next case starts. The language files are cleared first, so the
 * first window is the one that writes the English texts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LANNOTRA.Tests
{
    public class KindsOfModuleTests
    {
        /// <summary>
        /// Finds btnSetting anywhere in the form, then looks for an iniComment among its parent's
        /// children, so the result also shows which container holds the button. SingleOrDefault
        /// gives null when there is no iniComment and throws when there are two; indexing [0]
        /// throws if btnSetting is missing.
        /// </summary>
        private static iniComment IniComment( Window w ){
            return w.On( () => w.form.Controls.Find( "btnSetting", true )[0].Parent.Controls.OfType<iniComment>().SingleOrDefault() );
        }

        [Fact]
        public void TheKindOfModuleShapesTheWindow(){
            // the English texts that the first window stores come from a remote module's window
            Window.ClearLanguage();
            using( Board board = new Board() ){
                // remote: the settings button beside Exit, the ini comment beside it, sent after the configuration
                CIO io = board.Connect();
                io.isRemote = true;
                using( Window w = new Window( io, false ) ){
                    // A remote module's title carries the firmware version and the offline tag.
                    Assert.Equal( "VW8 Firmware[0102] [Offline Configuration]", w.On( () => w.form.Text ) );
                    Button exit = w.Get<Button>( "btnExit" );
                    Button setting = w.Get<Button>( "btnSetting" );
                    iniComment ini = IniComment( w );
                    Assert.Same( w.form, w.On( () => ini.Parent ) );
                    Assert.Equal( "Write Configurations to I/O Module", w.Text( "btnSetting" ) );
                    // A 10-pixel gap runs from Exit to the settings button, and the same gap runs
                    // from the settings button to the ini comment, all in one row on the form.
                    Assert.Equal( w.On( () => exit.Right + 10 ), w.On( () => setting.Left ) );
                    Assert.Equal( w.On( () => setting.Right + 10 ), w.On( () => ini.Left ) );
                    // The iniComment assembly adds the last line of the About list.
                    Assert.Equal( "iniComment.dll Version :" + typeof( iniComment ).Assembly.GetName().Version,
                        w.On( () => w.Get<ListBox>( "lstAbout" ).Items.Cast<string>().Last() ) );

                    w.Do( () => w.Get<TextBox>( "txtComment" ).Text = "north dam" );
                    w.Click( "tbConfiguration", "btnSetting" );
                    board.Heard( "REMOTE north dam => OK" );
                    // SkipWhile finds the CONFIG line with the default type code 0F, and
                    // ElementAt(1) takes the line after it, so the comment must be the very next
                    // line sent.
                    Assert.Equal( "REMOTE north dam => OK", board.Lines().SkipWhile( line => !line.StartsWith( "CONFIG 0F 00 40" ) ).ElementAt( 1 ) );
                }

                // Offline: the firmware version is left out of the title, and no ini comment is
                // shown.
                io = board.Connect();
                io.isOffline = true;
                using( Window w = new Window( io, true ) ){
                    Assert.Equal( "VW8 [Offline Configuration]", w.On( () => w.form.Text ) );
                    Assert.Null( IniComment( w ) );
                }

                // slotted: the ini comment under the settings button on the Configuration tab
                io = board.Connect();
                io.slotLocate = 2;
                using( Window w = new Window( io, false ) ){
                    Button setting = w.Get<Button>( "btnSetting" );
                    iniComment ini = IniComment( w );
                    Assert.Same( w.Get<TabPage>( "tbConfiguration" ), w.On( () => ini.Parent ) );
                    // Here the control sits 20 pixels under the button instead of beside it.
                    Assert.Equal( w.On( () => setting.Bottom + 20 ), w.On( () => ini.Top ) );
                    // Five lines, the same count as a plain module, so a slotted window adds no
                    // iniComment line even though it shows the control.
                    Assert.Equal( 5, w.On( () => w.Get<ListBox>( "lstAbout" ).Items.Count ) );
                }

                // ru87K: no ini comment
                io = board.Connect();
                io.slotLocate = 2;
                io.module.ru87K = true;
                using( Window w = new Window( io, false ) ){
                    Assert.Null( IniComment( w ) );
                }

                // remote and ru87K: no ini comment, yet the form loads and writes its configuration
                io = board.Connect();
                io.isRemote = true;
                io.module.ru87K = true;
                using( Window w = new Window( io, false ) ){
                    Assert.Null( IniComment( w ) );
                    // Without the ini comment the defaults still load: the timeout is 3000.
                    Assert.Equal( "3000", w.Text( "txtTimeout" ) );
                    Assert.Equal( 5, w.On( () => w.Get<ListBox>( "lstAbout" ).Items.Count ) );
                    w.Do( () => w.Get<TextBox>( "txtTypeCode" ).Text = "2B" );
                    w.Click( "tbConfiguration", "btnSetting" );
                    // Writing leaves no message box open.
                    Assert.Null( Window.OpenBox() );
                    board.Heard( "CONFIG 2B 00 40 => OK" );
                }

                // auto-configured: locked while online only
                io = board.Connect();
                io.module.autoConfig = true;
                using( Window w = new Window( io, false ) ){
                    // While online, the trigger, frequency and settings controls are all disabled.
                    Assert.Equal( new bool[]{ false, false, false }, w.On( () => new bool[]{
                        w.Get<ComboBox>( "cboVWTrigger" ).Enabled, w.Get<ComboBox>( "cboVWFreq" ).Enabled, w.Get<Button>( "btnSetting" ).Enabled } ) );
                }
                // The same connection, now offline, gives a window whose settings button is
                // enabled.
                io.isOffline = true;
                using( Window w = new Window( io, true ) ){
                    Assert.True( w.On( () => w.Get<Button>( "btnSetting" ).Enabled ) );
                }
            }
        }
    }
}
