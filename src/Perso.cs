/*
 * Plain data holder for a character's values as public auto-properties, most of them mirrored by
 * getter methods and setter methods that only read or assign the property of the same name. No
 * method computes, checks or links one value to another. The five arme and armure bonus values
 * have neither getter nor setter methods, and arme, armure and pieces have getters but no setters,
 * so these are read or written only through the properties themselves.
 */
namespace RPGQuest
{
    /// <summary>
    /// Nothing here derives force, magie or defense from the base values and equipment bonuses;
    /// each holds whatever was last assigned.
    /// </summary>
    class Perso
    {
        public string nom { get; set; }
        public int level { get; set; }
        public int pv { get; set; }
        public int pm { get; set; }
        public int baseForce { get; set; }
        public int baseMagie { get; set; }
        public int baseDefense { get; set; }
        public int force { get; set; }
        public int magie { get; set; }
        public int defense { get; set; }
        public int exp { get; set; }
        public int pointsComp { get; set; }
        public int pointsSorts { get; set; }
        public string classe { get; set; }
        /// <summary>
        /// arme and armure are stored as text only; their numeric effects live in the separate
        /// bonus properties below.
        /// </summary>
        public string arme { get; set; }
        public string armure { get; set; }
        /// <summary>
        /// No setPieces exists, so coin changes go through the property directly.
        /// </summary>
        public int pieces { get; set; }
        public int quete_termine { get; set; }
        /// <summary>
        /// armeForce through armureDefense can be reached only through their properties; no method
        /// wraps them.
        /// </summary>
        public int armeForce { get; set; }
        public int armeMagie { get; set; }
        public int armeDefense { get; set; }
        public int armureMagie { get; set; }
        public int armureDefense { get; set; }

        /// <summary>
        /// Each getter returns the property of the same name, so reading through the method or the
        /// property always gives the same value.
        /// </summary>
        public string Nom()
        {
            return nom;
        }
        public int Level()
        {
            return level;
        }
        public int PV()
        {
            return pv;
        }
        public int PM()
        {
            return pm;
        }
        public int BaseForce()
        {
            return baseForce;
        }
        public int BaseMagie()
        {
            return baseMagie;
        }
        public int BaseDefense()
        {
            return baseDefense;
        }
        public int Force()
        {
            return force;
        }
        public int Magie()
        {
            return magie;
        }
        public int Defense()
        {
            return defense;
        }
        public int Exp()
        {
            return exp;
        }
        public int PointsComp()
        {
            return pointsComp;
        }

        public int PointsSorts()
        {
            return pointsSorts;
        }
        public string Classe()
        {
            return classe;
        }
        public string Arme()
        {
            return arme;
        }
        public string Armure()
        {
            return armure;
        }
        public int Quete_Termine()
        {
            return quete_termine;
        }
        public int Pieces()
        {
            return pieces;
        }

        /// <summary>
        /// Setters store the value as given with no range check, so a negative pv or level is kept
        /// as is.
        /// </summary>
        public void setNom(string nom)
        {
            this.nom = nom;
        }
        public void setLevel(int level)
        {
            this.level = level;
        }
        public void setPV(int pv)
        {
            this.pv = pv;
        }
        public void setPM(int pm)
        {
            this.pm = pm;
        }
        public void setBaseForce(int baseForce)
        {
            this.baseForce = baseForce;
        }
        public void setBaseMagie(int baseMagie)
        {
            this.baseMagie = baseMagie;
        }
        public void setBaseDefense(int baseDefense)
        {
            this.baseDefense = baseDefense;
        }
        public void setForce(int force)
        {
            this.force = force;
        }
        public void setMagie(int magie)
        {
            this.magie = magie;
        }
        public void setDefense(int defense)
        {
            this.defense = defense;
        }
        public void setExp(int exp)
        {
            this.exp = exp;
        }
        /// <summary>
        /// Both this method and setPointsSorts name their parameter points, but each writes only
        /// its own property.
        /// </summary>
        public void setPointsComp(int points)
        {
            this.pointsComp = points;
        }
        public void setPointsSorts(int points)
        {
            this.pointsSorts = points;
        }

        public void setClasse(string classe)
        {
            this.classe = classe;
        }
        /// <summary>
        /// Any int is stored; the class gives quete_termine no meaning of its own.
        /// </summary>
        public void setQuete_Termine(int term)
        {
            this.quete_termine = term;
        }
    }
}
