/*
 * Checks the quest form opened from a hero's sheet: which quests it lists, the text for the chosen
 * one, and what validating writes. Fight leaves the quest form it used open in
 * Application.OpenForms.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RPGQuest.Tests
{
    public class QuetesTests : JeuTest
    {
        [Fact]
        public void Quests_ListsOnlyThoseUpToTheHerosLevelAndShowsTheChosenOne()
        {
            Click(new Inventaire(Heros("Arthur")), "Quetes");
            quetes liste = Shown<quetes>();

            // A new hero is level 1, and exactly these two quests are expected at that level, in
            // this order.
            Assert.Equal(new[] { "Les rats de la cave", "Les loups de la foret" },
                Control<ComboBox>(liste, "QuetesSelect").Items.Cast<object>().Select(q => q.ToString()));

            Choose(liste, "QuetesSelect", "Les loups de la foret");
            Assert.Equal("Description :\n\nUne meute de loups rode autour du village.\n\nExperience : 200\n\nPieces d'or : 40\n\nMonstre : Loup\n\nNombre de monstres : 2", Text(liste, "QueteDesc"));
        }

        [Fact]
        public void Valider_AddsTheGoldLinksTheQuestOnceAndOpensTheFight()
        {
            int id = Heros("Arthur", new { pieceor = 100 });
            Combat combat = Fight(id, "Les rats de la cave");

            Assert.Equal("Rat geant", Text(combat, "MobName"));
            Assert.Equal("3/3", Text(combat, "lblNBMonstre"));
            // Getting into the fight already added the gold once: 100 + 20 = 120.
            Assert.Equal(120, Int("SELECT pieceor FROM personnages WHERE id = @p0", id));

            // A second Valider adds the 20 again (140), but the link table keeps a single row with
            // termine still 0.
            Click(Application.OpenForms.OfType<quetes>().Single(), "Valider");

            Assert.Equal(140, Int("SELECT pieceor FROM personnages WHERE id = @p0", id));
            Assert.Equal(1, Int("SELECT COUNT(*) FROM personnages_quetes WHERE personnage = @p0 AND quete = 1 AND termine = 0", id));
            Assert.Empty(Boxes);
        }
    }
}
