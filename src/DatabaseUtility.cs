/*
 * Builds a MySQL connection from five App.config settings and tries to open it, reporting failures
 * in a message box instead of throwing.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using MySqlConnector;

namespace RPGQuest
{
    public static class DatabaseUtility
    {
        public static MySqlConnection CreateConnection()
        {
            try
            {
                // Lecture des paramètres dans le fichier de configuration (App.config)
                string serveur = ConfigurationManager.AppSettings["serveur"];
                // uint.Parse throws if the port setting is missing or not a number, which sends
                // control to the outer catch and makes the method return null.
                uint port = uint.Parse(ConfigurationManager.AppSettings["port"]);
                string utilisateur = ConfigurationManager.AppSettings["utilisateur"];
                string motDePasse = ConfigurationManager.AppSettings["motDePasse"];
                string database = ConfigurationManager.AppSettings["database"];

                // Construction de la chaîne de connexion
                var builder = new MySqlConnectionStringBuilder
                {
                    Server = serveur,
                    Port = port,
                    UserID = utilisateur,
                    Password = motDePasse,
                    Database = database
                };

                MySqlConnection maConnexion = new MySqlConnection(builder.ConnectionString);

                try
                {
                    // If this open fails with a MySqlException, the connection is still returned,
                    // but closed; callers such as MajPerso check its state and reopen it before
                    // use.
                    maConnexion.Open();
                    Console.WriteLine("Connexion à la base de données réussie!");
                }
                catch (MySqlException ex)
                {
                    MessageBox.Show("Erreur de connexion à la base de données : " + ex.Message, "Erreur de connexion");
                }

                return maConnexion;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur de lecture du fichier de configuration : " + ex.Message, "Erreur de configuration");
                // Callers get null here, so a Combat form built after a configuration error holds
                // no connection for its queries.
                return null;
            }
        }
    }
}
