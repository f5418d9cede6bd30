/*
 * Creates a hero from a typed name and three choices. At construction loadListes fills the class,
 * weapon and armour drop-downs from their tables through the lire helper. Creer checks that all
 * four are given. It then inserts the hero with one INSERT ... SELECT that copies pointsVie and
 * pointsMagie from the chosen class row, and opens the hero's sheet with the id that the insert
 * generated.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySqlConnector;

namespace RPGQuest
{
    /// <summary>
    /// Creation of a new hero: a name, a class, a weapon and an armour. The hero's PV and PM come
    /// from the chosen class, and the other columns take their database defaults.
    /// </summary>
    public class frmRPG : Form
    {
        private MySqlConnection connection = DatabaseUtility.CreateConnection();

        private System.ComponentModel.IContainer components = null;
        private Label lblNom;
        private TextBox txtNom;
        private Label lblClasse;
        private ComboBox CBClasse;
        private Label lblArme;
        private ComboBox CBArme;
        private Label lblArmure;
        private ComboBox CBArmure;
        private Button Creer;

        public frmRPG()
        {
            InitializeComponent();
            loadListes();
        }

        /// <summary>
        /// Fills the three lists with every class, weapon and armour.
        /// </summary>
        private void loadListes()
        {
            try
            {
                // A failure in any of the three reads jumps to the single catch, so the lists
                // after the failing one stay empty.
                foreach (DataRow row in lire("SELECT id, nom FROM classes").Rows)
                {
                    CBClasse.Items.Add(new Classe { Text = row["nom"].ToString(), Value = Convert.ToInt32(row["id"]) });
                }
                foreach (DataRow row in lire("SELECT id, nom, type FROM armes").Rows)
                {
                    CBArme.Items.Add(new Arme { Text = row["nom"].ToString(), Value = Convert.ToInt32(row["id"]), Type = row["type"].ToString() });
                }
                foreach (DataRow row in lire("SELECT id, nom FROM armures").Rows)
                {
                    CBArmure.Items.Add(new Armure { Text = row["nom"].ToString(), Value = Convert.ToInt32(row["id"]) });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur lors du chargement des données : " + ex.Message, "Erreur de chargement");
            }
        }

        private DataTable lire(string query)
        {
            DataTable dt = new DataTable();
            // Fill works whether or not the connection is open: a closed connection is opened for
            // the read and closed again afterwards.
            new MySqlDataAdapter(query, connection).Fill(dt);
            return dt;
        }

        private void Creer_Click(object sender, EventArgs e)
        {
            Classe classe = CBClasse.SelectedItem as Classe;
            Arme arme = CBArme.SelectedItem as Arme;
            Armure armure = CBArmure.SelectedItem as Armure;
            // Trim makes a name of only spaces count as empty; the as casts give null for any of
            // the three lists left unchosen.
            if (txtNom.Text.Trim() == "" || classe == null || arme == null || armure == null)
            {
                MessageBox.Show("Choisissez un nom, une classe, une arme et une armure.", "Personnage incomplet");
                return;
            }

            try
            {
                // PV et PM de départ : ceux de la classe choisie
                string insertQuery = "INSERT INTO personnages (nom, classe, arme, armure, pointsVie, pointsMagie) " +
                                     "SELECT @nom, id, @arme, @armure, pointsVie, pointsMagie FROM classes WHERE id = @classe";
                // The class id goes into the WHERE and the class column comes from the selected
                // row, so an id with no classes row inserts nothing.
                using (MySqlCommand command = new MySqlCommand(insertQuery, connection))
                {
                    command.Parameters.AddWithValue("@nom", txtNom.Text.Trim());
                    command.Parameters.AddWithValue("@classe", classe.Value);
                    command.Parameters.AddWithValue("@arme", arme.Value);
                    command.Parameters.AddWithValue("@armure", armure.Value);
                    command.ExecuteNonQuery();

                    // LastInsertedId is the AUTO_INCREMENT id generated by this command's insert,
                    // cast to int for the Inventaire constructor.
                    Inventaire inventaire = new Inventaire((int)command.LastInsertedId);
                    inventaire.Show();
                    // Reached only after the insert succeeded; an error in the insert skips both
                    // the new sheet and the hide and shows the creation error instead.
                    this.Hide();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur lors de la création du personnage : " + ex.Message, "Erreur de création");
            }
        }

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
            lblNom = new Label();
            txtNom = new TextBox();
            lblClasse = new Label();
            CBClasse = new ComboBox();
            lblArme = new Label();
            CBArme = new ComboBox();
            lblArmure = new Label();
            CBArmure = new ComboBox();
            Creer = new Button();
            SuspendLayout();
            // 
            // lblNom
            // 
            lblNom.AutoSize = true;
            lblNom.Font = new Font("Comic Sans MS", 20.25F);
            lblNom.Location = new Point(700, 150);
            lblNom.Name = "lblNom";
            lblNom.Text = "Nom :";
            // 
            // txtNom
            // 
            txtNom.Font = new Font("Comic Sans MS", 20.25F);
            txtNom.Location = new Point(950, 150);
            txtNom.Name = "txtNom";
            txtNom.Size = new Size(300, 46);
            txtNom.TabIndex = 0;
            // 
            // lblClasse
            // 
            lblClasse.AutoSize = true;
            lblClasse.Font = new Font("Comic Sans MS", 20.25F);
            lblClasse.Location = new Point(700, 270);
            lblClasse.Name = "lblClasse";
            lblClasse.Text = "Classe :";
            // 
            // CBClasse
            // 
            CBClasse.DropDownStyle = ComboBoxStyle.DropDownList;
            CBClasse.Font = new Font("Comic Sans MS", 20.25F);
            CBClasse.Location = new Point(950, 270);
            CBClasse.Name = "CBClasse";
            CBClasse.Size = new Size(300, 46);
            CBClasse.TabIndex = 1;
            // 
            // lblArme
            // 
            lblArme.AutoSize = true;
            lblArme.Font = new Font("Comic Sans MS", 20.25F);
            lblArme.Location = new Point(700, 390);
            lblArme.Name = "lblArme";
            lblArme.Text = "Arme :";
            // 
            // CBArme
            // 
            CBArme.DropDownStyle = ComboBoxStyle.DropDownList;
            CBArme.Font = new Font("Comic Sans MS", 20.25F);
            CBArme.Location = new Point(950, 390);
            CBArme.Name = "CBArme";
            CBArme.Size = new Size(300, 46);
            CBArme.TabIndex = 2;
            // 
            // lblArmure
            // 
            lblArmure.AutoSize = true;
            lblArmure.Font = new Font("Comic Sans MS", 20.25F);
            lblArmure.Location = new Point(700, 510);
            lblArmure.Name = "lblArmure";
            lblArmure.Text = "Armure :";
            // 
            // CBArmure
            // 
            CBArmure.DropDownStyle = ComboBoxStyle.DropDownList;
            CBArmure.Font = new Font("Comic Sans MS", 20.25F);
            CBArmure.Location = new Point(950, 510);
            CBArmure.Name = "CBArmure";
            CBArmure.Size = new Size(300, 46);
            CBArmure.TabIndex = 3;
            // 
            // Creer
            // 
            Creer.Font = new Font("Comic Sans MS", 20.25F);
            Creer.Location = new Point(820, 700);
            Creer.Name = "Creer";
            Creer.Size = new Size(280, 120);
            Creer.TabIndex = 4;
            Creer.Text = "Créer le personnage";
            Creer.UseVisualStyleBackColor = true;
            Creer.Click += Creer_Click;
            // 
            // frmRPG
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1904, 1041);
            Controls.Add(Creer);
            Controls.Add(CBArmure);
            Controls.Add(lblArmure);
            Controls.Add(CBArme);
            Controls.Add(lblArme);
            Controls.Add(CBClasse);
            Controls.Add(lblClasse);
            Controls.Add(txtNom);
            Controls.Add(lblNom);
            Name = "frmRPG";
            Text = "Nouveau personnage";
            WindowState = FormWindowState.Maximized;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// List items: the combo boxes show Text, and Shop looks the chosen item up by that text.
        /// </summary>
        public class Classe
        {
            public string Text { get; set; }
            /// <summary>
            /// Value holds the classes row id; Creer uses it to select the row whose PV and PM are
            /// copied.
            /// </summary>
            public int Value { get; set; }

            public override string ToString()
            {
                return Text;
            }
        }

        public class Arme
        {
            public string Text { get; set; }
            /// <summary>
            /// Value is the armes row id written into the hero's arme column.
            /// </summary>
            public int Value { get; set; }
            public string Type { get; set; }

            public override string ToString()
            {
                return Text;
            }
        }

        public class Armure
        {
            public string Text { get; set; }
            /// <summary>
            /// Value is the armures row id written into the hero's armure column.
            /// </summary>
            public int Value { get; set; }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}
