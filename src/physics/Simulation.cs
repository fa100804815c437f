/*
 * Holds an array of Mass objects stepped by Operate, which calls Init on each mass, then Solve,
 * empty here and overridden for forces, then Simulate to advance each mass by dt. The array always
 * holds RopeSimulation.FIXED_COUNT masses while the loops and GetMass use numOfMasses, which
 * therefore must not exceed that count.
 */
namespace Common.physics
{
    public class Simulation
    {
        public int numOfMasses;

        public Mass[] masses;



        /// <summary>
        /// The stored numOfMasses keeps the caller's value, but the array is always sized to
        /// RopeSimulation.FIXED_COUNT because the parameter is overwritten before allocation.
        /// </summary>
        public Simulation(int numOfMasses, float m)
        {
            this.numOfMasses = numOfMasses;
            numOfMasses = RopeSimulation.FIXED_COUNT;
            masses = new Mass[numOfMasses];


            for (int a = 0; a < numOfMasses; a++)
            {
                masses[a] = new Mass(m);
            }

        }

        public virtual void Release()
        {
            masses = null;
        }


        public Mass GetMass(int index)
        {
            // Indexes outside 0 to numOfMasses-1 give null rather than an exception.
            if (index < 0 || index >= numOfMasses)
                return null;

            return masses[index];
        }

        public virtual void Init()
        {
            for (int a = 0; a < numOfMasses; a++)
            {
                masses[a].Init();
            }
        }

        public virtual void Solve()
        {

        }

        public virtual void Simulate(float dt)
        {
            for (int a = 0; a < numOfMasses; a++)
            {
                masses[a].Simulate(dt);
            }
        }

        public virtual void Operate(float dt)
        {
            Init();
            Solve();
            Simulate(dt);
        }



    }

}
