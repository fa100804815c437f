/*
 * Checks RopeSimulation by stepping ropes with a fixed 0.01 time step. The cases are a moving
 * connection dragging the rope, Reset, Copy, GetMass bounds and a rope held at both ends. Every
 * rope comes from MakeRope with the same arguments. The asserts rely on the 2.2 spacing between
 * neighbouring masses that the ropes show at the start and after Reset.
 */
using Common;
using Common.physics;
using Xunit;

namespace Common.Tests
{
    public class RopeSimulationTests
    {
        private const float Dt = 0.01f;

        private static RopeSimulation MakeRope(int numOfMasses = RopeSimulation.FIXED_COUNT)
        {
            return new RopeSimulation(numOfMasses, 1f, 50f, 2f, 0.2f, new Vector2(0, RopeSimulation.GRAVITY), 0.05f, 0, 0, 0, 0);
        }

        private static void Run(RopeSimulation rope, int steps)
        {
            for (int step = 0; step < steps; step++)
            {
                rope.Operate(Dt);
            }
        }

        [Fact]
        public void MovingConnectionDragsTheHangingRope()
        {
            RopeSimulation rope = MakeRope();
            rope.ropeConnectionVel = new Vector2(1, 0);

            // The springs start equally stretched, so on the first step the pulls on an inner mass
            // cancel and it falls under gravity alone.
            rope.Operate(Dt);
            // One step moves the mass by GRAVITY·dt·dt: the velocity becomes GRAVITY·0.01 and the
            // position then moves by that times 0.01, checked to 5 decimals.
            Assert.Equal(2.2f + RopeSimulation.GRAVITY * Dt * Dt, rope.GetMass(1).pos.Y, 5);
            Run(rope, 199);

            // 200 steps of 0.01 at 1 unit per second put the connection at X = 2.
            Assert.Equal(2f, rope.ropeConnectionPos.X, 3);
            // The first mass sits exactly on the connection point, with no lag.
            Assert.Equal(rope.ropeConnectionPos.X, rope.GetMass(0).pos.X);
            Assert.Equal(rope.ropeConnectionPos.Y, rope.GetMass(0).pos.Y);
            for (int a = 1; a < RopeSimulation.FIXED_COUNT; a++)
            {
                Mass mass = rope.GetMass(a);
                Assert.True(mass.pos.Y > rope.GetMass(a - 1).pos.Y, "mass " + a + " hangs below the one above");
                // The masses below trail behind the moving connection but have moved right from
                // the start.
                Assert.InRange(mass.pos.X, 0.1f, rope.ropeConnectionPos.X - 0.01f);
            }
        }

        [Fact]
        public void ResetPutsTheMassesBackInTheHangingColumnAtRest()
        {
            RopeSimulation rope = MakeRope();
            rope.ropeConnectionVel = new Vector2(3, -1);
            Run(rope, 50);

            rope.Reset();

            for (int a = 0; a < RopeSimulation.FIXED_COUNT; a++)
            {
                Mass mass = rope.GetMass(a);
                Assert.Equal(rope.ropeConnectionPos.X, mass.pos.X);
                // After Reset, mass a sits a·2.2 below the connection, at rest: for example, mass
                // 3 is 6.6 below.
                Assert.Equal(rope.ropeConnectionPos.Y + a * 2.2f, mass.pos.Y, 3);
                Assert.Equal(0f, mass.vel.Length());
            }
        }

        [Fact]
        public void CopyHasTheSameStateAndMovesOnItsOwn()
        {
            RopeSimulation rope = MakeRope();
            rope.ropeConnectionVel = new Vector2(1, 0);
            Run(rope, 30);

            RopeSimulation copy = rope.Copy();
            Run(copy, 40);
            // 30 steps at 1 unit per second give 0.3, so stepping the copy 40 times did not move
            // the original.
            Assert.Equal(0.3f, rope.ropeConnectionPos.X, 3);

            Run(rope, 40);
            for (int a = 0; a < RopeSimulation.FIXED_COUNT; a++)
            {
                // Both ropes were stepped 70 times from the same state, so the positions agree to
                // 4 decimals while the Mass objects differ.
                Assert.Equal(rope.GetMass(a).pos.X, copy.GetMass(a).pos.X, 4);
                Assert.Equal(rope.GetMass(a).pos.Y, copy.GetMass(a).pos.Y, 4);
                Assert.NotSame(rope.GetMass(a), copy.GetMass(a));
            }
        }

        [Fact]
        public void GetMassIsNullOutsideTheUsedMasses()
        {
            RopeSimulation rope = MakeRope(4);

            Assert.NotNull(rope.GetMass(3));
            // With 4 masses, index 3 is the last valid one; 4 and -1 give null instead of
            // throwing.
            Assert.Null(rope.GetMass(4));
            Assert.Null(rope.GetMass(-1));
        }

        [Fact]
        public void DoubleConnectionKeepsTheLastMassOnTheTail()
        {
            RopeSimulation rope = MakeRope();
            rope.doubleConnection = true;
            rope.tailConnectionPos = new Vector2(4, 0);
            rope.ropeConnectionVel = new Vector2(0.5f, 0);

            Run(rope, 100);

            Mass tail = rope.GetMass(RopeSimulation.FIXED_COUNT - 1);
            // With doubleConnection set, the last mass stays exactly at tailConnectionPos after
            // 100 steps.
            Assert.Equal(4f, tail.pos.X);
            Assert.Equal(0f, tail.pos.Y);
        }
    }
}
