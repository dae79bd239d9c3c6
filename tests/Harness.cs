// Test helpers: the board stand-in in its own process, and the plug-in's window opened as the
// host opens it, driven from the test's thread.
using System;
using System.IO;
using System.Linq;
using System.Threading;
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
            process.WaitForExit();
        }
    }

    public static class Wait
    {
        public static void Until( Func<bool> condition ){
            DateTime end = DateTime.Now.AddSeconds( 15 );
            while( !condition() ){
                Assert.True( DateTime.Now < end, "timed out waiting" );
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
            thread.Start();
            Wait.Until( () => ( form = OpenForms().OfType<UI_VW>().FirstOrDefault() ) != null && Form.ActiveForm == form );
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
        /// Run a without waiting, for what opens a message box
        /// </summary>
        public void Post( Action a ){
            form.BeginInvoke( a );
        }

        public T Get<T>( string name ) where T : Control {
            return (T)On( () => form.Controls.Find( name, true ).FirstOrDefault() );
        }

        public string Text( string name ){
            return On( () => Get<Control>( name ).Text );
        }

        /// <summary>
        /// Bring the tab page forward and click the button on it, as a user does
        /// </summary>
        public void Click( string page, string button ){
            Do( () => {
                Get<TabControl>( "tabVW" ).SelectedTab = Get<TabPage>( page );
                Get<Button>( button ).PerformClick();
            } );
        }

        /// <summary>
        /// Wait for a message box, close it and give its caption
        /// </summary>
        public string Box(){
            Form box = null;
            Wait.Until( () => ( box = OpenForms().FirstOrDefault( f => !( f is UI_VW ) && f.Visible ) ) != null );
            string caption = (string)box.Invoke( (Func<string>)( () => box.Text ) );
            box.Invoke( (Action)box.Close );
            Wait.Until( () => !OpenForms().Contains( box ) );
            return caption;
        }

        /// <summary>
        /// Whether VW.Execute has returned within a few seconds
        /// </summary>
        public bool Closed(){
            return thread.Join( 5000 );
        }

        public void Dispose(){
            if( thread.IsAlive ) Do( form.Close );
            thread.Join();
        }
    }
}
