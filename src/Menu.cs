/*
 * Main menu form that reads a character id from ID.txt when it is built and, on each of its three
 * buttons, opens another form and hides itself. Only the Continue button passes the loaded id on,
 * to Inventaire; the other two open forms without an id.
 */
using System;
using System.Windows.Forms;

namespace RPGQuest
{
    public partial class Menu : Form
    {
        /// <summary>
        /// Holds the id read by loadID; it stays 0 when the file is missing, cannot be read or does
        /// not hold an integer.
        /// </summary>
        private int id;
        public Menu()
        {
            InitializeComponent();
            loadID();
        }
        private void loadID()
        {
            try
            {
                string chemin = "ID.txt";

                if (System.IO.File.Exists(chemin))
                {
                    // TryParse reads the whole file text and allows surrounding whitespace, so
                    // "42\n" gives 42 while "4 2" fails and leaves id unchanged.
                    if (int.TryParse(System.IO.File.ReadAllText(chemin), out int idCharge))
                    {
                        this.id = idCharge;
                    }
                    else
                    {
                        Console.WriteLine("Erreur de conversion de l'ID.");
                    }
                }
                else
                {
                    Console.WriteLine("Fichier ID.txt non trouvé.");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erreur lors de la lecture de l'ID : " + ex.Message);
            }

        }
        private void New_Click(object sender, EventArgs e)
        {
            frmRPG form = new frmRPG();
            form.Show();
            // Hide rather than Close, because Menu is the form given to Application.Run and
            // closing it would end the application.
            this.Hide();
        }

        private void Continue_Click(object sender, EventArgs e)
        {
            // If loadID failed, this opens the inventory for id 0.
            Inventaire frmInv = new Inventaire(id);
            frmInv.Show();
            this.Hide();
        }

        private void ContinueAs_Click(object sender, EventArgs e)
        {
            ChoixPerso frmChoix = new ChoixPerso();
            frmChoix.Show();
            this.Hide();
        }

        private void Menu_Load(object sender, EventArgs e)
        {

        }
    }
}
