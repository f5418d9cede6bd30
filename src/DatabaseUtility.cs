using System;
using MySqlConnector;

namespace RPGQuest
{
    // Classe utilitaire pour la gestion de la base de données
    public static class DatabaseUtility
    {
        // Méthode pour créer une nouvelle connexion MySqlConnection
        public static MySqlConnection CreateConnection()
        {
            // String de connexion pour accéder à la base de données
            string connectionString = "server=localhost;uid=root;pwd=YOUR_PASSWORD;database=rpgquest"; 

            // Création d'une nouvelle instance de MySqlConnection avec la string de connexion
            return new MySqlConnection(connectionString);
        }
    }
}
