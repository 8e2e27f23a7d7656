/*
 * Picks named cards for fresh players through Mod's helpers and compares component fields with
 * values derived from the defaults, mostly 1, with maxAmmo at 3. Each test covers one kind of card
 * effect, from plain operations to deck-scaled, cross-stat, conditional and seeded random ones.
 * Each new GamePlayer holds fresh components, so picks build up only within one player.
 */
using System;
using ThemedMayhem.Example;
using Xunit;
using static ThemedMayhem.Tests.Mod;

namespace ThemedMayhem.Tests
{
    public class PickTests
    {
        [Fact]
        public void PlainOperationsMultiplyAddAndSet()
        {
            // Railspike on a fresh player takes damage from 1 to 1.6, knockback to 1.5 and
            // projectile speed to 0.75; later cases reuse these factors.
            GamePlayer railspike = Pick("Railspike");
            Near(1.6, railspike.Gun.damage);
            Near(1.5, railspike.Gun.knockback);
            Near(0.75, railspike.Gun.projectileSpeed);

            Assert.Equal(1, Pick("Empty Chamber").GunAmmo.maxAmmo);
        }

        [Fact]
        public void MinIsAFloorAndMaxACeiling()
        {
            // Blood Price leaves health at 0.65, as the Golden Ratio case shows, so Workshop
            // Warranty lifts it to 0.8.
            GamePlayer warranty = Pick("Blood Price", "Workshop Warranty");
            Near(0.8, warranty.Stats.health);
            Near(1, warranty.Stats.movementSpeed);

            Near(0.7, Pick("One-Way Door").Stats.health);
        }

        [Fact]
        public void WritesKeepTheirFloorsAndIntegerMembersRound()
        {
            // Borrowed Time leaves maxAmmo at 1 after Empty Chamber has put it there.
            Assert.Equal(1, Pick("Empty Chamber", "Borrowed Time").GunAmmo.maxAmmo);
            // Five Glass Engine picks stop health at 0.05.
            Near(0.05, Pick("Glass Engine", "Glass Engine", "Glass Engine", "Glass Engine", "Glass Engine").Stats.health);
            // 3 rounds x 0.5 = 1.5, rounded to the even 2.
            Assert.Equal(2, Pick("Burn the Reserve").GunAmmo.maxAmmo);
        }

        [Fact]
        public void DeckScaledOperationsCountTheHeldCards()
        {
            // With two cards held, Kinetic Battery multiplies damage by 1.08: 1.6 x 1.6 x 1.08 ≈
            // 2.765.
            Near(1.6 * 1.6 * 1.08, Pick("Railspike", "Railspike", "Kinetic Battery").Gun.damage);

            // Two cards are held before Singularity Dividend; damage ends at 2 x 1.6 x 1.12 =
            // 3.584 and size at 1.05.
            GamePlayer singularity = Pick("Event Horizon", "Railspike", "Singularity Dividend");
            Near(2 * 1.6 * 1.12, singularity.Gun.damage);
            Near(1.05, singularity.Stats.sizeMultiplier);

            GamePlayer bulk = Pick("Railspike", "Railspike", "Railspike", "Railspike", "Railspike", "Bulk Discount");
            Assert.Equal(4, bulk.GunAmmo.maxAmmo);
            Near(1.2, bulk.GunAmmo.reloadTime);

            GamePlayer cashback = Pick("Compound Interest", "Compound Interest", "Compound Interest", "Compound Interest", "Compound Interest", "Cashback");
            Assert.Equal(5, cashback.GunAmmo.maxAmmo);
            Near(1.25, cashback.Stats.health);

            // Four cards are held before Perfect Form: health ends at 0.85 x 1.09 ≈ 0.9265 and
            // reload time at 0.91.
            GamePlayer perfect = Pick("Railspike", "Pinball Protocol", "Split Second", "Ember Core", "Perfect Form");
            Near(0.85 * 1.09, perfect.Stats.health);
            Near(0.91, perfect.GunAmmo.reloadTime);
        }

        [Fact]
        public void CrossStatRulesMoveOneStatByAnother()
        {
            GamePlayer ricochet = Pick("Pinball Protocol", "Ricochet Dividend");
            Assert.Equal(4, ricochet.Gun.reflects);
            // 25% per ricochet already had: the 3 from Pinball Protocol, not the one this card adds.
            Near(0.8 * 1.75, ricochet.Gun.damage);

            // Expected reload time is 1 / (1 + 8/3 x 0.18) = 1 / 1.48 ≈ 0.676.
            Near(1 / (1 + 8 / 3.0 * 0.18), Pick("Stasis Magazine", "Liquid Assets").GunAmmo.reloadTime);

            GamePlayer paradox = Pick("Oath of Silence", "Oath of Silence", "Paradox Engine");
            Near(1, paradox.Gun.attackSpeed);
            Near(2.5, paradox.GunAmmo.reloadTime);

            GamePlayer aurora = Pick("Solar Flare", "Aurora Prism");
            Near(1, aurora.GunAmmo.reloadTime);
            Near(1, aurora.Stats.health);

            // Apex Mutation scales Railspike's results: damage becomes 2.08 and projectile speed
            // 0.8625.
            GamePlayer apex = Pick("Railspike", "Apex Mutation");
            Near(1.6 * 1.3, apex.Gun.damage);
            Near(0.75 * 1.15, apex.Gun.projectileSpeed);

            // Projectile speed moves halfway toward damage, 0.75 + 0.85 x 0.5 = 1.175, while
            // damage stays at 1.6.
            GamePlayer mirror = Pick("Railspike", "Mirror Match");
            Near(0.75 + (1.6 - 0.75) * 0.5, mirror.Gun.projectileSpeed);
            Near(1.6, mirror.Gun.damage);

            GamePlayer golden = Pick("Blood Price", "Golden Ratio");
            // The geometric mean of damage, health and movement speed is about 1.0338; each moves
            // halfway to it, so damage ends near 1.367.
            double mean = Math.Pow(1.7 * 0.65 * 1, 1 / 3.0);
            Near((1.7 + mean) / 2, golden.Gun.damage);
            Near((0.65 + mean) / 2, golden.Stats.health);
            Near((1 + mean) / 2, golden.Stats.movementSpeed);
        }

        [Fact]
        public void ConditionalRulesPickTheirPackage()
        {
            GamePlayer rich = Pick("Compound Interest", "Compound Interest", "Compound Interest", "Compound Interest");
            // Damage is read before Monopoly, so the check holds whatever Compound Interest did to
            // it.
            float damage = rich.Gun.damage;
            PickFor(rich, "Monopoly");
            Near(damage * 1.4, rich.Gun.damage);
            Near(1.3, rich.Stats.health);
            Near(0.75, rich.GunAmmo.reloadTime);
            // With one Compound Interest fewer, Monopoly gives the other package.
            GamePlayer poor = Pick("Compound Interest", "Compound Interest", "Compound Interest", "Monopoly");
            Near(0.9, poor.Stats.health);
            Near(1.15, poor.GunAmmo.reloadTime);

            GamePlayer large = Pick("Counterweight");
            Near(1.35, large.Stats.movementSpeed);
            Near(0.8, large.Gravity.gravityForce);
            GamePlayer small = Pick("Afterimage", "Counterweight");
            Near(0.8 * 1.3, small.Stats.health);
            Near(1.2, small.Gun.damage);

            GamePlayer fewRounds = Pick("Load Balancer");
            Assert.Equal(6, fewRounds.GunAmmo.maxAmmo);
            Near(0.9, fewRounds.GunAmmo.reloadTime);
            GamePlayer manyRounds = Pick("Stasis Magazine", "Load Balancer");
            Near(1.2 * 1.35, manyRounds.Gun.damage);
            Near(1.15, manyRounds.GunAmmo.reloadTime);

            // Predator Algorithm alone gives health 1.35 and block cooldown 0.8, leaving damage at
            // 1.
            GamePlayer tie = Pick("Predator Algorithm");
            Near(1.35, tie.Stats.health);
            Near(0.8, tie.Block.cooldown);
            Near(1, tie.Gun.damage);
        }

        [Fact]
        public void RandomPackageIsSeededByCardDeckAndPlayer()
        {
            // Seed for no cards held: |69 x 7919 + playerID x 101| mod 4 packages.
            GamePlayer first = Pick("House Edge");
            // A second fresh player with the same deck and ID gets the same package.
            GamePlayer again = Pick("House Edge");
            Near(0.45, first.GunAmmo.reloadTime);
            Near(0.65, first.Gun.damage);
            Assert.Equal(first.GunAmmo.reloadTime, again.GunAmmo.reloadTime);
            Assert.Equal(first.Gun.damage, again.Gun.damage);

            // Only playerID changes: seed 546411 for player 0 leaves remainder 3, while 546512 for
            // player 1 leaves remainder 0, a different package.
            GamePlayer other = new GamePlayer();
            other.Player.playerID = 1;
            PickFor(other, "House Edge");
            Near(1.8, other.Gun.damage);
            Near(0.65, other.Stats.health);
        }
    }
}
