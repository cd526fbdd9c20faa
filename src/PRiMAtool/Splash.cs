/*
 * Shows a borderless, centered splash form labeled with the running assembly's version, and fades
 * it in: the constructor sets Opacity to zero and starts the 30 ms timer.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

namespace PRiMAtool{
    public partial class Splash: Form{

        public Splash(){
            InitializeComponent();
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.BackColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            
            labelVersion.Text = "PRiMAtool " + Assembly.GetExecutingAssembly().GetName().Version.ToString();

            this.Opacity = 0.0;
            timerFader.Start();
         }

        private void timerFader_Tick(object sender, EventArgs e){
            // Each tick adds 0.05, so about twenty ticks (roughly 0.6 s) bring the form to full
            // opacity and stop the timer.
            this.Opacity += 0.05;
            if (this.Opacity >= 1) timerFader.Stop();
        }
    }
}
