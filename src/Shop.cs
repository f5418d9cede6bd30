/*
 * Runs a shop window in which a character, identified by the id passed to the constructor, picks a
 * weapon and an armour from MySQL tables, sees how its totals would change and pays for them in
 * coins. The constructor fills the class, weapon and armour lists, then loadPerso reads the
 * character's totals and the equipped items' own values into monPerso and works out whether each
 * equipped item's class matches the character's class. Choosing an entry loads that item into
 * monArme or monArmure, where a price of 0 stands for no choice, updates the shown price and calls
 * loadStatsApres to redraw the projected totals. Acheter_Click then checks the coins against the
 * summed price, writes the new item ids and the remaining coins to the character's row and opens
 * the Inventaire form. All queries share the one connection field.
 */
#nullable disable
namespace RPGQuest;

using MySqlConnector;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public class Shop : Form
{
    private IContainer components;
    private ComboBox CBClasse;
    private ComboBox CBArme;

    private ComboBox CBArmure;

    private Label lblClasse;

    private Label lblArmes;

    private Label lblArmure;

    private Button Acheter;

    private Button RetourInv;

    private Label StatsAvant;

    private Label StatsApres;

    private Label Pieces;

    private Label Prix;

    private PictureBox picArmes;

    private PictureBox picArmures;

    private Label label1;

    private Label label2;

    /// <summary>
    /// Id of the character whose row in personnages is read and updated; it is also passed to
    /// Inventaire when the shop is left.
    /// </summary>
    private int id;

    /// <summary>
    /// Coins held, set from the constructor argument, shown in Pieces and reduced by a purchase
    /// before being written to pieceor.
    /// </summary>
    private int piecesor;

    /// <summary>
    /// Class id used to filter the weapon and armour lists; 0 means no filter, so every item is
    /// listed.
    /// </summary>
    private int idclasse = 0;

    private Button btnResetArmes;

    private Button btnResetArmures;

    /// <summary>
    /// Weapon currently chosen in CBArme. An instance with Prix 0 marks that no weapon is chosen,
    /// which loadStatsApres and the image loading both test for; its id is then 0 as well.
    /// </summary>
    private uneArme monArme = new uneArme() { Prix = 0 };

    /// <summary>
    /// Same convention for the chosen armour.
    /// </summary>
    private uneArmure monArmure = new uneArmure() { Prix = 0 };

    /// <summary>
    /// One connection shared by every query in this form and by the purchase update.
    /// </summary>
    private MySqlConnection connection = DatabaseUtility.CreateConnection();

    /// <summary>
    /// Stays null until loadPerso finds the character's row; loadStatsApres returns early while it
    /// is null.
    /// </summary>
    private Perso monPerso;

    /// <summary>
    /// Set when an armour entry is chosen and cleared by its reset button; Acheter_Click uses it to
    /// decide whether the armure column is written.
    /// </summary>
    private bool AchatArmure = false;

    /// <summary>
    /// Same role for the weapon and the arme column.
    /// </summary>
    private bool AchatArme = false;

    /// <summary>
    /// Text of the UPDATE built in Acheter_Click.
    /// </summary>
    private String query;

    /// <summary>
    /// Class id of the character, read by loadPerso only to be compared with the equipped items'
    /// class ids.
    /// </summary>
    private double IDClasse;
    /// <summary>
    /// loadPerso first stores the equipped weapon's class id here, then replaces it with 2 when it
    /// equals IDClasse and 1 otherwise; the next field goes through the same steps for the armour.
    /// The final values serve as factors in the totals query and in loadStatsApres.
    /// </summary>
    private double multiplicateurArme;
    private double multiplicateurArmure;

    public Shop(int id, int pieces)
    {
        // The controls must exist before the load methods fill them and write to the stats labels.
        InitializeComponent();

        this.id = id;

        // The lists start unfiltered because idclasse is still 0 at this point.
        loadClasse();
        loadArmures();
        loadArmes();
        loadPerso();

        this.piecesor = pieces;

        Pieces.Text = pieces.ToString();
    }



    private void loadPerso()
    {
        try
        {

            // Requête SQL pour extraire la classe de l'arme, de l'armure et du personnage
            String query = $"SELECT armes.id_classe AS ClasseArme, classes.id, IFNULL(armures.id_classe, 0) AS ClasseArmure " +
                           $"FROM personnages " +
                           $"INNER JOIN armes ON personnages.arme = armes.id " +
                           $"INNER JOIN classes ON personnages.classe = classes.id " +
                           $"LEFT JOIN armures ON personnages.armure = armures.id " +
                           $"WHERE personnages.id = {this.id}";

            // Exécution de la requête
            MySqlDataAdapter da = new MySqlDataAdapter(query, connection);
            DataTable dt = new DataTable();

            // Remplir le DataTable avec les résultats de la requête
            da.Fill(dt);

            // Extraire les données
            foreach (DataRow row in dt.Rows)
            {
                // If several rows came back, the last one's values are kept. If none does, the
                // second query, which has the same inner joins, finds none either and monPerso is
                // not built.
                multiplicateurArme = Convert.ToDouble(row["ClasseArme"]);
                // A character without armour yields 0 here through IFNULL on the left join, which
                // can equal only a class whose id is 0.
                multiplicateurArmure = Convert.ToDouble(row["ClasseArmure"]);
                IDClasse = Convert.ToDouble(row["id"]);
                
            }

            // An item of the character's own class counts double: with a weapon of class 3 and a
            // character of class 3 the factor becomes 2, with a weapon of class 1 it becomes 1.
            if(multiplicateurArme == IDClasse)
            {
                multiplicateurArme = 2;
            }
            else
            {
                multiplicateurArme = 1;
            }

            if (multiplicateurArmure == IDClasse)
            {
                multiplicateurArmure = 2;
            }
            else
            {
                multiplicateurArmure = 1;
            }


            // Requête SQL pour calculer les statistiques totales du personnage et de son équipement
            query = $"SELECT (personnages.force + armes.force * {multiplicateurArme} + classes.force * personnages.niveau) AS TotalForce, " +
                $"(personnages.magie + armes.magie * {multiplicateurArme} + IFNULL(armures.magie, 0) * {multiplicateurArmure} + classes.magie * personnages.niveau) AS TotalMagie, " +
                $"(personnages.defense + armes.defense + IFNULL(armures.defense, 0) + classes.defense * personnages.niveau) AS TotalDefense, armes.force AS armeForce, " +
                $"armes.magie AS armeMagie, armes.defense AS armeDefense, IFNULL(armures.magie, 0) AS armureMagie, IFNULL(armures.defense, 0) AS armureDefense " +
                $"FROM personnages " +
                $"LEFT JOIN armures ON personnages.armure = armures.id " +
                $"INNER JOIN armes ON armes.id = personnages.arme " +
                $"INNER JOIN classes ON personnages.classe = classes.id " +
                $"WHERE personnages.id = {this.id}";

            // Exécution de la requête
            da = new MySqlDataAdapter(query, connection);
            dt = new DataTable();
    
            // Remplir le DataTable avec les résultats de la requête
            da.Fill(dt);

            // Extraire les données
            foreach (DataRow row in dt.Rows)
            {
                // Totals: force is own force + weapon force × weapon factor + class force × level;
                // magic also adds armour magic × armour factor; defense adds weapon and armour
                // defense with no factor. For example own force 5, weapon force 4 with factor 2,
                // class force 3 at level 2 gives 5 + 8 + 6 = 19. A missing armour counts as 0
                // through IFNULL.
                int totalForce = Convert.ToInt32(row["TotalForce"]);
                int pntMagie = Convert.ToInt32(row["TotalMagie"]);
                int pntDefense = Convert.ToInt32(row["TotalDefense"]);
                // The equipped items' own values are kept so loadStatsApres can take them out of
                // the totals when a replacement is chosen.
                int armeforce = Convert.ToInt32(row["armeForce"]);
                int armemagie = Convert.ToInt32(row["armeMagie"]);
                int armedefense = Convert.ToInt32(row["armeDefense"]);
                int armuremagie = Convert.ToInt32(row["armureMagie"]);
                int armuredefense = Convert.ToInt32(row["armureDefense"]);

                monPerso = new Perso()
                {
                    force = totalForce,
                    magie = pntMagie,
                    defense = pntDefense,
                    armureDefense = armuredefense,
                    armureMagie = armuremagie,
                    armeDefense = armedefense,
                    armeForce = armeforce,
                    armeMagie = armemagie,


                };

                StatsAvant.Text = $"Stats avant achat :\n\nForce : {monPerso.Force()}\n\nMagie : {monPerso.Magie()}\n\nDefense : {monPerso.Defense()}";

                // Nothing is chosen yet, so the after-purchase label starts with the same values
                // as the current one.
                StatsApres.Text = $"Stats apres achat :\n\nForce : {monPerso.Force()}\n\nMagie : {monPerso.Magie()}\n\nDefense : {monPerso.Defense()}";

            }

        }
        catch (Exception ex)
        {
            MessageBox.Show("Erreur lors du chargement des données : " + ex.Message, "Erreur de chargement");
        }
        


    }


    /// <summary>
    /// Fills CBClasse with one entry per row of classes, each carrying the name to show and the id
    /// that CBClasse_SelectedIndexChanged reads back into idclasse.
    /// </summary>
    private void loadClasse()
    {

        try
        {

            // Requête SQL pour sélectionner toutes les classes
            String query = "SELECT id, nom FROM classes";

            // Exécution de la requête
            MySqlDataAdapter da = new MySqlDataAdapter(query, connection);
            DataTable dt = new DataTable();

            // Remplir le DataTable avec les résultats de la requête
            da.Fill(dt);

            // Lire les données et les afficher dans la ComboBox
            foreach (DataRow row in dt.Rows)
            {
                // This local id shadows the id field; the character id is left unchanged.
                int id = Convert.ToInt32(row["id"]);
                string nom = row["nom"].ToString();
                frmRPG.Classe classeItem = new frmRPG.Classe
                {
                    Text = nom, // Affiche le nom de la classe
                    Value = id // Stocke l'ID de la classe
                };

                CBClasse.Items.Add(classeItem);
            }

        }
        catch (Exception ex)
        {
            MessageBox.Show("Erreur lors du chargement des données : " + ex.Message, "Erreur de chargement");
        }

    }

    /// <summary>
    /// Rebuilds CBArmure from scratch, so a class change does not add new entries on top of old
    /// ones. With idclasse at 0 every armour is listed, otherwise only those of that class; each
    /// entry keeps the name and the id. An error is shown in a message box and leaves whatever
    /// entries were already added.
    /// </summary>
    private void loadArmures()
    {
        CBArmure.Items.Clear();

        if (idclasse != 0)
        {

            try
            {

                // Requête SQL pour sélectionner les éléments associés à la classe choisie
                String query = $"SELECT id, nom FROM armures WHERE id_classe = {idclasse}";

                // Exécution de la requête
                MySqlDataAdapter da = new MySqlDataAdapter(query, connection);
                DataTable dt = new DataTable();

                // Remplir le DataTable avec les résultats de la requête
                da.Fill(dt);

                // Lire les données et les afficher dans la ComboBox
                foreach (DataRow row in dt.Rows)
                {
                    int id = Convert.ToInt32(row["id"]);
                    string nom = row["nom"].ToString();
                    frmRPG.Armure elementItem = new frmRPG.Armure
                    {
                        Text = nom, // Affiche le nom de l'élément
                        Value = id // Stocke l'ID de l'élément
                    };

                    CBArmure.Items.Add(elementItem);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur lors du chargement des données : " + ex.Message, "Erreur de chargement");
            }
        }
        else {
            try
            {

                // Requête SQL pour sélectionner toutes les armures
                String query = "SELECT id, nom FROM armures";

                // Exécution de la requête
                MySqlDataAdapter da = new MySqlDataAdapter(query, connection);
                DataTable dt = new DataTable();

                // Remplir le DataTable avec les résultats de la requête
                da.Fill(dt);

                // Lire les données et les afficher dans la ComboBox
                foreach (DataRow row in dt.Rows)
                {
                    int id = Convert.ToInt32(row["id"]);
                    string nom = row["nom"].ToString();
                    frmRPG.Armure elementItem = new frmRPG.Armure
                    {
                        Text = nom, // Affiche le nom de l'élément
                        Value = id // Stocke l'ID de l'élément
                    };

                    CBArmure.Items.Add(elementItem);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur lors du chargement des données : " + ex.Message, "Erreur de chargement");
            }
        }

    }

    /// <summary>
    /// Same steps as loadArmures for CBArme, with the weapon type also stored in each entry.
    /// </summary>
    private void loadArmes()
    {
        CBArme.Items.Clear();

        if (idclasse != 0) { 

            try
            {

                // Requête SQL pour sélectionner les éléments associés à la classe choisie
                String query = $"SELECT id, nom, type FROM armes WHERE id_classe = {idclasse}";

                // Exécution de la requête
                MySqlDataAdapter da = new MySqlDataAdapter(query, connection);
                DataTable dt = new DataTable();

                // Remplir le DataTable avec les résultats de la requête
                da.Fill(dt);

                // Lire les données et les afficher dans la ComboBox
                foreach (DataRow row in dt.Rows)
                {
                    int id = Convert.ToInt32(row["id"]);
                    string nom = row["nom"].ToString();
                    string type = row["type"].ToString();
                    frmRPG.Arme elementItem = new frmRPG.Arme
                    {
                        Text = nom, // Affiche le nom de l'élément
                        Value = id, // Stocke l'ID de l'élément
                        Type = type
                    };

                    CBArme.Items.Add(elementItem);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur lors du chargement des données : " + ex.Message, "Erreur de chargement");
            }
        }
        else
        {

            try
            {

                // Requête SQL pour sélectionner toutes les armes
                String query = "SELECT id, nom, type FROM armes";

                // Exécution de la requête
                MySqlDataAdapter da = new MySqlDataAdapter(query, connection);
                DataTable dt = new DataTable();

                // Remplir le DataTable avec les résultats de la requête
                da.Fill(dt);

                // Lire les données et les afficher dans la ComboBox
                foreach (DataRow row in dt.Rows)
                {
                    int id = Convert.ToInt32(row["id"]);
                    string nom = row["nom"].ToString();
                    string type = row["type"].ToString();
                    frmRPG.Arme elementItem = new frmRPG.Arme
                    {
                        Text = nom, // Affiche le nom de l'élément
                        Value = id, // Stocke l'ID de l'élément
                        Type = type
                    };

                    CBArme.Items.Add(elementItem);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur lors du chargement des données : " + ex.Message, "Erreur de chargement");
            }
        }


    }

    /// <summary>
    /// Looks up the weapon by the name shown in CBArme and replaces monArme with its values. A name
    /// without wildcard characters makes LIKE compare against the whole name; if no row matches,
    /// monArme keeps its previous value, and if several do, the last one wins.
    /// </summary>
    private void loadMonArme(String nomArme)
    {



        // force is written in backticks because FORCE is a MySQL keyword, and it is read back
        // under the alias pntforce.
        try
        {
            // Requête SQL pour sélectionner l'arme portant le nom choisi
            String query = "SELECT id, `force` AS pntforce, magie, defense, prix FROM armes WHERE nom LIKE @nom";

            // Exécution de la requête
            MySqlCommand command = new MySqlCommand(query, connection);
            // The name goes in as a parameter, so quotes inside it do not alter the query text.
            command.Parameters.AddWithValue("@nom", nomArme);
            MySqlDataAdapter da = new MySqlDataAdapter(command);
            DataTable dt = new DataTable();

            // Remplir le DataTable avec les résultats de la requête
            da.Fill(dt);

            // Lire les données de l'arme
            foreach (DataRow row in dt.Rows)
            {
                int id = Convert.ToInt32(row["id"]);
                int force = Convert.ToInt32(row["pntforce"]);
                int magie = Convert.ToInt32(row["magie"]);
                int defense = Convert.ToInt32(row["defense"]);
                int prix = Convert.ToInt32(row["prix"]);

                monArme = new uneArme() { id = id, Force = force, Magie = magie, Defense = defense, Prix = prix };

            }

        }
        catch (Exception ex)
        {
            MessageBox.Show("Erreur lors du chargement des données : " + ex.Message, "Erreur de chargement");
        }

    }

    /// <summary>
    /// Same lookup for CBArmure; armour rows have no force column, so only defense, magie and prix
    /// are read.
    /// </summary>
    private void loadMonArmure(String nomArmure)
    {

        try
        {

            // Requête SQL pour sélectionner l'armure portant le nom choisi
            String query = "SELECT id, defense, magie, prix FROM armures WHERE nom LIKE @nom";

            // Exécution de la requête
            MySqlCommand command = new MySqlCommand(query, connection);
            command.Parameters.AddWithValue("@nom", nomArmure);
            MySqlDataAdapter da = new MySqlDataAdapter(command);
            DataTable dt = new DataTable();

            // Remplir le DataTable avec les résultats de la requête
            da.Fill(dt);

            // Lire les données de l'armure
            foreach (DataRow row in dt.Rows)
            {
                int id = Convert.ToInt32(row["id"]);
                int magie = Convert.ToInt32(row["magie"]);
                int defense = Convert.ToInt32(row["defense"]);
                int prix = Convert.ToInt32(row["prix"]);

                monArmure = new uneArmure() { id = id, Magie = magie, Defense = defense, Prix = prix };
            }

        }
        catch (Exception ex)
        {
            MessageBox.Show("Erreur lors du chargement des données : " + ex.Message, "Erreur de chargement");
        }

    }

    /// <summary>
    /// Opens a new Inventaire for the same character and hides this form instead of closing it;
    /// nothing is bought or written.
    /// </summary>
    private void RetourInv_Click(object sender, EventArgs e)
    {
        Inventaire inventaire = new Inventaire(id);
        inventaire.Show();
        this.Hide();

    }

    /// <summary>
    /// Reloads both item lists with the filter of the chosen class.
    /// </summary>
    private void CBClasse_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Takes the class id stored in the chosen entry. With no selection it is 0, which brings
        // back the unfiltered lists.
        idclasse = (CBClasse.SelectedItem as frmRPG.Classe)?.Value ?? 0;
        this.loadArmes();
        this.loadArmures();


    }

    /// <summary>
    /// Runs whenever the weapon selection changes, including when the reset button sets it to -1.
    /// It loads the chosen weapon, shows the summed price of both choices, marks a weapon purchase
    /// and redraws the projected stats.
    /// </summary>
    private void CBArme_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.loadMonArme(CBArme.Text);

        // Example: a weapon at 30 and an armour at 20 show 50; with no armour chosen, its Prix 0
        // adds nothing.
        Prix.Text = (monArmure.Prix + monArme.Prix).ToString();

        AchatArme = true;

        loadStatsApres();

        picArmes.Show();

        // A price of 0 means no weapon was loaded, so no image is looked up. Otherwise
        // Armes/<name>.png, relative to the working directory, is shown stretched to the box, and
        // a missing or unreadable file only raises a message.
        if (monArme.Prix != 0)
        {
            try
            {
                picArmes.Image = Image.FromFile("Armes/" + CBArme.Text + ".png"); // Mets ton fichier dans le dossier d'exécution
                picArmes.SizeMode = PictureBoxSizeMode.StretchImage;  // redimensionner l'image pour l'adapter à la PictureBox
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur lors du chargement de l'image : " + ex.Message, "Erreur de chargement");
            }
        }
    }

    /// <summary>
    /// Armour counterpart of CBArme_SelectedIndexChanged, with images taken from the Armures
    /// folder.
    /// </summary>
    private void CBArmure_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.loadMonArmure(CBArmure.Text);

        Prix.Text = (monArmure.Prix + monArme.Prix).ToString();

        AchatArmure = true;

        loadStatsApres();

        picArmures.Show();

        try
        {
            if (monArmure.Prix != 0)
            {
                picArmures.Image = Image.FromFile("Armures/" + CBArmure.Text + ".png"); // Mets ton fichier dans le dossier d'exécution
                picArmures.SizeMode = PictureBoxSizeMode.StretchImage;  // redimensionner l'image pour l'adapter à la PictureBox
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show("Erreur lors du chargement de l'image : " + ex.Message, "Erreur de chargement");
        }
    }




    /// <summary>
    /// Shows the totals with the chosen items in place of the equipped ones, by the rule of
    /// loadPerso's query. An item with a price of 0 is no item, so the equipped one stays.
    /// </summary>
    private void loadStatsApres()
    {
        if (monPerso == null) return; // Personnage non chargé : pas de stats à comparer

        int force = monPerso.Force();
        int magie = monPerso.Magie();
        int defense = monPerso.Defense();

        if (monArme.Prix != 0)
        {
            // Swaps the equipped item's share for the chosen one's, using the factors from
            // loadPerso. With a total force of 19, equipped weapon force 4, chosen weapon force 10
            // and factor 2, force becomes 19 + (10 - 4) × 2 = 31. Defense changes by the plain
            // difference, as in the totals query.
            force += (monArme.Force - monPerso.armeForce) * (int)multiplicateurArme;
            magie += (monArme.Magie - monPerso.armeMagie) * (int)multiplicateurArme;
            defense += monArme.Defense - monPerso.armeDefense;
        }

        if (monArmure.Prix != 0)
        {
            // Armour has no force, so only magic and defense change.
            magie += (monArmure.Magie - monPerso.armureMagie) * (int)multiplicateurArmure;
            defense += monArmure.Defense - monPerso.armureDefense;
        }

        StatsApres.Text = $"Stats apres achat :\n\nForce : {force}\n\nMagie : {magie}\n\nDefense : {defense}";
    }

    /// <summary>
    /// Buys whatever is chosen in one step, then leaves the shop.
    /// </summary>
    private void Acheter_Click(object sender, EventArgs e)
    {
           
        // A purchase goes through only if an item is chosen and the coins cover the total price.
        // With 100 coins and a total price of 100, the purchase leaves 0 coins.
        if(piecesor -(monArmure.Prix + monArme.Prix) >= 0 && (AchatArme || AchatArmure))
        {

            // Unchosen slots have Prix 0, so only chosen items are paid for: 50 coins, a weapon at
            // 30 and no armour leave 20.
            piecesor -= monArmure.Prix + monArme.Prix;

           

                // One of three UPDATE forms is picked so that a slot with nothing chosen keeps its
                // current item; the check above keeps the case with neither flag set from reaching
                // this point.
                if (AchatArmure == true)
                {
                    if (AchatArme == true)
                    {
                        query = "UPDATE personnages SET arme = @arme, armure = @armure, pieceor = @pieces WHERE id = @id";
                    }
                    else 
                    {
                        query = "UPDATE personnages SET armure = @armure, pieceor = @pieces WHERE id = @id";
                    }
                }
                else
                {
                    query = "UPDATE personnages SET arme = @arme, pieceor = @pieces WHERE id = @id";
                }

                using (MySqlCommand command = new MySqlCommand(query, connection))
                {
                    // Définir les paramètres en fonction de l'élément sélectionné
                    command.Parameters.AddWithValue("@arme", monArme.id);
                    // Both item parameters are always added; each form refers only to the ones it
                    // names, and the id of an unchosen slot is 0.
                    command.Parameters.AddWithValue("@armure", monArmure.id);
                    command.Parameters.AddWithValue("@pieces", piecesor);
                    command.Parameters.AddWithValue("@id", this.id);

                    // Exécution de la requête
                    command.ExecuteNonQuery();
                }

                // After the update the shop opens a new Inventaire exactly as RetourInv_Click
                // does.
                Inventaire inventaire = new Inventaire(id);
                inventaire.Show();
                this.Hide();
            
            
            
        }

        
    }

    /// <summary>
    /// Drops the weapon choice: the Prix 0 instance takes it out of the price and out of the
    /// projected stats.
    /// </summary>
    private void btnResetArmes_Click(object sender, EventArgs e)
    {
        monArme = new uneArme() { Prix = 0 };

        Prix.Text = (monArmure.Prix + monArme.Prix).ToString();

        // When an entry was selected, this raises CBArme_SelectedIndexChanged before the next line
        // runs. With an empty name the lookup normally finds no row, so monArme keeps Prix 0, but
        // the handler still sets AchatArme and shows the picture box, which the lines below undo.
        CBArme.SelectedIndex = -1;
        
        AchatArme = false;

        loadStatsApres();

        picArmes.Hide();

    }


    /// <summary>
    /// Armour counterpart of btnResetArmes_Click.
    /// </summary>
    private void btnResetArmures_Click(object sender, EventArgs e)
    {
        monArmure = new uneArmure() { Prix = 0 };
        Prix.Text = (monArmure.Prix + monArme.Prix).ToString();

        // The same ordering applies here: the change handler runs first and sets AchatArmure and
        // shows the picture, and the lines below undo both.
        CBArmure.SelectedIndex = -1;

        AchatArmure = false;

        loadStatsApres();

        picArmures.Hide();
    }

    /// <summary>
    /// Standard form disposal: the components container, if there is one, then the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and places every control and wires the three combo boxes' SelectedIndexChanged and
    /// the four buttons' Click events to the handlers above. It must run before the load methods,
    /// which fill these controls.
    /// </summary>
    private void InitializeComponent()
    {
        CBClasse = new ComboBox();
        CBArme = new ComboBox();
        CBArmure = new ComboBox();
        lblClasse = new Label();
        lblArmes = new Label();
        lblArmure = new Label();
        Acheter = new Button();
        RetourInv = new Button();
        StatsAvant = new Label();
        StatsApres = new Label();
        Pieces = new Label();
        Prix = new Label();
        picArmes = new PictureBox();
        picArmures = new PictureBox();
        label1 = new Label();
        label2 = new Label();
        btnResetArmes = new Button();
        btnResetArmures = new Button();
        ((ISupportInitialize)picArmes).BeginInit();
        ((ISupportInitialize)picArmures).BeginInit();
        SuspendLayout();
        // 
        // CBClasse
        // 
        CBClasse.Font = new Font("Comic Sans MS", 20.25F);
        CBClasse.FormattingEnabled = true;
        CBClasse.Location = new Point(370, 101);
        CBClasse.Margin = new Padding(2);
        CBClasse.Name = "CBClasse";
        CBClasse.Size = new Size(200, 46);
        CBClasse.TabIndex = 0;
        CBClasse.SelectedIndexChanged += CBClasse_SelectedIndexChanged;
        // 
        // CBArme
        // 
        CBArme.Font = new Font("Comic Sans MS", 20.25F);
        CBArme.FormattingEnabled = true;
        CBArme.Location = new Point(986, 93);
        CBArme.Margin = new Padding(2);
        CBArme.Name = "CBArme";
        CBArme.Size = new Size(200, 46);
        CBArme.TabIndex = 1;
        CBArme.SelectedIndexChanged += CBArme_SelectedIndexChanged;
        // 
        // CBArmure
        // 
        CBArmure.Font = new Font("Comic Sans MS", 20.25F);
        CBArmure.FormattingEnabled = true;
        CBArmure.Location = new Point(1487, 85);
        CBArmure.Margin = new Padding(2);
        CBArmure.Name = "CBArmure";
        CBArmure.Size = new Size(200, 46);
        CBArmure.TabIndex = 2;
        CBArmure.SelectedIndexChanged += CBArmure_SelectedIndexChanged;
        // 
        // lblClasse
        // 
        lblClasse.AutoSize = true;
        lblClasse.Font = new Font("Comic Sans MS", 20.25F);
        lblClasse.Location = new Point(66, 109);
        lblClasse.Margin = new Padding(2, 0, 2, 0);
        lblClasse.Name = "lblClasse";
        lblClasse.Size = new Size(300, 38);
        lblClasse.TabIndex = 3;
        lblClasse.Text = "Classe d'equipements :";
        // 
        // lblArmes
        // 
        lblArmes.AutoSize = true;
        lblArmes.Font = new Font("Comic Sans MS", 20.25F);
        lblArmes.Location = new Point(867, 101);
        lblArmes.Margin = new Padding(2, 0, 2, 0);
        lblArmes.Name = "lblArmes";
        lblArmes.Size = new Size(115, 38);
        lblArmes.TabIndex = 4;
        lblArmes.Text = "Armes :";
        // 
        // lblArmure
        // 
        lblArmure.AutoSize = true;
        lblArmure.Font = new Font("Comic Sans MS", 20.25F);
        lblArmure.Location = new Point(1354, 93);
        lblArmure.Margin = new Padding(2, 0, 2, 0);
        lblArmure.Name = "lblArmure";
        lblArmure.Size = new Size(129, 38);
        lblArmure.TabIndex = 5;
        lblArmure.Text = "Amures :";
        // 
        // Acheter
        // 
        Acheter.Font = new Font("Comic Sans MS", 20.25F);
        Acheter.Location = new Point(1560, 836);
        Acheter.Margin = new Padding(2);
        Acheter.Name = "Acheter";
        Acheter.Size = new Size(180, 80);
        Acheter.TabIndex = 6;
        Acheter.Text = "Acheter";
        Acheter.UseVisualStyleBackColor = true;
        Acheter.Click += Acheter_Click;
        // 
        // RetourInv
        // 
        RetourInv.Font = new Font("Comic Sans MS", 20.25F);
        RetourInv.Location = new Point(114, 816);
        RetourInv.Margin = new Padding(2);
        RetourInv.Name = "RetourInv";
        RetourInv.Size = new Size(250, 120);
        RetourInv.TabIndex = 7;
        RetourInv.Text = "Inventaire";
        RetourInv.UseVisualStyleBackColor = true;
        RetourInv.Click += RetourInv_Click;
        // 
        // StatsAvant
        // 
        StatsAvant.AutoSize = true;
        StatsAvant.Font = new Font("Comic Sans MS", 20.25F);
        StatsAvant.Location = new Point(709, 674);
        StatsAvant.Margin = new Padding(2, 0, 2, 0);
        StatsAvant.Name = "StatsAvant";
        StatsAvant.Size = new Size(168, 38);
        StatsAvant.TabIndex = 8;
        StatsAvant.Text = "Chargement";
        // 
        // StatsApres
        // 
        StatsApres.AutoSize = true;
        StatsApres.Font = new Font("Comic Sans MS", 20.25F);
        StatsApres.Location = new Point(979, 674);
        StatsApres.Margin = new Padding(2, 0, 2, 0);
        StatsApres.Name = "StatsApres";
        StatsApres.Size = new Size(168, 38);
        StatsApres.TabIndex = 9;
        StatsApres.Text = "Chargement";
        // 
        // Pieces
        // 
        Pieces.AutoSize = true;
        Pieces.Font = new Font("Comic Sans MS", 20.25F);
        Pieces.Location = new Point(1552, 762);
        Pieces.Margin = new Padding(2, 0, 2, 0);
        Pieces.Name = "Pieces";
        Pieces.Size = new Size(168, 38);
        Pieces.TabIndex = 10;
        Pieces.Text = "Chargement";
        // 
        // Prix
        // 
        Prix.AutoSize = true;
        Prix.Font = new Font("Comic Sans MS", 20.25F);
        Prix.Location = new Point(1553, 709);
        Prix.Margin = new Padding(2, 0, 2, 0);
        Prix.Name = "Prix";
        Prix.Size = new Size(168, 38);
        Prix.TabIndex = 11;
        Prix.Text = "Chargement";
        // 
        // picArmes
        // 
        picArmes.Location = new Point(986, 169);
        picArmes.Margin = new Padding(2);
        picArmes.Name = "picArmes";
        picArmes.Size = new Size(300, 400);
        picArmes.TabIndex = 12;
        picArmes.TabStop = false;
        // 
        // picArmures
        // 
        picArmures.Location = new Point(1487, 169);
        picArmures.Margin = new Padding(2);
        picArmures.Name = "picArmures";
        picArmures.Size = new Size(300, 400);
        picArmures.TabIndex = 13;
        picArmures.TabStop = false;
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Font = new Font("Comic Sans MS", 14.25F);
        label1.Location = new Point(1482, 719);
        label1.Name = "label1";
        label1.Size = new Size(58, 26);
        label1.TabIndex = 14;
        label1.Text = "Prix :";
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Font = new Font("Comic Sans MS", 14.25F);
        label2.Location = new Point(1426, 772);
        label2.Name = "label2";
        label2.Size = new Size(114, 26);
        label2.TabIndex = 15;
        label2.Text = "Vos pieces :";
        // 
        // btnResetArmes
        // 
        btnResetArmes.Location = new Point(1211, 101);
        btnResetArmes.Name = "btnResetArmes";
        btnResetArmes.Size = new Size(75, 23);
        btnResetArmes.TabIndex = 16;
        btnResetArmes.Text = "Reset arme";
        btnResetArmes.UseVisualStyleBackColor = true;
        btnResetArmes.Click += btnResetArmes_Click;
        // 
        // btnResetArmures
        // 
        btnResetArmures.Location = new Point(1695, 101);
        btnResetArmures.Name = "btnResetArmures";
        btnResetArmures.Size = new Size(92, 23);
        btnResetArmures.TabIndex = 17;
        btnResetArmures.Text = "Reset Armure";
        btnResetArmures.UseVisualStyleBackColor = true;
        btnResetArmures.Click += btnResetArmures_Click;
        // 
        // Shop
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(1904, 1041);
        Controls.Add(btnResetArmures);
        Controls.Add(btnResetArmes);
        Controls.Add(label2);
        Controls.Add(label1);
        Controls.Add(picArmures);
        Controls.Add(picArmes);
        Controls.Add(Prix);
        Controls.Add(Pieces);
        Controls.Add(StatsApres);
        Controls.Add(StatsAvant);
        Controls.Add(RetourInv);
        Controls.Add(Acheter);
        Controls.Add(lblArmure);
        Controls.Add(lblArmes);
        Controls.Add(lblClasse);
        Controls.Add(CBArmure);
        Controls.Add(CBArme);
        Controls.Add(CBClasse);
        Margin = new Padding(2);
        Name = "Shop";
        Text = "Shop";
        WindowState = FormWindowState.Maximized;
        ((ISupportInitialize)picArmes).EndInit();
        ((ISupportInitialize)picArmures).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Values of the weapon chosen in CBArme, filled by loadMonArme; Prix 0 stands for no weapon.
    /// </summary>
    private class uneArme
    {
        public int id { get; set; }

        public int Force { get; set; }

        public int Magie { get; set; }

        public int Defense { get; set; }

        public int Prix { get; set; }


    }

    /// <summary>
    /// Same for the chosen armour, without force because armour rows carry none.
    /// </summary>
    private class uneArmure
    {
        public int id { get; set; }

        public int Defense { get; set; }

        public int Magie { get; set; }

        public int Prix { get; set; }
    }
}
