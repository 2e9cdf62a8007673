namespace Pritevio
{
    partial class Form1 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button1 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Shoottimer = new System.Windows.Forms.Timer(this.components);
            this.Shoottimer1 = new System.Windows.Forms.Timer(this.components);
            this.Keytimer = new System.Windows.Forms.Timer(this.components);
            this.Explodetimer = new System.Windows.Forms.Timer(this.components);
            this.Explodetimer2 = new System.Windows.Forms.Timer(this.components);
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.desanttimer1 = new System.Windows.Forms.Timer(this.components);
            this.CrawlTimer = new System.Windows.Forms.Timer(this.components);
            this.scorelbl = new System.Windows.Forms.Label();
            this.Crimealbl = new System.Windows.Forms.Label();
            this.infolbl = new System.Windows.Forms.Label();
            this.wait_timer = new System.Windows.Forms.Timer(this.components);
            this.cannonexplode = new System.Windows.Forms.Timer(this.components);
            this.levlbl = new System.Windows.Forms.Label();
            this.mousetimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1.Location = new System.Drawing.Point(205, 445);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Начать игру";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(468, 87);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint_1);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseHover += new System.EventHandler(this.pictureBox1_MouseHover);
            // 
            // Shoottimer
            // 
            this.Shoottimer.Tick += new System.EventHandler(this.Shoottimer_Tick);
            // 
            // Shoottimer1
            // 
            this.Shoottimer1.Tick += new System.EventHandler(this.Shoottimer1_Tick);
            // 
            // Keytimer
            // 
            this.Keytimer.Enabled = true;
            this.Keytimer.Interval = 50;
            this.Keytimer.Tick += new System.EventHandler(this.Keytimer_Tick);
            // 
            // Explodetimer
            // 
            this.Explodetimer.Interval = 1;
            this.Explodetimer.Tick += new System.EventHandler(this.Explodetimer_Tick);
            // 
            // Explodetimer2
            // 
            this.Explodetimer2.Interval = 1;
            this.Explodetimer2.Tick += new System.EventHandler(this.Explodetimer2_Tick);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(516, 445);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(140, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Помочь Крыму";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(349, 445);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(161, 23);
            this.button3.TabIndex = 4;
            this.button3.Text = "Вызвать десант";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // desanttimer1
            // 
            this.desanttimer1.Tick += new System.EventHandler(this.desanttimer1_Tick);
            // 
            // CrawlTimer
            // 
            this.CrawlTimer.Tick += new System.EventHandler(this.CrawlTimer_Tick);
            // 
            // scorelbl
            // 
            this.scorelbl.AutoSize = true;
            this.scorelbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.scorelbl.ForeColor = System.Drawing.Color.Black;
            this.scorelbl.Location = new System.Drawing.Point(71, 450);
            this.scorelbl.Name = "scorelbl";
            this.scorelbl.Size = new System.Drawing.Size(19, 20);
            this.scorelbl.TabIndex = 5;
            this.scorelbl.Text = "0";
            // 
            // Crimealbl
            // 
            this.Crimealbl.AutoSize = true;
            this.Crimealbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Crimealbl.ForeColor = System.Drawing.Color.Black;
            this.Crimealbl.Location = new System.Drawing.Point(12, 450);
            this.Crimealbl.Name = "Crimealbl";
            this.Crimealbl.Size = new System.Drawing.Size(75, 26);
            this.Crimealbl.TabIndex = 6;
            this.Crimealbl.Text = "Крым";
            // 
            // infolbl
            // 
            this.infolbl.AutoSize = true;
            this.infolbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.infolbl.Location = new System.Drawing.Point(-1, 543);
            this.infolbl.Name = "infolbl";
            this.infolbl.Size = new System.Drawing.Size(415, 13);
            this.infolbl.TabIndex = 7;
            this.infolbl.Text = "Z - влево, С - вправо, A - пушка влево, D - пушка вправо, S - выстрел, X - защит" +
    "а";
            // 
            // wait_timer
            // 
            this.wait_timer.Interval = 1000;
            this.wait_timer.Tick += new System.EventHandler(this.wait_timer_Tick);
            // 
            // cannonexplode
            // 
            this.cannonexplode.Interval = 1;
            this.cannonexplode.Tick += new System.EventHandler(this.cannonexplode_Tick);
            // 
            // levlbl
            // 
            this.levlbl.AutoSize = true;
            this.levlbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.levlbl.Location = new System.Drawing.Point(510, 493);
            this.levlbl.Name = "levlbl";
            this.levlbl.Size = new System.Drawing.Size(19, 20);
            this.levlbl.TabIndex = 8;
            this.levlbl.Text = "1";
            // 
            // mousetimer
            // 
            this.mousetimer.Interval = 20;
            this.mousetimer.Tick += new System.EventHandler(this.mousetimer_Tick_1);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Khaki;
            this.ClientSize = new System.Drawing.Size(787, 561);
            this.Controls.Add(this.levlbl);
            this.Controls.Add(this.infolbl);
            this.Controls.Add(this.Crimealbl);
            this.Controls.Add(this.scorelbl);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "Form1";
            this.Text = "Защита Крыма - The Crimea Defence 1.2";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form1_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer Shoottimer;
        private System.Windows.Forms.Timer Shoottimer1;
        private System.Windows.Forms.Timer Keytimer;
        private System.Windows.Forms.Timer Explodetimer;
        private System.Windows.Forms.Timer Explodetimer2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Timer desanttimer1;
        private System.Windows.Forms.Timer CrawlTimer;
        private System.Windows.Forms.Label scorelbl;
        private System.Windows.Forms.Label Crimealbl;
        private System.Windows.Forms.Label infolbl;
        private System.Windows.Forms.Timer wait_timer;
        private System.Windows.Forms.Timer cannonexplode;
        private System.Windows.Forms.Label levlbl;
        private System.Windows.Forms.Timer mousetimer;
    }
}
