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

            Click(fiche, "btnPlusForce");

            Assert.Equal("1", Text(fiche, "lblPoints"));
            Assert.Equal("11/100", Text(fiche, "lblPointsForce"));
            Assert.Equal("37", Text(fiche, "TotalForce"));
            Assert.Equal("12", Text(fiche, "TotalMagie"));

            Click(fiche, "Quetes");
            Assert.Equal(1, Int("SELECT COUNT(*) FROM personnages WHERE `force` = 11 AND magie = 10 AND pointscompetences = 1"));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void PlusButton_WithoutPointsChangesNothing()
        {
            int id = Heros("Arthur", new { pointscompetences = 0 });
            Inventaire fiche = new Inventaire(id);

            Click(fiche, "btnPlusDefense");

            Assert.Equal("10/100", Text(fiche, "lblPointsDefense"));
            Assert.Equal("30", Text(fiche, "TotalDefense"));
        }

        [Fact]
        public void Quitter_SavesAndWritesTheHeroId()
        {
            int id = Heros("Arthur", new { pointscompetences = 1 });
            File.Delete("ID.txt");
            Inventaire fiche = new Inventaire(id);
            Click(fiche, "btnPlusMagie");

            Click(fiche, "Quitter");
            // Application.Exit leaves a quit message in the queue: taken here, it ends no later
            // message box of the tests.
            System.Windows.Forms.Application.DoEvents();

            Assert.Equal(id.ToString(), File.ReadAllText("ID.txt"));
            Assert.Equal(11, Int("SELECT magie FROM personnages WHERE id = @p0", id));
        }
    }
}
