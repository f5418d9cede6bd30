/*
 * Exercises the shop opened from a hero's sheet: the price and after-purchase stats shown while
 * choosing, the purchase, both reset buttons and the class filter. OpenShop starts each test from
 * a real sheet. A hero made with Heros and no options has arme 1, armure 1 and 100 gold, which the
 * refused purchases must leave unchanged.
 */
using Xunit;

namespace RPGQuest.Tests
{
    public class ShopTests : JeuTest
    {
        private Shop OpenShop(int id)
        {
            Click(new Inventaire(id), "Shopbtn");
            return Shown<Shop>();
        }

        [Fact]
        public void ChoosingAndBuying_ShowsPriceAndStatsThenEquipsAndTakesTheGold()
        {
            // 200 gold covers the 120 price and leaves the 80 asserted after buying.
            int id = Heros("Arthur", new { pieceor = 200 });
            Shop shop = OpenShop(id);

            Choose(shop, "CBArme", "Hache de guerre");
            Choose(shop, "CBArmure", "Armure de plates");

            // By the same sum as the sheet, force is 10 + 15 x 2 + 10 = 50 and defense 10 + 3 + 20
            // + 8 = 41, while magie stays 12.
            Assert.Equal("120", Text(shop, "Prix"));
            // Hache (15, 0, 3) for Epee (8, 0, 2), both of the hero's class (x 2), and Armure de
            // plates (0, 20) for Cotte de mailles (0, 10).
            Assert.Equal("Stats apres achat :\n\nForce : 50\n\nMagie : 12\n\nDefense : 41", Text(shop, "StatsApres"));

            Click(shop, "Acheter");

            // Both item ids and the remaining gold must be written in one row.
            Assert.Equal(1, Int("SELECT COUNT(*) FROM personnages WHERE arme = 2 AND armure = 2 AND pieceor = 80"));
            Inventaire fiche = Shown<Inventaire>();
            Assert.Equal("Hache de guerre", Text(fiche, "Arme"));
            Assert.Equal("80", Text(fiche, "lblpieces"));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void Buying_WithTooLittleGoldWritesNothing()
        {
            int id = Heros("Arthur", new { pieceor = 100 });
            Shop shop = OpenShop(id);
            Choose(shop, "CBArme", "Hache de guerre");
            Choose(shop, "CBArmure", "Armure de plates");

            // 100 gold is short of the 120 price, so the row keeps its defaults and no sheet
            // opens.
            Click(shop, "Acheter");

            Assert.Equal(1, Int("SELECT COUNT(*) FROM personnages WHERE arme = 1 AND armure = 1 AND pieceor = 100"));
            Assert.False(IsShown<Inventaire>());
        }

        [Fact]
        public void Buying_WithNothingChosenWritesNothing()
        {
            Shop shop = OpenShop(Heros("Arthur"));
            Choose(shop, "CBArme", "Hache de guerre");
            // After this reset neither list has a choice, the empty case that the purchase must
            // refuse.
            Click(shop, "btnResetArmes");

            Click(shop, "Acheter");

            Assert.Equal(1, Int("SELECT COUNT(*) FROM personnages WHERE arme = 1 AND armure = 1 AND pieceor = 100"));
            Assert.False(IsShown<Inventaire>());
        }

        [Fact]
        public void Resets_PutTheStatsAfterPurchaseBackToTheCurrentOnes()
        {
            Shop shop = OpenShop(Heros("Arthur"));
            Choose(shop, "CBArme", "Sceptre de cristal");
            Choose(shop, "CBArmure", "Robe enchantee");
            // Weapon and armour multipliers come from the equipped items, both of the hero's class.
            Assert.Equal("Stats apres achat :\n\nForce : 26\n\nMagie : 62\n\nDefense : 28", Text(shop, "StatsApres"));

            // Resetting only the weapon brings force back to the sheet's 36, while magie 32 and
            // defense 28 still reflect the chosen Robe enchantee.
            Click(shop, "btnResetArmes");
            Assert.Equal("Stats apres achat :\n\nForce : 36\n\nMagie : 32\n\nDefense : 28", Text(shop, "StatsApres"));
            Click(shop, "btnResetArmures");

            // With both lists reset, the after text must match the before text word for word and
            // the price drops to 0.
            Assert.Equal(Text(shop, "StatsAvant").Replace("avant", "apres"), Text(shop, "StatsApres"));
            Assert.Equal("0", Text(shop, "Prix"));
        }

        [Fact]
        public void ClassFilter_ListsOnlyThatClassesItems()
        {
            Shop shop = OpenShop(Heros("Arthur"));

            // Setting SelectedIndex raises SelectedIndexChanged just as a user pick would, and
            // both item lists must then hold only these two entries.
            Control<System.Windows.Forms.ComboBox>(shop, "CBClasse").SelectedIndex = 1;

            Assert.Equal(new object[] { "Baton de chene", "Sceptre de cristal" }, ItemTexts(shop, "CBArme"));
            Assert.Equal(new object[] { "Robe de lin", "Robe enchantee" }, ItemTexts(shop, "CBArmure"));
        }

        /// <summary>
        /// Copies each item's ToString into an object array so that Assert.Equal compares it
        /// element by element with an object[] literal; an empty list gives an empty array.
        /// </summary>
        private static object[] ItemTexts(Shop shop, string liste)
        {
            var items = Control<System.Windows.Forms.ComboBox>(shop, liste).Items;
            object[] textes = new object[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                textes[i] = items[i].ToString();
            }
            return textes;
        }
    }
}
