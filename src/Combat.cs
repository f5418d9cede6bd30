using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySqlConnector;
using System.Collections.Generic;

namespace RPGQuest
{
    /// <summary>
    /// Combat form: one instance runs one quest fight for one character. The constructor loads the
    /// quest, the monster, the character and the spells from the database, in that order. The form
    /// hides itself and opens the inventory screen when the character dies, or the quest screen
    /// when the last monster dies.
    /// </summary>
    public class Combat : Form
    {
        // Variables pour stocker des informations sur le combat en cours
        private int id; // Identifiant du personnage
        private int idQuete; // Identifiant de la quête en cours
        private Monstre unMonstre; // Le monstre actuel
        private Perso monPerso; // Le personnage actuel
        private MAQuete maQuete; // Les informations sur la quête actuelle
        private int multiplicateurArme; // Multiplicateur des bonus de l'arme du personnage
        private int IDClasse; // Identifiant de la classe du personnage
        private int multiplicateurArmure; // Multiplicateur des bonus de l'armure du personnage
        private int PVClasse; // Points de vie du personnage en fonction de sa classe
        private int PVbase; // Points de vie de base du personnage
        private int nb_monstreTT; // Nombre total de monstres dans la quête
        private List<Sorts> sorts = new List<Sorts>(); // Liste des sorts du personnage
        private int nbSorts; // Nombre de sorts disponibles pour le personnage
        private int PMClasse; // Points de mana du personnage en fonction de sa classe
        private int PMrestants; // Points de mana restants
        private MySqlConnection connection = DatabaseUtility.CreateConnection(); // Connexion à la base de données

        private System.ComponentModel.IContainer components = null;
        private Button Physique;
        private Button Magique;
        private ProgressBar VieMob;
        private ProgressBar ViePerso;
        private Label lblVieMob;
        private Label lblViePerso;
        private Label MobName;
        private PictureBox PicMonstre;
        private Label lblNBMonstre;
        private Button Sort1;
        private Button Sort2;
        private Button Sort3;
        private Button Sort4;
        private PictureBox picPlayer;
        private Label lblPM;

        // Constructeur de la classe Combat
        public Combat(int id, int idQuete)
        {
            InitializeComponent(); // Appel de la méthode d'initialisation des composants
            this.id = id; // Initialisation de l'identifiant du personnage
            this.idQuete = idQuete; // Initialisation de l'identifiant de la quête
            // Order matters. loadMonstre reads maQuete.ID_Monstre and maQuete.NB_Monstres, and
            // loadPerso doubles maQuete.Exp, so the quest must be loaded first. If the quest row
            // is missing, maQuete stays null and the later loads fail inside their own try blocks.
            loadMaQuete(); // Chargement des informations sur la quête actuelle
            loadMonstre(); // Chargement des informations sur le monstre actuel
            loadPerso(); // Chargement des informations sur le personnage
            // loadSorts fills the sorts list that the Sort1..Sort4 handlers index. A button stays
            // visible only when the matching list entry exists.
            loadSorts(); // Chargement des sorts du personnage
        }

        // Méthode pour calculer le niveau en fonction de l'expérience
        private double CalculateLevel(int experience)
        {
            // calculer le niveau en fonction de l'expérience, par exemple
            // le niveau augmente de 1 tous les 1000 points d'expérience
            return experience / 1000.0;
        }

        /// <summary>
        /// Damage for a spell. Only "physique" and "magique" are computed; any other type returns
        /// 0. Integer division truncates at each step. For example, Force 40, Defense 10 and
        /// puissance 18 give (10 - 5) * 18 / 9 = 10. The result can be negative when the monster's
        /// defense is high.
        /// </summary>
        private int CalculDegats(string type, int puissance)
        {
            int degats = 0;
            try
            {
                if (type == "physique")
                {
                    // The multiplication is done before the division by 9, so the truncation
                    // happens only once, at the end.
                    degats = ((monPerso.Force() / 4) - (unMonstre.Defense / 2))*puissance/9;
                    return degats;
            }
                if (type == "magique")
                {
                    degats = ((monPerso.Magie() / 4) - (unMonstre.Defense / 2))*puissance/9;
                    return degats;
                }
        }
            catch (Exception ex) //En cas d'erreur
            {
                MessageBox.Show("Erreur loars du calcul de degats : " + ex.Message);
            }

            return degats;
    }

    /// <summary>
    /// Saves the fight's outcome. It is called both on a win and on the character's death; the
    /// quest experience is credited only on a win, when no monster remains. It opens the shared
    /// connection if needed and leaves it open.
    /// </summary>
    private void MajPerso()
    {
        if (connection.State != ConnectionState.Open)
        {
            connection.Open();
        }
        int expQuete = maQuete.NB_Monstres == 0 ? maQuete.Exp : 0; // Une défaite ne rapporte pas l'exp de la quête
        if (CalculateLevel(monPerso.Exp() + (unMonstre.Exp * (nb_monstreTT-maQuete.NB_Monstres)) + expQuete) > monPerso.Level()) //Si le personnage a atteint le nv supérieur grâce aux gains d'exp
        {
                Console.WriteLine(PMClasse);
            using (MySqlCommand command = new MySqlCommand("UPDATE personnages SET niveau = @niveau, experience = @experience, pointscompetences = @pntcomp, pointssorts = @PS, pointsVie = @PV, pointsMagie = @PM WHERE id = @id", connection))
            {
                // On a level-up, experience restarts at 0 and any surplus is not kept. Skill
                // points and spell points each go up by 3.
                command.Parameters.AddWithValue("@niveau", monPerso.Level() + 1);
                command.Parameters.AddWithValue("@experience", 0);
                command.Parameters.AddWithValue("@pntcomp", monPerso.PointsComp() + 3);
                command.Parameters.AddWithValue("@PS", monPerso.PointsSorts() + 3);
                // PV is set to the class PV plus the base PV read in loadPerso, so each level-up
                // adds PVClasse to the stored value. PM is raised by PMClasse in the same way.
                command.Parameters.AddWithValue("@PV", PVClasse + PVbase);
                command.Parameters.AddWithValue("@PM", PMClasse + monPerso.PM());
                command.Parameters.AddWithValue("@id", id);
                command.ExecuteNonQuery();//On augmente les stats du perso par rapport à sa classe
            }
        }
        else //Sinon on augmente juste son xp
        {
            using (MySqlCommand command = new MySqlCommand("UPDATE personnages SET experience=@experience WHERE id = @id", connection))
            {
                // Experience gained = monsters killed (nb_monstreTT minus the monsters remaining)
                // times the monster's experience, plus the quest experience on a win. The quest
                // experience was already doubled in loadPerso if the quest was not finished.
                command.Parameters.AddWithValue("@experience", monPerso.Exp() + (unMonstre.Exp * (nb_monstreTT-maQuete.NB_Monstres)) + expQuete);
                command.Parameters.AddWithValue("@id", id);
                command.ExecuteNonQuery();
            }
        }

        using (MySqlCommand command = new MySqlCommand("UPDATE personnages_quetes SET progression = @progression, termine = @termine WHERE personnage = @id AND quete = @idquete", connection))
        {
            // The multiplication happens before the integer division, so a finished quest gives
            // 100. If nb_monstreTT is 0, this line throws DivideByZeroException.
            command.Parameters.AddWithValue("@progression", 100 * (nb_monstreTT - maQuete.NB_Monstres) / nb_monstreTT);
            // 1 only when the last monster has been killed. Otherwise it is the value read from
            // the database in loadPerso, or 0 if there is no personnages_quetes row.
            command.Parameters.AddWithValue("@termine", monPerso.Quete_Termine());
            command.Parameters.AddWithValue("@id", id);
            command.Parameters.AddWithValue("@idquete", idQuete);
            command.ExecuteNonQuery();
        }
    }

        //Méthode de chargement des données de la quête
        private void loadMaQuete()
    {
        try
        {
            MySqlDataAdapter sda = new MySqlDataAdapter("SELECT experience, id_monstre, nbMonstres FROM quetes WHERE id = @id", connection);
            sda.SelectCommand.Parameters.AddWithValue("@id", idQuete);
            DataTable dataTable = new DataTable();
            sda.Fill(dataTable);//Execute la requete et stock le résultat dans la table

            // One row is expected. With several rows, the last one wins. With none, maQuete stays
            // null.
            foreach (DataRow row in dataTable.Rows) //Rempli le tableau et récupère les valeurs désirées avant de les convertir en bon type
            {
                int exp = Convert.ToInt32(row["experience"]);
                int id_m = Convert.ToInt32(row["id_monstre"]);
                int nb_m = Convert.ToInt32(row["nbMonstres"]);

                maQuete = new MAQuete { Exp = exp, ID_Monstre = id_m, NB_Monstres = nb_m };//Instancie une "maQuete" avec la classe MAQuete
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show("Erreur lors du chargement des données : " + ex.Message,//En cas d'erreur
            "Erreur de chargement");
        }

    }

    /// <summary>
    /// Loads the quest's monster and initialises its bar and labels. It also sets nb_monstreTT,
    /// which MajPerso later uses as a divisor and as the basis for the kill count.
    /// </summary>
    private void loadMonstre()
    {
        //Méthode de chargement du monstre 
        try
        {
            MySqlDataAdapter sda = new MySqlDataAdapter("SELECT nom, pointsVie, `force`, magie, defense, experience FROM monstres WHERE id = @id", connection);
            sda.SelectCommand.Parameters.AddWithValue("@id", maQuete.ID_Monstre);
            DataTable dataTable = new DataTable();
            sda.Fill(dataTable);
            foreach (DataRow row in dataTable.Rows)
            {
                string text = row["nom"].ToString();
                int pv = Convert.ToInt32(row["pointsVie"]);
                int force = Convert.ToInt32(row["force"]);
                int magie = Convert.ToInt32(row["magie"]);
                int defense = Convert.ToInt32(row["defense"]);
                int exp = Convert.ToInt32(row["experience"]);

                unMonstre = new Monstre { Text = text, PV = pv, Force = force, Magie = magie, Defense = defense, Exp = exp };

                // The maximum is set before the value, because ProgressBar throws if Value is
                // greater than Maximum.
                VieMob.Maximum = unMonstre.PV;
                VieMob.Value = unMonstre.PV;
                MobName.Text = unMonstre.Text;
                // Snapshot of the starting count. NB_Monstres then goes down during the fight, and
                // the difference between the two gives the number of kills.
                nb_monstreTT = maQuete.NB_Monstres; //Store le nombre total de monstre

                lblVieMob.Text = $"{unMonstre.PV}/{VieMob.Maximum}"; //PV/PVMax
                lblNBMonstre.Text = $"{maQuete.NB_Monstres}/{nb_monstreTT}"; //NBMobRestant/NBMobs

                // Ouvre l'image dossier "Monstres"
                try
                {
                    // The image file name is the monster's name, relative to the working
                    // directory. A missing file only shows a message, and the fight continues
                    // without the image.
                    PicMonstre.Image = Image.FromFile(@"Monstres/" + unMonstre.Text + ".png");
                    PicMonstre.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erreur lors du chargement de l'image : " + ex.Message, "Erreur de chargement");
                }
            }
        }
        catch (Exception ex) //En cas d'erreur
        {
            MessageBox.Show("Erreur lors du chargement des données : " + ex.Message,
            "Erreur de chargement");
        }
    }

    /// <summary>
    /// Two passes. The first compares the class of the weapon and of the armour with the
    /// character's class. The second computes the total stats using the resulting multipliers.
    /// </summary>
    private void loadPerso()//Chargement du personnage
    {
        try
        {
            MySqlDataAdapter sda = new MySqlDataAdapter("SELECT armes.id_classe AS ClasseArme, classes.id, IFNULL(armures.id_classe, 0) AS ClasseArmure FROM personnages " +
    "INNER JOIN armes ON personnages.arme = armes.id " + //Pour récupérer les bonus des armes, de la classe ect
    "INNER JOIN classes ON personnages.classe = classes.id " +
    "LEFT JOIN armures ON personnages.armure = armures.id " +

    "WHERE personnages.id = @id", connection);
            sda.SelectCommand.Parameters.AddWithValue("@id", id);
            DataTable dataTable = new DataTable();
            sda.Fill(dataTable);

            // The multiplier fields temporarily hold class ids here. They are then overwritten
            // with the multiplier that is passed as @arme and @armure.
            foreach (DataRow row in dataTable.Rows) //Récupération des id de la classe, de l'arme et de l'armure
            {
                multiplicateurArme = Convert.ToInt32(row["ClasseArme"]);
                multiplicateurArmure = Convert.ToInt32(row["ClasseArmure"]);
                IDClasse = Convert.ToInt32(row["id"]);
            }
            if (multiplicateurArme == IDClasse)
            {
                // A matching weapon doubles the weapon's force and magic in the query below.
                multiplicateurArme = 2;//Si l'arme est de la même classe que le perso, augmenter les dégats
            }
            else
            {
                multiplicateurArme = 1; 
            }
            if (multiplicateurArmure == IDClasse)
            {
                // Same for the armour. Its multiplier applies only to armour magic, not to its
                // defense.
                multiplicateurArmure = 2;//Si l'armure est de la même classe que la classe du perso, augmenter les dégats
            }
            else
            {
                multiplicateurArmure = 1;//Sinon x1
            }

            // The armour join is a LEFT JOIN, as in the first query. A character with no matching
            // armour counts 0 for its armour stats.
            sda = new MySqlDataAdapter("SELECT personnages.nom, personnages.niveau, personnages.pointsVie, personnages.pointsMagie AS PM, " +
            "(personnages.force + armes.force * @arme + classes.force * personnages.niveau) AS TotalForce, " +
            "(personnages.magie + armes.magie * @arme + IFNULL(armures.magie, 0) * @armure + classes.magie * personnages.niveau) AS Magie, " +
            "(personnages.defense + IFNULL(armures.defense, 0) + classes.defense * personnages.niveau) AS defense, personnages.experience, personnages.pointscompetences, personnages.pointssorts, " +
            "classes.pointsVie AS PVClasse, classes.pointsMagie AS PMClasse, classes.nom AS className FROM personnages LEFT JOIN armures ON personnages.armure = armures.id " +
            "INNER JOIN armes ON armes.id = personnages.arme " +
            "INNER JOIN classes ON personnages.classe = classes.id " +
            "WHERE personnages.id = @id", connection);
            sda.SelectCommand.Parameters.AddWithValue("@arme", multiplicateurArme);
            sda.SelectCommand.Parameters.AddWithValue("@armure", multiplicateurArmure);
            sda.SelectCommand.Parameters.AddWithValue("@id", id);
            dataTable = new DataTable(); //Données du perso
            sda.Fill(dataTable);

            foreach (DataRow row in dataTable.Rows) //Modif du bon type et stock
            {
                string nom = row["nom"].ToString();
                int niveau = Convert.ToInt32(row["niveau"]);
                int pv = Convert.ToInt32(row["pointsVie"]);
                int pm = Convert.ToInt32(row["PM"]);
                int force = Convert.ToInt32(row["TotalForce"]);
                int magie = Convert.ToInt32(row["Magie"]);
                int defense = Convert.ToInt32(row["defense"]);
                int exp = Convert.ToInt32(row["experience"]);
                int pointC = Convert.ToInt32(row["pointscompetences"]);
                int pointS = Convert.ToInt32(row["pointssorts"]);
                // PVbase is the stored pointsVie, which already includes earlier level-ups.
                // MajPerso adds PVClasse to it.
                PVbase = Convert.ToInt32(row["pointsVie"]);
                PVClasse = Convert.ToInt32(row["PVClasse"]);
                PMClasse = Convert.ToInt32(row["PMClasse"]);
                string className = row["className"].ToString();

                // Crée une instance de la classe Perso avec les attributs spécifié
                monPerso = new Perso { nom = nom, level = niveau, pv = pv, pm = pm, force = force, magie = magie, defense = defense, exp = exp, pointsComp = pointC, pointsSorts = pointS, classe = className };

                    Console.WriteLine(PMClasse);
                // Met à jour le contrôle ProgressBar avec les points de vie maximum du personnage
                ViePerso.Maximum = monPerso.PV();
                ViePerso.Value = monPerso.PV();

                // Met à jour le contrôle Label avec les points de vie du personnage
                lblViePerso.Text = $"{monPerso.PV()}/{ViePerso.Maximum}";

                PMrestants = monPerso.PM();
                lblPM.Text = $"{PMrestants}/{monPerso.PM()}";

                // Charge l'image du personnage en fonction de sa classe
                try
                {
                    picPlayer.Image = Image.FromFile(@"Classes/" + monPerso.classe + ".png");
                    picPlayer.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erreur lors du chargement de l'image : " + ex.Message, "Erreur de chargement");
                }
                // Vérifie bdd si le perso a déjà fini la quête pour lui attribuer ou non le bouns d'exp
                MySqlDataAdapter sdaQuete = new MySqlDataAdapter("SELECT termine FROM personnages_quetes WHERE personnage = @id AND quete = @idquete", connection);
                sdaQuete.SelectCommand.Parameters.AddWithValue("@id", id);
                sdaQuete.SelectCommand.Parameters.AddWithValue("@idquete", idQuete);
                DataTable dtQuete = new DataTable();
                sdaQuete.Fill(dtQuete);
                foreach (DataRow rowQuete in dtQuete.Rows)
                {
                    int quete_termine = Convert.ToInt32(rowQuete["termine"]);
                    monPerso.quete_termine = quete_termine;
                }
                if (monPerso.quete_termine == 0) //Si pas terminée, bonus = x2 exp
                {
                    // The doubling happens in memory only, once per form, because the quest is
                    // reloaded on each Combat instance.
                    maQuete.Exp = maQuete.Exp * 2;
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show("Erreur lors du chargement des données : " + ex.Message,//Erreur
            "Erreur de chargement");
        }
    }

    /// <summary>
    /// Loads all of the character's spells in query order. Only the first four are shown; buttons
    /// past the number of spells are hidden, so their handlers cannot index outside the list.
    /// </summary>
    private void loadSorts()//Chargement des sorts du perso
    {
        try
        {
            MySqlDataAdapter sda = new MySqlDataAdapter("SELECT sorts.id, sorts.nom, sorts.puissance, sorts.type, sorts.pointsMagie FROM sorts " +
"INNER JOIN personnage_sorts ON sorts.id = personnage_sorts.sort_id " +
"INNER JOIN personnages ON personnage_sorts.personnage_id = personnages.id " +
"WHERE personnages.id = @id", connection);//On récupère tous les sorts que le perso a déjà et qu'il peut utiliser en combat
            sda.SelectCommand.Parameters.AddWithValue("@id", this.id);
            DataTable dataTable = new DataTable();
            sda.Fill(dataTable);

            foreach (DataRow row in dataTable.Rows)
            {
                // This local id hides the field, which is why the query parameter uses this.id.
                int id = Convert.ToInt32(row["id"]);
                string nom = row["nom"].ToString();
                int puissance = Convert.ToInt32(row["puissance"]);
                string type = row["type"].ToString();
                int pm = Convert.ToInt32(row["pointsMagie"]);

                sorts.Add(new Sorts { id = id, Nom = nom, PM = pm, puissance = puissance, type = type });
                nbSorts = nbSorts + 1;
            }
            if (nbSorts > 0) //Affichage des sorts du joueur
            {
                Sort1.Text = sorts[0].Nom;
                if (nbSorts > 1)
                {
                    Sort2.Text = sorts[1].Nom;
                    if (nbSorts > 2)
                    {
                        Sort3.Text = sorts[2].Nom;
                        if (nbSorts > 3)
                        {
                            Sort4.Text = sorts[3].Nom;
                        }
                        else
                        {
                            Sort4.Hide();
                        }
                    }
                    else
                    {
                        Sort3.Hide();
                        Sort4.Hide();
                    }
                }
                else
                {
                    Sort2.Hide();
                    Sort3.Hide();
                    Sort4.Hide();
                }

            }
            else//Sort pas dispo
            {
                Sort1.Hide();
                Sort2.Hide();
                Sort3.Hide();
                Sort4.Hide();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show("Erreur lors du chargement des données : " + ex.Message,//Erreur
            "Erreur de chargement");
        }
    }

        /// <summary>
        /// Resolves one round. A coin toss decides who strikes first. Degats is the character's
        /// damage and DegatsMob is the monster's. A hit of 0 or less still costs the character 1
        /// PV, and on the last monster it also removes 1 PV from the monster.
        /// </summary>
        private void combat(int Degats, int DegatsMob)
        {
            Random rdm = new Random();//Pour savoir qui a le droit d'être le premier à attaquer!
            int first = rdm.Next(0, 2);
            Console.WriteLine(first);
            if (first == 0)//Si 0, attaque du personnage en premier
            {
                // While more than one monster remains, a killing blow only decrements the counter
                // and resets the PV for the next monster. In that case the monster does not strike
                // back this round.
                if (maQuete.NB_Monstres > 1)//Si il reste plus d'un monstre
                {
                    if (Degats > 0)//Si le perso inflige des dégats
                    {
                        // When the character acts first, the monster's PV are reduced before its
                        // counterattack. If the character dies, the save and the screen change
                        // happen, but the method continues and still updates the bars afterwards.
                        if (unMonstre.PV - Degats > 0)//Si les dégats faits au monstres ne le tue pas
                        {
                            unMonstre.PV = unMonstre.PV - Degats;//On le met à jour
                            VieMob.Value = unMonstre.PV;
                            lblVieMob.Text = $"{unMonstre.PV}/{VieMob.Maximum}";
                            if (DegatsMob <= 0)//Si le monstre attaque, et que les dégats qu'il fait au personnage sont <= 0
                            {
                                if (monPerso.PV() - 1 <= 0)//Si le personnage va mourir suite à l'attaque du monstre
                                {
                                    MajPerso();//Sauvegarde des gains de la quête
                                    Inventaire inventaire = new Inventaire(id);
                                    inventaire.Show();//Ouverture de la fenetre inventaire
                                    this.Hide();
                                }
                                else//Sinon on actualise PV suite à l'attaque du monstre (si il a réussi à infliger un dégat)
                                {
                                    monPerso.pv = monPerso.pv - 1;
                                }
                            }
                            else//Si dégats
                            {
                                if (monPerso.pv - DegatsMob <= 0)//Si les dégats vont tuer le personnage
                                {
                                    MajPerso();//Sauvegarde du gain de la quête (Aucun)
                                    Inventaire inventaire = new Inventaire(id);
                                    inventaire.Show();
                                    this.Hide();
                                }
                                else//Sinon on actualise la vie du personnage
                                {
                                    monPerso.pv = monPerso.pv - DegatsMob;
                                }
                            }
                            ViePerso.Value = monPerso.PV();
                            lblViePerso.Text = $"{monPerso.PV()}/{ViePerso.Maximum}";
                        }
                        else//Si il va mourir du coup on baisse le nombre de monstres restants dans la quêtes
                        {
                            maQuete.NB_Monstres = maQuete.NB_Monstres - 1;
                            lblNBMonstre.Text = $"{maQuete.NB_Monstres}/{nb_monstreTT}";//Affichage de l'actualisation des monstres restants
                            unMonstre.PV = VieMob.Maximum;//Reset de la vie du monstre
                            lblVieMob.Text = $"{unMonstre.PV}/{VieMob.Maximum}";
                            VieMob.Value = unMonstre.PV;
                        }
                    }
                    else//Sinon si dégats <= 0
                    {
                        if (DegatsMob <= 0)//On vérif quand même que les dégats du monstre ne tuent pas le personnage
                        {
                            if (monPerso.PV() - 1 <= 0)
                            {
                                MajPerso();
                                Inventaire inventaire = new Inventaire(id);
                                inventaire.Show();
                                this.Hide();
                            }
                            else
                            {
                                monPerso.pv = monPerso.pv - 1;
                            }
                        }
                        else//Si dégats monstre pas <= 0
                        {
                            if (monPerso.PV() - DegatsMob <= 0)//Si les dégats monstres sont >= à la vie du personnage
                            {
                                MajPerso();
                                Inventaire inventaire = new Inventaire(id);
                                inventaire.Show();
                                this.Hide();
                            }
                            else
                            {
                                monPerso.pv = monPerso.pv - DegatsMob;//Sinon on soustrait X dégats à la vie du personnage
                            }
                        }
                        ViePerso.Value = monPerso.PV();
                        lblViePerso.Text = $"{monPerso.PV()}/{ViePerso.Maximum}";//Affichage de l'actualisation de la vie du personnage
                    }
                }
                else//Si il ne reste qu'un monstre
                {
                    // Last monster killed by a first strike: the monster does not strike back, the
                    // quest is marked finished, and then it is saved. A blow counts at least 1 PV.
                    if (unMonstre.PV - Math.Max(Degats, 1) <= 0)//Si les dégats tuent le monstre
                    {
                        unMonstre.PV = 0;
                        VieMob.Value = unMonstre.PV;
                        lblVieMob.Text = $"{unMonstre.PV}/{VieMob.Maximum}";
                        maQuete.NB_Monstres = maQuete.NB_Monstres - 1;
                        monPerso.quete_termine = 1;
                        MajPerso();
                        quetes Quete = new quetes(id);
                        Quete.Show();//Ouverture de la fenetre des quêtes
                        this.Hide();
                    }
                    else//Si les dégats ne tuent pas
                    {
                        // A hit of 0 or less still removes 1 PV from the monster, so the fight
                        // always moves forward.
                        if (Degats <= 0)//Vérif si les dégats sont supérieur à 0, pour ne pas réduire le soustract du monstre inutilement
                        {
                            unMonstre.PV -= 1;
                        }
                        else//Si dégats > 0
                        {
                            unMonstre.PV -= Degats;
                        }
                        VieMob.Value = unMonstre.PV;
                        lblVieMob.Text = $"{unMonstre.PV}/{VieMob.Maximum}";//Actualisation de la vie du monstre
                        if (DegatsMob <= 0)//Si l'attaque du monstre <= 0
                        {
                            if (monPerso.PV() - 1 <= 0)
                            {
                                MajPerso();
                                Inventaire inventaire = new Inventaire(id);
                                inventaire.Show();
                                this.Hide();
                            }
                            else
                            {
                                monPerso.pv = monPerso.pv - 1;//Actualisation de la vie du joueur (-1 par défaut)
                            }
                        }
                        else
                        {
                            if (monPerso.PV() - DegatsMob <= 0)
                            {
                                MajPerso();
                                Inventaire inventaire = new Inventaire(id);
                                inventaire.Show();
                                this.Hide();
                            }
                            else
                            {
                                monPerso.pv = monPerso.pv - DegatsMob;//Si dégats monstre, actualiser la barre de vie du personnage
                            }
                        }
                        ViePerso.Value = monPerso.PV();
                        lblViePerso.Text = $"{monPerso.PV()}/{ViePerso.Maximum}";
                    }
                }
            }
            else//Si première attaque monstre
            {
                // The monster acts first. The character takes the hit even if their own blow would
                // have killed the monster.
                if (maQuete.NB_Monstres > 1)//Si il reste plus d'un monstre
                {
                    if (Degats > 0)//Si attaque du personnage >0
                    {
                        if (unMonstre.PV - Degats > 0)//Si les dégats de l'attaque ne tuent pas le monstre
                        {
                            if (DegatsMob <= 0)//Gestion des dégats du personnage
                            {
                                if (monPerso.PV() - 1 <= 0)
                                {
                                    MajPerso();
                                    Inventaire inventaire = new Inventaire(id);
                                    inventaire.Show();
                                    this.Hide();
                                }
                                else
                                {
                                    monPerso.pv = monPerso.pv - 1;
                                }
                            }
                            else//Si les dégats ne sont pas <= 
                            {
                                if (monPerso.PV() - DegatsMob <= 0)
                                {
                                    MajPerso();
                                    Inventaire inventaire = new Inventaire(id);
                                    inventaire.Show();
                                    this.Hide();
                                }
                                else
                                {
                                    monPerso.pv = monPerso.pv - DegatsMob;//Actualisation de la vie du perso
                                }
                            }
                            // Applied after the monster's blow. Degats is positive and smaller
                            // than the remaining PV here, so the value stays in range for the bar.
                            unMonstre.PV = unMonstre.PV - Degats;
                            ViePerso.Value = monPerso.PV();
                            lblViePerso.Text = $"{monPerso.PV()}/{ViePerso.Maximum}";//Affichage de l'actualisation de la vie du personnage
                            VieMob.Value = unMonstre.PV;
                            lblVieMob.Text = $"{unMonstre.PV}/{VieMob.Maximum}";//Affichage de l'actualisation de la vie du monstre
                        }
                        else//Si les dégats tuent le monstre
                        {
                            maQuete.NB_Monstres = maQuete.NB_Monstres - 1;
                            lblNBMonstre.Text = $"{maQuete.NB_Monstres}/{nb_monstreTT}";//Actualisation du nbMob restants
                            unMonstre.PV = VieMob.Maximum;
                            lblVieMob.Text = $"{unMonstre.PV}/{VieMob.Maximum}";//Affichage de l'actualisation de la vie du monstre
                            VieMob.Value = unMonstre.PV;
                        }
                    }
                    else//Si les dégats <= 0
                    {
                        if (DegatsMob <= 0)//vérif dégats monstres <= 0
                        {
                            if (monPerso.PV() - 1 <= 0)
                            {
                                MajPerso();
                                Inventaire inventaire = new Inventaire(id);
                                inventaire.Show();
                                this.Hide();
                            }
                            else
                            {
                                monPerso.pv = monPerso.pv - 1;
                            }
                        }
                        else//Si dégats du monstre pas <= 0
                        {
                            if (monPerso.PV() - DegatsMob <= 0)
                            {
                                MajPerso();
                                Inventaire inventaire = new Inventaire(id);
                                inventaire.Show();
                                this.Hide();
                            }
                            else
                            {
                                monPerso.pv = monPerso.pv - DegatsMob;
                            }
                        }
                        ViePerso.Value = monPerso.PV();
                        lblViePerso.Text = $"{monPerso.PV()}/{ViePerso.Maximum}";//Affichage de l'actualisation de la vie du personnage
                    }
                }
                else//Si il ne reste plus qu'un monstre
                {
                    if (unMonstre.PV - Math.Max(Degats, 1) <= 0)//Si les dégats tuent le monstre
                    {
                        // The monster strikes before the killing blow. If that kills the
                        // character, the quest stays unfinished even though the monster would have
                        // died.
                        if (monPerso.PV() - DegatsMob <= 0)//Si le monstre vas tuer le personnages
                        {
                            MajPerso();
                            Inventaire inventaire = new Inventaire(id);
                            inventaire.Show();
                            this.Hide();
                        }
                        else
                        {
                            unMonstre.PV = 0;//Sinon on kill le monstre avec la vie à 0, et on actualise les vies
                            VieMob.Value = unMonstre.PV;
                            lblVieMob.Text = $"{unMonstre.PV}/{VieMob.Maximum}";
                            maQuete.NB_Monstres = maQuete.NB_Monstres - 1;
                            monPerso.quete_termine = 1;
                            MajPerso();
                            quetes Quete = new quetes(id);
                            Quete.Show();//Ouverture de la fenetre des quêtes
                            this.Hide();
                        }
                    }
                    else//Si les dégats ne tuent pas le monstre
                    {
                        if (DegatsMob <= 0)//Si le monstre attaque < 0
                        {
                            if (monPerso.PV() - 1 <= 0)
                            {
                                MajPerso();
                                Inventaire inventaire = new Inventaire(id);
                                inventaire.Show();
                                this.Hide();
                            }
                            else
                            {
                                monPerso.pv = monPerso.pv - 1;
                            }
                        }
                        else//Sinon on enlève les dégats du monstres
                        {
                            if (monPerso.PV() - DegatsMob <= 0)
                            {
                                MajPerso();
                                Inventaire inventaire = new Inventaire(id);
                                inventaire.Show();
                                this.Hide();
                            }
                            else
                            {
                                monPerso.pv = monPerso.pv - DegatsMob;//Actualisation de la vie
                            }
                        }
                        // Applied after the monster's counterattack, with the same minimum of 1 as
                        // in the branch where the character goes first.
                        if (Degats <= 0)
                        {
                            unMonstre.PV -= 1;
                        }
                        else
                        {
                            unMonstre.PV = unMonstre.PV - Degats;
                        }
                        VieMob.Value = unMonstre.PV;
                        lblVieMob.Text = $"{unMonstre.PV}/{VieMob.Maximum}";//Affichage de l'actualisation de la vie du monstre
                        ViePerso.Value = monPerso.PV();
                        lblViePerso.Text = $"{monPerso.PV()}/{ViePerso.Maximum}";//Affichage de l'actualisation de la vie du personnage
                    }
                }
            }
        }

        /// <summary>
        /// Physical attack with no spell power factor: (Force/4 - Defense/2) plus a bonus from -5
        /// to 5. Critical when the draw from 0 to 1000 is 75 or less, about 7.5 %, giving damage ×
        /// 1.5 rounded toward zero.
        /// </summary>
        private void Physique_Click(object sender, EventArgs e)
        {
            Random random = new Random();
            // Next excludes its upper bound, so the range is -5 to 5.
            int bonusAttaque = random.Next(-5, 6); // Bonus aléatoire entre -5 et 5 sur les dégats physique
            int Degats = (((monPerso.Force() / 4) - (unMonstre.Defense / 2))) + bonusAttaque;
            int Critique = random.Next(0, 1001);
            if (Critique <= 75) //Si un coup critique (7,5%)
            {
                Degats = (Degats * 15 / 10);
            }
            int bonusMob = random.Next(-5, 11); // Bonus aléatoire entre -5 et 10 sur les dégats qu'inflige le monstre
            // Monster damage: (Force/6 - Defense/25) × 10 plus a draw from -5 to 10. For example,
            // Force 30 and Defense 50 give (5 - 2) × 10 = 30, then 25 to 40.
            int enemyDgts = ((unMonstre.Force / 6) - (monPerso.Defense() / 25)) * 10 + bonusMob;
            int Chance = random.Next(0, 1001);
            if (Chance <= 75)
            {
                enemyDgts = (enemyDgts * 15 / 10);
            }
            combat(Degats, enemyDgts);
        }

        /// <summary>
        /// Same calculation as the physical attack, using Magie instead of Force. It costs no PM.
        /// </summary>
        private void Magique_Click(object sender, EventArgs e)
        {
            Random random = new Random();
            int bonusAttaque = random.Next(-5, 6);
            int Degats = (((monPerso.Magie() / 4) - (unMonstre.Defense / 2)) + bonusAttaque);
            int Critique = random.Next(0, 1001);
            if (Critique <= 75)
            {
                Degats = (Degats * 15 / 10);
            }
            int bonusMob = random.Next(-5, 11);
            int enemyDgts = ((unMonstre.Force / 6) - (monPerso.Defense() / 25)) * 10 + bonusMob;
            int Chance = random.Next(0, 1001);
            if (Chance <= 75)
            {
                enemyDgts = (enemyDgts * 15 / 10);
            }
            combat(Degats, enemyDgts);
        }

        /// <summary>
        /// Monster damage is drawn first, even if the spell cannot be cast. Without enough PM, or
        /// for a "soin" spell, nothing happens and the round does not take place.
        /// </summary>
        private void Sort1_Click(object sender, EventArgs e)
        {
            Random random = new Random();
            int bonusMob = random.Next(-5, 11);
            int degMobAtk = ((unMonstre.Force / 6) - (monPerso.Defense() / 25)) * 10 + bonusMob;//Gestion des dégats monstres
            int Chance = random.Next(0, 1001);
            if (Chance <= 75)
            {
                degMobAtk = (degMobAtk * 15 / 10);
            }
            if (PMrestants - sorts[0].PM >= 0 && sorts[0].type != "soin")//Gestion du cout en magie
            {
                int BonusAtk = random.Next(-5, 6);
                // CalculDegats returns 0 for a type other than "physique" or "magique". The spell
                // then deals only the random bonus.
                int Degats = CalculDegats(sorts[0].type, sorts[0].puissance) + BonusAtk;
                Chance = random.Next(0, 1001);
                if (Chance <= 75)
                {
                    Degats = (Degats * 15 / 10);
                }
                combat(Degats, degMobAtk);//Exécute l'attaque magique
                // PM are deducted after the round. PMrestants can never go below 0 thanks to the
                // check above, and it is not saved.
                PMrestants = PMrestants - sorts[0].PM;
                lblPM.Text = $"{PMrestants}/{monPerso.PM()}";//Actualise l'affichage des PM
            }
        }
        /// <summary>
        /// Same behaviour as Sort1_Click, for the second spell.
        /// </summary>
        private void Sort2_Click(object sender, EventArgs e)
        {
            Random random = new Random();
            int bonusMob = random.Next(-5, 11);
            int degMobAtk = ((unMonstre.Force / 6) - (monPerso.Defense() / 25)) * 10 + bonusMob;
            int Chance = random.Next(0, 1001);
            if (Chance <= 75)
            {
                degMobAtk = (degMobAtk * 15 / 10);
            }
            if (PMrestants - sorts[1].PM >= 0 && sorts[1].type != "soin")
            {
                int BonusAtk = random.Next(-5, 6);
                int Degats = CalculDegats(sorts[1].type, sorts[1].puissance) + BonusAtk;
                Chance = random.Next(0, 1001);
                if (Chance <= 75)
                {
                    Degats = (Degats * 15 / 10);
                }
                combat(Degats, degMobAtk);
                PMrestants = PMrestants - sorts[1].PM;
                lblPM.Text = $"{PMrestants}/{monPerso.PM()}";
            }
        }
        /// <summary>
        /// Same behaviour as Sort1_Click, for the third spell.
        /// </summary>
        private void Sort3_Click(object sender, EventArgs e)
        {
            Random random = new Random();
            int bonusMob = random.Next(-5, 11);
            int degMobAtk = ((unMonstre.Force / 6) - (monPerso.Defense() / 25)) * 10 + bonusMob;
            int Chance = random.Next(0, 1001);
            if (Chance <= 75)
            {
                degMobAtk = (degMobAtk * 15 / 10);
            }
            if (PMrestants - sorts[2].PM >= 0 && sorts[2].type != "soin")
            {
                int BonusAtk = random.Next(-5, 6);
                int Degats = CalculDegats(sorts[2].type, sorts[2].puissance) + BonusAtk;
                Chance = random.Next(0, 1001);
                if (Chance <= 75)
                {
                    Degats = (Degats * 15 / 10);
                }
                combat(Degats, degMobAtk);
                PMrestants = PMrestants - sorts[2].PM;
                lblPM.Text = $"{PMrestants}/{monPerso.PM()}";
            }
        }
        /// <summary>
        /// Same behaviour as Sort1_Click, for the fourth spell.
        /// </summary>
        private void Sort4_Click(object sender, EventArgs e)
        {
            Random random = new Random();
            int bonusMob = random.Next(-5, 11);
            int degMobAtk = ((unMonstre.Force / 6) - (monPerso.Defense() / 25)) * 10 + bonusMob;
            int Chance = random.Next(0, 1001);
            if (Chance <= 75)
            {
                degMobAtk = (degMobAtk * 15 / 10);
            }
            if (PMrestants - sorts[3].PM >= 0 && sorts[3].type != "soin")
            {
                int BonusAtk = random.Next(-5, 6);
                int Degats = CalculDegats(sorts[3].type, sorts[3].puissance) + BonusAtk;
                Chance = random.Next(0, 1001);
                if (Chance <= 75)
                {
                    Degats = (Degats * 15 / 10);
                }
                combat(Degats, degMobAtk);
                PMrestants = PMrestants - sorts[3].PM;
                lblPM.Text = $"{PMrestants}/{monPerso.PM()}";
            }
        }

        #region Windows Form Designer generated code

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
            Physique = new Button();
            Magique = new Button();
            VieMob = new ProgressBar();
            ViePerso = new ProgressBar();
            lblVieMob = new Label();
            lblViePerso = new Label();
            MobName = new Label();
            PicMonstre = new PictureBox();
            lblNBMonstre = new Label();
            Sort1 = new Button();
            Sort2 = new Button();
            Sort3 = new Button();
            Sort4 = new Button();
            picPlayer = new PictureBox();
            lblPM = new Label();
            ((System.ComponentModel.ISupportInitialize)PicMonstre).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picPlayer).BeginInit();
            SuspendLayout();
            // 
            // Physique
            // 
            Physique.Font = new Font("Comic Sans MS", 20.25f);
            Physique.Location = new Point(504, 793);
            Physique.Name = "Physique";
            Physique.Size = new Size(300, 50);
            Physique.TabIndex = 0;
            Physique.Text = "Attaque Physique";
            Physique.UseVisualStyleBackColor = true;
            Physique.Click += Physique_Click;
            // 
            // Magique
            // 
            Magique.Font = new Font("Comic Sans MS", 20.25f);
            Magique.Location = new Point(1111, 793);
            Magique.Name = "Magique";
            Magique.Size = new Size(300, 50);
            Magique.TabIndex = 1;
            Magique.Text = "Attaque Magique";
            Magique.UseVisualStyleBackColor = true;
            Magique.Click += Magique_Click;
            // 
            // VieMob
            // 
            VieMob.Location = new Point(1420, 105);
            VieMob.Name = "VieMob";
            VieMob.Size = new Size(350, 35);
            VieMob.TabIndex = 3;
            VieMob.Value = 100;
            // 
            // ViePerso
            // 
            ViePerso.Location = new Point(130, 105);
            ViePerso.Name = "ViePerso";
            ViePerso.Size = new Size(350, 35);
            ViePerso.TabIndex = 4;
            ViePerso.Value = 100;
            // 
            // lblVieMob
            // 
            lblVieMob.AutoSize = true;
            lblVieMob.Font = new Font("Comic Sans MS", 20.25f);
            lblVieMob.Location = new Point(1413, 64);
            lblVieMob.Margin = new Padding(2, 0, 2, 0);
            lblVieMob.Name = "lblVieMob";
            lblVieMob.Size = new Size(168, 38);
            lblVieMob.TabIndex = 5;
            lblVieMob.Text = "Chargement";
            // 
            // lblViePerso
            // 
            lblViePerso.AutoSize = true;
            lblViePerso.Font = new Font("Comic Sans MS", 20.25f);
            lblViePerso.Location = new Point(123, 64);
            lblViePerso.Margin = new Padding(2, 0, 2, 0);
            lblViePerso.Name = "lblViePerso";
            lblViePerso.Size = new Size(168, 38);
            lblViePerso.TabIndex = 6;
            lblViePerso.Text = "Chargement";
            // 
            // MobName
            // 
            MobName.AutoSize = true;
            MobName.Font = new Font("Comic Sans MS", 20.25f);
            MobName.Location = new Point(1055, 32);
            MobName.Margin = new Padding(2, 0, 2, 0);
            MobName.Name = "MobName";
            MobName.Size = new Size(168, 38);
            MobName.TabIndex = 7;
            MobName.Text = "Chargement";
            // 
            // PicMonstre
            // 
            PicMonstre.Location = new Point(1409, 155);
            PicMonstre.Margin = new Padding(2);
            PicMonstre.Name = "PicMonstre";
            PicMonstre.Size = new Size(375, 530);
            PicMonstre.TabIndex = 8;
            PicMonstre.TabStop = false;
            // 
            // lblNBMonstre
            // 
            lblNBMonstre.AutoSize = true;
            lblNBMonstre.Font = new Font("Comic Sans MS", 20.25f);
            lblNBMonstre.Location = new Point(1055, 105);
            lblNBMonstre.Margin = new Padding(2, 0, 2, 0);
            lblNBMonstre.Name = "lblNBMonstre";
            lblNBMonstre.Size = new Size(168, 38);
            lblNBMonstre.TabIndex = 9;
            lblNBMonstre.Text = "Chargement";
            // 
            // Sort1
            // 
            Sort1.Font = new Font("Comic Sans MS", 14.25f);
            Sort1.Location = new Point(587, 327);
            Sort1.Name = "Sort1";
            Sort1.Size = new Size(300, 50);
            Sort1.TabIndex = 10;
            Sort1.Text = "Chargement";
            Sort1.UseVisualStyleBackColor = true;
            Sort1.Click += Sort1_Click;
            // 
            // Sort2
            // 
            Sort2.Font = new Font("Comic Sans MS", 14.25f);
            Sort2.Location = new Point(1030, 327);
            Sort2.Name = "Sort2";
            Sort2.Size = new Size(300, 50);
            Sort2.TabIndex = 11;
            Sort2.Text = "Chargement";
            Sort2.UseVisualStyleBackColor = true;
            Sort2.Click += Sort2_Click;
            // 
            // Sort3
            // 
            Sort3.Font = new Font("Comic Sans MS", 14.25f);
            Sort3.Location = new Point(587, 539);
            Sort3.Name = "Sort3";
            Sort3.Size = new Size(300, 50);
            Sort3.TabIndex = 12;
            Sort3.Text = "Chargement";
            Sort3.UseVisualStyleBackColor = true;
            Sort3.Click += Sort3_Click;
            // 
            // Sort4
            // 
            Sort4.Font = new Font("Comic Sans MS", 14.25f);
            Sort4.Location = new Point(1030, 539);
            Sort4.Name = "Sort4";
            Sort4.Size = new Size(300, 50);
            Sort4.TabIndex = 13;
            Sort4.Text = "Chargement";
            Sort4.UseVisualStyleBackColor = true;
            Sort4.Click += Sort4_Click;
            // 
            // picPlayer
            // 
            picPlayer.Location = new Point(119, 155);
            picPlayer.Margin = new Padding(2);
            picPlayer.Name = "picPlayer";
            picPlayer.Size = new Size(375, 530);
            picPlayer.TabIndex = 14;
            picPlayer.TabStop = false;
            // 
            // lblPM
            // 
            lblPM.AutoSize = true;
            lblPM.Font = new Font("Comic Sans MS", 20.25f);
            lblPM.Location = new Point(881, 691);
            lblPM.Name = "lblPM";
            lblPM.Size = new Size(168, 38);
            lblPM.TabIndex = 15;
            lblPM.Text = "Chargement";
            // 
            // Combat
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1904, 1041);
            Controls.Add(lblPM);
            Controls.Add(picPlayer);
            Controls.Add(Sort4);
            Controls.Add(Sort3);
            Controls.Add(Sort2);
            Controls.Add(Sort1);
            Controls.Add(lblNBMonstre);
            Controls.Add(PicMonstre);
            Controls.Add(MobName);
            Controls.Add(lblViePerso);
            Controls.Add(lblVieMob);
            Controls.Add(ViePerso);
            Controls.Add(VieMob);
            Controls.Add(Magique);
            Controls.Add(Physique);
            Name = "Combat";
            Text = "Combat";
            WindowState = FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)PicMonstre).EndInit();
            ((System.ComponentModel.ISupportInitialize)picPlayer).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        /// <summary>
        /// The quest as loaded. NB_Monstres is the number of monsters remaining, which goes down
        /// during the fight. Exp may have been doubled in memory.
        /// </summary>
        public class MAQuete// Classe de la quete
        {
            public int Exp { get; set; }
            public int ID_Monstre { get; set; }
            public int NB_Monstres { get; set; }
        }

        /// <summary>
        /// A single instance serves every monster in the quest. Its PV are reset to VieMob.Maximum
        /// after each kill.
        /// </summary>
        public class Monstre //Classe pour les monstres
        {
            public string Text { get; set; }
            public int PV { get; set; }
            public int Force { get; set; }
            public int Magie { get; set; }
            public int Defense { get; set; }
            public int Exp { get; set; }

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// type is compared with "physique", "magique" and "soin". PM is the cost in mana.
        /// </summary>
        public class Sorts//Classe pour les sorts
        {
            public int id { get; set; }
            public string Nom { get; set; }
            public int puissance { get; set; }
            public string type { get; set; }
            public int PM { get; set; }
        }
    }
}
