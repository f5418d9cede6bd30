-- Base de données du jeu : tables et contenu.
-- Recharger ce fichier remet la base dans son état de départ.

DROP TABLE IF EXISTS personnage_sorts, personnages_quetes, personnages, quetes, monstres, sorts, armes, armures, classes;

CREATE TABLE classes (
    id INT AUTO_INCREMENT PRIMARY KEY,
    nom VARCHAR(50) NOT NULL,
    `force` INT NOT NULL,
    magie INT NOT NULL,
    defense INT NOT NULL,
    pointsVie INT NOT NULL,
    pointsMagie INT NOT NULL
);

CREATE TABLE armes (
    id INT AUTO_INCREMENT PRIMARY KEY,
    nom VARCHAR(50) NOT NULL,
    type VARCHAR(50) NOT NULL,
    id_classe INT NOT NULL,
    `force` INT NOT NULL,
    magie INT NOT NULL,
    defense INT NOT NULL,
    prix INT NOT NULL
);

CREATE TABLE armures (
    id INT AUTO_INCREMENT PRIMARY KEY,
    nom VARCHAR(50) NOT NULL,
    id_classe INT NOT NULL,
    magie INT NOT NULL,
    defense INT NOT NULL,
    prix INT NOT NULL
);

CREATE TABLE personnages (
    id INT AUTO_INCREMENT PRIMARY KEY,
    nom VARCHAR(50) NOT NULL,
    classe INT NOT NULL,
    arme INT NOT NULL,
    armure INT NOT NULL,
    niveau INT NOT NULL DEFAULT 1,
    experience INT NOT NULL DEFAULT 0,
    pieceor INT NOT NULL DEFAULT 100,
    `force` INT NOT NULL DEFAULT 10,
    magie INT NOT NULL DEFAULT 10,
    defense INT NOT NULL DEFAULT 10,
    pointscompetences INT NOT NULL DEFAULT 5,
    pointssorts INT NOT NULL DEFAULT 2,
    pointsVie INT NOT NULL,
    pointsMagie INT NOT NULL
);

CREATE TABLE monstres (
    id INT AUTO_INCREMENT PRIMARY KEY,
    nom VARCHAR(50) NOT NULL,
    pointsVie INT NOT NULL,
    `force` INT NOT NULL,
    magie INT NOT NULL,
    defense INT NOT NULL,
    experience INT NOT NULL
);

CREATE TABLE quetes (
    id INT AUTO_INCREMENT PRIMARY KEY,
    nom VARCHAR(100) NOT NULL,
    description TEXT NOT NULL,
    niveau INT NOT NULL,
    id_monstre INT NOT NULL,
    nbMonstres INT NOT NULL,
    experience INT NOT NULL,
    pieceor INT NOT NULL
);

CREATE TABLE personnages_quetes (
    personnage INT NOT NULL,
    quete INT NOT NULL,
    termine INT NOT NULL DEFAULT 0,
    progression INT NOT NULL DEFAULT 0,
    PRIMARY KEY (personnage, quete)
);

CREATE TABLE sorts (
    id INT AUTO_INCREMENT PRIMARY KEY,
    nom VARCHAR(50) NOT NULL,
    puissance INT NOT NULL,
    type VARCHAR(20) NOT NULL,
    pointsMagie INT NOT NULL
);

CREATE TABLE personnage_sorts (
    personnage_id INT NOT NULL,
    sort_id INT NOT NULL,
    PRIMARY KEY (personnage_id, sort_id)
);

INSERT INTO classes (id, nom, `force`, magie, defense, pointsVie, pointsMagie) VALUES
(1, 'Guerrier', 10, 2, 8, 100, 20),
(2, 'Mage', 3, 12, 4, 70, 50);

INSERT INTO armes (nom, type, id_classe, `force`, magie, defense, prix) VALUES
('Epee courte', 'Epee', 1, 8, 0, 2, 10),
('Hache de guerre', 'Hache', 1, 15, 0, 3, 60),
('Baton de chene', 'Baton', 2, 2, 8, 1, 10),
('Sceptre de cristal', 'Sceptre', 2, 3, 15, 2, 60);

INSERT INTO armures (nom, id_classe, magie, defense, prix) VALUES
('Cotte de mailles', 1, 0, 10, 10),
('Armure de plates', 1, 0, 20, 60),
('Robe de lin', 2, 5, 4, 10),
('Robe enchantee', 2, 10, 8, 60);

INSERT INTO monstres (nom, pointsVie, `force`, magie, defense, experience) VALUES
('Rat geant', 20, 5, 0, 2, 50),
('Loup', 40, 12, 0, 6, 120),
('Gobelin', 60, 18, 5, 10, 250);

INSERT INTO quetes (nom, description, niveau, id_monstre, nbMonstres, experience, pieceor) VALUES
('Les rats de la cave', 'Des rats geants ont envahi la cave de l''auberge.', 1, 1, 3, 100, 20),
('Les loups de la foret', 'Une meute de loups rode autour du village.', 1, 2, 2, 200, 40),
('Le camp gobelin', 'Un gobelin pille les fermes de la vallee.', 2, 3, 1, 400, 80);

INSERT INTO sorts (nom, puissance, type, pointsMagie) VALUES
('Coup puissant', 18, 'physique', 5),
('Frappe tourbillon', 27, 'physique', 10),
('Boule de feu', 18, 'magique', 8),
('Eclair', 27, 'magique', 12),
('Soin leger', 10, 'soin', 5);
