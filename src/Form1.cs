/*
 * Runs a single-window artillery game. A cannon at the bottom of pictureBox1 moves and aims under
 * keyboard control and fires up to two shells, plus a mouse-guided rocket, at paratroopers that
 * fall one at a time; each one that lands drops a mine that creeps toward the cannon. Keytimer
 * polls flags that KeyDown and KeyUp set, while a separate WinForms timer drives each moving
 * object and each growing explosion. The timer handlers update shared position and state fields
 * and mostly call Invalidate, so pictureBox1_Paint redraws the scene from them; the paratrooper is
 * instead drawn straight onto the picture box by desanttimer1_Tick. button1 starts a game, ten
 * hits raise the level and shorten the timer intervals, reaching level 4 wins, and a mine reaching
 * the cannon loses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pritevio
{
    public partial class Form1 : Form
    {
        
        /// <summary>
        /// Held-key flags: KeyDown sets them and KeyUp clears them, and Keytimer_Tick reads them
        /// every 50 ms, so holding a key repeats its action at the timer's rate rather than the
        /// keyboard's repeat rate.
        /// </summary>
        bool leftup = false;
        bool rightup = false;
        bool leftmove = false;
        bool rightmove = false;
        bool defencemake = false;
        bool shootmake = false;
        /// <summary>
        /// Set when a mine reaches the cannon; pictureBox1_Paint then draws the growing cannon
        /// explosion, and button1_Click clears it.
        /// </summary>
        bool CannonExploded = false;
        /// <summary>
        /// While true, KeyDown, button3_Click and pictureBox1_MouseDown ignore input; it starts
        /// true so nothing moves until button1 starts a game, and a win or a loss sets it again.
        /// </summary>
        bool gamestop = true;
        /// <summary>
        /// Barrier state: xpressed is set when a barrier is placed and cleared when a mine destroys
        /// it, defencedestroyed marks that destruction until the next placement repaints the post,
        /// and moveleft and moveright remember the cannon's last direction, which decides the
        /// barrier's side.
        /// </summary>
        bool defenceset = false;
        bool defencedestroyed = false;
        bool moveleft = false;
        bool moveright = false;
        bool xpressed = false;

        /// <summary>
        /// Current wave, 1 to 3; reaching 4 ends the game as a win and resets it to 1.
        /// </summary>
        int level=1;

        /// <summary>
        /// X, Y is the barrel tip and X1, Y1 the cannon's base; the tip is kept 100 pixels from the
        /// base along angle, so moving the base shifts both by the same amount.
        /// </summary>
        int X = 400;
        int Y = 400;
        int X1 = 400;
        int Y1 = 500;
        /// <summary>
        /// Base position copied when shell 1 is fired, so the shell's path stays fixed if the
        /// cannon moves afterwards; X21, Y21 do the same for shell 2.
        /// </summary>
        int X11 = 400;
        int Y11 = 500;
        int X21 = 400;
        int Y21 = 500;
        /// <summary>
        /// Centres of the two explosions: X4, Y4 for Explodetimer, and X7, Y7 for Explodetimer2,
        /// which the rocket also uses.
        /// </summary>
        int X4 = 400;
        int Y4 = 500;
        int X7 = 400;
        int Y7 = 500;
        /// <summary>
        /// Point clicked with the mouse; the rocket flies toward it from its resting position
        /// (Xrocket, Yrocket) = (0, 490), the top-left of its image.
        /// </summary>
        int Xmouse = 400;
        int Ymouse = 500;
        int Xrocket = 0;
        int Yrocket = 490;
        /// <summary>
        /// Side lengths, in pixels, of the explosion images, grown by their timers.
        /// </summary>
        int exploderadius = 0;
        int exploderadius2 = 0;
        int cannonexploderadius = 0;
        /// <summary>
        /// ang is the barrel direction in degrees, kept between 90 (pointing right) and 270
        /// (pointing left) by Keytimer_Tick, with 180 straight up. angle is the same in radians,
        /// and angle1 and angle2 are copies taken when each shell is fired. Since screen y grows
        /// downward, x uses Sin and y uses Cos: at 180 degrees the tip is at (X1, Y1 - 100).
        /// </summary>
        double ang = 175;
        double angle = Math.PI;
        double angle1 = Math.PI;
        double angle2 = Math.PI;

        /// <summary>
        /// SoundPlayer only stores each path here; each file is read when its sound is first loaded
        /// or played.
        /// </summary>
        System.Media.SoundPlayer Move;
        System.Media.SoundPlayer Lift;
        System.Media.SoundPlayer Shoot;
        System.Media.SoundPlayer Explode;
        System.Media.SoundPlayer TotalExplode;
        System.Media.SoundPlayer RocketStart;

        Image usaflag;
        Image explo_main;
        Image explo_2;
        Image explo_3;
        Image explo_4;
        Image fireman;
        Image parausa;
        Image usasold;
        Image missile;

        /// <summary>
        /// desant1X, desant1Y is the top-left of the paratrooper image; crawl1X, crawl1Y is the
        /// top-left of the mine it leaves when it lands.
        /// </summary>
        Random rand1 = new Random();
        int desant1X = 400;
        int desant1Y = 0;
        int crawl1X =400;
        int crawl1Y = 0;

        /// <summary>
        /// Hits in the current wave; ten hits advance the level and reset it to 0.
        /// </summary>
        int score = 0;
        
        /// <summary>
        /// Barrier post, drawn as a 5 by 30 bar whose bottom is at Ydef; only its x distance to the
        /// mine is tested.
        /// </summary>
        int Xdef = 400;
        int Ydef = 510;

        int X2 = 400; // начало пули СВ
        int Y2 = 400;
        int X3 = 430; // конец пули СВ
        int Y3 = 430;
        /// <summary>
        /// Distances from the cannon base to the two ends of shell 1, along angle1; both grow by 50
        /// each tick, so the drawn shell stays a 50-pixel segment.
        /// </summary>
        int bullet_start = 100;
        int bullet_end = 150;
        int X5 = 400; // начало пули СВ
        int Y5 = 400;
        int X6 = 430; // конец пули СВ
        int Y6 = 430;
        int bullet_start2 = 100;
        int bullet_end2 = 150;

        float[] x = new float[] { 100.78f, 50.12f, 200.99f };
        float[] y = new float[] { 100.45f, 200.77f, 300.18f };


        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Images are loaded from the working directory; Image.FromFile throws if a file is
            // missing.
            usaflag = Image.FromFile("usaflag.jpg");
            explo_main = Image.FromFile("expl_003.jpg");
            explo_2 = Image.FromFile("expl_002.jpg");
            explo_3 = Image.FromFile("expl_004.jpg");
            explo_4 = Image.FromFile("expl_004.jpg");
            fireman = Image.FromFile("fireman.jpg");
            parausa = Image.FromFile("para_001.jpg");
            usasold = Image.FromFile("usasoldier.jpg");
            missile = Image.FromFile("rocket.jpg");

            Move = new System.Media.SoundPlayer("APU Turbine.wav");
            Lift = new System.Media.SoundPlayer("CREAKNG2.wav");
            Shoot = new System.Media.SoundPlayer("pabdth00.wav");
            Explode = new System.Media.SoundPlayer("explode2.wav");
            TotalExplode = new System.Media.SoundPlayer("TotalExplode.wav");
            RocketStart = new System.Media.SoundPlayer("Rocket_start.wav");

            MessageBox.Show("Ваша цель - уничтожить диверсантов и защитить Крым. Можно стрелять и с помощью мышки, наведя прицел на диверсанта. Также Вы можете выставить защиту от мины диверсанта. Постарайтесь продержаться все три уровня игры. В конце игры Вы можете помочь Крыму, нажав соответствующую кнопку.");
            //задаем размеры окна
            this.Height = 660;
            this.Width = 1050;
            this.Top = 10;
            this.Left = 50;

            //позиционируем pictureBox1
            pictureBox1.Location = new Point(20, 20);
            pictureBox1.Width = 1000;
            pictureBox1.Height = 560;

            button1.Left = this.Width - button1.Width - 20; //координта x: ширина формы – ширина кнопки – 20
            button1.Top = this.Height - button1.Height - 40; //координта y: высота формы – высота кнопки – 40

            // These offsets reuse button1's size: button2 goes to Left 1050 - 108 - 160 = 782 and
            // scorelbl to 537, both on button1's row at Top 660 - 23 - 40 = 597.
            button2.Left = this.Width - button1.Width - 160;
            button2.Top = this.Height - button1.Height - 40;

            button3.Left = this.Width - button1.Width - 350;
            // The extra 1000 puts button3 far below the form's bottom edge; the game triggers it
            // through PerformClick to launch each paratrooper.
            button3.Top = this.Height - button1.Height - 40 + 1000;

            scorelbl.Top = this.Height - button1.Height - 40;
            scorelbl.Left = this.Width - button1.Width - 405;

            Crimealbl.Top = 580;
            Crimealbl.Left = this.Width - button1.Width - 500;
            
            infolbl.Top =  590;
            infolbl.Left = 10;
           
            levlbl.Top =  597;
            levlbl.Left = 600;
            
            // Back in the stopped state, so keys and clicks do nothing until button1 is pressed.
            gamestop = true;
            button1.Text = "Начать игру";

            pictureBox1.Visible = true;
            // Attaches the handler that draws the whole scene; the designer-wired
            // pictureBox1_Paint_1 draws nothing.
            pictureBox1.Paint += new PaintEventHandler(pictureBox1_Paint);

        }
        /// <summary>
        /// Waits value milliseconds by spinning on a Stopwatch while Application.DoEvents keeps
        /// pumping messages, so timers and key and mouse handlers can run inside the wait; the CPU
        /// stays busy throughout.
        /// </summary>
        void _pause(int value)
        {
            var sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            while (sw.ElapsedMilliseconds < value) Application.DoEvents();

        }
        /// <summary>
        /// Redraws everything but the paratrooper from the shared fields: ground, edge posts,
        /// cannon, live shells, explosions, barrier, rocket and mine, in that order, so later items
        /// paint over earlier ones.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            
            // With Y1 = 500, the gray line is at y = 510 and the white, blue and red bands fill y
            // = 511 to 540.
            g.DrawLine(Pens.Gray, 0, Y1 + 10, 1000, Y1 + 10);
            g.FillRectangle(Brushes.White, 0, Y1 + 11, 1000, 10);
            g.FillRectangle(Brushes.Blue, 0, Y1 + 21, 1000, 10);
            g.FillRectangle(Brushes.Red, 0, Y1 + 31, 1000, 10);

            // Posts at x = 70 and 930 mark the field edges; the shell timers explode shells at x
            // <= 70 and at x >= 920.
            g.DrawLine(Pens.Olive, 70, 500, 70, 510);
            g.DrawLine(Pens.Olive, 930, 500, 930, 510);

            // Upper half disc centred on (X1, Y1 + 10) as the cannon body, then the barrel as five
            // parallel lines offset by 2 pixels to give it thickness.
            g.FillPie(Brushes.Olive, X1 - 20, Y1 - 10, 40, 40, 180, 182);
            g.DrawLine(Pens.Olive, X, Y, X1, Y1);
            g.DrawLine(Pens.Olive, X + 2, Y + 2, X1 + 2, Y1 + 2);
            g.DrawLine(Pens.Olive, X - 2, Y - 2, X1 - 2, Y1 - 2);
            g.DrawLine(Pens.Olive, X + 2, Y - 2, X1 + 2, Y1 - 2);
            g.DrawLine(Pens.Olive, X - 2, Y + 2, X1 - 2, Y1 + 2);

            // A shell is drawn only while its timer runs, so stopping the timer removes it at the
            // next repaint.
            if (Shoottimer.Enabled) g.DrawLine(Pens.Gray, X2, Y2, X3, Y3); //линия пули
            if (Shoottimer1.Enabled) g.DrawLine(Pens.Gray, X5, Y5, X6, Y6); //линия пули

            if (Explodetimer.Enabled)
            {
                // exploderadius is the full width, so the square is centred on (X4, Y4); at 40,
                // for example, it spans X4 - 20 to X4 + 20.
                Rectangle rect1 = new Rectangle(X4 - exploderadius / 2, Y4 - exploderadius / 2, exploderadius, exploderadius);
                g.DrawImage(explo_2, rect1);
            }
            

            // The barrier shows only after a placement and once the cannon has moved, since
            // Keytimer_Tick sets Xdef only from moveleft or moveright.
            if (!defenceset && xpressed && (moveleft || moveright))
            {
                // After a mine has destroyed the barrier, the next placement's first repaint draws
                // the post in white and clears defencedestroyed; later repaints draw it black
                // again.
                if (!defencedestroyed)
                {
                    g.FillRectangle(Brushes.Black, Xdef, Ydef - 30, 5, 30);
                }
                else
                { 
                    g.FillRectangle(Brushes.White, Xdef, Ydef - 30, 5, 30);
                    defencedestroyed = false;
                    }
            }
            
            if (Explodetimer2.Enabled)
            {
                Rectangle rect1 = new Rectangle(X7 - exploderadius2 / 2, Y7 - exploderadius2 / 2, exploderadius2, exploderadius2);
                g.DrawImage(explo_3, rect1);
            }

            // The rocket, and the launcher figure at the left edge, show only while a rocket is
            // flying.
            if(mousetimer.Enabled)
            {
               Rectangle rocket = new Rectangle(Xrocket, Yrocket, 80, 20);
               g.DrawImage(missile, rocket);
            Rectangle fman = new Rectangle(0,470, 50, 50);
            g.DrawImage(fireman, fman);  
            }

            if (CrawlTimer.Enabled) g.FillEllipse(Brushes.Red, crawl1X, crawl1Y, 20, 20);

            // The cannon explosion is centred on the mine's x and grows upward from a base 30
            // pixels below the mine's top.
            if (CannonExploded)
            {Rectangle rect2 = new Rectangle(crawl1X - cannonexploderadius/2, crawl1Y+30-cannonexploderadius, cannonexploderadius, cannonexploderadius);
            g.DrawImage(explo_main, rect2);}

        }

        /// <summary>
        /// Starts a fresh game: resets score and level, sets the shell and paratrooper intervals to
        /// 100 ms, clears the cannon explosion, and places the first paratrooper at y = -100 before
        /// launching it through button3.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            pictureBox1.BackColor = Color.White;
            CannonExploded = false;
            // This must be false before button3.PerformClick below, because button3_Click does
            // nothing while the game is stopped.
            gamestop = false;
            Shoottimer.Interval = 100;
            Shoottimer1.Interval = 100;
            desanttimer1.Interval = 100;
            pictureBox1.Invalidate();
            score = 0;
            level = 1;
            desant1Y = -100;
            scorelbl.Text = score.ToString();
            levlbl.Text = Convert.ToString(level);
            button3.PerformClick();
            // Paint stays hooked once, from Form1_Load, so the scene is drawn once per repaint.
            pictureBox1.Invalidate();
        }


        /// <summary>
        /// Keys become held flags only while a game runs; KeyPreview lets the form see them even
        /// when a button has focus.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {

            if (!gamestop)
            {
                switch (e.KeyCode)
                {
                    case Keys.X:
                        defencemake = true;
                        break;
                    case Keys.D:
                        rightup = true;
                        break;
                    case Keys.A:
                        leftup = true;
                        break;
                    case Keys.S:
                        shootmake = true;
                        break;
                    case Keys.Z:
                        leftmove = true;
                        break;
                    case Keys.C:
                        rightmove = true;
                        break;
                    case Keys.B:
                        break;
                    case Keys.Y:   
                        break;
                    default:
                        break;

                }
            }
         
        }

        private void Form1_KeyPress(object sender, KeyPressEventArgs e)
        {


        }

        /// <summary>
        /// Advances shell 1 by 50 pixels per tick (every 100 ms at level 1) along its fixed
        /// direction. It checks, in order, the right edge, the paratrooper, and then the left and
        /// top edges; each of these starts Explodetimer at the hit point and stops the shell.
        /// </summary>
        private void Shoottimer_Tick(object sender, EventArgs e)
        {
            bullet_start+=50;
            bullet_end+=50;
         
            // Example: fired straight up (angle1 = pi) from (400, 500), after the first tick
            // bullet_start = 200 and bullet_end = 150, so the shell runs from (400, 300) to (400,
            // 350).
            X2 = (int)(bullet_start * Math.Sin(angle1)) + X11;
            Y2 = (int)(bullet_start * Math.Cos(angle1)) + Y11;
            X3 = (int)(bullet_end * Math.Sin(angle1)) + X11;
            Y3 = (int)(bullet_end * Math.Cos(angle1)) + Y11;

            //Расчет столкновений
            if (X2 >= 920)
            {
                X4 = X2;
                Y4 = Y2;
                Explodetimer.Enabled = true;
                Explode.Play();
                Shoottimer.Enabled = false;
            }

            // The hit box is measured from the paratrooper's top-left corner to about the middle
            // of the figure: 20 pixels across and 95 down, with a tolerance of 15 by 30. Only the
            // end of the shell nearer the cannon (X3, Y3) is checked.
            if ((Math.Abs(X3 - desant1X - 20) <= 15) && (Math.Abs(Y3 - desant1Y - 95) <= 30))
            {
                // Turning the paratrooper's timer off first lets button3.PerformClick at the end
                // launch a new one, since button3_Click starts the timer only when it is off.
                desanttimer1.Enabled = false;
                X4 = X3;
                Y4 = Y3;
                Explodetimer.Enabled = true;
                Explode.Play();
                score++;
                scorelbl.Text = score.ToString();
                // Ten hits per wave: score restarts at 0 and the level rises, and reaching level 4
                // wins the game.
                if (score == 10)
                {
                    score = 0;
                    level++;
                    // Winning stops every moving part, leaves gamestop true and resets score and
                    // level, so only button1 can start another game; the return skips the relaunch
                    // below.
                    if (level == 4)
                    {
                        gamestop = true;
                        Explodetimer.Enabled = false;
                        Explodetimer2.Enabled = false;
                        Shoottimer1.Enabled = false;
                        Shoottimer.Enabled = false;
                        CrawlTimer.Enabled = false;
                        mousetimer.Enabled = false;
                        Xrocket = 0;
                        Yrocket = 490;

                        pictureBox1.Invalidate();
                        MessageBox.Show("Поздравляем! Вы уничтожили врагов и защитили Крым!");
                        score = 0;
                        level = 1;
                        scorelbl.Text = score.ToString();
                        levlbl.Text = Convert.ToString(level);
                        desant1Y = -100;
                        return;
                    }
                    else
                    {
                        // Between waves the timers stop while the message box is open. Then each
                        // of the three motion intervals drops by 40 ms: 100 at level 1, 60 at
                        // level 2, 20 at level 3. The greater-than-20 check keeps them from going
                        // lower.
                        Explodetimer.Enabled = false;
                        Explodetimer2.Enabled = false;
                        Shoottimer1.Enabled = false;
                        Shoottimer.Enabled = false;
                        CrawlTimer.Enabled = false;
                        pictureBox1.Invalidate();
                        MessageBox.Show("Поздравляем! Вы уничтожили врагов и защитили Крым! Приготовьтесь к следующей волне.");
                        scorelbl.Text = score.ToString();
                        levlbl.Text = Convert.ToString(level);
                        if (Shoottimer.Interval > 20) Shoottimer.Interval = Shoottimer.Interval - 40;
                        if (Shoottimer1.Interval > 20) Shoottimer1.Interval = Shoottimer1.Interval - 40;
                        if (desanttimer1.Interval > 20) desanttimer1.Interval = desanttimer1.Interval - 40;
                        desant1Y = -100;
                        mousetimer.Enabled = false;
                        Xrocket = 0;
                        Yrocket = 490;

                    }
                }
                // Tail shared by every hit: the shell stops, and a new paratrooper starts from y =
                // -100 at a random x.
                Shoottimer.Enabled = false;
                desant1Y = -100;
                button3.PerformClick();
           

               
            }

            // x <= 70 and y <= 70 stop the shell at the left post and near the top of the field.
            if (X2 <= 70)
            {
                X4 = X2;
                Y4 = Y2;
                Explodetimer.Enabled = true;
                Explode.Play();
                Shoottimer.Enabled = false;
            }

            if (Y2 <= 70)
            {
                X4 = X2;
                Y4 = Y2;
                Explodetimer.Enabled = true;
                Explode.Play();
                Shoottimer.Enabled = false;
            }


            

            pictureBox1.Invalidate();

        }

        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            Move.Stop();
            Lift.Stop();
            switch (e.KeyCode)
            {
                case Keys.X:
                    defencemake = false;
                    break;
                case Keys.D:
                    rightup = false;
                    break;
                case Keys.A:
                    leftup = false;
                    break;
                case Keys.S:
                    shootmake = false;
                    break;
                case Keys.Z:
                    leftmove = false;
                    break;
                case Keys.C:
                    rightmove = false;
                    break;
                case Keys.B:
                    break;
                case Keys.Y:
                    
                    break;
                default:
                    break;

            }
     
        }

        /// <summary>
        /// Grows the shell-1 explosion by 2 pixels per tick until it reaches 100, then stops and
        /// sets the size back to 10, where the next explosion starts; the first explosion starts
        /// from 0.
        /// </summary>
        private void Explodetimer_Tick(object sender, EventArgs e)
        {
            exploderadius += 2;
            pictureBox1.Invalidate();
            if (exploderadius >= 100)
            {
                Explodetimer.Enabled = false;
                exploderadius = 10;
            }
        }

        private void pictureBox1_Paint_1(object sender, PaintEventArgs e)
        {


        }

        /// <summary>
        /// Uses the same motion, hit box and edge limits as Shoottimer_Tick for the second shell,
        /// with angle2, X21, Y21 and Explodetimer2; here the paratrooper is tested before any edge.
        /// </summary>
        private void Shoottimer1_Tick(object sender, EventArgs e)
        {
            bullet_start2 += 50;
            bullet_end2 += 50;

            X5 = (int)(bullet_start2 * Math.Sin(angle2)) + X21;
            Y5 = (int)(bullet_start2 * Math.Cos(angle2)) + Y21;
            X6 = (int)(bullet_end2 * Math.Sin(angle2)) + X21;
            Y6 = (int)(bullet_end2 * Math.Cos(angle2)) + Y21;

            //Расчет столкновений

            if ((Math.Abs(X6 - desant1X - 20) <= 15) && (Math.Abs(Y6 - desant1Y - 95) <= 30))
            {
                desanttimer1.Enabled = false;
                X7 = X6;
                Y7 = Y6;
                Explodetimer2.Enabled = true;
                Explode.Play();
                score++;
                scorelbl.Text = score.ToString();
                if (score == 10)
                {

                   
                    score = 0;
                    level++;
                    // On this path the win message comes after the counters and labels are reset.
                    if (level == 4)
                    {
                        gamestop = true;
                        Explodetimer.Enabled = false;
                        Explodetimer2.Enabled = false;
                        Shoottimer1.Enabled = false;
                        Shoottimer.Enabled = false;
                        CrawlTimer.Enabled = false;
                        pictureBox1.Invalidate();
                        score = 0;
                        level = 1;
                        desant1Y = -100;
                        scorelbl.Text = score.ToString();
                        levlbl.Text = Convert.ToString(level);
                        mousetimer.Enabled = false;
                        Xrocket = 0;
                        Yrocket = 490;

                        MessageBox.Show("Поздравляем! Вы уничтожили врагов и защитили Крым!");
                        return;
                                }
                    else
                    {
                        Explodetimer.Enabled = false;
                        Explodetimer2.Enabled = false;
                        Shoottimer1.Enabled = false;
                        Shoottimer.Enabled = false;
                        CrawlTimer.Enabled = false;
                        pictureBox1.Invalidate();
                        MessageBox.Show("Поздравляем! Вы уничтожили врагов и защитили Крым! Приготовьтесь к следующей волне.");
                        scorelbl.Text = score.ToString();
                        levlbl.Text = Convert.ToString(level);
                        if (Shoottimer.Interval > 20) Shoottimer.Interval = Shoottimer.Interval - 40;
                        if (Shoottimer1.Interval > 20) Shoottimer1.Interval = Shoottimer1.Interval - 40;
                        if (desanttimer1.Interval > 20) desanttimer1.Interval = desanttimer1.Interval - 40;
                        desant1Y = -100;
                        mousetimer.Enabled = false;
                        Xrocket = 0;
                        Yrocket = 490;
                    }

                    
                }
                // Stops shell 2 and relaunches the paratrooper the same way a shell-1 hit does.
                Shoottimer1.Enabled = false;
                desant1Y = -100;
                button3.PerformClick();
                
            }

            if (X5 >= 920)
            {
                X7 = X5;
                Y7 = Y5;
                Explodetimer2.Enabled = true;
                Explode.Play();
                Shoottimer1.Enabled = false;
            }

            if (X5 <= 70)
            {
                X7 = X5;
                Y7 = Y5;
                Explodetimer2.Enabled = true;
                Explode.Play();
                Shoottimer1.Enabled = false;
            }

            if (Y5 <= 70)
            {
                X7 = X5;
                Y7 = Y5;
                Explodetimer2.Enabled = true;
                Explode.Play();
                Shoottimer1.Enabled = false;
            }

            pictureBox1.Invalidate();

        }

        /// <summary>
        /// Same growth as Explodetimer_Tick, for the explosions at (X7, Y7) from shell 2 and from
        /// the rocket.
        /// </summary>
        private void Explodetimer2_Tick(object sender, EventArgs e)
        {
            exploderadius2 += 2;
            pictureBox1.Invalidate();
            if (exploderadius2 >= 100)
            {
                Explodetimer2.Enabled = false;
                exploderadius2 = 10;
            }

        }

        /// <summary>
        /// Opens Form2 modally; this form takes no input until that dialog closes.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Form2 form2 = new Form2();
            form2.ShowDialog();
        }

        /// <summary>
        /// Launches a paratrooper at a random x from 100 to 899, only while a game runs and none is
        /// already falling; callers set desant1Y beforehand, since this method leaves it unchanged.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (!gamestop)
                if (!desanttimer1.Enabled)
                {
                    desant1X = rand1.Next(100, 900);
                    desanttimer1.Enabled = true;
                }

        }

        /// <summary>
        /// Moves the paratrooper down 5 pixels per tick and draws it straight onto pictureBox1 with
        /// CreateGraphics; Paint doesn't draw it, so each image lasts until a repaint covers it.
        /// </summary>
        private void desanttimer1_Tick(object sender, EventArgs e)
        {
            // At y = 400 it lands: a mine starts 100 pixels lower at its x, and a new paratrooper
            // begins at y = -100 at a new random x. One descent takes 100 ticks, about 10 s at 100
            // ms and 2 s at 20 ms.
            if (desant1Y >= 400)
            {
                
                crawl1Y = desant1Y+100;
                crawl1X = desant1X;
                
                CrawlTimer.Enabled = true;
                desant1Y = -100;
                desant1X = rand1.Next(100, 900);

            }
            desant1Y += 5;
            // ДЕСАНТ СПУСТИЛСЯ
              Graphics g = pictureBox1.CreateGraphics();
              pictureBox1.Visible = true;
              // Parachute, soldier and flag are stacked relative to desant1Y; the soldier spans
              // desant1Y + 70 to desant1Y + 120, which contains the hit point desant1Y + 95 used
              // by the shells and the rocket.
              Rectangle rect4 = new Rectangle(desant1X, desant1Y - 10, 40, 100);
              g.DrawImage(parausa, rect4);
              Rectangle rect3 = new Rectangle(desant1X+10, desant1Y+70, 20, 50);
              g.DrawImage(usasold, rect3);
              Rectangle rect2 = new Rectangle(desant1X, desant1Y-30, 40, 40);
              g.DrawImage(usaflag, rect2);
              g.FillPie(Brushes.White, desant1X, desant1Y - 50, 40, 40, 180, 182);
              g.Dispose();
            
        }

        /// <summary>
        /// Moves the mine 15 pixels toward the cannon's x each tick, then checks the barrier, and
        /// last of all the cannon itself.
        /// </summary>
        private void CrawlTimer_Tick(object sender, EventArgs e)
        {
            // Both tests run in one tick, so a mine within 15 pixels can step past X1 and back:
            // with X1 = 400, crawl1X = 390 goes to 405 and back to 390, which is still within the
            // 20-pixel cannon range below.
            if ((X1) > crawl1X) 
            {
                crawl1X = crawl1X + 15;
                pictureBox1.Invalidate();
            } 

            if ((X1) < crawl1X)
            {
                crawl1X = crawl1X - 15;
                pictureBox1.Invalidate();
            }
            // The barrier stops the mine only if it is up and the mine comes within 10 pixels of
            // it. Clearing xpressed lets the player put up a new barrier.
            if (xpressed && (Math.Abs(Xdef-crawl1X) <= 10) && !defencedestroyed) {
                defencedestroyed = true;
                defenceset = false;
                xpressed = false;
                CrawlTimer.Enabled = false;
                }

                // A mine within 20 pixels of the base ends the game: every timer stops, score is
                // cleared, and cannonexplode grows the explosion drawn at the mine. gamestop stays
                // true until button1 is pressed.
                if ((Math.Abs(X1 - crawl1X) <= 20)) { 
                desanttimer1.Enabled = false;
                CannonExploded = true;
                gamestop = true;
                score = 0;
                cannonexploderadius = 0;
                cannonexplode.Enabled = true;
                CrawlTimer.Enabled = false;
                desanttimer1.Enabled = false;
                Explodetimer.Enabled = false;
                Explodetimer2.Enabled = false;
                Shoottimer1.Enabled = false;
                Shoottimer.Enabled = false;
                 desant1Y = -100;
                mousetimer.Enabled = false;
                Xrocket = 0;
                Yrocket = 490;

                MessageBox.Show("Сожалеем! Вы не смогли защитить Крым!");}
        }

        /// <summary>
        /// Single-shot: draws a red 400-pixel circle centred on (crawl1X, crawl1Y) straight onto
        /// the picture box and then turns itself off.
        /// </summary>
        private void wait_timer_Tick(object sender, EventArgs e)
        {
            Graphics g = pictureBox1.CreateGraphics();
         
            g.FillEllipse(Brushes.Red, crawl1X - 200, crawl1Y - 200, 400, 400);
            g.Dispose();
            wait_timer.Enabled = false;
        }

        /// <summary>
        /// Grows the cannon explosion by 10 pixels per tick; after 20 ticks it holds at 200 and the
        /// final explosion sound plays once.
        /// </summary>
        private void cannonexplode_Tick(object sender, EventArgs e)
        {
            cannonexploderadius += 10;
            pictureBox1.Invalidate();
            if (cannonexploderadius >= 200)
            {
                cannonexplode.Enabled = false;
                cannonexploderadius = 200;
                TotalExplode.Play();
            }
        }

        /// <summary>
        /// Polls the held-key flags every 50 ms: places the barrier, turns the barrel 5 degrees,
        /// fires a shell and moves the cannon 10 pixels, each when its key is held.
        /// </summary>
        private void Keytimer_Tick(object sender, EventArgs e)
        {
            

            // xpressed stays set until a mine destroys the barrier, so pressing X again does
            // nothing in the meantime. The barrier goes 40 pixels behind the cannon's last move;
            // after moving left with X1 = 400, for example, it stands at 440.
            if (defencemake)
            {
                if (!xpressed)
                {
                if (!defenceset)
                {
                    if (moveleft) { Xdef = X1 + 40; }
                    if (moveright) { Xdef = X1 - 40; }
                    xpressed = true;
                    
                }
                
                }
            }

            if (rightup)
            {
                // Turning right lowers ang by 5 down to 90, where the tip is at (X1 + 100, Y1);
                // turning left raises it up to 270, the mirror position.
                if (ang >= 91)
                {
                    ang -= 5;
                    Lift.Play();
                    angle = ang * Math.PI / 180;
                    X = (int)(100 * Math.Sin(angle)) + X1;
                    Y = (int)(100 * Math.Cos(angle)) + Y1;
                    pictureBox1.Invalidate();
                }
            }

            if (leftup)
            {
                if (ang <= 269)
                {
                    ang += 5;
                    Lift.Play();
                    angle = ang * Math.PI / 180;
                    X = (int)(100 * Math.Sin(angle)) + X1;
                    Y = (int)(100 * Math.Cos(angle)) + Y1;
                    pictureBox1.Invalidate();
                }
            }


                // Holding S fires into whichever of the two shell slots is free, shell 1 first, so
                // at most two shells are in flight; each copies the current angle and base, so its
                // path stays fixed.
                if (shootmake)
                {
                    if (!Shoottimer.Enabled)
                    {
                        // The far end starts 150 pixels out and the near end 100, so the 50-pixel
                        // shell begins just beyond the 100-pixel barrel.
                        bullet_start = 150;
                        bullet_end = 100;
                        angle1 = angle;
                        X11 = X1;
                        Y11 = Y1;
                        X2 = (int)(bullet_start * Math.Sin(angle1)) + X11;
                        Y2 = (int)(bullet_start * Math.Cos(angle1)) + Y11;
                        X3 = (int)(bullet_end * Math.Sin(angle1)) + X11;
                        Y3 = (int)(bullet_end * Math.Cos(angle1)) + Y11;
                        Shoottimer.Enabled = true;
                        Shoot.Play();

                    }
                    else
                        if (!Shoottimer1.Enabled)
                        {
                            bullet_start2 = 150;
                            bullet_end2 = 100;
                            angle2 = angle;
                            X21 = X1;
                            Y21 = Y1;
                            X5 = (int)(bullet_start2 * Math.Sin(angle2)) + X21;
                            Y5 = (int)(bullet_start2 * Math.Cos(angle2)) + Y21;
                            X6 = (int)(bullet_end2 * Math.Sin(angle2)) + X21;
                            Y6 = (int)(bullet_end2 * Math.Cos(angle2)) + Y21;
                            Shoottimer1.Enabled = true;
                            Shoot.Play();
                        }
                }

                // The base moves in 10-pixel steps within x = 90 to 910, taking the barrel tip
                // with it; holding Z and C together cancels the move and leaves moveright set.
                if (leftmove)
                {
                    if (X1 >= 100)
                    {
                        X1 -= 10; X -= 10;
                        moveleft=true; moveright=false;
                        Move.Play(); pictureBox1.Invalidate();
                    }
                }

                if (rightmove)
                {
                    if (X1 <= 900)
                    {
                        X1 += 10; X += 10;
                        moveleft=false; moveright=true;
                        Move.Play(); pictureBox1.Invalidate();
                    }
                }

        }

        private void mousetimer_Tick(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// A crosshair cursor over the field helps aim the rocket; MouseLeave restores the default
        /// cursor.
        /// </summary>
        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Cross;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Launches the rocket toward the clicked point, only while a game runs and no rocket is
        /// already flying.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            
            if ((!mousetimer.Enabled) && (!gamestop))
            {
            Xmouse = e.X;
            Ymouse = e.Y;
            mousetimer.Enabled = true;
            RocketStart.Play();
            }
            
        }

        /// <summary>
        /// Flies the rocket 15 pixels right while it is left of the target and 15 pixels up while
        /// it is below, so it moves diagonally and then straight, and never left or down. A click
        /// at (300, 200), for example, stops it at (285, 205) after 19 ticks, when both gaps are
        /// within 20.
        /// </summary>
        private void mousetimer_Tick_1(object sender, EventArgs e)
        {

            if (Xrocket < Xmouse)
            {
                Xrocket += 15;
                
            }
            if (Yrocket > Ymouse)
            {
                Yrocket = Yrocket - 15;
            }
            if ((Math.Abs(Xrocket - Xmouse) <= 20) && (Math.Abs(Yrocket - Ymouse) <= 20))
            { mousetimer.Enabled = false;
            Xrocket = 0;
            Yrocket = 490;
            RocketStart.Stop(); 
            }

            // A rocket that comes within 15 pixels of a creeping mine destroys the mine and
            // returns to its start.
            if ((Math.Abs(Xrocket - crawl1X) <= 15) && (Math.Abs(Yrocket - crawl1Y) <= 15)&&(CrawlTimer.Enabled))
            {
                mousetimer.Enabled = false;
                CrawlTimer.Enabled = false;
                Xrocket = 0;
                Yrocket = 490;
                RocketStart.Stop(); 
            }

            // Off the right or top edge, the rocket resets to (0, 490) without a hit.
            if (Xrocket > 1000)
            {
                mousetimer.Enabled = false;
                Xrocket = 0;
                Yrocket = 490;
                RocketStart.Stop();
             }

            if (Yrocket < 0)
            {
                mousetimer.Enabled = false;
                Xrocket = 0;
                Yrocket = 490;
                RocketStart.Stop();
            }

            pictureBox1.Invalidate();
            // This paratrooper test runs after the stop checks, so a rocket that has just been
            // reset is tested from (0, 490); the point of contact is taken 50 pixels right of the
            // rocket's left edge.
            if ((Math.Abs(Xrocket + 50 - desant1X - 10) <= 20) && (Math.Abs(Yrocket - desant1Y - 95) <= 30))
            {
                mousetimer.Enabled = false;
                desanttimer1.Enabled = false;
                // gamestop is held true while the hit is handled and set false again before
                // button3.PerformClick, which would otherwise ignore the relaunch; the level-4
                // return leaves it true to end the game.
                gamestop = true;
                X7 = Xrocket + 50;
                Y7 = Yrocket;
                Explodetimer2.Enabled = true;
                RocketStart.Stop();
                Explode.Play();
                score++;
                scorelbl.Text = score.ToString();
                if (score == 10)
                {
                    score = 0;
                    level++;
                    if (level == 4)
                    {
                        gamestop = true;
                        Xrocket = 0;
                        Yrocket = 490;
                        Explodetimer.Enabled = false;
                        Explodetimer2.Enabled = false;
                        Shoottimer1.Enabled = false;
                        Shoottimer.Enabled = false;
                        CrawlTimer.Enabled = false;
                        pictureBox1.Invalidate();
                        score = 0;
                        level = 1;
                        desant1Y = -100;
                        scorelbl.Text = score.ToString();
                        levlbl.Text = Convert.ToString(level);
                        MessageBox.Show("Поздравляем! Вы уничтожили врагов и защитили Крым!");
                        return;
                    }
                    else
                    {
                        Explodetimer.Enabled = false;
                        Explodetimer2.Enabled = false;
                        Shoottimer1.Enabled = false;
                        Shoottimer.Enabled = false;
                        CrawlTimer.Enabled = false;
                        pictureBox1.Invalidate();
                        MessageBox.Show("Поздравляем! Вы уничтожили врагов и защитили Крым! Приготовьтесь к следующей волне.");
                        scorelbl.Text = score.ToString();
                        levlbl.Text = Convert.ToString(level);
                        if (Shoottimer.Interval > 20) Shoottimer.Interval = Shoottimer.Interval - 40;
                        if (Shoottimer1.Interval > 20) Shoottimer1.Interval = Shoottimer1.Interval - 40;
                        if (desanttimer1.Interval > 20) desanttimer1.Interval = desanttimer1.Interval - 40;
                        desant1Y = -200;
                        Xrocket = 0;
                        Yrocket = 490;
                    }
                }
                // Shared tail: the new paratrooper starts at y = -100 and the rocket at its
                // resting point.
                Shoottimer.Enabled = false;
                desant1Y = -100;
                Xrocket = 0;
                Yrocket = 490;
                gamestop = false;
                button3.PerformClick();
            } 

      }
}
}
