using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RPGQuest.Tests
{
    /// <summary>
    /// Base of the tests: the database is reloaded from rpgquest.sql, the game's forms are driven
    /// through their controls, and every message box that opens is closed and its caption kept.
    /// </summary>
    public abstract class JeuTest : IDisposable
    {
        protected readonly List<string> Boxes = new List<string>();
        private readonly Timer fermeBoxes = new Timer { Interval = 100 };

        protected JeuTest()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Execute(File.ReadAllText("rpgquest.sql"));
            fermeBoxes.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName.Contains("MessageBox")).ToList())
                {
                    Boxes.Add(box.Text);
                    box.Close();
                }
            };
            fermeBoxes.Start();
        }

        public void Dispose()
        {
            fermeBoxes.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                (form.GetType().GetField("connection", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as MySqlConnection)?.Dispose();
                form.Dispose();
            }
        }

        protected static object Scalar(string sql, params object[] valeurs)
        {
            using (MySqlConnection connection = DatabaseUtility.CreateConnection())
            using (MySqlCommand command = new MySqlCommand(sql, connection))
            {
                for (int i = 0; i < valeurs.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, valeurs[i]);
                }
                return command.ExecuteScalar();
            }
        }

        protected static void Execute(string sql, params object[] valeurs) => Scalar(sql, valeurs);

        protected static int Int(string sql, params object[] valeurs) => Convert.ToInt32(Scalar(sql, valeurs));

        /// <summary>
        /// Puts a hero in the database: a Guerrier with the cheapest gear of its class, PV and PM of
        /// its class, and the column defaults, each of which <paramref name="colonnes"/> may replace.
        /// </summary>
        protected static int Heros(string nom, object colonnes = null)
        {
            var valeurs = new Dictionary<string, object> { ["nom"] = nom, ["classe"] = 1, ["arme"] = 1, ["armure"] = 1, ["pointsVie"] = 100, ["pointsMagie"] = 20 };
            foreach (PropertyInfo colonne in colonnes?.GetType().GetProperties() ?? new PropertyInfo[0])
            {
                valeurs[colonne.Name] = colonne.GetValue(colonnes);
            }
            string noms = string.Join(", ", valeurs.Keys.Select(k => $"`{k}`"));
            string parametres = string.Join(", ", valeurs.Keys.Select((k, i) => "@p" + i));
            Execute($"INSERT INTO personnages ({noms}) VALUES ({parametres})", valeurs.Values.ToArray());
            return Int("SELECT MAX(id) FROM personnages");
        }

        protected static T Control<T>(Form form, string nom) where T : Control => (T)form.Controls.Find(nom, true).Single();

        protected static string Text(Form form, string nom) => Control<Control>(form, nom).Text;

        /// <summary>A click on the named button, as the player gives it.</summary>
        protected static void Click(Form form, string bouton)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Control<Button>(form, bouton), new object[] { EventArgs.Empty });
        }

        protected static void Choose(Form form, string liste, string texte)
        {
            ComboBox combo = Control<ComboBox>(form, liste);
            combo.SelectedIndex = combo.FindStringExact(texte);
        }

        /// <summary>The one form of that type that the game shows now.</summary>
        protected static T Shown<T>() where T : Form => Application.OpenForms.OfType<T>().Single(f => f.Visible);

        protected static bool IsShown<T>() where T : Form => Application.OpenForms.OfType<T>().Any(f => f.Visible);

        /// <summary>Opens the quests from the hero's sheet, accepts the quest and returns the fight.</summary>
        protected static Combat Fight(int heros, string quete)
        {
            Click(new Inventaire(heros), "Quetes");
            quetes liste = Shown<quetes>();
            Choose(liste, "QuetesSelect", quete);
            Click(liste, "Valider");
            return Shown<Combat>();
        }
    }
}
