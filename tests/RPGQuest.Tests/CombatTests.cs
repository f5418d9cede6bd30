using Xunit;

namespace RPGQuest.Tests
{
    /// <summary>
    /// The heroes here are far stronger or far weaker than their monsters, so that every random
    /// draw gives the same outcome.
    /// </summary>
    public class CombatTests : JeuTest
    {
        // Total force 90 + 16 + 10: every blow (at least 28 - 5) kills a rat of 20 PV, and a rat
        // hurts a defence of 28 by 1 PV at most.
        private static readonly object Fort = new { force = 90, pointsVie = 500 };

        private static void Win(Combat combat)
        {
            for (int rat = 0; rat < 3; rat++)
            {
                Click(combat, "Physique");
            }
        }

        [Fact]
        public void Win_MarksTheQuestDoneCreditsTheExperienceAndOpensTheQuests()
        {
            int id = Heros("Arthur", Fort);
            Combat combat = Fight(id, "Les rats de la cave");

            Win(combat);

            Assert.False(combat.Visible);
            Assert.Equal("Description :", Text(Shown<quetes>(), "QueteDesc"));
            Assert.Equal(1, Int("SELECT termine FROM personnages_quetes WHERE personnage = @p0 AND quete = 1 AND progression = 100", id));
            // Three kills counted at 50 and the first completion's doubled quest experience of 100.
            Assert.Equal(350, Int("SELECT experience FROM personnages WHERE id = @p0", id));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void Win_WithEnoughExperienceGivesTheLevelUp()
        {
            // 750 + 3 x 50 + 200 passes 1000 only when every kill counts, not one monster alone.
            int id = Heros("Arthur", new { force = 90, pointsVie = 500, experience = 750 });

            Win(Fight(id, "Les rats de la cave"));

            Assert.Equal(1, Int("SELECT COUNT(*) FROM personnages WHERE id = @p0 AND niveau = 2 AND experience = 0 " +
                "AND pointscompetences = 8 AND pointssorts = 5 AND pointsVie = 600", id));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void Death_SavesAndOpensTheSheet()
        {
            // A level-2 hero of 1 PV against the goblin (60 PV), whose every blow kills it.
            int id = Heros("Arthur", new { niveau = 2, force = 0, pointsVie = 1 });
            Combat combat = Fight(id, "Le camp gobelin");

            Click(combat, "Physique");

            Assert.Equal("Arthur", Text(Shown<Inventaire>(), "lblNom"));
            Assert.False(combat.Visible);
            // A defeat earns no quest experience.
            Assert.Equal(0, Int("SELECT experience FROM personnages WHERE id = @p0", id));
            Assert.Equal(0, Int("SELECT termine FROM personnages_quetes WHERE personnage = @p0", id));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void LastMonster_ABlowOfZeroOrLessStillTakesItsLastPV()
        {
            // A goblin of 1 PV that no blow of the hero's can hurt.
            Execute("UPDATE monstres SET pointsVie = 1, defense = 200 WHERE id = 3");
            int id = Heros("Arthur", new { niveau = 2, pointsVie = 500 });
            Combat combat = Fight(id, "Le camp gobelin");

            Click(combat, "Physique");

            Assert.False(combat.Visible);
            Assert.Equal(1, Int("SELECT termine FROM personnages_quetes WHERE personnage = @p0", id));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void Spell_CostsItsPMAndWithoutEnoughPMDoesNothing()
        {
            int id = Heros("Merlin", new { niveau = 2, magie = 0, pointsVie = 1000, pointsMagie = 10 });
            Execute("INSERT INTO personnage_sorts (personnage_id, sort_id) VALUES (@p0, 3)", id);
            Combat combat = Fight(id, "Le camp gobelin");

            Click(combat, "Sort1");
            Assert.Equal("2/10", Text(combat, "lblPM"));
            string monstre = Text(combat, "lblVieMob");
            string heros = Text(combat, "lblViePerso");

            Click(combat, "Sort1");

            Assert.Equal("2/10", Text(combat, "lblPM"));
            Assert.Equal(monstre, Text(combat, "lblVieMob"));
            Assert.Equal(heros, Text(combat, "lblViePerso"));
            Assert.Empty(Boxes);
        }
    }
}
