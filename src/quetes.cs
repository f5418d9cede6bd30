/*
 * Quest picker form for one character. The constructor loads the character's level and coins, then
 * fills the combo box with the quests whose required level is at most that level, ordered by
 * level. Picking an entry queries that quest's rewards and monster and writes them into the
 * description label; Valider then adds the quest's coins to the character, links character and
 * quest once, and opens Combat. Every query uses the one connection field, and niveauPerso,
 * piecesors and maQuete carry state from one step to the next.
 */
using MySqlConnector;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace RPGQuest
{
    public partial class quetes : Form
    {
        /// <summary>
        /// One connection for the whole form, used by every query and command below.
        /// </summary>
        private MySqlConnection connection = DatabaseUtility.CreateConnection();
        private int nouvelId;
        private int niveauPerso;
        /// <summary>
        /// Coin total as last read by loadPersonnage; Valider adds the reward to this cached value,
        /// not to a fresh read.
        /// </summary>
        private int piecesors;
        private Quete uneQuete;
        /// <summary>
        /// Set by loadMaQuete on each selection and read by Valider; null until a quest has been
        /// picked.
        /// </summary>
        private MAQuete maQuete;
        public quetes(int id)
        {
            InitializeComponent();
            nouvelId = id;
            // Must run before loadQuetes, because the quest filter compares against niveauPerso;
            // if this finds no row or fails, niveauPerso stays 0 and only quests of level 0 or
            // below are listed.
            loadPersonnage();
            loadQuetes();
        }
        private double CalculateLevel(int experience)
        {
            // Floating-point division keeps the fraction: 2500 experience gives 2.5, where integer
            // division would give 2.
            return experience / 1000d;
        }
        private void loadPersonnage()
        {
            try
            {
                MySqlCommand command = new MySqlCommand("SELECT personnages.id, personnages.nom, niveau, pieceor, experience FROM personnages WHERE personnages.id = @id", connection);
                command.Parameters.AddWithValue("@id", nouvelId);
                MySqlDataAdapter adapter = new MySqlDataAdapter(command);
                DataTable dataTable = new DataTable();
                adapter.Fill(dataTable);
                // If no row matches, both fields keep their earlier values; if several rows came
                // back, the last one read would win.
                foreach (DataRow row in dataTable.Rows)
                {
                    this.niveauPerso = Convert.ToInt32(row["niveau"]);
                    this.piecesors = Convert.ToInt32(row["pieceor"]);
                }

            }
            catch (Exception ee)
            {
                MessageBox.Show($"Erreur lors du chargement des données : {ee.Message}", "Erreur de chargement");
            }

        }
        private void loadQuetes()
        {
            try
            {
                // Ascending order puts the lower-level quests first in the combo box.
                MySqlCommand command = new MySqlCommand($"SELECT id, nom, description, niveau, id_monstre, nbMonstres FROM quetes ORDER BY niveau ASC", connection);
                MySqlDataAdapter adapter = new MySqlDataAdapter(command);
                DataTable dataTable = new DataTable();
                adapter.Fill(dataTable);
                foreach (DataRow row in dataTable.Rows)
                {
                    int id = Convert.ToInt32(row["id"]);
                    string nom = row["nom"].ToString();
                    string description = row["description"].ToString();
                    var niveau = Convert.ToInt32(row["niveau"]);
                    int id_monstre = Convert.ToInt32(row["id_monstre"]);
                    int nb_monstres = Convert.ToInt32(row["nbMonstres"]);
                    // Example: a level 3 character gets quests of level 1, 2 and 3, but not level
                    // 4.
                    if (niveauPerso >= niveau)
                    {
                        // ToString returns Name, so the combo box shows the name; the selection
                        // handler later looks the quest up by Value.
                        uneQuete = new Quete
                        {
                            Name = nom,
                            Value = id,
                            Description = description,
                            ID_Monstre = id_monstre,
                            NB_Monstre = nb_monstres
                        };
                        QuetesSelect.Items.Add(uneQuete);

                    }

                }
            }
            catch (Exception ee)
            {
                MessageBox.Show($"Erreur lors du chargement des données : {ee.Message}", "Erreur de chargement");
            }
        }
        private void loadMaQuete()
        {
            try
            {
                // The quest is matched by the id of the chosen entry, so two quests of the same
                // name stay apart. With no match, maQuete keeps the previous quest, or stays null
                // on the first pick, and the next line throws into the catch.
                MySqlCommand command = new MySqlCommand("SELECT id, experience, pieceor, id_monstre, nbMonstres FROM quetes WHERE id = @id", connection);
                // Value holds the quest id as an int boxed in an object, as set by loadQuetes.
                command.Parameters.AddWithValue("@id", ((Quete)QuetesSelect.SelectedItem).Value);
                MySqlDataAdapter adapter = new MySqlDataAdapter(command);
                DataTable dataTable = new DataTable();
                adapter.Fill(dataTable);
                foreach (DataRow row in dataTable.Rows)
                {
                    int id = Convert.ToInt32(row["id"]);
                    int exp = Convert.ToInt32(row["experience"]);
                    int pieces = Convert.ToInt32(row["pieceor"]);
                    int id_monstre = Convert.ToInt32(row["id_monstre"]);
                    int nb_monstres = Convert.ToInt32(row["nbMonstres"]);
                    maQuete = new MAQuete
                    {
                        id = id,
                        Exp = exp,
                        Pieces = pieces,
                        ID_Monstre = id_monstre,
                        NB_Monstres = nb_monstres,
                        Monstre = ""
                    };

                }
                // Second query turns the monster id into a name; with no matching monster, Monstre
                // keeps the empty string set above.
                MySqlCommand command2 = new MySqlCommand("SELECT nom FROM monstres WHERE id = @idMonstre", connection);
                command2.Parameters.AddWithValue("@idMonstre", maQuete.ID_Monstre);
                MySqlDataAdapter adapter2 = new MySqlDataAdapter(command2);
                DataTable dataTable2 = new DataTable();
                adapter2.Fill(dataTable2);
                foreach (DataRow row in dataTable2.Rows)
                {
                    string nomMonstre = row["nom"].ToString();
                    maQuete.Monstre = nomMonstre;
                }
                // The description text comes from the combo entry, while the rewards and monster
                // come from maQuete.
                QueteDesc.Text = $"Description :\n\n{((Quete)QuetesSelect.SelectedItem).Description}\n\nExperience : {maQuete.Exp}\n\nPieces d'or : {maQuete.Pieces}\n\nMonstre : {maQuete.Monstre}\n\nNombre de monstres : {maQuete.NB_Monstres}";
            }
            catch (Exception ee)
            {
                MessageBox.Show($"Erreur lors du chargement des données : {ee.Message}", "Erreur de chargement");
            }
        }

        private void QuetesSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every selection change, so maQuete and the label follow the entry currently
            // chosen.
            loadMaQuete();
        }

        private void Valider_Click(object sender, EventArgs e)
        {
            try
            {

                string addPieces = "UPDATE personnages SET pieceor = @pieceor WHERE id = @nouvelId";
                using (MySqlCommand addPiecesor = new MySqlCommand(addPieces, connection))
                {
                    // Writes an absolute total rather than adding in SQL: with 120 cached coins
                    // and a 50-coin quest, 170 is stored.
                    addPiecesor.Parameters.AddWithValue("@pieceor", piecesors + maQuete.Pieces);
                    addPiecesor.Parameters.AddWithValue("@nouvelId", nouvelId);
                    addPiecesor.ExecuteNonQuery();
                }

                // Insère l'ID du personnage et l'ID de la quete dans la table perso_quetes
                string insertQuery = "INSERT INTO personnages_quetes (personnage, quete, termine, progression) " +
                    "SELECT @id, @idquete, 0, 0 " +
                    "WHERE NOT EXISTS (SELECT personnage, quete FROM personnages_quetes WHERE personnage = @id AND quete = @idquete)";
                // The NOT EXISTS guard keeps one link row per character and quest, so picking the
                // same quest again adds coins but inserts nothing.
                using (MySqlCommand insertCommand = new MySqlCommand(insertQuery, connection))
                {
                    insertCommand.Parameters.AddWithValue("@id", nouvelId);
                    insertCommand.Parameters.AddWithValue("@idquete", maQuete.id);
                    insertCommand.ExecuteNonQuery();
                }
                // Re-reads level and coins so that piecesors matches the total just stored.
                loadPersonnage();

                // Combat receives both the character id and the quest id, and this form is hidden,
                // not closed.
                Combat combat = new Combat(nouvelId, maQuete.id);
                combat.Show();
                this.Hide();

            }
            catch (Exception ee)
            {
                MessageBox.Show("Erreur lors du choix de la quete : " + ee.Message);
            }
        }

        private void GoInv_Click(object sender, EventArgs e)
        {
            // Opens the inventory for the same character id this form was built with.
            Inventaire frmInv = new Inventaire(nouvelId);
            frmInv.Show();
            this.Hide();
        }

        /// <summary>
        /// Combo box entry built by loadQuetes, which fills Name, Value, Description and the
        /// monster fields but leaves Experience, Pieces and Level unset.
        /// </summary>
        public class Quete
        {
            public string Name { get; set; }
            public object Value { get; set; }
            public object Description { get; set; }
            public object Experience { get; set; }
            public object Pieces { get; set; }
            public object Level { get; set; }
            public int ID_Monstre { get; set; }
            public int NB_Monstre { get; set; }

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// Reward details for the picked quest, filled by loadMaQuete; niveau is not assigned
        /// there, so it stays 0.
        /// </summary>
        public class MAQuete
        {
            public int id { get; set; }
            public int Exp { get; set; }
            public int Pieces { get; set; }
            public int ID_Monstre { get; set; }
            public int NB_Monstres { get; set; }
            public int niveau { get; set; }
            /// <summary>
            /// Starts as an empty string and is replaced by the monster's name when the monsters
            /// query finds the id.
            /// </summary>
            public string Monstre { get; set; }
        }
    }
}
