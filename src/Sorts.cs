/*
 * Lets a hero spend spell points to learn spells, one point per spell. The constructor stores the
 * hero id, then loadSorts reads the hero's remaining points and lists every spell that has no
 * personnage_sorts row for that hero. Picking a spell shows its type, power and PM cost. Apprendre
 * inserts the link row, writes the point count minus one back and reloads, so the learnt spell
 * drops off the list and the label shows the new count. Inventaire returns to the same hero's
 * sheet.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySqlConnector;

namespace RPGQuest
{
    /// <summary>
    /// Spell book of one hero: spell points are spent here to learn the spells that the hero does
    /// not know yet. Combat fights with the spells learnt here.
    /// </summary>
    public class Sorts : Form
    {
        private int id;
        private int pointsSorts;
        private MySqlConnection connection = DatabaseUtility.CreateConnection();

        private System.ComponentModel.IContainer components = null;
        private Label lblPoints;
        private Label lblSorts;
        private ComboBox CBSorts;
        private Label SortDesc;
        private Button Apprendre;
        private Button RetourInv;

        public Sorts(int id)
        {
            InitializeComponent();
            // The id must be set before loadSorts, because both of its queries are filtered by it.
            this.id = id;
            loadSorts();
        }

        /// <summary>
        /// Loads the hero's spell points and the spells not learnt yet.
        /// </summary>
        private void loadSorts()
        {
            try
            {
                MySqlCommand command = new MySqlCommand("SELECT pointssorts FROM personnages WHERE id = @id", connection);
                command.Parameters.AddWithValue("@id", id);
                // Kept in the field because Apprendre checks it and derives the new count from it
                // without reading the table again.
                pointsSorts = Convert.ToInt32(command.ExecuteScalar());
                lblPoints.Text = $"Points de sorts : {pointsSorts}";

                MySqlDataAdapter da = new MySqlDataAdapter("SELECT id, nom, puissance, type, pointsMagie FROM sorts " +
                    "WHERE id NOT IN (SELECT sort_id FROM personnage_sorts WHERE personnage_id = @id)", connection);
                da.SelectCommand.Parameters.AddWithValue("@id", id);
                DataTable dt = new DataTable();
                da.Fill(dt);

                // Clearing first lets Apprendre call this method again without listing spells
                // twice; the description is reset because the previous selection is gone.
                CBSorts.Items.Clear();
                SortDesc.Text = "Description :";
                foreach (DataRow row in dt.Rows)
                {
                    CBSorts.Items.Add(new Sort
                    {
                        Nom = row["nom"].ToString(),
                        Value = Convert.ToInt32(row["id"]),
                        Puissance = Convert.ToInt32(row["puissance"]),
                        Type = row["type"].ToString(),
                        PM = Convert.ToInt32(row["pointsMagie"])
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur lors du chargement des données : " + ex.Message, "Erreur de chargement");
            }
        }

        private void CBSorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // After the list is cleared SelectedItem is null, so the text set by loadSorts stays.
            if (CBSorts.SelectedItem is Sort sort)
            {
                SortDesc.Text = $"Description :\n\nType : {sort.Type}\n\nPuissance : {sort.Puissance}\n\nCout en PM : {sort.PM}";
            }
        }

        private void Apprendre_Click(object sender, EventArgs e)
        {
            // Points are checked before the selection, so a hero with no points gets this message
            // even when no spell is chosen.
            if (pointsSorts <= 0)
            {
                MessageBox.Show("Vous n'avez plus de points de sorts.", "Points insuffisants");
                return;
            }
            if (!(CBSorts.SelectedItem is Sort sort))
            {
                MessageBox.Show("Choisissez un sort.", "Aucun sort");
                return;
            }

            try
            {
                using (MySqlCommand command = new MySqlCommand("INSERT INTO personnage_sorts (personnage_id, sort_id) VALUES (@id, @sort)", connection))
                {
                    command.Parameters.AddWithValue("@id", id);
                    command.Parameters.AddWithValue("@sort", sort.Value);
                    command.ExecuteNonQuery();
                }
                using (MySqlCommand command = new MySqlCommand("UPDATE personnages SET pointssorts = @points WHERE id = @id", connection))
                {
                    // Derived from the field, not the table: with pointsSorts 3 this writes 2, and
                    // loadSorts then reads 2 back into the field and the label.
                    command.Parameters.AddWithValue("@points", pointsSorts - 1);
                    command.Parameters.AddWithValue("@id", id);
                    command.ExecuteNonQuery();
                }
                // Reloading drops the spell just inserted, since the NOT IN subquery now excludes
                // it, and it also clears the selection.
                loadSorts();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur lors de l'apprentissage du sort : " + ex.Message, "Erreur");
            }
        }

        private void RetourInv_Click(object sender, EventArgs e)
        {
            Inventaire inventaire = new Inventaire(id);
            inventaire.Show();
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
            lblPoints = new Label();
            lblSorts = new Label();
            CBSorts = new ComboBox();
            SortDesc = new Label();
            Apprendre = new Button();
            RetourInv = new Button();
            SuspendLayout();
            // 
            // lblPoints
            // 
            lblPoints.AutoSize = true;
            lblPoints.Font = new Font("Comic Sans MS", 20.25F);
            lblPoints.Location = new Point(450, 120);
            lblPoints.Name = "lblPoints";
            lblPoints.Text = "Chargement";
            // 
            // lblSorts
            // 
            lblSorts.AutoSize = true;
            lblSorts.Font = new Font("Comic Sans MS", 20.25F);
            lblSorts.Location = new Point(450, 208);
            lblSorts.Name = "lblSorts";
            lblSorts.Text = "Sorts";
            // 
            // CBSorts
            // 
            CBSorts.DropDownStyle = ComboBoxStyle.DropDownList;
            CBSorts.Font = new Font("Comic Sans MS", 12F);
            CBSorts.Location = new Point(453, 249);
            CBSorts.Name = "CBSorts";
            CBSorts.Size = new Size(418, 31);
            CBSorts.TabIndex = 0;
            CBSorts.SelectedIndexChanged += CBSorts_SelectedIndexChanged;
            // 
            // SortDesc
            // 
            SortDesc.AutoSize = true;
            SortDesc.Font = new Font("Comic Sans MS", 15.75F);
            SortDesc.Location = new Point(939, 249);
            SortDesc.Name = "SortDesc";
            SortDesc.Text = "Description :";
            // 
            // Apprendre
            // 
            Apprendre.Font = new Font("Comic Sans MS", 20.25F);
            Apprendre.Location = new Point(1348, 249);
            Apprendre.Name = "Apprendre";
            Apprendre.Size = new Size(468, 221);
            Apprendre.TabIndex = 1;
            Apprendre.Text = "Apprendre";
            Apprendre.UseVisualStyleBackColor = true;
            Apprendre.Click += Apprendre_Click;
            // 
            // RetourInv
            // 
            RetourInv.Font = new Font("Comic Sans MS", 20.25F);
            RetourInv.Location = new Point(650, 791);
            RetourInv.Name = "RetourInv";
            RetourInv.Size = new Size(603, 122);
            RetourInv.TabIndex = 2;
            RetourInv.Text = "Inventaire";
            RetourInv.UseVisualStyleBackColor = true;
            RetourInv.Click += RetourInv_Click;
            // 
            // Sorts
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1904, 1041);
            Controls.Add(RetourInv);
            Controls.Add(Apprendre);
            Controls.Add(SortDesc);
            Controls.Add(CBSorts);
            Controls.Add(lblSorts);
            Controls.Add(lblPoints);
            Name = "Sorts";
            Text = "Sorts";
            WindowState = FormWindowState.Maximized;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// List item: the combo box shows the spell's name; its id is kept in Value.
        /// </summary>
        public class Sort
        {
            public string Nom { get; set; }
            public int Value { get; set; }
            /// <summary>
            /// Puissance, Type and PM are copied from the row only to build the description label.
            /// </summary>
            public int Puissance { get; set; }
            public string Type { get; set; }
            public int PM { get; set; }

            public override string ToString()
            {
                return Nom;
            }
        }
    }
}
