// Test helpers: the board stand-in in its own process, and the plug-in's window opened as the
// host opens it, driven from the test's thread.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace LANNOTRA.Tests
{
    /// <summary>
    /// The VWBoard stand-in on a free loopback port, and the exchanges it printed
    /// </summary>
    public class Board : IDisposable
    {
        public int port;
        private List<string> lines = new List<string>();
        private Process process;

        public Board(){
            string readings = Path.GetTempFileName();
            File.WriteAllLines( readings, new string[]{
                "0 2 1876.02 23.498 23.701 2998.1",
                "3 8 1450.125 21.64 21.8 3350" } );
            ProcessStartInfo start = new ProcessStartInfo( "mono", "VWBoard.exe 0 " + readings );
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start( start );
            process.OutputDataReceived += ( s, e ) => { if( e.Data != null ) lock( lines ) lines.Add( e.Data ); };
            process.BeginOutputReadLine();
            Wait.Until( () => Lines().Length > 0 );
            string first = Lines()[0];
            port = int.Parse( first.Substring( first.LastIndexOf( ':' ) + 1 ) );
        }

        /// <summary>
        /// A CIO on this board, as the host makes it
        /// </summary>
        public CIO Connect(){
            return new CIO( "127.0.0.1", port );
        }

        public string[] Lines(){
            lock( lines ) return lines.ToArray();
        }

        /// <summary>
        /// Wait until the board has printed the exchange
        /// </summary>
        public void Heard( string exchange ){
            Wait.Until( () => Lines().Contains( exchange ) );
        }

        public void Dispose(){
            if( !process.HasExited ) process.Kill();
            process.WaitForExit( 5000 );
        }
    }

    public static class Wait
    {
        public static void Until( Func<bool> condition, string what = "timed out waiting" ){
            DateTime end = DateTime.Now.AddSeconds( 15 );
            while( !condition() ){
                Assert.True( DateTime.Now < end, what );
                Thread.Sleep( 20 );
            }
        }
    }

    /// <summary>
    /// The window that VW.Execute opens, on a thread of its own
    /// </summary>
    public class Window : IDisposable
    {
        public UI_VW form;
        private Thread thread;

        public Window( CIO io, bool offline ){
            thread = new Thread( () => new VW().Execute( io, offline ) );
            thread.IsBackground = true;
            thread.Start();
            // the form acts on events once it has been activated
            FieldInfo activated = typeof( UI_VW ).GetField( "activated", BindingFlags.NonPublic | BindingFlags.Instance );
            Wait.Until( () => ( form = OpenForms().OfType<UI_VW>().FirstOrDefault() ) != null && (bool)activated.GetValue( form ) );
        }

        private static Form[] OpenForms(){
            try{
                return Application.OpenForms.Cast<Form>().ToArray();
            }
            catch( InvalidOperationException ){
                return new Form[0];
            }
        }

        public T On<T>( Func<T> f ){
            return (T)form.Invoke( f );
        }

        public void Do( Action a ){
            form.Invoke( a );
        }

        /// <summary>
        /// Run a without waiting, for what opens a message box; the function returned tells when
        /// a is done
        /// </summary>
        public Func<bool> Post( Action a ){
            bool done = false;
            form.BeginInvoke( (Action)( () => { a(); done = true; } ) );
            return () => done;
        }

        public T Get<T>( string name ) where T : Control {
            return (T)On( () => form.Controls.Find( name, true ).FirstOrDefault() );
        }

        public string Text( string name ){
            return On( () => Get<Control>( name ).Text );
        }

        /// <summary>
        /// Bring the tab page forward and click the button on it, as a user does; returns once the
        /// click is handled or has opened a message box
        /// </summary>
        public void Click( string page, string button ){
            Func<bool> done = Post( () => {
                Get<TabControl>( "tabVW" ).SelectedTab = Get<TabPage>( page );
                Get<Button>( button ).PerformClick();
            } );
            Wait.Until( () => done() || OpenBox() != null );
        }

        public static Form OpenBox(){
            return OpenForms().FirstOrDefault( f => !( f is UI_VW ) && f.Visible );
        }

        /// <summary>
        /// Wait for a message box, close it and give its caption
        /// </summary>
        public string Box(){
            Form box = null;
            Wait.Until( () => ( box = OpenBox() ) != null, "no message box" );
            string caption = (string)box.Invoke( (Func<string>)( () => box.Text ) );
            // a box closed before its dialog loop has started stays open: close it again
            for( int tries = 0; OpenForms().Contains( box ); tries++ ){
                Assert.True( tries < 50, "the message box stays" );
                box.Invoke( (Action)box.Close );
                Thread.Sleep( 200 );
            }
            return caption;
        }

        /// <summary>
        /// Run a, close the message box it opens and give its caption once a is done
        /// </summary>
        public string Box( Action a ){
            Func<bool> done = Post( a );
            string caption = Box();
            Wait.Until( done );
            return caption;
        }

        /// <summary>
        /// Remove the language files, as on a machine where the form never ran
        /// </summary>
        public static string ClearLanguage(){
            string dir = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "language" );
            if( Directory.Exists( dir ) ) Directory.Delete( dir, true );
            return dir;
        }

        /// <summary>
        /// Whether VW.Execute has returned within a few seconds
        /// </summary>
        public bool Closed(){
            return thread.Join( 5000 );
        }

        public void Dispose(){
            // a message box left open by a failed test keeps the form from closing
            if( thread.IsAlive ) Post( form.Close );
            thread.Join( 5000 );
        }
    }
}
