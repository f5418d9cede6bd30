/*
 * Drives the main menu's three buttons through the shared JeuTest helpers, then checks the rows
 * counted with Int and the labels on the form returned by Shown. Boxes is compared with the exact
 * message texts expected on a failing path and must stay empty on a successful one.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RPGQuest.Tests
{
    public class MenuTests : JeuTest
    {
        [Fact]
        public void Continuer_OpensTheSheetOfTheSavedHero()
        {
            int id = Heros("Arthur", new { pieceor = 75 });
            // Continue finds the hero through ID.txt in the working directory, so the id has to be
            // written before the click.
            File.WriteAllText("ID.txt", id.ToString());

            Click(new Menu(), "Continue");

            Inventaire fiche = Shown<Inventaire>();
            Assert.Equal("Arthur", Text(fiche, "lblNom"));
            Assert.Equal("75", Text(fiche, "lblpieces"));
            // Guerrier level 1, base 10/10/10, Epee courte (8, 0, 2) and Cotte de mailles (0, 10)
            // of its own class: force 10 + 8 x 2 + 10, magie 10 + 2, defense 10 + 2 + 10 + 8.
            Assert.Equal("36", Text(fiche, "TotalForce"));
            Assert.Equal("12", Text(fiche, "TotalMagie"));
            Assert.Equal("30", Text(fiche, "TotalDefense"));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void NouveauPersonnage_CreatesTheHeroWithTheClassPointsAndOpensItsSheet()
        {
            Click(new Menu(), "New");
            frmRPG creation = Shown<frmRPG>();
            Control<TextBox>(creation, "txtNom").Text = "Merlin";
            Choose(creation, "CBClasse", "Mage");
            Choose(creation, "CBArme", "Baton de chene");
            Choose(creation, "CBArmure", "Robe de lin");

            Click(creation, "Creer");

            Assert.Equal(1, Int("SELECT COUNT(*) FROM personnages"));
            // Only the name and three combo choices are entered; the class, arme, armure, life,
            // magic and niveau values asserted here must all follow from those choices.
            Assert.Equal(1, Int("SELECT COUNT(*) FROM personnages WHERE nom = 'Merlin' AND classe = 2 AND arme = 3 AND armure = 3 AND pointsVie = 70 AND pointsMagie = 50 AND niveau = 1"));
            Assert.Equal("Merlin", Text(Shown<Inventaire>(), "lblNom"));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void NouveauPersonnage_WithoutNameWritesNothing()
        {
            Click(new Menu(), "New");
            frmRPG creation = Shown<frmRPG>();
            Choose(creation, "CBClasse", "Guerrier");
            Choose(creation, "CBArme", "Epee courte");
            Choose(creation, "CBArmure", "Cotte de mailles");

            Click(creation, "Creer");

            // Without a name the click stops at this one message: no row is inserted and no sheet
            // opens.
            Assert.Equal(new[] { "Personnage incomplet" }, Boxes);
            Assert.Equal(0, Int("SELECT COUNT(*) FROM personnages"));
            Assert.False(IsShown<Inventaire>());
        }

        [Fact]
        public void ContinuerEnTantQue_OpensTheChosenHero()
        {
            Heros("Arthur");
            Heros("Lancelot");
            Click(new Menu(), "ContinueAs");
            ChoixPerso choix = Shown<ChoixPerso>();

            // Clicking before any hero is chosen is the empty case, which gives only the message;
            // the same form still works once a name is picked.
            Click(choix, "Choisir");
            Assert.Equal(new[] { "Aucun personnage" }, Boxes);
            Assert.False(IsShown<Inventaire>());

            Choose(choix, "CBPerso", "Lancelot");
            Click(choix, "Choisir");
            Assert.Equal("Lancelot", Text(Shown<Inventaire>(), "lblNom"));
        }
    }
}
