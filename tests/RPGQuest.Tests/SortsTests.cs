/*
 * Covers learning a spell from the form opened by the sheet's button, with and without points. The
 * successful case is followed back to the sheet and into a fight.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RPGQuest.Tests
{
    public class SortsTests : JeuTest
    {
        private Sorts OpenSpells(int id)
        {
            Click(new Inventaire(id), "Sortsbtn");
            return Shown<Sorts>();
        }

        [Fact]
        public void Learning_LinksTheSpellTakesAPointAndTheFightShowsIt()
        {
            // Two points let the learn succeed and leave 1, which the row and the label must both
            // show.
            int id = Heros("Merlin", new { pointssorts = 2 });
            Sorts sorts = OpenSpells(id);
            Choose(sorts, "CBSorts", "Boule de feu");

            Click(sorts, "Apprendre");

            Assert.Equal(1, Int("SELECT COUNT(*) FROM personnage_sorts WHERE personnage_id = @p0 AND sort_id = 3", id));
            Assert.Equal(1, Int("SELECT pointssorts FROM personnages WHERE id = @p0", id));
            Assert.Equal("Points de sorts : 1", Text(sorts, "lblPoints"));
            // A learned spell must drop out of the list of choices.
            Assert.DoesNotContain("Boule de feu", Control<ComboBox>(sorts, "CBSorts").Items.Cast<object>().Select(s => s.ToString()));

            Click(sorts, "RetourInv");
            Assert.Equal("Merlin", Text(Shown<Inventaire>(), "lblNom"));
            // The fight's first spell slot must show the spell just learned.
            Combat combat = Fight(id, "Les rats de la cave");
            Assert.Equal("Boule de feu", Text(combat, "Sort1"));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void Learning_WithoutPointWritesNothing()
        {
            int id = Heros("Merlin", new { pointssorts = 0 });
            Sorts sorts = OpenSpells(id);
            Choose(sorts, "CBSorts", "Boule de feu");

            Click(sorts, "Apprendre");

            // With 0 points only the message appears: no link row, and the count stays at 0.
            Assert.Equal(new[] { "Points insuffisants" }, Boxes);
            Assert.Equal(0, Int("SELECT COUNT(*) FROM personnage_sorts"));
            Assert.Equal(0, Int("SELECT pointssorts FROM personnages WHERE id = @p0", id));
        }
    }
}
