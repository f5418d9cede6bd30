/*
 * Lets the player pick an existing hero and moves on to that hero's sheet. The constructor builds
 * the controls, then fills the drop-down from the personnages table in name order, each entry a
 * Personnage that shows the name and carries the row id. Pressing Continuer passes that id to a
 * new Inventaire, shows it and hides this form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySqlConnector;

namespace RPGQuest
{
    /// <summary>
    /// Lists the heroes in the database by name and opens the chosen hero's Inventaire.
    /// </summary>
    public class ChoixPerso : Form
    {
        private MySqlConnection connection = DatabaseUtility.CreateConnection();

        private System.ComponentModel.IContainer components = null;
        private Label lblPerso;
        private ComboBox CBPerso;
        private Button Choisir;

        public ChoixPerso()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it adds items to CBPerso, which does not
            // exist before then.
            loadPersonnages();
        }

        private void loadPersonnages()
        {
            try
            {
                MySqlDataAdapter da = new MySqlDataAdapter("SELECT id, nom FROM personnages ORDER BY nom", connection);
                DataTable dt = new DataTable();
                da.Fill(dt);
                foreach (DataRow row in dt.Rows)
                {
                    CBPerso.Items.Add(new Personnage { Name = row["nom"].ToString(), Value = Convert.ToInt32(row["id"]) });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur lors du chargement des données : " + ex.Message, "Erreur de chargement");
            }
        }

        private void Choisir_Click(object sender, EventArgs e)
        {
            // CBPerso is a DropDownList, so only loaded items can be chosen; SelectedItem stays
            // null until the player picks one, and then this pattern test fails.
            if (!(CBPerso.SelectedItem is Personnage perso))
            {
                MessageBox.Show("Choisissez un personnage.", "Aucun personnage");
                return;
            }
            Inventaire frmInv = new Inventaire(perso.Value);
            frmInv.Show();
            // Hide leaves this form undisposed, unlike Close on a non-modal form; play goes on in
            // the Inventaire.
            this.Hide();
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
            lblPerso = new Label();
            CBPerso = new ComboBox();
            Choisir = new Button();
            SuspendLayout();
            // 
            // lblPerso
            // 
            lblPerso.AutoSize = true;
            lblPerso.Font = new Font("Comic Sans MS", 20.25F);
            lblPerso.Location = new Point(760, 250);
            lblPerso.Name = "lblPerso";
            lblPerso.Text = "Personnage :";
            // 
            // CBPerso
            // 
            CBPerso.DropDownStyle = ComboBoxStyle.DropDownList;
            CBPerso.Font = new Font("Comic Sans MS", 20.25F);
            CBPerso.Location = new Point(760, 320);
            CBPerso.Name = "CBPerso";
            CBPerso.Size = new Size(400, 46);
            CBPerso.TabIndex = 0;
            // 
            // Choisir
            // 
            Choisir.Font = new Font("Comic Sans MS", 20.25F);
            Choisir.Location = new Point(820, 500);
            Choisir.Name = "Choisir";
            Choisir.Size = new Size(280, 120);
            Choisir.TabIndex = 1;
            Choisir.Text = "Continuer";
            Choisir.UseVisualStyleBackColor = true;
            Choisir.Click += Choisir_Click;
            // 
            // ChoixPerso
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1904, 1041);
            Controls.Add(Choisir);
            Controls.Add(CBPerso);
            Controls.Add(lblPerso);
            Name = "ChoixPerso";
            Text = "Choix du personnage";
            WindowState = FormWindowState.Maximized;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// List item: the combo box shows the hero's name and keeps its id in Value.
        /// </summary>
        public class Personnage
        {
            public string Name { get; set; }
            public int Value { get; set; }

            public override string ToString()
            {
                return Name;
            }
        }
    }
}
