/*
 * Shows one character's sheet, read from the personnages table by its row id, and lets the player
 * spend skill points on force, magie and defense. The constructor builds the controls, then
 * loadValues runs two queries: the first checks whether the weapon and armor match the character's
 * class, and the second uses those multipliers to compute totals and fill the Perso held in
 * monPerso. The plus buttons change monPerso and the labels in memory only. SaveData writes the
 * base stats, coins, experience and points back, and every navigation button calls it before
 * leaving. If no row is read, monPerso stays null and the save and plus handlers do nothing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySqlConnector;

namespace RPGQuest
{
    public class Inventaire : Form
    {
        /// <summary>
        /// Primary key of the personnages row; it is used by both loading queries and the update,
        /// and passed on to the next forms.
        /// </summary>
        int id;
        /// <summary>
        /// Holds the weapon's class id after the first query, then is overwritten with the
        /// multiplier 2 or 1 used in the second query.
        /// </summary>
        int multiplicateurArme;
        /// <summary>
        /// The character's class id, compared against the weapon's and armor's class ids.
        /// </summary>
        int IDClasse;
        int multiplicateurArmure;
        /// <summary>
        /// Null until loadValues reads a row; the handlers test it before touching stats.
        /// </summary>
        Perso monPerso;

        private IContainer components;
        private Button Quetes;
        private Button btnPlusDefense;
        private Button btnPlusMagie;
        private Button btnPlusForce;
        private Label lblPoints;
        private Label label13;
        private Label label11;
        private ProgressBar pgbDefense;
        private Label label10;
        private ProgressBar pgbMagie;
        private Label label9;
        private ProgressBar pgbForce;
        private Label Nom;
        private Label lblNom;
        private PictureBox picClasse;
        private Button Quitter;
        private Label Level;
        private PictureBox picLevel;
        private Label Arme;
        private Label Armure;
        private Label Classe;
        private ProgressBar BarNiveau;
        private ProgressBar pgbPV;
        private Label lblpieces;
        private PictureBox picPieces;
        private Label label8;
        private Label TotalForce;
        private Label TotalMagie;
        private Label TotalDefense;
        private Label lblForceTT;
        private Label lblMagieTT;
        private Label lblDefenseTT;
        private Label lblPointsForce;
        private Label lblPointsMagie;
        private Label lblPointsDefense;
        private Label PV;
        private Button Shopbtn;
        private PictureBox picArme;
        private PictureBox picArmure;
        private Button Sortsbtn;
        private Label lblPM;

        MySqlConnection connection = DatabaseUtility.CreateConnection();

        /// <summary>
        /// Runs loadValues before any image work, so the level picture can use the level it read.
        /// </summary>
        public Inventaire(int id)
        {
            InitializeComponent();
            this.id = id;
            loadValues();

            // The coin picture is loaded even when the character could not be read.
            picPieces.Image = Image.FromFile("money.png");
            picPieces.SizeMode = PictureBoxSizeMode.StretchImage;

            // Si le personnage n'a pas pu être chargé, l'erreur est déjà affichée et la fiche reste vide
            if (monPerso == null) return;

            // Levels below 10 each have their own picture; for example, level 3 loads Niveau3.jpg,
            // while level 10 and above all share Niveau10.jpg.
            if (monPerso.Level() < 10)
            {

                picLevel.Image = Image.FromFile($"Niveau{monPerso.Level()}.jpg");
            }
            else 
            { 
                picLevel.Image = Image.FromFile($"Niveau10.jpg"); 
            }

            picLevel.SizeMode = PictureBoxSizeMode.StretchImage;

        }

        /// <summary>
        /// Saves only the base stats, never the totals, because the totals are recomputed from
        /// equipment and class on the next load.
        /// </summary>
        void SaveData()
        {
            if (monPerso == null) return; // Rien n'a été chargé, rien à sauvegarder

            // force is back-quoted because FORCE is a reserved word in MySQL.
            string updateQuery = "UPDATE personnages SET `force` = @Force, magie = @Magie, defense = @Defense, pieceor = @Pieces, experience = @Exp, pointscompetences = @comp WHERE id = @id";

            using (MySqlCommand cmd = new MySqlCommand(updateQuery, connection))
            {
                cmd.Parameters.AddWithValue("@Force", monPerso.BaseForce());
                cmd.Parameters.AddWithValue("@Magie", monPerso.BaseMagie());
                cmd.Parameters.AddWithValue("@Defense", monPerso.BaseDefense());
                cmd.Parameters.AddWithValue("@Pieces", monPerso.Pieces());
                cmd.Parameters.AddWithValue("@Exp", monPerso.Exp());
                cmd.Parameters.AddWithValue("@id", this.id);
                cmd.Parameters.AddWithValue("@comp", monPerso.PointsComp());


                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Makes two queries in order, because the second query needs the multipliers that the
        /// first one produces. Any failure shows a message box and leaves the rest of the sheet as
        /// it stands.
        /// </summary>
        void loadValues()
        {
            try
            {
                // Obtenir l'id classe de l'arme dans la db
                string Query1 = $"SELECT armes.id_classe AS ClasseArme, classes.id, IFNULL(armures.id_classe, 0) AS ClasseArmure " +
                                $"FROM personnages " +
                                $"INNER JOIN armes ON personnages.arme = armes.id " +
                                $"INNER JOIN classes ON personnages.classe = classes.id " +
                                $"LEFT JOIN armures ON personnages.armure = armures.id " +
                                "WHERE personnages.id = @id";

                // Both joins to armes and classes are inner, so a character lacking either one
                // yields no row and the fields keep their previous values.
                MySqlCommand cmd1 = new MySqlCommand(Query1, connection);
                cmd1.Parameters.AddWithValue("@id", id);
                MySqlDataAdapter adapter1 = new MySqlDataAdapter(cmd1);
                DataTable dt1 = new DataTable();
                adapter1.Fill(dt1);

                // Récupérer les valeurs de db
                foreach (DataRow row in dt1.Rows)
                {
                    multiplicateurArme = Convert.ToInt32(row["ClasseArme"]);
                    multiplicateurArmure = Convert.ToInt32(row["ClasseArmure"]);
                    IDClasse = Convert.ToInt32(row["id"]);
                }

                // A weapon of the character's own class counts double. For example, a weapon with
                // class id 3 on a class-3 character gives 2, and any other class gives 1.
                if (multiplicateurArme == IDClasse)
                {
                    multiplicateurArme = 2;
                }
                else
                {
                    multiplicateurArme = 1;
                }

                // Without armor, IFNULL makes the armor class 0, so the multiplier is 1 for any
                // nonzero class id.
                if (multiplicateurArmure == IDClasse)
                {
                    multiplicateurArmure = 2;
                }
                else
                {
                    multiplicateurArmure = 1;
                }

                // Créer la nouvelle requête
                string Query2 = "SELECT personnages.nom, personnages.niveau, personnages.pointsVie, personnages.force AS pointForce, " +
                                "personnages.magie AS Magie, personnages.defense AS defense, personnages.pointscompetences, personnages.pieceor,personnages.pointsMagie AS PM, " +
                                "(personnages.force + armes.force * @IDArme + classes.force * personnages.niveau) AS TotalForce, " +
                                "(personnages.magie + armes.magie * @IDArme + IFNULL(armures.magie, 0) * @IDArmure + classes.magie * personnages.niveau) AS TotalMagie, " +
                                $"(personnages.defense + armes.defense + IFNULL(armures.defense, 0) + classes.defense * personnages.niveau) AS TotalDefense, " +
                                "personnages.experience, armes.nom AS ArmeName, armures.nom AS ArmureName, classes.nom AS classeName FROM personnages " +
                                $"LEFT JOIN armures ON personnages.armure = armures.id " +
                                $"INNER JOIN armes ON armes.id = personnages.arme " +
                                $"INNER JOIN classes ON personnages.classe = classes.id " +
                                "WHERE personnages.id = @id";

                MySqlCommand cmd2 = new MySqlCommand(Query2, connection);
                cmd2.Parameters.AddWithValue("@IDArme", multiplicateurArme);
                cmd2.Parameters.AddWithValue("@IDArmure", multiplicateurArmure);
                cmd2.Parameters.AddWithValue("@id", id);
                MySqlDataAdapter adapter = new MySqlDataAdapter(cmd2);
                DataTable dt = new DataTable();
                adapter.Fill(dt);

                // With no row, monPerso is not set here, and the UI code below throws into the
                // outer catch; the constructor and the buttons then leave the empty sheet alone.
                foreach (DataRow row in dt.Rows)
                {
                    string nom = row["nom"].ToString();
                    int level = Convert.ToInt32(row["niveau"]);
                    int pv = Convert.ToInt32(row["pointsVie"]);
                    int pm = Convert.ToInt32(row["PM"]);
                    int baseForce = Convert.ToInt32(row["pointForce"]);
                    int baseMagie = Convert.ToInt32(row["Magie"]);
                    int baseDefense = Convert.ToInt32(row["Defense"]);
                    int pointsComp = Convert.ToInt32(row["pointscompetences"]);
                    int force = Convert.ToInt32(row["TotalForce"]);
                    int magie = Convert.ToInt32(row["TotalMagie"]);
                    int defense = Convert.ToInt32(row["TotalDefense"]);
                    int exp = Convert.ToInt32(row["experience"]);
                    string arme = row["ArmeName"].ToString();
                    string armure = row["ArmureName"].ToString();
                    string classe = row["classeName"].ToString();
                    int pieces = Convert.ToInt32(row["pieceor"]);

                    // The query filters on the primary key, so at most one row builds monPerso.
                    monPerso = new Perso
                    {
                        nom = nom,
                        level = level,
                        pv = pv,
                        pm = pm,
                        baseForce = baseForce,
                        baseMagie = baseMagie,
                        baseDefense = baseDefense,
                        pointsComp = pointsComp,
                        force = force,
                        magie = magie,
                        defense = defense,
                        exp = exp,
                        pieces = pieces,

                        arme = arme,
                        armure = armure,
                        classe = classe
                    };
                }

                // Set les stats dans l'UI
                lblNom.Text = monPerso.Nom();
                // A base stat above its bar's Maximum (100 for force and defense, 150 for magie)
                // makes this assignment throw into the outer catch, leaving the labels below
                // unset.
                pgbForce.Value = monPerso.BaseForce();
                pgbDefense.Value = monPerso.BaseDefense();
                pgbMagie.Value = monPerso.BaseMagie();

                TotalForce.Text = monPerso.Force().ToString();
                TotalDefense.Text = monPerso.Defense().ToString();
                TotalMagie.Text = monPerso.Magie().ToString();

                lblPoints.Text = monPerso.PointsComp().ToString();
                lblpieces.Text = monPerso.Pieces().ToString();

                // Each level is given a bar 1000 experience points wide per level. For example,
                // level 3 gives a Maximum of 3000, so 2500 experience shows as a partly filled
                // bar.
                BarNiveau.Maximum = monPerso.Level() * 1000;
                BarNiveau.Value = monPerso.Exp();

                Arme.Text = monPerso.Arme();
                Armure.Text = monPerso.Armure();
                Classe.Text = monPerso.Classe();

                lblPointsForce.Text = $"{monPerso.BaseForce()}/{pgbForce.Maximum}";
                lblPointsMagie.Text = $"{monPerso.BaseMagie()}/{pgbMagie.Maximum}";
                lblPointsDefense.Text = $"{monPerso.BaseDefense()}/{pgbDefense.Maximum}";


                lblPM.Text = $"PM : {monPerso.PM()}";
                PV.Text = $"Points de vie : {monPerso.PV()}";
                // The bar is set full: the sheet shows maximum life rather than any current
                // damage.
                pgbPV.Maximum = monPerso.PV();
                pgbPV.Value = pgbPV.Maximum;

                Level.Text = $"Niveau : {monPerso.Level()}";

                // Charger les images de l'équipement
                try
                {
                    // Charger l'image de l'armure, si le personnage en porte une
                    if (monPerso.Armure() != "")
                    {
                        // When the LEFT JOIN finds no armor, the name comes from DBNull and is
                        // empty, so this picture is skipped.
                        picArmure.Image = Image.FromFile($"Armures/{monPerso.Armure()}.png");
                        picArmure.SizeMode = PictureBoxSizeMode.StretchImage;
                    }

                    // Charger l'image de l'arme
                    picArme.Image = Image.FromFile($"Armes/{monPerso.Arme()}.png");
                    // Pictures load in order: armor, weapon, class. A missing file stops the later
                    // ones and shows one message, but the stats already set stay in place.
                    picArme.SizeMode = PictureBoxSizeMode.StretchImage;

                    // Charger l'image de la classe
                    picClasse.Image = Image.FromFile($"Classes/{monPerso.Classe()}.png");
                    picClasse.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show($"Erreur lors du chargement de l'image : {ex.Message}", "Erreur de chargement");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Erreur lors du chargement des données : {ex.Message}", "Erreur de chargement");
            }
        }

        /// <summary>
        /// Saves first so the quests form reads the current values from the database.
        /// </summary>
        private void Quetes_Click(object sender, EventArgs e)
        {
            SaveData();
            quetes quetes = new quetes(id);
            quetes.Show();
            this.Hide();
        }

        private void Quitter_Click(object sender, EventArgs e)
        {
            // Saves, then overwrites ID.txt with the character id, before the application ends.
            SaveData();


            using (System.IO.StreamWriter outputFile = new System.IO.StreamWriter("ID.txt"))
            {
                outputFile.Write(id);
                outputFile.Close();
            }

            Application.Exit();

        }
        /// <summary>
        /// The lifted comparison makes a null monPerso count as false, so the handler does nothing.
        /// A point is spent only while points remain and the base stat is below the bar's Maximum.
        /// </summary>
        private void btnPlusForce_Click(object sender, EventArgs e)
        {
            if (monPerso?.PointsComp() > 0 && 
                monPerso.BaseForce() < pgbForce.Maximum)
            {
                // The bar is raised first, because its check against Maximum has already passed.
                pgbForce.Value += 1;

                monPerso.baseForce += 1;
                monPerso.pointsComp -= 1;
                lblPoints.Text = monPerso.PointsComp().ToString();
                lblPointsForce.Text = $"{monPerso.BaseForce()}/{pgbForce.Maximum}";
                // The total is adjusted from the label's text rather than recomputed, which holds
                // because base force adds to the total one for one.
                TotalForce.Text = (Convert.ToInt32(TotalForce.Text) + 1).ToString();
            }
        }

        /// <summary>
        /// Same rule as force, but the magie bar's Maximum of 150 allows a higher base.
        /// </summary>
        private void btnPlusMagie_Click(object sender, EventArgs e)
        {
            if (monPerso?.PointsComp() > 0 && 
                monPerso.BaseMagie() < pgbMagie.Maximum)
            {
                pgbMagie.Value += 1;

                monPerso.baseMagie += 1;
                monPerso.pointsComp -= 1;
                lblPoints.Text = monPerso.PointsComp().ToString();
                lblPointsMagie.Text = $"{monPerso.BaseMagie()}/{pgbMagie.Maximum}";
                TotalMagie.Text = (Convert.ToInt32(TotalMagie.Text) + 1).ToString();
            }
        }

        /// <summary>
        /// Same rule as force, capped by the defense bar's default Maximum of 100.
        /// </summary>
        private void btnPlusDefense_Click(object sender, EventArgs e)
        {
            if (monPerso?.PointsComp() > 0 && 
                monPerso.BaseDefense() < pgbDefense.Maximum)
            {
                pgbDefense.Value += 1;

                monPerso.baseDefense += 1;
                monPerso.pointsComp -= 1;
                lblPoints.Text = monPerso.PointsComp().ToString();
                lblPointsDefense.Text = $"{monPerso.BaseDefense()}/{pgbDefense.Maximum}";
                // Base defense enters the total unmultiplied, so adding one to the label matches
                // the query's sum.
                TotalDefense.Text = (Convert.ToInt32(TotalDefense.Text) + 1).ToString();
            }
        }

        private void Shopbtn_Click(object sender, EventArgs e)
        {
            SaveData();
            // The shop receives the coin count in hand, or 0 when nothing was loaded, after the
            // save has stored it.
            Shop Shop = new Shop(id, monPerso?.pieces ?? 0);
            Shop.Show();
            this.Hide();
        }

        private void Sortsbtn_Click(object sender, EventArgs e)
        {
            SaveData();
            // Saves first, then opens the spells form on the same id and hides this one.
            Sorts Sorts = new Sorts(id);
            Sorts.Show();
            this.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control, and wires the five buttons to their handlers. The magie
        /// bar's Maximum is 150, while force and defense keep the default of 100, which caps the
        /// plus buttons. BarNiveau and pgbPV start with maxima that loadValues replaces from the
        /// character's data.
        /// </summary>
        private void InitializeComponent()
        {
            this.Quetes = new Button();
            this.btnPlusDefense = new Button();
            this.btnPlusMagie = new Button();
            this.btnPlusForce = new Button();
            this.lblPoints = new Label();
            this.label13 = new Label();
            this.label11 = new Label();
            this.pgbDefense = new ProgressBar();
            this.label10 = new Label();
            this.pgbMagie = new ProgressBar();
            this.label9 = new Label();
            this.pgbForce = new ProgressBar();
            this.Nom = new Label();
            this.lblNom = new Label();
            this.picClasse = new PictureBox();
            this.Quitter = new Button();
            this.Level = new Label();
            this.picLevel = new PictureBox();
            this.Arme = new Label();
            this.Armure = new Label();
            this.Classe = new Label();
            this.BarNiveau = new ProgressBar();
            this.pgbPV = new ProgressBar();
            this.lblpieces = new Label();
            this.picPieces = new PictureBox();
            this.label8 = new Label();
            this.TotalForce = new Label();
            this.TotalMagie = new Label();
            this.TotalDefense = new Label();
            this.lblForceTT = new Label();
            this.lblMagieTT = new Label();
            this.lblDefenseTT = new Label();
            this.lblPointsForce = new Label();
            this.lblPointsMagie = new Label();
            this.lblPointsDefense = new Label();
            this.PV = new Label();
            this.Shopbtn = new Button();
            this.picArme = new PictureBox();
            this.picArmure = new PictureBox();
            this.Sortsbtn = new Button();
            this.lblPM = new Label();
            ((ISupportInitialize)(this.picClasse)).BeginInit();
            ((ISupportInitialize)(this.picLevel)).BeginInit();
            ((ISupportInitialize)(this.picPieces)).BeginInit();
            ((ISupportInitialize)(this.picArme)).BeginInit();
            ((ISupportInitialize)(this.picArmure)).BeginInit();
            this.SuspendLayout();
            // 
            // Quetes
            // 
            this.Quetes.Location = new Point(724, 799);
            this.Quetes.Margin = new Padding(2);
            this.Quetes.Name = "Quetes";
            this.Quetes.Size = new Size(250, 166);
            this.Quetes.TabIndex = 0;
            this.Quetes.Text = "Quetes";
            this.Quetes.UseVisualStyleBackColor = true;
            this.Quetes.Click += new EventHandler(this.Quetes_Click);
            // 
            // btnPlusDefense
            // 
            this.btnPlusDefense.Location = new Point(1626, 445);
            this.btnPlusDefense.Name = "btnPlusDefense";
            this.btnPlusDefense.Size = new Size(40, 40);
            this.btnPlusDefense.TabIndex = 44;
            this.btnPlusDefense.Text = "+";
            this.btnPlusDefense.UseVisualStyleBackColor = true;
            this.btnPlusDefense.Click += new EventHandler(this.btnPlusDefense_Click);
            // 
            // btnPlusMagie
            // 
            this.btnPlusMagie.Location = new Point(1456, 445);
            this.btnPlusMagie.Name = "btnPlusMagie";
            this.btnPlusMagie.Size = new Size(40, 40);
            this.btnPlusMagie.TabIndex = 43;
            this.btnPlusMagie.Text = "+";
            this.btnPlusMagie.UseVisualStyleBackColor = true;
            this.btnPlusMagie.Click += new EventHandler(this.btnPlusMagie_Click);
            // 
            // btnPlusForce
            // 
            this.btnPlusForce.Location = new Point(1290, 445);
            this.btnPlusForce.Name = "btnPlusForce";
            this.btnPlusForce.Size = new Size(40, 40);
            this.btnPlusForce.TabIndex = 42;
            this.btnPlusForce.Text = "+";
            this.btnPlusForce.UseVisualStyleBackColor = true;
            this.btnPlusForce.Click += new EventHandler(this.btnPlusForce_Click);
            // 
            // lblPoints
            // 
            this.lblPoints.AutoSize = true;
            this.lblPoints.Font = new Font("Comic Sans MS", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPoints.Location = new Point(1764, 398);
            this.lblPoints.Name = "lblPoints";
            this.lblPoints.Size = new Size(128, 29);
            this.lblPoints.TabIndex = 41;
            this.lblPoints.Text = "Chargement";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Comic Sans MS", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label13.Location = new Point(1762, 349);
            this.label13.Name = "label13";
            this.label13.Size = new Size(92, 38);
            this.label13.TabIndex = 40;
            this.label13.Text = "Points";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Comic Sans MS", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label11.Location = new Point(1619, 349);
            this.label11.Name = "label11";
            this.label11.Size = new Size(122, 38);
            this.label11.TabIndex = 39;
            this.label11.Text = "Défense";
            // 
            // pgbDefense
            // 
            this.pgbDefense.Location = new Point(1626, 398);
            this.pgbDefense.Name = "pgbDefense";
            this.pgbDefense.Size = new Size(100, 35);
            this.pgbDefense.TabIndex = 38;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Comic Sans MS", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label10.Location = new Point(1449, 349);
            this.label10.Name = "label10";
            this.label10.Size = new Size(90, 38);
            this.label10.TabIndex = 37;
            this.label10.Text = "Magie";
            // 
            // pgbMagie
            // 
            this.pgbMagie.Location = new Point(1456, 398);
            this.pgbMagie.Maximum = 150;
            this.pgbMagie.Name = "pgbMagie";
            this.pgbMagie.Size = new Size(100, 35);
            this.pgbMagie.TabIndex = 36;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Comic Sans MS", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label9.Location = new Point(1283, 349);
            this.label9.Name = "label9";
            this.label9.Size = new Size(89, 38);
            this.label9.TabIndex = 35;
            this.label9.Text = "Force";
            // 
            // pgbForce
            // 
            this.pgbForce.Location = new Point(1290, 398);
            this.pgbForce.Name = "pgbForce";
            this.pgbForce.Size = new Size(100, 35);
            this.pgbForce.TabIndex = 34;
            // 
            // Nom
            // 
            this.Nom.AutoSize = true;
            this.Nom.Font = new Font("Comic Sans MS", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Nom.Location = new Point(47, 34);
            this.Nom.Margin = new Padding(2, 0, 2, 0);
            this.Nom.Name = "Nom";
            this.Nom.Size = new Size(74, 38);
            this.Nom.TabIndex = 45;
            this.Nom.Text = "Nom";
            // 
            // lblNom
            // 
            this.lblNom.AutoSize = true;
            this.lblNom.Font = new Font("Comic Sans MS", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblNom.Location = new Point(47, 83);
            this.lblNom.Margin = new Padding(2, 0, 2, 0);
            this.lblNom.Name = "lblNom";
            this.lblNom.Size = new Size(168, 38);
            this.lblNom.TabIndex = 46;
            this.lblNom.Text = "Chargement";
            // 
            // picClasse
            // 
            this.picClasse.Location = new Point(28, 140);
            this.picClasse.Margin = new Padding(2);
            this.picClasse.Name = "picClasse";
            this.picClasse.Size = new Size(250, 380);
            this.picClasse.TabIndex = 47;
            this.picClasse.TabStop = false;
            // 
            // Quitter
            // 
            this.Quitter.Location = new Point(1763, 961);
            this.Quitter.Margin = new Padding(2);
            this.Quitter.Name = "Quitter";
            this.Quitter.Size = new Size(115, 54);
            this.Quitter.TabIndex = 48;
            this.Quitter.Text = "Quitter";
            this.Quitter.UseVisualStyleBackColor = true;
            this.Quitter.Click += new EventHandler(this.Quitter_Click);
            // 
            // Level
            // 
            this.Level.AutoSize = true;
            this.Level.Font = new Font("Comic Sans MS", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Level.Location = new Point(21, 721);
            this.Level.Margin = new Padding(2, 0, 2, 0);
            this.Level.Name = "Level";
            this.Level.Size = new Size(102, 38);
            this.Level.TabIndex = 49;
            this.Level.Text = "Niveau";
            // 
            // picLevel
            // 
            this.picLevel.Location = new Point(28, 799);
            this.picLevel.Margin = new Padding(2);
            this.picLevel.Name = "picLevel";
            this.picLevel.Size = new Size(210, 148);
            this.picLevel.TabIndex = 50;
            this.picLevel.TabStop = false;
            // 
            // Arme
            // 
            this.Arme.AutoSize = true;
            this.Arme.Font = new Font("Comic Sans MS", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Arme.Location = new Point(412, 83);
            this.Arme.Margin = new Padding(2, 0, 2, 0);
            this.Arme.Name = "Arme";
            this.Arme.Size = new Size(168, 38);
            this.Arme.TabIndex = 51;
            this.Arme.Text = "Chargement";
            // 
            // Armure
            // 
            this.Armure.AutoSize = true;
            this.Armure.Font = new Font("Comic Sans MS", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Armure.Location = new Point(806, 83);
            this.Armure.Margin = new Padding(2, 0, 2, 0);
            this.Armure.Name = "Armure";
            this.Armure.Size = new Size(168, 38);
            this.Armure.TabIndex = 52;
            this.Armure.Text = "Chargement";
            // 
            // Classe
            // 
            this.Classe.AutoSize = true;
            this.Classe.Font = new Font("Comic Sans MS", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Classe.Location = new Point(47, 543);
            this.Classe.Margin = new Padding(2, 0, 2, 0);
            this.Classe.Name = "Classe";
            this.Classe.Size = new Size(168, 38);
            this.Classe.TabIndex = 53;
            this.Classe.Text = "Chargement";
            // 
            // BarNiveau
            // 
            this.BarNiveau.Location = new Point(54, 978);
            this.BarNiveau.Margin = new Padding(2);
            this.BarNiveau.Maximum = 1000;
            this.BarNiveau.Name = "BarNiveau";
            this.BarNiveau.Size = new Size(161, 25);
            this.BarNiveau.TabIndex = 54;
            // 
            // pgbPV
            // 
            this.pgbPV.Location = new Point(1522, 140);
            this.pgbPV.Margin = new Padding(2);
            this.pgbPV.Maximum = 10000;
            this.pgbPV.Name = "pgbPV";
            this.pgbPV.Size = new Size(238, 32);
            this.pgbPV.TabIndex = 56;
            // 
            // lblpieces
            // 
            this.lblpieces.AutoSize = true;
            this.lblpieces.Font = new Font("Comic Sans MS", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblpieces.Location = new Point(421, 682);
            this.lblpieces.Name = "lblpieces";
            this.lblpieces.Size = new Size(168, 38);
            this.lblpieces.TabIndex = 59;
            this.lblpieces.Text = "Chargement";
            // 
            // picPieces
            // 
            this.picPieces.InitialImage = Properties.Resources.money;
            this.picPieces.Location = new Point(298, 747);
            this.picPieces.Name = "picPieces";
            this.picPieces.Size = new Size(282, 256);
            this.picPieces.TabIndex = 58;
            this.picPieces.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Comic Sans MS", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label8.Location = new Point(291, 682);
            this.label8.Name = "label8";
            this.label8.Size = new Size(95, 38);
            this.label8.TabIndex = 57;
            this.label8.Text = "Pieces";
            // 
            // TotalForce
            // 
            this.TotalForce.AutoSize = true;
            this.TotalForce.Font = new Font("Comic Sans MS", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TotalForce.Location = new Point(1285, 589);
            this.TotalForce.Margin = new Padding(2, 0, 2, 0);
            this.TotalForce.Name = "TotalForce";
            this.TotalForce.Size = new Size(128, 29);
            this.TotalForce.TabIndex = 60;
            this.TotalForce.Text = "Chargement";
            // 
            // TotalMagie
            // 
            this.TotalMagie.AutoSize = true;
            this.TotalMagie.Font = new Font("Comic Sans MS", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TotalMagie.Location = new Point(1451, 589);
            this.TotalMagie.Margin = new Padding(2, 0, 2, 0);
            this.TotalMagie.Name = "TotalMagie";
            this.TotalMagie.Size = new Size(128, 29);
            this.TotalMagie.TabIndex = 61;
            this.TotalMagie.Text = "Chargement";
            // 
            // TotalDefense
            // 
            this.TotalDefense.AutoSize = true;
            this.TotalDefense.Font = new Font("Comic Sans MS", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TotalDefense.Location = new Point(1621, 589);
            this.TotalDefense.Margin = new Padding(2, 0, 2, 0);
            this.TotalDefense.Name = "TotalDefense";
            this.TotalDefense.Size = new Size(128, 29);
            this.TotalDefense.TabIndex = 62;
            this.TotalDefense.Text = "Chargement";
            // 
            // lblForceTT
            // 
            this.lblForceTT.AutoSize = true;
            this.lblForceTT.Font = new Font("Comic Sans MS", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblForceTT.Location = new Point(1283, 528);
            this.lblForceTT.Margin = new Padding(2, 0, 2, 0);
            this.lblForceTT.Name = "lblForceTT";
            this.lblForceTT.Size = new Size(138, 29);
            this.lblForceTT.TabIndex = 63;
            this.lblForceTT.Text = "Force Totale";
            // 
            // lblMagieTT
            // 
            this.lblMagieTT.AutoSize = true;
            this.lblMagieTT.Font = new Font("Comic Sans MS", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblMagieTT.Location = new Point(1451, 528);
            this.lblMagieTT.Margin = new Padding(2, 0, 2, 0);
            this.lblMagieTT.Name = "lblMagieTT";
            this.lblMagieTT.Size = new Size(140, 29);
            this.lblMagieTT.TabIndex = 64;
            this.lblMagieTT.Text = "Magie Totale";
            // 
            // lblDefenseTT
            // 
            this.lblDefenseTT.AutoSize = true;
            this.lblDefenseTT.Font = new Font("Comic Sans MS", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblDefenseTT.Location = new Point(1621, 528);
            this.lblDefenseTT.Margin = new Padding(2, 0, 2, 0);
            this.lblDefenseTT.Name = "lblDefenseTT";
            this.lblDefenseTT.Size = new Size(162, 29);
            this.lblDefenseTT.TabIndex = 65;
            this.lblDefenseTT.Text = "Défense Totale";
            // 
            // lblPointsForce
            // 
            this.lblPointsForce.AutoSize = true;
            this.lblPointsForce.Font = new Font("Comic Sans MS", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPointsForce.Location = new Point(1335, 445);
            this.lblPointsForce.Margin = new Padding(2, 0, 2, 0);
            this.lblPointsForce.Name = "lblPointsForce";
            this.lblPointsForce.Size = new Size(115, 26);
            this.lblPointsForce.TabIndex = 66;
            this.lblPointsForce.Text = "Chargement";
            // 
            // lblPointsMagie
            // 
            this.lblPointsMagie.AutoSize = true;
            this.lblPointsMagie.Font = new Font("Comic Sans MS", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPointsMagie.Location = new Point(1501, 445);
            this.lblPointsMagie.Margin = new Padding(2, 0, 2, 0);
            this.lblPointsMagie.Name = "lblPointsMagie";
            this.lblPointsMagie.Size = new Size(115, 26);
            this.lblPointsMagie.TabIndex = 67;
            this.lblPointsMagie.Text = "Chargement";
            // 
            // lblPointsDefense
            // 
            this.lblPointsDefense.AutoSize = true;
            this.lblPointsDefense.Font = new Font("Comic Sans MS", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPointsDefense.Location = new Point(1671, 445);
            this.lblPointsDefense.Margin = new Padding(2, 0, 2, 0);
            this.lblPointsDefense.Name = "lblPointsDefense";
            this.lblPointsDefense.Size = new Size(115, 26);
            this.lblPointsDefense.TabIndex = 68;
            this.lblPointsDefense.Text = "Chargement";
            // 
            // PV
            // 
            this.PV.AutoSize = true;
            this.PV.Font = new Font("Comic Sans MS", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.PV.Location = new Point(1549, 83);
            this.PV.Margin = new Padding(2, 0, 2, 0);
            this.PV.Name = "PV";
            this.PV.Size = new Size(30, 38);
            this.PV.TabIndex = 69;
            this.PV.Text = "s";
            // 
            // Shopbtn
            // 
            this.Shopbtn.Location = new Point(1168, 799);
            this.Shopbtn.Margin = new Padding(2);
            this.Shopbtn.Name = "Shopbtn";
            this.Shopbtn.Size = new Size(204, 168);
            this.Shopbtn.TabIndex = 70;
            this.Shopbtn.Text = "Magasin";
            this.Shopbtn.UseVisualStyleBackColor = true;
            this.Shopbtn.Click += new EventHandler(this.Shopbtn_Click);
            // 
            // picArme
            // 
            this.picArme.Location = new Point(375, 140);
            this.picArme.Margin = new Padding(2);
            this.picArme.Name = "picArme";
            this.picArme.Size = new Size(250, 380);
            this.picArme.TabIndex = 71;
            this.picArme.TabStop = false;
            // 
            // picArmure
            // 
            this.picArmure.Location = new Point(762, 140);
            this.picArmure.Margin = new Padding(2);
            this.picArmure.Name = "picArmure";
            this.picArmure.Size = new Size(250, 380);
            this.picArmure.TabIndex = 72;
            this.picArmure.TabStop = false;
            // 
            // Sortsbtn
            // 
            this.Sortsbtn.Location = new Point(1427, 799);
            this.Sortsbtn.Margin = new Padding(2);
            this.Sortsbtn.Name = "Sortsbtn";
            this.Sortsbtn.Size = new Size(204, 168);
            this.Sortsbtn.TabIndex = 73;
            this.Sortsbtn.Text = "Sorts";
            this.Sortsbtn.UseVisualStyleBackColor = true;
            this.Sortsbtn.Click += new EventHandler(this.Sortsbtn_Click);
            // 
            // lblPM
            // 
            this.lblPM.AutoSize = true;
            this.lblPM.Font = new Font("Comic Sans MS", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPM.Location = new Point(1515, 242);
            this.lblPM.Name = "lblPM";
            this.lblPM.Size = new Size(168, 38);
            this.lblPM.TabIndex = 74;
            this.lblPM.Text = "Chargement";
            // 
            // Inventaire
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new Size(1904, 1041);
            this.Controls.Add(this.lblPM);
            this.Controls.Add(this.Sortsbtn);
            this.Controls.Add(this.picArmure);
            this.Controls.Add(this.picArme);
            this.Controls.Add(this.Shopbtn);
            this.Controls.Add(this.PV);
            this.Controls.Add(this.lblPointsDefense);
            this.Controls.Add(this.lblPointsMagie);
            this.Controls.Add(this.lblPointsForce);
            this.Controls.Add(this.lblDefenseTT);
            this.Controls.Add(this.lblMagieTT);
            this.Controls.Add(this.lblForceTT);
            this.Controls.Add(this.TotalDefense);
            this.Controls.Add(this.TotalMagie);
            this.Controls.Add(this.TotalForce);
            this.Controls.Add(this.lblpieces);
            this.Controls.Add(this.picPieces);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.pgbPV);
            this.Controls.Add(this.BarNiveau);
            this.Controls.Add(this.Classe);
            this.Controls.Add(this.Armure);
            this.Controls.Add(this.Arme);
            this.Controls.Add(this.picLevel);
            this.Controls.Add(this.Level);
            this.Controls.Add(this.Quitter);
            this.Controls.Add(this.picClasse);
            this.Controls.Add(this.lblNom);
            this.Controls.Add(this.Nom);
            this.Controls.Add(this.btnPlusDefense);
            this.Controls.Add(this.btnPlusMagie);
            this.Controls.Add(this.btnPlusForce);
            this.Controls.Add(this.lblPoints);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.pgbDefense);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.pgbMagie);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.pgbForce);
            this.Controls.Add(this.Quetes);
            this.Margin = new Padding(2);
            this.Name = "Inventaire";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Inventaire";
            this.WindowState = FormWindowState.Maximized;
            ((ISupportInitialize)(this.picClasse)).EndInit();
            ((ISupportInitialize)(this.picLevel)).EndInit();
            ((ISupportInitialize)(this.picPieces)).EndInit();
            ((ISupportInitialize)(this.picArme)).EndInit();
            ((ISupportInitialize)(this.picArmure)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
