/*
 * Drives the hero sheet through its buttons on a freshly loaded database. The tests check its
 * labels, the saved personnages columns and the captions of any message boxes that opened.
 */
using System.IO;
using Xunit;

namespace RPGQuest.Tests
{
    public class InventaireTests : JeuTest
    {
        [Fact]
        public void PlusButton_SpendsOnePointOnItsStatAndLeavingSavesIt()
        {
            int id = Heros("Arthur", new { pointscompetences = 2 });
            Inventaire fiche = new Inventaire(id);

            // One click moves one point: the counter drops from 2 to 1 and force rises from 10 to
            // 11.
            Click(fiche, "btnPlusForce");

            Assert.Equal("1", Text(fiche, "lblPoints"));
            Assert.Equal("11/100", Text(fiche, "lblPointsForce"));
            Assert.Equal("37", Text(fiche, "TotalForce"));
            Assert.Equal("12", Text(fiche, "TotalMagie"));

            // The database is checked only after leaving through Quetes, the step that this test
            // treats as the save.
            Click(fiche, "Quetes");
            Assert.Equal(1, Int("SELECT COUNT(*) FROM personnages WHERE `force` = 11 AND magie = 10 AND pointscompetences = 1"));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void PlusButton_WithoutPointsChangesNothing()
        {
            int id = Heros("Arthur", new { pointscompetences = 0 });
            Inventaire fiche = new Inventaire(id);

            // With no points left, the click must leave both the stat and its total at their
            // starting values.
            Click(fiche, "btnPlusDefense");

            Assert.Equal("10/100", Text(fiche, "lblPointsDefense"));
            Assert.Equal("30", Text(fiche, "TotalDefense"));
        }

        [Fact]
        public void HeroWithoutArmour_SheetShopAndFightCountNoArmour()
        {
            // A Guerrier with the Mage's Baton de chene (2, 8, 1), not doubled, and no armour.
            int id = Heros("Arthur", new { arme = 3, armure = 0 });

            Inventaire fiche = new Inventaire(id);
            Assert.Equal("22", Text(fiche, "TotalForce"));
            Assert.Equal("20", Text(fiche, "TotalMagie"));
            Assert.Equal("19", Text(fiche, "TotalDefense"));

            Click(fiche, "Shopbtn");
            Assert.Equal("Stats avant achat :\n\nForce : 22\n\nMagie : 20\n\nDefense : 19", Text(Shown<Shop>(), "StatsAvant"));

            Combat combat = Fight(id, "Les rats de la cave");
            Assert.Equal("100/100", Text(combat, "lblViePerso"));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void MissingHero_ShowsTheErrorAndLeavesAnEmptySheet()
        {
            // No hero has id 999, so loading fails with a single box; the clicks that follow must
            // neither open another box nor add a row.
            Inventaire fiche = new Inventaire(999);

            Click(fiche, "btnPlusForce");
            Click(fiche, "Quetes");

            Assert.Equal(new[] { "Erreur de chargement" }, Boxes);
            Assert.Equal(0, Int("SELECT COUNT(*) FROM personnages"));
        }

        [Fact]
        public void Quitter_SavesAndWritesTheHeroId()
        {
            int id = Heros("Arthur", new { pointscompetences = 1 });
            // Deleting the file first makes the read below prove that Quitter wrote it.
            File.Delete("ID.txt");
            Inventaire fiche = new Inventaire(id);
            Click(fiche, "btnPlusMagie");

            Click(fiche, "Quitter");
            // Application.Exit leaves a quit message in the queue: taken here, it ends no later
            // message box of the tests.
            System.Windows.Forms.Application.DoEvents();

            // The file holds only the id as text, and magie 11 shows that the point spent before
            // quitting was saved.
            Assert.Equal(id.ToString(), File.ReadAllText("ID.txt"));
            Assert.Equal(11, Int("SELECT magie FROM personnages WHERE id = @p0", id));
        }
    }
}
