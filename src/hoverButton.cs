/*
 * Docks a form to a screen edge and hides it there until the cursor comes back. Each move runs
 * SetAnchor, which records in StopAnchor the edge the form touches: top, left or right. A 100 ms
 * timer started on Load reads StopAnchor. It shows the form fully while the cursor is over it, and
 * otherwise pushes it off-screen so that only 2 pixels remain visible.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace WinFormsJy
{
    public class hoverButton : Form
    {
        private Button button1;
        private Button button2;
        public Timer TimerAnchor { get; set; }
        /// <summary>
        /// None means not docked. Once set, it is cleared only by SetAnchor, when the cursor is
        /// over a form that lies inside the screen.
        /// </summary>
        internal AnchorStyles StopAnchor = AnchorStyles.None;
        private bool hideFlag = false;
        private System.ComponentModel.IContainer components = null;
        public hoverButton()
        {
            InitializeComponent();
        }
       
        /// <summary>
        /// Positions are worked out from the primary screen's bounds. With a 1920-pixel-wide screen
        /// and a 100-pixel-wide form docked right, the form sits at x = 1820 when shown and x =
        /// 1918 when hidden.
        /// </summary>
        private void Time_Tick(object sender, EventArgs e)
        {
            if (this.Bounds.Contains(Cursor.Position))
            {
                switch (StopAnchor)
                {
                    case AnchorStyles.Top:
                        Location = new Point(Location.X, 0);
                        break;
                    case AnchorStyles.Left:
                        Location = new Point(0, Location.Y);
                        break;
                    case AnchorStyles.Right:
                        Location = new Point(Screen.PrimaryScreen.Bounds.Width - this.Width, Location.Y);
                        break;
                }
            }
            else
            {
                switch (StopAnchor)
                {
                    case AnchorStyles.Top:
                        Location = new Point(Location.X, (this.Height - 2) * -1);
                        break;
                    case AnchorStyles.Left:
                        Location = new Point(-1 * (this.Width - 2), Location.Y);
                        break;
                    case AnchorStyles.Right:
                        Location = new Point(Screen.PrimaryScreen.Bounds.Width - 2, Location.Y);
                        break;
                }

            }
        }

        /// <summary>
        /// Edges are checked in the order top, left, right; if none is touched, the previous anchor
        /// is kept. This keeps a hidden form, which sits off-screen, docked.
        /// </summary>
        private void SetAnchor()
        {
            if (this.Top <= 0)
            {
                StopAnchor = AnchorStyles.Top;
            }
            else if (this.Left <= 0)
            {
                StopAnchor = AnchorStyles.Left;
            }
            else if (this.Left >= Screen.PrimaryScreen.Bounds.Width - this.Width)
            {
                StopAnchor = AnchorStyles.Right;
            }
            else
            {

            }

            if (this.Bounds.Contains(Cursor.Position) && Location.X > 0 && Location.X < Screen.PrimaryScreen.Bounds.Width - this.Width && Location.Y > 0)
            {
                StopAnchor = System.Windows.Forms.AnchorStyles.None;
                hideFlag = false;
            }
            else
                hideFlag = false;

        }
        private void Form_LocationChanged(object sender, EventArgs e)
        {
            SetAnchor();
        }
        private void Form_Load(object sender, EventArgs e)
        {
            // The timer is owned by components, so Dispose stops and releases it together with the
            // form.
            TimerAnchor = new Timer(this.components) { Interval = 100 };
            TimerAnchor.Tick += new EventHandler(Time_Tick);
            TimerAnchor.Start();

        }

        private void Form_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>  
        /// 清理所有正在使用的资源。  
        /// </summary>  
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
        
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(266, 184);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(514, 215);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
           
            // 
            // hoverButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "hoverButton";
            this.Text = "hoverButton";
            this.Load += new System.EventHandler(this.Form_Load);
            this.LocationChanged += new System.EventHandler(this.Form_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.Form_SizeChanged);
            this.ResumeLayout(false);

        }
    }
}
