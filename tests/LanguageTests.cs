/*
 * Checks that opening the window saves its English control texts to VW8_English.txt and
 * ConfigCtrl_English.txt in the language directory. It also checks that, with UseLanguage set to
 * Deutsch, the window and its ConfigCtrl show the texts from the _Deutsch files. The finally block
 * puts back the static language and clears the directory, so later tests start from English with
 * no files.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LANNOTRA.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void TheFormStoresItsEnglishTextsAndShowsThoseOfTheLanguageInUse(){
            string dir = Window.ClearLanguage();
            try{
                using( Board board = new Board() ){
                    // Opening and disposing a window, with nothing done in it, is enough to write
                    // the English files.
                    using( Window w = new Window( board.Connect(), false ) ){}
                    string[] english = File.ReadAllLines( Path.Combine( dir, "VW8_English.txt" ) );
                    Assert.Contains( "btnExit=Exit", english );
                    Assert.Contains( "tbVW=VW Sensor Test", english );
                    Assert.Contains( "lbTypeCode=Type Code (hex)", File.ReadAllLines( Path.Combine( dir, "ConfigCtrl_English.txt" ) ) );

                    // The English file now says Quit while the German one says Ende, so the
                    // assertions can tell which file was used.
                    File.WriteAllLines( Path.Combine( dir, "VW8_English.txt" ), new string[]{ "btnExit=Quit" } );
                    File.WriteAllLines( Path.Combine( dir, "VW8_Deutsch.txt" ), new string[]{ "tbAbout=Info", "btnExit=Ende", "lbBoard=Adresse" } );
                    File.WriteAllLines( Path.Combine( dir, "ConfigCtrl_Deutsch.txt" ), new string[]{ "lbTypeCode=Typcode" } );
                    Utility.UseLanguage = "Deutsch";
                    using( Window w = new Window( board.Connect(), false ) ){
                        Assert.Equal( "Info", w.Text( "tbAbout" ) );
                        Assert.Equal( "Ende", w.Text( "btnExit" ) );
                        Assert.Equal( "Adresse", w.Text( "lbBoard" ) );
                        Assert.Equal( "Typcode", w.Text( "lbTypeCode" ) );
                    }
                    // The German window leaves the edited English file exactly as it was.
                    Assert.Equal( new string[]{ "btnExit=Quit" }, File.ReadAllLines( Path.Combine( dir, "VW8_English.txt" ) ) );
                }
            }
            finally{
                Utility.UseLanguage = "English";
                Window.ClearLanguage();
            }
        }
    }
}
