/*
 * Models a rope as masses joined by springs over Simulation's six-mass array. The constructor and
 * Reset lay the masses in a column along increasing Y from ropeConnectionPos and join neighbours
 * with five springs. Under Simulation.Operate, Solve adds spring, gravity and drag forces, then
 * Simulate moves the masses and pins the first, and the last when doubleConnection is set, to the
 * connection points. Copy rebuilds a rope with the same settings and states.
 */
namespace Common.physics
{
    public class RopeSimulation : Simulation
    {  
        public Spring[] springs;

        private Vector2 gravitation;
        public static Vector2 simulationGravity;

        public Vector2 ropeConnectionPos;
        /// <summary>
        /// Read only when doubleConnection is set; Simulate pins the last simulated mass here but
        /// never moves this point.
        /// </summary>
        public Vector2 tailConnectionPos;
        public int connectionCount;
        public bool doubleConnection = false;

        public const int FIXED_COUNT = 6;
        public const float GRAVITY = 10f;

        public Vector2 ropeConnectionVel;


        private float groundRepulsionConstant;
        private float groundFrictionConstant;
        private float groundAbsorptionConstant;
        private float groundHeight;
        private float airFrictionConstant;


        public RopeSimulation(int numOfMasses, float m, float springConstant, float springLength, float springFrictionConstant, Vector2 gravitation, float airFrictionConstant, float groundRepulsionConstant, float groundFrictionConstant, float groundAbsorptionConstant, float groundHeight)
            : base(numOfMasses, m)
        {
            this.gravitation = gravitation;
            this.airFrictionConstant = airFrictionConstant;
            this.groundFrictionConstant = groundFrictionConstant;
            this.groundRepulsionConstant = groundRepulsionConstant;
            this.groundAbsorptionConstant = groundAbsorptionConstant;
            this.groundHeight = groundHeight;

            // ropeConnectionPos is unassigned here, so the column starts at its default; with
            // springLength 10 the masses sit 11 apart along Y.
            for (int a = 0; a < FIXED_COUNT; a++)
            {
                masses[a].pos.X = ropeConnectionPos.X;
                if (a == 0)
                {
                    masses[a].pos.Y = ropeConnectionPos.Y;
                }
                else
                {
                    masses[a].pos.Y = masses[a - 1].pos.Y + springLength * 1.1f;
                }
            }

            springs = new Spring[FIXED_COUNT - 1];
            for (int a = 0; a < FIXED_COUNT - 1; a++)
            {
                springs[a] = new Spring(masses[a],
                                  masses[a + 1],
                                  springConstant,
                                  springLength,
                                  springFrictionConstant);
            }



        }

        /// <summary>
        /// Uses the current anchor and each spring's current length, and zeroes velocities; forces
        /// are left untouched.
        /// </summary>
        public void Reset()
        {
            for (int a = 0; a < FIXED_COUNT; a++)
            {
                masses[a].pos.X = ropeConnectionPos.X;
                if (a == 0)
                {
                    masses[a].pos.Y = ropeConnectionPos.Y;
                }
                else
                {
                    masses[a].pos.Y = masses[a - 1].pos.Y + springs[a - 1].springLength * 1.1f;
                }
                masses[a].vel = new Vector2();
            }
        }

        /// <summary>
        /// Spring and mass loops are bounded by numOfMasses, so it must not exceed FIXED_COUNT; a
        /// smaller value leaves the tail out.
        /// </summary>
        public override void Solve()
        {


            for (int a = 0; a < numOfMasses - 1; a++)
            {
                springs[a].Solve();
            }


            // Weight is gravitation times m and drag is velocity times -airFrictionConstant; e.g.
            // vel (4,0) with constant 0.5 adds (-2,0).
            for (int a = 0; a < numOfMasses; a++)
            {
                //gravity
                masses[a].ApplyForce(gravitation * masses[a].m);

                //air friction
                masses[a].ApplyForce(-masses[a].vel * airFrictionConstant);
            }
        }


        public override void Simulate(float dt)
        {
            // Each mass's own Simulate runs first, then mass 0's result is overwritten, so the
            // anchor follows ropeConnectionVel regardless of forces; vel (2,0) with dt 0.5 moves
            // it by (1,0).
            base.Simulate(dt);

            ropeConnectionPos += ropeConnectionVel * dt;


            masses[0].pos = ropeConnectionPos;
            masses[0].vel = ropeConnectionVel;
            if (doubleConnection)
            {
                // The tail mass is chosen by numOfMasses and takes the head's velocity, not a tail
                // velocity of its own.
                masses[numOfMasses - 1].pos = tailConnectionPos;
                masses[numOfMasses - 1].vel = ropeConnectionVel;
            }
        }

        /// <summary>
        /// The constructor already joins the copy's springs to the copy's own Mass objects, so only
        /// spring constants are copied and no Mass is shared with the source.
        /// </summary>
        public RopeSimulation Copy()
        {
            RopeSimulation newSim = new RopeSimulation(this.numOfMasses, 0, 0, 0, 0, new Vector2(), 0, 0, 0, 0, 0);

            newSim.airFrictionConstant = this.airFrictionConstant;
            newSim.gravitation = this.gravitation;
            newSim.groundAbsorptionConstant = this.groundAbsorptionConstant;
            newSim.groundFrictionConstant = this.groundFrictionConstant;
            newSim.groundHeight = this.groundHeight;
            newSim.groundRepulsionConstant = this.groundRepulsionConstant;

            for (int a = 0; a < newSim.masses.Length; a++)
            {
                newSim.masses[a].force = this.masses[a].force;
                newSim.masses[a].m = this.masses[a].m;
                newSim.masses[a].pos = this.masses[a].pos;
                newSim.masses[a].vel = this.masses[a].vel;
            }

            for (int a = 0; a < newSim.springs.Length; a++)
            {
                newSim.springs[a].frictionConstant = this.springs[a].frictionConstant;
                newSim.springs[a].springConstant = this.springs[a].springConstant;
                newSim.springs[a].springLength = this.springs[a].springLength;
            }

            newSim.numOfMasses = this.numOfMasses;
            newSim.ropeConnectionPos = this.ropeConnectionPos;
            newSim.ropeConnectionVel = this.ropeConnectionVel;
            newSim.tailConnectionPos = this.tailConnectionPos;
            newSim.connectionCount = this.connectionCount;
            newSim.doubleConnection = this.doubleConnection;

            return newSim;
        }

    }
}
