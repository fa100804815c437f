/*
 * Links two masses with a spring that only pulls: Solve repairs NaN values, moves mass2 back if
 * the pair is over 1.1 rest lengths apart, then applies equal and opposite stretch and damping
 * forces.
 */
using System;

namespace Common.physics
{
    public class Spring
    {
        public float springConstant;

        public float springLength;

        public float frictionConstant;

        Mass mass1;
        Mass mass2;

        public Spring(Mass mass1, Mass mass2, float springConstant, float springLength, float frictionConstant)
        {
            this.springConstant = springConstant;

            this.springLength = springLength;

            this.frictionConstant = frictionConstant;

            this.mass1 = mass1;

            this.mass2 = mass2;

        }

        public void Solve()
        {

            // NaN positions on mass2 take mass1's value and NaN velocities become zero, so one bad
            // number does not poison the force sum.
            if (float.IsNaN(mass2.pos.X))
            {
                mass2.pos.X = mass1.pos.X;
            }
            if (float.IsNaN(mass2.pos.Y))
            {
                mass2.pos.Y = mass1.pos.Y;
            }

            if (float.IsNaN(mass1.vel.X))
            {
                mass1.vel.X = 0;
            }
            if (float.IsNaN(mass2.vel.X))
            {
                mass2.vel.X = 0;
            }
            if (float.IsNaN(mass1.vel.Y))
            {
                mass1.vel.Y = 0;
            }
            if (float.IsNaN(mass2.vel.Y))
            {
                mass2.vel.Y = 0;
            }


            Vector2 dir = mass1.pos - mass2.pos;


            float dist = dir.Length();

            if (dist > 100)
            {
                dist = 100;
            }

            Vector2 force = new Vector2();

            // With springLength 10, a gap of 30 moves mass2 to 11 from mass1 on the same line;
            // dist becomes 11 and the stretch force is 1 times springConstant.
            if (dist > springLength * 1.1f)
            {
                dir.Normalize();
                dir *= springLength * 1.1f;
                mass2.pos = mass1.pos - dir;
                dist = dir.Length();
            }

            if (dist > springLength && dist != 0)
            {
                force += (dir / dist) * (dist - springLength) * -springConstant;
            }

            force += -(mass1.vel - mass2.vel) * frictionConstant;


            mass1.ApplyForce(force);
            mass2.ApplyForce(-force);

            // Runs after this spring's forces are applied, so it sets mass2.force.Y to 1 whatever
            // the field holds then.
            if (mass2.pos.Y < mass1.pos.Y && mass2.force.Y < 0)
            {
                mass2.force.Y = 1;
            }
        }
    }
}
